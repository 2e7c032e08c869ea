using System.ComponentModel;
using System.Windows.Forms;

namespace DosingChecker.Controls
{
    partial class DosingResultSearchConditionNewControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DosingResultSearchConditionNewControl));
            this.sortConditionTextBox = new System.Windows.Forms.TextBox();
            this.ShowSortConditionSettingsButton = new Common.ucCommandButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.statusComboBox = new System.Windows.Forms.ComboBox();
            this.dosingTimeKindTextBox = new System.Windows.Forms.TextBox();
            this.DosingTimeKindSelectButton = new Common.ucCommandButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label_Group = new System.Windows.Forms.Label();
            this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.panel3 = new System.Windows.Forms.Panel();
            this.resultComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.facilitySelector = new DosingChecker.Controls.FacilitySelectorControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ResidentSelectButton = new Common.ucCommandButton();
            this.StaffSelectButton = new Common.ucCommandButton();
            this.residentTextBox = new System.Windows.Forms.TextBox();
            this.staffTextBox = new System.Windows.Forms.TextBox();
            this.GroupSelectButton = new Common.ucCommandButton();
            this.GroupFilterTextBox = new System.Windows.Forms.TextBox();
            this.panel11.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // sortConditionTextBox
            // 
            this.sortConditionTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(243)))), ((int)(((byte)(252)))));
            this.sortConditionTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.sortConditionTextBox.Location = new System.Drawing.Point(179, 64);
            this.sortConditionTextBox.MaxLength = 20;
            this.sortConditionTextBox.Name = "sortConditionTextBox";
            this.sortConditionTextBox.ReadOnly = true;
            this.sortConditionTextBox.Size = new System.Drawing.Size(380, 23);
            this.sortConditionTextBox.TabIndex = 118;
            this.sortConditionTextBox.TabStop = false;
            // 
            // ShowSortConditionSettingsButton
            // 
            this.ShowSortConditionSettingsButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ShowSortConditionSettingsButton.ActiveBackgroundImage")));
            this.ShowSortConditionSettingsButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.ShowSortConditionSettingsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowSortConditionSettingsButton.BackgroundImage")));
            this.ShowSortConditionSettingsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowSortConditionSettingsButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.ShowSortConditionSettingsButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ShowSortConditionSettingsButton.DefaultBackgroundImage")));
            this.ShowSortConditionSettingsButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ShowSortConditionSettingsButton.DisabledBackgroundImage")));
            this.ShowSortConditionSettingsButton.FlatAppearance.BorderSize = 0;
            this.ShowSortConditionSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowSortConditionSettingsButton.Font = new System.Drawing.Font("メイリオ", 11F);
            this.ShowSortConditionSettingsButton.ForeColor = System.Drawing.Color.Black;
            this.ShowSortConditionSettingsButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ShowSortConditionSettingsButton.HoverBackgtroundImage")));
            this.ShowSortConditionSettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ShowSortConditionSettingsButton.ImagePerSize = 0.5F;
            this.ShowSortConditionSettingsButton.Location = new System.Drawing.Point(124, 61);
            this.ShowSortConditionSettingsButton.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.ShowSortConditionSettingsButton.Name = "ShowSortConditionSettingsButton";
            this.ShowSortConditionSettingsButton.Size = new System.Drawing.Size(50, 28);
            this.ShowSortConditionSettingsButton.TabIndex = 119;
            this.ShowSortConditionSettingsButton.Text = "選択";
            this.ShowSortConditionSettingsButton.UseVisualStyleBackColor = true;
            this.ShowSortConditionSettingsButton.Click += new System.EventHandler(this.ShowSortConditionSettingsButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label1.Location = new System.Drawing.Point(48, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 117;
            this.label1.Text = "表示順序";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(243)))), ((int)(((byte)(252)))));
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label11.Location = new System.Drawing.Point(1, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 84);
            this.label11.TabIndex = 112;
            this.label11.Text = "検索\r\n条件";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.statusComboBox);
            this.panel11.Location = new System.Drawing.Point(961, 61);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(119, 26);
            this.panel11.TabIndex = 110;
            // 
            // statusComboBox
            // 
            this.statusComboBox.BackColor = System.Drawing.Color.White;
            this.statusComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.statusComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.statusComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.statusComboBox.FormattingEnabled = true;
            this.statusComboBox.Location = new System.Drawing.Point(0, 0);
            this.statusComboBox.Name = "statusComboBox";
            this.statusComboBox.Size = new System.Drawing.Size(117, 24);
            this.statusComboBox.TabIndex = 110;
            // 
            // dosingTimeKindTextBox
            // 
            this.dosingTimeKindTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(243)))), ((int)(((byte)(252)))));
            this.dosingTimeKindTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.dosingTimeKindTextBox.Location = new System.Drawing.Point(741, 32);
            this.dosingTimeKindTextBox.MaxLength = 20;
            this.dosingTimeKindTextBox.Name = "dosingTimeKindTextBox";
            this.dosingTimeKindTextBox.ReadOnly = true;
            this.dosingTimeKindTextBox.Size = new System.Drawing.Size(339, 23);
            this.dosingTimeKindTextBox.TabIndex = 107;
            this.dosingTimeKindTextBox.TabStop = false;
            // 
            // DosingTimeKindSelectButton
            // 
            this.DosingTimeKindSelectButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DosingTimeKindSelectButton.ActiveBackgroundImage")));
            this.DosingTimeKindSelectButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.DosingTimeKindSelectButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DosingTimeKindSelectButton.BackgroundImage")));
            this.DosingTimeKindSelectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DosingTimeKindSelectButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.DosingTimeKindSelectButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DosingTimeKindSelectButton.DefaultBackgroundImage")));
            this.DosingTimeKindSelectButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DosingTimeKindSelectButton.DisabledBackgroundImage")));
            this.DosingTimeKindSelectButton.FlatAppearance.BorderSize = 0;
            this.DosingTimeKindSelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DosingTimeKindSelectButton.Font = new System.Drawing.Font("メイリオ", 11F);
            this.DosingTimeKindSelectButton.ForeColor = System.Drawing.Color.Black;
            this.DosingTimeKindSelectButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DosingTimeKindSelectButton.HoverBackgtroundImage")));
            this.DosingTimeKindSelectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DosingTimeKindSelectButton.ImagePerSize = 0.5F;
            this.DosingTimeKindSelectButton.Location = new System.Drawing.Point(686, 30);
            this.DosingTimeKindSelectButton.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.DosingTimeKindSelectButton.Name = "DosingTimeKindSelectButton";
            this.DosingTimeKindSelectButton.Size = new System.Drawing.Size(50, 28);
            this.DosingTimeKindSelectButton.TabIndex = 116;
            this.DosingTimeKindSelectButton.Text = "選択";
            this.DosingTimeKindSelectButton.UseVisualStyleBackColor = true;
            this.DosingTimeKindSelectButton.Click += new System.EventHandler(this.DosingTimeKindSelectButton_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label12.Location = new System.Drawing.Point(612, 67);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 16);
            this.label12.TabIndex = 106;
            this.label12.Text = "実績";
            // 
            // label_Group
            // 
            this.label_Group.AutoSize = true;
            this.label_Group.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Group.Location = new System.Drawing.Point(847, 8);
            this.label_Group.Name = "label_Group";
            this.label_Group.Size = new System.Drawing.Size(58, 16);
            this.label_Group.TabIndex = 105;
            this.label_Group.Text = "グループ";
            // 
            // startDateTimePicker
            // 
            this.startDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.startDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startDateTimePicker.Location = new System.Drawing.Point(124, 4);
            this.startDateTimePicker.Name = "startDateTimePicker";
            this.startDateTimePicker.Size = new System.Drawing.Size(150, 23);
            this.startDateTimePicker.TabIndex = 94;
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.endDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endDateTimePicker.Location = new System.Drawing.Point(308, 4);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.Size = new System.Drawing.Size(150, 23);
            this.endDateTimePicker.TabIndex = 95;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.resultComboBox);
            this.panel3.Location = new System.Drawing.Point(653, 63);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(234, 26);
            this.panel3.TabIndex = 109;
            // 
            // resultComboBox
            // 
            this.resultComboBox.BackColor = System.Drawing.Color.White;
            this.resultComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.resultComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resultComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.resultComboBox.FormattingEnabled = true;
            this.resultComboBox.Location = new System.Drawing.Point(0, 0);
            this.resultComboBox.Name = "resultComboBox";
            this.resultComboBox.Size = new System.Drawing.Size(232, 24);
            this.resultComboBox.TabIndex = 100;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label7.Location = new System.Drawing.Point(48, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 16);
            this.label7.TabIndex = 96;
            this.label7.Text = "服薬日";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label8.Location = new System.Drawing.Point(280, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 16);
            this.label8.TabIndex = 98;
            this.label8.Text = "～";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label4.Location = new System.Drawing.Point(64, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 100;
            this.label4.Text = "入居者";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label3.Location = new System.Drawing.Point(326, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 102;
            this.label3.Text = "職員";
            // 
            // facilitySelector
            // 
            this.facilitySelector.BackColor = System.Drawing.Color.Transparent;
            this.facilitySelector.BaseBackgroundColor = System.Drawing.Color.Transparent;
            this.facilitySelector.Location = new System.Drawing.Point(462, -2);
            this.facilitySelector.Name = "facilitySelector";
            this.facilitySelector.Size = new System.Drawing.Size(463, 31);
            this.facilitySelector.TabIndex = 97;
            this.facilitySelector.VisibleReFleshButton = false;
            this.facilitySelector.FacilityChangeEvent += new System.Action<Velnelin.Fukuyakkun.DataModels.Master.ShortFacility>(this.FacilitySelector_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label6.Location = new System.Drawing.Point(892, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 16);
            this.label6.TabIndex = 99;
            this.label6.Text = "ステータス";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label5.Location = new System.Drawing.Point(612, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 104;
            this.label5.Text = "服用時点";
            // 
            // ResidentSelectButton
            // 
            this.ResidentSelectButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ResidentSelectButton.ActiveBackgroundImage")));
            this.ResidentSelectButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.ResidentSelectButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ResidentSelectButton.BackgroundImage")));
            this.ResidentSelectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ResidentSelectButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.ResidentSelectButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ResidentSelectButton.DefaultBackgroundImage")));
            this.ResidentSelectButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ResidentSelectButton.DisabledBackgroundImage")));
            this.ResidentSelectButton.FlatAppearance.BorderSize = 0;
            this.ResidentSelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ResidentSelectButton.Font = new System.Drawing.Font("メイリオ", 11F);
            this.ResidentSelectButton.ForeColor = System.Drawing.Color.Black;
            this.ResidentSelectButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ResidentSelectButton.HoverBackgtroundImage")));
            this.ResidentSelectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ResidentSelectButton.ImagePerSize = 0.5F;
            this.ResidentSelectButton.Location = new System.Drawing.Point(124, 31);
            this.ResidentSelectButton.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.ResidentSelectButton.Name = "ResidentSelectButton";
            this.ResidentSelectButton.Size = new System.Drawing.Size(50, 28);
            this.ResidentSelectButton.TabIndex = 120;
            this.ResidentSelectButton.Text = "選択";
            this.ResidentSelectButton.UseVisualStyleBackColor = true;
            this.ResidentSelectButton.Click += new System.EventHandler(this.ResidentSelectButton_Click);
            // 
            // StaffSelectButton
            // 
            this.StaffSelectButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("StaffSelectButton.ActiveBackgroundImage")));
            this.StaffSelectButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.StaffSelectButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StaffSelectButton.BackgroundImage")));
            this.StaffSelectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StaffSelectButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.StaffSelectButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("StaffSelectButton.DefaultBackgroundImage")));
            this.StaffSelectButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("StaffSelectButton.DisabledBackgroundImage")));
            this.StaffSelectButton.FlatAppearance.BorderSize = 0;
            this.StaffSelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StaffSelectButton.Font = new System.Drawing.Font("メイリオ", 11F);
            this.StaffSelectButton.ForeColor = System.Drawing.Color.Black;
            this.StaffSelectButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("StaffSelectButton.HoverBackgtroundImage")));
            this.StaffSelectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StaffSelectButton.ImagePerSize = 0.5F;
            this.StaffSelectButton.Location = new System.Drawing.Point(368, 31);
            this.StaffSelectButton.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.StaffSelectButton.Name = "StaffSelectButton";
            this.StaffSelectButton.Size = new System.Drawing.Size(50, 28);
            this.StaffSelectButton.TabIndex = 121;
            this.StaffSelectButton.Text = "選択";
            this.StaffSelectButton.UseVisualStyleBackColor = true;
            this.StaffSelectButton.Click += new System.EventHandler(this.StaffSelectButton_Click);
            // 
            // residentTextBox
            // 
            this.residentTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(243)))), ((int)(((byte)(252)))));
            this.residentTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.residentTextBox.Location = new System.Drawing.Point(179, 34);
            this.residentTextBox.MaxLength = 20;
            this.residentTextBox.Name = "residentTextBox";
            this.residentTextBox.ReadOnly = true;
            this.residentTextBox.Size = new System.Drawing.Size(140, 23);
            this.residentTextBox.TabIndex = 122;
            this.residentTextBox.TabStop = false;
            // 
            // staffTextBox
            // 
            this.staffTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(243)))), ((int)(((byte)(252)))));
            this.staffTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.staffTextBox.Location = new System.Drawing.Point(424, 34);
            this.staffTextBox.MaxLength = 20;
            this.staffTextBox.Name = "staffTextBox";
            this.staffTextBox.ReadOnly = true;
            this.staffTextBox.Size = new System.Drawing.Size(135, 23);
            this.staffTextBox.TabIndex = 123;
            this.staffTextBox.TabStop = false;
            // 
            // GroupSelectButton
            // 
            this.GroupSelectButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupSelectButton.ActiveBackgroundImage")));
            this.GroupSelectButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.GroupSelectButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupSelectButton.BackgroundImage")));
            this.GroupSelectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GroupSelectButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.GroupSelectButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupSelectButton.DefaultBackgroundImage")));
            this.GroupSelectButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupSelectButton.DisabledBackgroundImage")));
            this.GroupSelectButton.FlatAppearance.BorderSize = 0;
            this.GroupSelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupSelectButton.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.GroupSelectButton.ForeColor = System.Drawing.Color.Black;
            this.GroupSelectButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupSelectButton.HoverBackgtroundImage")));
            this.GroupSelectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupSelectButton.ImagePerSize = 0.5F;
            this.GroupSelectButton.Location = new System.Drawing.Point(906, 2);
            this.GroupSelectButton.Name = "GroupSelectButton";
            this.GroupSelectButton.Size = new System.Drawing.Size(53, 26);
            this.GroupSelectButton.TabIndex = 125;
            this.GroupSelectButton.TabStop = false;
            this.GroupSelectButton.Text = "選択";
            this.GroupSelectButton.UseVisualStyleBackColor = true;
            this.GroupSelectButton.Click += new System.EventHandler(this.GroupSelectButton_Click);
            // 
            // GroupFilterTextBox
            // 
            this.GroupFilterTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.GroupFilterTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GroupFilterTextBox.Location = new System.Drawing.Point(961, 4);
            this.GroupFilterTextBox.Name = "GroupFilterTextBox";
            this.GroupFilterTextBox.Size = new System.Drawing.Size(117, 23);
            this.GroupFilterTextBox.TabIndex = 124;
            this.GroupFilterTextBox.TabStop = false;
            // 
            // DosingResultSearchConditionNewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.GroupSelectButton);
            this.Controls.Add(this.GroupFilterTextBox);
            this.Controls.Add(this.staffTextBox);
            this.Controls.Add(this.residentTextBox);
            this.Controls.Add(this.StaffSelectButton);
            this.Controls.Add(this.ResidentSelectButton);
            this.Controls.Add(this.sortConditionTextBox);
            this.Controls.Add(this.ShowSortConditionSettingsButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.dosingTimeKindTextBox);
            this.Controls.Add(this.DosingTimeKindSelectButton);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label_Group);
            this.Controls.Add(this.startDateTimePicker);
            this.Controls.Add(this.endDateTimePicker);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.facilitySelector);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Name = "DosingResultSearchConditionNewControl";
            this.Size = new System.Drawing.Size(1081, 91);
            this.panel11.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.DosingTimeTable[] _selectedDosingTimeKinds = System.Array.Empty<Common.DosingTimeTable>();
        private TextBox sortConditionTextBox;
        private Common.ucCommandButton ShowSortConditionSettingsButton;
        private Label label1;
        private Label label11;
        private Panel panel11;
        private ComboBox statusComboBox;
        private TextBox dosingTimeKindTextBox;
        private Common.ucCommandButton DosingTimeKindSelectButton;
        private Label label12;
        private Label label_Group;
        private DateTimePicker startDateTimePicker;
        private DateTimePicker endDateTimePicker;
        private Panel panel3;
        private ComboBox resultComboBox;
        private Label label7;
        private Label label8;
        private Label label4;
        private Label label3;
        private FacilitySelectorControl facilitySelector;
        private Label label6;
        private Label label5;
        private Common.ucCommandButton ResidentSelectButton;
        private Common.ucCommandButton StaffSelectButton;
        private TextBox residentTextBox;
        private TextBox staffTextBox;
        private Common.ucCommandButton GroupSelectButton;
        private TextBox GroupFilterTextBox;

    }
}
