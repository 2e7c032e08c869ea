namespace DosingChecker
{
    partial class UcHeaderMenu
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ucImageButton_Menu = new Common.ucImageButton();
            this.sep_Menu = new System.Windows.Forms.Panel();
            this.ucImageButton_Plan = new Common.ucImageButton();
            this.sep_Plan = new System.Windows.Forms.Panel();
            this.ucImageButton_Dairy = new Common.ucImageButton();
            this.sep_Daily = new System.Windows.Forms.Panel();
            this.ucImageButton_List = new Common.ucImageButton();
            this.sep_List = new System.Windows.Forms.Panel();
            this.ucImageButton_Resident = new Common.ucImageButton();
            this.sep_Resident = new System.Windows.Forms.Panel();
            this.ucImageButton_Staff = new Common.ucImageButton();
            this.sep_Staff = new System.Windows.Forms.Panel();
            this.ucImageButton_TimeKind = new Common.ucImageButton();
            this.sep_TimeKind = new System.Windows.Forms.Panel();
            this.ucImageButton_Pharmacy = new Common.ucImageButton();
            this.ucImageButton_Param = new Common.ucImageButton();
            this.sep_Param = new System.Windows.Forms.Panel();
            this.ucImageButton_Print = new Common.ucImageButton();
            this.sep_Print = new System.Windows.Forms.Panel();
            this.ucImageButton_Summary = new Common.ucImageButton();
            this.sep_Summary = new System.Windows.Forms.Panel();
            this.ucImageButton_MedicineDictionary = new Common.ucImageButton();
            this.sep_MedicineDictionary = new System.Windows.Forms.Panel();
            this.ucImageButton_Diagnostics = new Common.ucImageButton();
            this.sep_Diagnostics = new System.Windows.Forms.Panel();
            this.ucImageButton_Management = new Common.ucImageButton();
            this.sep_Management = new System.Windows.Forms.Panel();
            this.sep_Pharmacy = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel5.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1484, 58);
            this.tableLayoutPanel5.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.menuFlowLayoutPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1482, 58);
            this.panel1.TabIndex = 3;
            // 
            // menuFlowLayoutPanel
            // 
            this.menuFlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_Menu);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_Menu);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_Plan);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_Plan);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_Dairy);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_Daily);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_List);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_List);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_Resident);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_Resident);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_Staff);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_Staff);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_TimeKind);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_TimeKind);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_Pharmacy);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_Pharmacy);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_Param);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_Param);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_Print);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_Print);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_Summary);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_Summary);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_MedicineDictionary);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_MedicineDictionary);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_Diagnostics);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_Diagnostics);
            this.menuFlowLayoutPanel.Controls.Add(this.ucImageButton_Management);
            this.menuFlowLayoutPanel.Controls.Add(this.sep_Management);
            this.menuFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.menuFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.menuFlowLayoutPanel.Name = "menuFlowLayoutPanel";
            this.menuFlowLayoutPanel.Size = new System.Drawing.Size(1452, 58);
            this.menuFlowLayoutPanel.TabIndex = 1;
            // 
            // ucImageButton_Menu
            // 
            this.ucImageButton_Menu.AutoImageSize = false;
            this.ucImageButton_Menu.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_Menu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucImageButton_Menu.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_Menu.ButtonImage = global::DosingChecker.Header.icon_01;
            this.ucImageButton_Menu.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_Menu.ButtonText = "メニュー";
            this.ucImageButton_Menu.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_Menu.IsSelect = false;
            this.ucImageButton_Menu.Location = new System.Drawing.Point(3, 3);
            this.ucImageButton_Menu.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_Menu.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_Menu.Name = "ucImageButton_Menu";
            this.ucImageButton_Menu.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_Menu.Size = new System.Drawing.Size(62, 52);
            this.ucImageButton_Menu.TabIndex = 110;
            this.ucImageButton_Menu.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_Menu
            // 
            this.sep_Menu.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_Menu.Location = new System.Drawing.Point(68, 4);
            this.sep_Menu.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.sep_Menu.Name = "sep_Menu";
            this.sep_Menu.Size = new System.Drawing.Size(1, 50);
            this.sep_Menu.TabIndex = 111;
            // 
            // ucImageButton_Plan
            // 
            this.ucImageButton_Plan.AutoImageSize = false;
            this.ucImageButton_Plan.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_Plan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucImageButton_Plan.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_Plan.ButtonImage = global::DosingChecker.Header.icon_02;
            this.ucImageButton_Plan.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_Plan.ButtonText = "服薬予定";
            this.ucImageButton_Plan.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_Plan.IsSelect = false;
            this.ucImageButton_Plan.Location = new System.Drawing.Point(72, 3);
            this.ucImageButton_Plan.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_Plan.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_Plan.Name = "ucImageButton_Plan";
            this.ucImageButton_Plan.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_Plan.Size = new System.Drawing.Size(62, 52);
            this.ucImageButton_Plan.TabIndex = 120;
            this.ucImageButton_Plan.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_Plan
            // 
            this.sep_Plan.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_Plan.Location = new System.Drawing.Point(137, 4);
            this.sep_Plan.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.sep_Plan.Name = "sep_Plan";
            this.sep_Plan.Size = new System.Drawing.Size(1, 50);
            this.sep_Plan.TabIndex = 121;
            // 
            // ucImageButton_Dairy
            // 
            this.ucImageButton_Dairy.AutoImageSize = false;
            this.ucImageButton_Dairy.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_Dairy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucImageButton_Dairy.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_Dairy.ButtonImage = global::DosingChecker.Header.icon_05;
            this.ucImageButton_Dairy.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_Dairy.ButtonText = "服薬予定日別";
            this.ucImageButton_Dairy.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_Dairy.IsSelect = false;
            this.ucImageButton_Dairy.Location = new System.Drawing.Point(141, 3);
            this.ucImageButton_Dairy.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_Dairy.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_Dairy.Name = "ucImageButton_Dairy";
            this.ucImageButton_Dairy.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_Dairy.Padding = new System.Windows.Forms.Padding(2, 0, 3, 0);
            this.ucImageButton_Dairy.Size = new System.Drawing.Size(90, 52);
            this.ucImageButton_Dairy.TabIndex = 130;
            this.ucImageButton_Dairy.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_Daily
            // 
            this.sep_Daily.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_Daily.Location = new System.Drawing.Point(234, 4);
            this.sep_Daily.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.sep_Daily.Name = "sep_Daily";
            this.sep_Daily.Size = new System.Drawing.Size(1, 50);
            this.sep_Daily.TabIndex = 131;
            // 
            // ucImageButton_List
            // 
            this.ucImageButton_List.AutoImageSize = false;
            this.ucImageButton_List.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_List.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucImageButton_List.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_List.ButtonImage = global::DosingChecker.Header.icon_03;
            this.ucImageButton_List.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_List.ButtonText = "服薬実績一覧";
            this.ucImageButton_List.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_List.IsSelect = false;
            this.ucImageButton_List.Location = new System.Drawing.Point(238, 3);
            this.ucImageButton_List.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_List.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_List.Name = "ucImageButton_List";
            this.ucImageButton_List.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_List.Size = new System.Drawing.Size(90, 52);
            this.ucImageButton_List.TabIndex = 140;
            this.ucImageButton_List.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_List
            // 
            this.sep_List.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_List.Location = new System.Drawing.Point(331, 4);
            this.sep_List.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.sep_List.Name = "sep_List";
            this.sep_List.Size = new System.Drawing.Size(1, 50);
            this.sep_List.TabIndex = 142;
            // 
            // ucImageButton_Resident
            // 
            this.ucImageButton_Resident.AutoImageSize = false;
            this.ucImageButton_Resident.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_Resident.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucImageButton_Resident.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_Resident.ButtonImage = global::DosingChecker.Header.icon_06;
            this.ucImageButton_Resident.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_Resident.ButtonText = "入居者設定";
            this.ucImageButton_Resident.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_Resident.IsSelect = false;
            this.ucImageButton_Resident.Location = new System.Drawing.Point(335, 3);
            this.ucImageButton_Resident.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_Resident.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_Resident.Name = "ucImageButton_Resident";
            this.ucImageButton_Resident.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_Resident.Size = new System.Drawing.Size(74, 52);
            this.ucImageButton_Resident.TabIndex = 160;
            this.ucImageButton_Resident.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_Resident
            // 
            this.sep_Resident.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_Resident.Location = new System.Drawing.Point(415, 3);
            this.sep_Resident.Name = "sep_Resident";
            this.sep_Resident.Size = new System.Drawing.Size(1, 50);
            this.sep_Resident.TabIndex = 161;
            // 
            // ucImageButton_Staff
            // 
            this.ucImageButton_Staff.AutoImageSize = false;
            this.ucImageButton_Staff.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_Staff.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucImageButton_Staff.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_Staff.ButtonImage = global::DosingChecker.Header.icon_07;
            this.ucImageButton_Staff.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_Staff.ButtonText = "職員設定";
            this.ucImageButton_Staff.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_Staff.IsSelect = false;
            this.ucImageButton_Staff.Location = new System.Drawing.Point(422, 3);
            this.ucImageButton_Staff.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_Staff.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_Staff.Name = "ucImageButton_Staff";
            this.ucImageButton_Staff.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_Staff.Size = new System.Drawing.Size(62, 52);
            this.ucImageButton_Staff.TabIndex = 170;
            this.ucImageButton_Staff.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_Staff
            // 
            this.sep_Staff.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_Staff.Location = new System.Drawing.Point(490, 3);
            this.sep_Staff.Name = "sep_Staff";
            this.sep_Staff.Size = new System.Drawing.Size(1, 50);
            this.sep_Staff.TabIndex = 171;
            // 
            // ucImageButton_TimeKind
            // 
            this.ucImageButton_TimeKind.AutoImageSize = false;
            this.ucImageButton_TimeKind.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_TimeKind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucImageButton_TimeKind.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_TimeKind.ButtonImage = global::DosingChecker.Header.icon_08;
            this.ucImageButton_TimeKind.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_TimeKind.ButtonText = "服薬時間設定";
            this.ucImageButton_TimeKind.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_TimeKind.IsSelect = false;
            this.ucImageButton_TimeKind.Location = new System.Drawing.Point(497, 3);
            this.ucImageButton_TimeKind.MouseClickImage = global::DosingChecker.Header.on_bg_l;
            this.ucImageButton_TimeKind.MouseOverImage = global::DosingChecker.Header.over_bg_l;
            this.ucImageButton_TimeKind.Name = "ucImageButton_TimeKind";
            this.ucImageButton_TimeKind.NormalImage = global::DosingChecker.Header.off_bg_l;
            this.ucImageButton_TimeKind.Size = new System.Drawing.Size(90, 52);
            this.ucImageButton_TimeKind.TabIndex = 180;
            this.ucImageButton_TimeKind.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_TimeKind
            // 
            this.sep_TimeKind.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_TimeKind.Location = new System.Drawing.Point(593, 3);
            this.sep_TimeKind.Name = "sep_TimeKind";
            this.sep_TimeKind.Size = new System.Drawing.Size(1, 50);
            this.sep_TimeKind.TabIndex = 181;
            // 
            // ucImageButton_Pharmacy
            // 
            this.ucImageButton_Pharmacy.AutoImageSize = false;
            this.ucImageButton_Pharmacy.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_Pharmacy.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_Pharmacy.ButtonImage = global::DosingChecker.Header.icon_11;
            this.ucImageButton_Pharmacy.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_Pharmacy.ButtonText = "薬局設定";
            this.ucImageButton_Pharmacy.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_Pharmacy.IsSelect = false;
            this.ucImageButton_Pharmacy.Location = new System.Drawing.Point(600, 3);
            this.ucImageButton_Pharmacy.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_Pharmacy.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_Pharmacy.Name = "ucImageButton_Pharmacy";
            this.ucImageButton_Pharmacy.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_Pharmacy.Size = new System.Drawing.Size(62, 52);
            this.ucImageButton_Pharmacy.TabIndex = 190;
            this.ucImageButton_Pharmacy.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // ucImageButton_Param
            // 
            this.ucImageButton_Param.AutoImageSize = false;
            this.ucImageButton_Param.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_Param.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucImageButton_Param.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_Param.ButtonImage = global::DosingChecker.Header.icon_15;
            this.ucImageButton_Param.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_Param.ButtonText = "設定";
            this.ucImageButton_Param.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_Param.IsSelect = false;
            this.ucImageButton_Param.Location = new System.Drawing.Point(675, 3);
            this.ucImageButton_Param.MouseClickImage = global::DosingChecker.Header.on_bg_l;
            this.ucImageButton_Param.MouseOverImage = global::DosingChecker.Header.over_bg_l;
            this.ucImageButton_Param.Name = "ucImageButton_Param";
            this.ucImageButton_Param.NormalImage = global::DosingChecker.Header.off_bg_l;
            this.ucImageButton_Param.Size = new System.Drawing.Size(62, 52);
            this.ucImageButton_Param.TabIndex = 200;
            this.ucImageButton_Param.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_Param
            // 
            this.sep_Param.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_Param.Location = new System.Drawing.Point(743, 3);
            this.sep_Param.Name = "sep_Param";
            this.sep_Param.Size = new System.Drawing.Size(1, 50);
            this.sep_Param.TabIndex = 201;
            // 
            // ucImageButton_Print
            // 
            this.ucImageButton_Print.AutoImageSize = false;
            this.ucImageButton_Print.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_Print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucImageButton_Print.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_Print.ButtonImage = global::DosingChecker.Header.icon_10;
            this.ucImageButton_Print.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_Print.ButtonText = "印刷";
            this.ucImageButton_Print.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_Print.IsSelect = false;
            this.ucImageButton_Print.Location = new System.Drawing.Point(750, 3);
            this.ucImageButton_Print.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_Print.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_Print.Name = "ucImageButton_Print";
            this.ucImageButton_Print.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_Print.Size = new System.Drawing.Size(62, 52);
            this.ucImageButton_Print.TabIndex = 210;
            this.ucImageButton_Print.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_Print
            // 
            this.sep_Print.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_Print.Location = new System.Drawing.Point(818, 3);
            this.sep_Print.Name = "sep_Print";
            this.sep_Print.Size = new System.Drawing.Size(1, 50);
            this.sep_Print.TabIndex = 211;
            // 
            // ucImageButton_Summary
            // 
            this.ucImageButton_Summary.AutoImageSize = false;
            this.ucImageButton_Summary.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_Summary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_Summary.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucImageButton_Summary.ButtonImage = global::DosingChecker.Header.icon_09;
            this.ucImageButton_Summary.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_Summary.ButtonText = "サマリー情報";
            this.ucImageButton_Summary.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_Summary.IsSelect = false;
            this.ucImageButton_Summary.Location = new System.Drawing.Point(825, 3);
            this.ucImageButton_Summary.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_Summary.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_Summary.Name = "ucImageButton_Summary";
            this.ucImageButton_Summary.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_Summary.Size = new System.Drawing.Size(80, 52);
            this.ucImageButton_Summary.TabIndex = 224;
            this.ucImageButton_Summary.TabStop = false;
            this.ucImageButton_Summary.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_Summary
            // 
            this.sep_Summary.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_Summary.Location = new System.Drawing.Point(911, 3);
            this.sep_Summary.Name = "sep_Summary";
            this.sep_Summary.Size = new System.Drawing.Size(1, 50);
            this.sep_Summary.TabIndex = 224;
            // 
            // ucImageButton_MedicineDictionary
            // 
            this.ucImageButton_MedicineDictionary.AutoImageSize = false;
            this.ucImageButton_MedicineDictionary.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_MedicineDictionary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_MedicineDictionary.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucImageButton_MedicineDictionary.ButtonImage = global::DosingChecker.Header.icon_121;
            this.ucImageButton_MedicineDictionary.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_MedicineDictionary.ButtonText = "お薬辞典";
            this.ucImageButton_MedicineDictionary.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_MedicineDictionary.IsSelect = false;
            this.ucImageButton_MedicineDictionary.Location = new System.Drawing.Point(918, 3);
            this.ucImageButton_MedicineDictionary.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_MedicineDictionary.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_MedicineDictionary.Name = "ucImageButton_MedicineDictionary";
            this.ucImageButton_MedicineDictionary.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_MedicineDictionary.Size = new System.Drawing.Size(62, 52);
            this.ucImageButton_MedicineDictionary.TabIndex = 220;
            this.ucImageButton_MedicineDictionary.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_MedicineDictionary
            // 
            this.sep_MedicineDictionary.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_MedicineDictionary.Location = new System.Drawing.Point(993, 3);
            this.sep_MedicineDictionary.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.sep_MedicineDictionary.Name = "sep_MedicineDictionary";
            this.sep_MedicineDictionary.Size = new System.Drawing.Size(1, 50);
            this.sep_MedicineDictionary.TabIndex = 222;
            // 
            // ucImageButton_Diagnostics
            // 
            this.ucImageButton_Diagnostics.AutoImageSize = false;
            this.ucImageButton_Diagnostics.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_Diagnostics.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_Diagnostics.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucImageButton_Diagnostics.ButtonImage = global::DosingChecker.Header.icon_14;
            this.ucImageButton_Diagnostics.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_Diagnostics.ButtonText = "システム情報";
            this.ucImageButton_Diagnostics.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_Diagnostics.IsSelect = false;
            this.ucImageButton_Diagnostics.Location = new System.Drawing.Point(1000, 3);
            this.ucImageButton_Diagnostics.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_Diagnostics.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_Diagnostics.Name = "ucImageButton_Diagnostics";
            this.ucImageButton_Diagnostics.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_Diagnostics.Size = new System.Drawing.Size(80, 52);
            this.ucImageButton_Diagnostics.TabIndex = 223;
            this.ucImageButton_Diagnostics.TabStop = false;
            this.ucImageButton_Diagnostics.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_Diagnostics
            // 
            this.sep_Diagnostics.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_Diagnostics.Location = new System.Drawing.Point(1086, 3);
            this.sep_Diagnostics.Name = "sep_Diagnostics";
            this.sep_Diagnostics.Size = new System.Drawing.Size(1, 50);
            this.sep_Diagnostics.TabIndex = 223;
            // 
            // ucImageButton_Management
            // 
            this.ucImageButton_Management.AutoImageSize = false;
            this.ucImageButton_Management.BackColor = System.Drawing.Color.Transparent;
            this.ucImageButton_Management.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageButton_Management.ButtonBackImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucImageButton_Management.ButtonImage = global::DosingChecker.Header.icon_17;
            this.ucImageButton_Management.ButtonImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.ucImageButton_Management.ButtonText = "マスタ管理";
            this.ucImageButton_Management.ButtonTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImageButton_Management.IsSelect = false;
            this.ucImageButton_Management.Location = new System.Drawing.Point(1093, 3);
            this.ucImageButton_Management.MouseClickImage = global::DosingChecker.Header.on_bg_m;
            this.ucImageButton_Management.MouseOverImage = global::DosingChecker.Header.over_bg_m;
            this.ucImageButton_Management.Name = "ucImageButton_Management";
            this.ucImageButton_Management.NormalImage = global::DosingChecker.Header.off_bg_m;
            this.ucImageButton_Management.Size = new System.Drawing.Size(80, 52);
            this.ucImageButton_Management.TabIndex = 225;
            this.ucImageButton_Management.TabStop = false;
            this.ucImageButton_Management.ButtonClickEvent += new Common.ucImageButton.ButtonClickDelegate(MenuButton_OnClick);
            // 
            // sep_Management
            // 
            this.sep_Management.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_Management.Location = new System.Drawing.Point(1179, 3);
            this.sep_Management.Name = "sep_Management";
            this.sep_Management.Size = new System.Drawing.Size(1, 50);
            this.sep_Management.TabIndex = 226;
            // 
            // sep_Pharmacy
            // 
            this.sep_Pharmacy.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sep_Pharmacy.Location = new System.Drawing.Point(668, 3);
            this.sep_Pharmacy.Name = "sep_Pharmacy";
            this.sep_Pharmacy.Size = new System.Drawing.Size(1, 50);
            this.sep_Pharmacy.TabIndex = 191;
            // 
            // UcHeaderMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "UcHeaderMenu";
            this.Size = new System.Drawing.Size(1484, 58);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.menuFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.FlowLayoutPanel menuFlowLayoutPanel;
		private Common.ucImageButton ucImageButton_Menu;
		private System.Windows.Forms.Panel sep_Menu;
		private Common.ucImageButton ucImageButton_Plan;
		private System.Windows.Forms.Panel sep_Plan;
		private Common.ucImageButton ucImageButton_Dairy;
		private System.Windows.Forms.Panel sep_Daily;
		private Common.ucImageButton ucImageButton_List;
		private System.Windows.Forms.Panel sep_List;
		private Common.ucImageButton ucImageButton_Resident;
		private System.Windows.Forms.Panel sep_Resident;
		private Common.ucImageButton ucImageButton_Staff;
		private System.Windows.Forms.Panel sep_Staff;
		private Common.ucImageButton ucImageButton_TimeKind;
		private System.Windows.Forms.Panel sep_TimeKind;
		private Common.ucImageButton ucImageButton_Pharmacy;
		private Common.ucImageButton ucImageButton_Param;
		private System.Windows.Forms.Panel sep_Param;
		private Common.ucImageButton ucImageButton_Print;
		private System.Windows.Forms.Panel sep_Print;
		private System.Windows.Forms.Panel sep_MedicineDictionary;
		private Common.ucImageButton ucImageButton_MedicineDictionary;
		private Common.ucImageButton ucImageButton_Diagnostics;
		private System.Windows.Forms.Panel sep_Diagnostics;
		private Common.ucImageButton ucImageButton_Summary;
		private System.Windows.Forms.Panel sep_Summary;
		private Common.ucImageButton ucImageButton_Management;
		private System.Windows.Forms.Panel sep_Management;
		private System.Windows.Forms.Panel sep_Pharmacy;
	}
}
