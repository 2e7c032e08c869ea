using System.Windows.Forms;

namespace DosingChecker.Contents
{
    partial class PlanControl
    {
        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_All = new System.Windows.Forms.Panel();
            this.contentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.leftResidentTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.timeSetTabPage = new System.Windows.Forms.TabPage();
            this.potionTabPage = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView_Resident = new System.Windows.Forms.DataGridView();
            this.dataGridView_Plan = new System.Windows.Forms.DataGridView();
            this.dataGridView_Potions = new System.Windows.Forms.DataGridView();
            this.residentMoveTextBox = new System.Windows.Forms.TextBox();
            this.GroupFilterTextBox = new System.Windows.Forms.TextBox();
            this.dateTimePicker_Start = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_End = new System.Windows.Forms.DateTimePicker();
            this.dosingTimeKindFilterAllRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingTimeKindFilterPlanOnlyRadioButton = new System.Windows.Forms.RadioButton();
            this.jahisLiteHistoryButton = new System.Windows.Forms.Button();
            this.ucLineTitle4 = new Common.ucLineTitle();
            this.residentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label_Group = new System.Windows.Forms.Label();
            this.GroupSelectButton = new Common.ucCommandButton();
            this.residentMoveLabel = new System.Windows.Forms.Label();
            this.residentMoveButton = new Common.ucCommandButton();
            this.rowNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hospitalization = new System.Windows.Forms.DataGridViewImageColumn();
            this.localIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roomDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fullNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastNamePhoneticDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.firstNamePhoneticDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_DisplayReflash = new Common.ucCommandButton();
            this.label3 = new System.Windows.Forms.Label();
            this.button_BlockRegist = new Common.ucCommandButton();
            this.button_RegistHistory = new Common.ucCommandButton();
            this.ProofitButton = new Common.ucCommandButton();
            this.HospitalizationButton = new Common.ucCommandButton();
            this.jahisLiteRegisteredButton = new Common.ucCommandButton();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlanAutoBatchClumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.medicineStatusColumnOfPotion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NUMBER_COLUMN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PotionEmptyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Memo = new Common.ucCommandButton();
            this.button_QrPrint = new Common.ucCommandButton();
            this.button_WeekQrPrint = new Common.ucCommandButton();
            this.button_Update = new Common.ucCommandButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Resident)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Plan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Potions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.residentBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_All
            // 
            this.panel_All.Controls.Add(this.contentTableLayoutPanel);
            this.panel_All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_All.Location = new System.Drawing.Point(0, 0);
            this.panel_All.Name = "panel_All";
            this.panel_All.Size = new System.Drawing.Size(1366, 769);
            this.panel_All.TabIndex = 0;
            // 
            // contentTableLayoutPanel
            // 
            this.contentTableLayoutPanel.ColumnCount = 2;
            this.contentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.contentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.contentTableLayoutPanel.Controls.Add(this.leftResidentTableLayout, 0, 0);
            this.contentTableLayoutPanel.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.contentTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentTableLayoutPanel.Name = "contentTableLayoutPanel";
            this.contentTableLayoutPanel.RowCount = 1;
            this.contentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.contentTableLayoutPanel.TabIndex = 0;
            // 
            // leftResidentTableLayout
            // 
            this.leftResidentTableLayout.ColumnCount = 1;
            this.leftResidentTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftResidentTableLayout.Controls.Add(this.ucLineTitle4, 0, 0);
            this.leftResidentTableLayout.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.leftResidentTableLayout.Controls.Add(this.dataGridView_Resident, 0, 2);
            this.leftResidentTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftResidentTableLayout.Name = "leftResidentTableLayout";
            this.leftResidentTableLayout.RowCount = 3;
            this.leftResidentTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.leftResidentTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.leftResidentTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftResidentTableLayout.TabIndex = 0;
            // 
            // ucLineTitle4
            // 
            this.ucLineTitle4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLineTitle4.LabelText = "入居者一覧";
            this.ucLineTitle4.Name = "ucLineTitle4";
            this.ucLineTitle4.TabIndex = 0;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label_Group);
            this.panel5.Controls.Add(this.GroupFilterTextBox);
            this.panel5.Controls.Add(this.GroupSelectButton);
            this.panel5.Controls.Add(this.residentMoveLabel);
            this.panel5.Controls.Add(this.residentMoveTextBox);
            this.panel5.Controls.Add(this.residentMoveButton);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Name = "panel5";
            this.panel5.TabIndex = 0;
            // 
            // label_Group
            // 
            this.label_Group.AutoSize = true;
            this.label_Group.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label_Group.Location = new System.Drawing.Point(8, 14);
            this.label_Group.Name = "label_Group";
            this.label_Group.Text = "グループ";
            // 
            // GroupFilterTextBox
            // 
            this.GroupFilterTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.GroupFilterTextBox.Location = new System.Drawing.Point(90, 10);
            this.GroupFilterTextBox.Name = "GroupFilterTextBox";
            this.GroupFilterTextBox.ReadOnly = true;
            this.GroupFilterTextBox.Size = new System.Drawing.Size(210, 23);
            this.GroupFilterTextBox.TabIndex = 1;
            this.GroupFilterTextBox.TextChanged += new System.EventHandler(this.GroupFilterTextBox_TextChanged);
            // 
            // GroupSelectButton
            // 
            this.GroupSelectButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.GroupSelectButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.GroupSelectButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.GroupSelectButton.Location = new System.Drawing.Point(306, 2);
            this.GroupSelectButton.Name = "GroupSelectButton";
            this.GroupSelectButton.Size = new System.Drawing.Size(90, 40);
            this.GroupSelectButton.Text = "選択";
            this.GroupSelectButton.UseVisualStyleBackColor = true;
            this.GroupSelectButton.Click += new System.EventHandler(this.GroupSelectButton_Click);
            // 
            // residentMoveLabel
            // 
            this.residentMoveLabel.AutoSize = true;
            this.residentMoveLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.residentMoveLabel.Location = new System.Drawing.Point(8, 58);
            this.residentMoveLabel.Name = "residentMoveLabel";
            this.residentMoveLabel.Text = "検索";
            // 
            // residentMoveTextBox
            // 
            this.residentMoveTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.residentMoveTextBox.Location = new System.Drawing.Point(90, 54);
            this.residentMoveTextBox.Name = "residentMoveTextBox";
            this.residentMoveTextBox.Size = new System.Drawing.Size(210, 23);
            this.residentMoveTextBox.TabIndex = 4;
            this.residentMoveTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ResidentMoveTextBox_KeyPress);
            // 
            // residentMoveButton
            // 
            this.residentMoveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.residentMoveButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.residentMoveButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.residentMoveButton.Location = new System.Drawing.Point(306, 46);
            this.residentMoveButton.Name = "residentMoveButton";
            this.residentMoveButton.Size = new System.Drawing.Size(90, 40);
            this.residentMoveButton.Text = "移動";
            this.residentMoveButton.UseVisualStyleBackColor = true;
            this.residentMoveButton.Click += new System.EventHandler(this.ResidentMoveButton_Click);
            // 
            // rowNoDataGridViewTextBoxColumn
            // 
            this.rowNoDataGridViewTextBoxColumn.HeaderText = "No";
            this.rowNoDataGridViewTextBoxColumn.Name = "rowNoDataGridViewTextBoxColumn";
            this.rowNoDataGridViewTextBoxColumn.DataPropertyName = "RowNo";
            this.rowNoDataGridViewTextBoxColumn.Width = 60;
            this.rowNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.rowNoDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Hospitalization
            // 
            this.Hospitalization.DataPropertyName = "Hospitalization";
            this.Hospitalization.HeaderText = "入院";
            this.Hospitalization.Name = "Hospitalization";
            this.Hospitalization.ReadOnly = true;
            this.Hospitalization.Width = 44;
            // 
            // localIdDataGridViewTextBoxColumn
            // 
            this.localIdDataGridViewTextBoxColumn.HeaderText = "ID";
            this.localIdDataGridViewTextBoxColumn.Name = "localIdDataGridViewTextBoxColumn";
            this.localIdDataGridViewTextBoxColumn.DataPropertyName = "LocalId";
            this.localIdDataGridViewTextBoxColumn.Width = 80;
            this.localIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.localIdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // roomDataGridViewTextBoxColumn
            // 
            this.roomDataGridViewTextBoxColumn.HeaderText = "居室";
            this.roomDataGridViewTextBoxColumn.Name = "roomDataGridViewTextBoxColumn";
            this.roomDataGridViewTextBoxColumn.DataPropertyName = "Room";
            this.roomDataGridViewTextBoxColumn.Width = 70;
            this.roomDataGridViewTextBoxColumn.ReadOnly = true;
            this.roomDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // fullNameDataGridViewTextBoxColumn
            // 
            this.fullNameDataGridViewTextBoxColumn.HeaderText = "氏名";
            this.fullNameDataGridViewTextBoxColumn.Name = "fullNameDataGridViewTextBoxColumn";
            this.fullNameDataGridViewTextBoxColumn.DataPropertyName = "FullName";
            this.fullNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fullNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.fullNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lastNamePhoneticDataGridViewTextBoxColumn
            // 
            this.lastNamePhoneticDataGridViewTextBoxColumn.HeaderText = "セイ";
            this.lastNamePhoneticDataGridViewTextBoxColumn.Name = "lastNamePhoneticDataGridViewTextBoxColumn";
            this.lastNamePhoneticDataGridViewTextBoxColumn.DataPropertyName = "LastNamePhonetic";
            this.lastNamePhoneticDataGridViewTextBoxColumn.Width = 80;
            this.lastNamePhoneticDataGridViewTextBoxColumn.ReadOnly = true;
            this.lastNamePhoneticDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // firstNamePhoneticDataGridViewTextBoxColumn
            // 
            this.firstNamePhoneticDataGridViewTextBoxColumn.HeaderText = "メイ";
            this.firstNamePhoneticDataGridViewTextBoxColumn.Name = "firstNamePhoneticDataGridViewTextBoxColumn";
            this.firstNamePhoneticDataGridViewTextBoxColumn.DataPropertyName = "FirstNamePhonetic";
            this.firstNamePhoneticDataGridViewTextBoxColumn.Width = 80;
            this.firstNamePhoneticDataGridViewTextBoxColumn.ReadOnly = true;
            this.firstNamePhoneticDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // residentBindingSource
            // 
            this.residentBindingSource.DataSource = typeof(DosingChecker.Contents.PlanControl.ResidentBindModel);
            this.residentBindingSource.PositionChanged += new System.EventHandler(this.ResidentBindingSource_PositionChanged);
            // 
            // dataGridView_Resident
            // 
            this.dataGridView_Resident.AllowUserToAddRows = false;
            this.dataGridView_Resident.AllowUserToDeleteRows = false;
            this.dataGridView_Resident.AllowUserToResizeRows = false;
            this.dataGridView_Resident.AutoGenerateColumns = false;
            this.dataGridView_Resident.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Resident.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rowNoDataGridViewTextBoxColumn,
            this.Hospitalization,
            this.localIdDataGridViewTextBoxColumn,
            this.roomDataGridViewTextBoxColumn,
            this.fullNameDataGridViewTextBoxColumn,
            this.lastNamePhoneticDataGridViewTextBoxColumn,
            this.firstNamePhoneticDataGridViewTextBoxColumn});
            this.dataGridView_Resident.DataSource = this.residentBindingSource;
            this.dataGridView_Resident.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Resident.MultiSelect = false;
            this.dataGridView_Resident.Name = "dataGridView_Resident";
            this.dataGridView_Resident.ReadOnly = true;
            this.dataGridView_Resident.RowHeadersVisible = false;
            this.dataGridView_Resident.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Resident.TabIndex = 2;
            this.dataGridView_Resident.CurrentCellChanged += new System.EventHandler(this.DataGridView_Resident_CurrentCellChanged);
            this.dataGridView_Resident.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_Resident_DataError);
            this.dataGridView_Resident.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_Resident_RowValidating);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.panel10, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 3;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.flowLayoutPanel1);
            this.panel10.Controls.Add(this.panel9);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Name = "panel10";
            this.panel10.TabIndex = 0;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label8);
            this.panel9.Controls.Add(this.dateTimePicker_Start);
            this.panel9.Controls.Add(this.label2);
            this.panel9.Controls.Add(this.dateTimePicker_End);
            this.panel9.Controls.Add(this.button_DisplayReflash);
            this.panel9.Controls.Add(this.label3);
            this.panel9.Controls.Add(this.flowLayoutPanel2);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(940, 48);
            this.panel9.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label8.Location = new System.Drawing.Point(8, 16);
            this.label8.Name = "label8";
            this.label8.Text = "表示期間";
            // 
            // dateTimePicker_Start
            // 
            this.dateTimePicker_Start.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.dateTimePicker_Start.Location = new System.Drawing.Point(90, 12);
            this.dateTimePicker_Start.Name = "dateTimePicker_Start";
            this.dateTimePicker_Start.Size = new System.Drawing.Size(150, 23);
            this.dateTimePicker_Start.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label2.Location = new System.Drawing.Point(246, 16);
            this.label2.Name = "label2";
            this.label2.Text = "～";
            // 
            // dateTimePicker_End
            // 
            this.dateTimePicker_End.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.dateTimePicker_End.Location = new System.Drawing.Point(272, 12);
            this.dateTimePicker_End.Name = "dateTimePicker_End";
            this.dateTimePicker_End.Size = new System.Drawing.Size(150, 23);
            this.dateTimePicker_End.TabIndex = 3;
            // 
            // button_DisplayReflash
            // 
            this.button_DisplayReflash.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.button_DisplayReflash.CustomIcon = Common.ucCommandButton.IconType.None;
            this.button_DisplayReflash.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.button_DisplayReflash.Location = new System.Drawing.Point(430, 4);
            this.button_DisplayReflash.Name = "button_DisplayReflash";
            this.button_DisplayReflash.Size = new System.Drawing.Size(90, 40);
            this.button_DisplayReflash.Text = "表示";
            this.button_DisplayReflash.UseVisualStyleBackColor = true;
            this.button_DisplayReflash.Click += new System.EventHandler(this.Button_DisplayReFlash_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label3.Location = new System.Drawing.Point(540, 16);
            this.label3.Name = "label3";
            this.label3.Text = "服用時点";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.dosingTimeKindFilterAllRadioButton);
            this.flowLayoutPanel2.Controls.Add(this.dosingTimeKindFilterPlanOnlyRadioButton);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(620, 10);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(260, 30);
            this.flowLayoutPanel2.TabIndex = 6;
            // 
            // dosingTimeKindFilterAllRadioButton
            // 
            this.dosingTimeKindFilterAllRadioButton.AutoSize = true;
            this.dosingTimeKindFilterAllRadioButton.Checked = true;
            this.dosingTimeKindFilterAllRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.dosingTimeKindFilterAllRadioButton.Name = "dosingTimeKindFilterAllRadioButton";
            this.dosingTimeKindFilterAllRadioButton.TabIndex = 0;
            this.dosingTimeKindFilterAllRadioButton.TabStop = true;
            this.dosingTimeKindFilterAllRadioButton.Text = "全て";
            this.dosingTimeKindFilterAllRadioButton.UseVisualStyleBackColor = true;
            this.dosingTimeKindFilterAllRadioButton.CheckedChanged += new System.EventHandler(this.DosingTimeKindFilterRadioButton_CheckedChanged);
            // 
            // dosingTimeKindFilterPlanOnlyRadioButton
            // 
            this.dosingTimeKindFilterPlanOnlyRadioButton.AutoSize = true;
            this.dosingTimeKindFilterPlanOnlyRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.dosingTimeKindFilterPlanOnlyRadioButton.Name = "dosingTimeKindFilterPlanOnlyRadioButton";
            this.dosingTimeKindFilterPlanOnlyRadioButton.TabIndex = 1;
            this.dosingTimeKindFilterPlanOnlyRadioButton.Text = "予定のあるもののみ";
            this.dosingTimeKindFilterPlanOnlyRadioButton.UseVisualStyleBackColor = true;
            this.dosingTimeKindFilterPlanOnlyRadioButton.CheckedChanged += new System.EventHandler(this.DosingTimeKindFilterRadioButton_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.button_BlockRegist);
            this.flowLayoutPanel1.Controls.Add(this.button_RegistHistory);
            this.flowLayoutPanel1.Controls.Add(this.ProofitButton);
            this.flowLayoutPanel1.Controls.Add(this.HospitalizationButton);
            this.flowLayoutPanel1.Controls.Add(this.jahisLiteRegisteredButton);
            this.flowLayoutPanel1.Controls.Add(this.jahisLiteHistoryButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // button_BlockRegist
            // 
            this.button_BlockRegist.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
            this.button_BlockRegist.CustomIcon = Common.ucCommandButton.IconType.None;
            this.button_BlockRegist.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.button_BlockRegist.Name = "button_BlockRegist";
            this.button_BlockRegist.Size = new System.Drawing.Size(120, 40);
            this.button_BlockRegist.Text = "一括登録";
            this.button_BlockRegist.UseVisualStyleBackColor = true;
            this.button_BlockRegist.Click += new System.EventHandler(this.Button_BlockRegister_Click);
            // 
            // button_RegistHistory
            // 
            this.button_RegistHistory.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.button_RegistHistory.CustomIcon = Common.ucCommandButton.IconType.None;
            this.button_RegistHistory.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.button_RegistHistory.Name = "button_RegistHistory";
            this.button_RegistHistory.Size = new System.Drawing.Size(140, 40);
            this.button_RegistHistory.Text = "予定状況確認";
            this.button_RegistHistory.UseVisualStyleBackColor = true;
            this.button_RegistHistory.Click += new System.EventHandler(this.Button_RegisterHistory_Click);
            // 
            // ProofitButton
            // 
            this.ProofitButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.ProofitButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.ProofitButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.ProofitButton.Name = "ProofitButton";
            this.ProofitButton.Size = new System.Drawing.Size(130, 40);
            this.ProofitButton.Text = "保留中予定";
            this.ProofitButton.UseVisualStyleBackColor = true;
            this.ProofitButton.Click += new System.EventHandler(this.ProofitButton_Click);
            // 
            // HospitalizationButton
            // 
            this.HospitalizationButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.HospitalizationButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.HospitalizationButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.HospitalizationButton.Name = "HospitalizationButton";
            this.HospitalizationButton.Size = new System.Drawing.Size(110, 40);
            this.HospitalizationButton.Text = "入退院";
            this.HospitalizationButton.UseVisualStyleBackColor = true;
            this.HospitalizationButton.Click += new System.EventHandler(this.HospitalizationButton_Click);
            // 
            // jahisLiteRegisteredButton
            // 
            this.jahisLiteRegisteredButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.jahisLiteRegisteredButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.jahisLiteRegisteredButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.jahisLiteRegisteredButton.Name = "jahisLiteRegisteredButton";
            this.jahisLiteRegisteredButton.Size = new System.Drawing.Size(120, 40);
            this.jahisLiteRegisteredButton.Text = "JAHIS登録";
            this.jahisLiteRegisteredButton.UseVisualStyleBackColor = true;
            this.jahisLiteRegisteredButton.Click += new System.EventHandler(this.JahisLiteRegisteredButton_Click);
            // 
            // jahisLiteHistoryButton
            // 
            this.jahisLiteHistoryButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.jahisLiteHistoryButton.Name = "jahisLiteHistoryButton";
            this.jahisLiteHistoryButton.Size = new System.Drawing.Size(120, 40);
            this.jahisLiteHistoryButton.Text = "JAHIS履歴";
            this.jahisLiteHistoryButton.UseVisualStyleBackColor = true;
            this.jahisLiteHistoryButton.Click += new System.EventHandler(this.JahisLiteHistoryButton_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.timeSetTabPage);
            this.tabControl1.Controls.Add(this.potionTabPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControl1_Selected);
            // 
            // timeSetTabPage
            // 
            this.timeSetTabPage.Controls.Add(this.panel4);
            this.timeSetTabPage.Name = "timeSetTabPage";
            this.timeSetTabPage.Text = "服薬予定";
            this.timeSetTabPage.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dataGridView_Plan);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            // 
            // potionTabPage
            // 
            this.potionTabPage.Controls.Add(this.panel7);
            this.potionTabPage.Name = "potionTabPage";
            this.potionTabPage.Text = "頓服";
            this.potionTabPage.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dataGridView_Potions);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Name = "panel7";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "服用時点";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 160;
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "薬局";
            this.Column19.Name = "Column19";
            this.Column19.Width = 140;
            this.Column19.ReadOnly = true;
            this.Column19.Frozen = true;
            this.Column19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PlanAutoBatchClumn
            // 
            this.PlanAutoBatchClumn.Frozen = true;
            this.PlanAutoBatchClumn.HeaderText = "自動登録";
            this.PlanAutoBatchClumn.Name = "PlanAutoBatchClumn";
            this.PlanAutoBatchClumn.Width = 90;
            // 
            // dataGridView_Plan
            // 
            this.dataGridView_Plan.AllowUserToAddRows = false;
            this.dataGridView_Plan.AllowUserToDeleteRows = false;
            this.dataGridView_Plan.AllowUserToResizeRows = false;
            this.dataGridView_Plan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Plan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.Column19,
            this.PlanAutoBatchClumn});
            this.dataGridView_Plan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Plan.Name = "dataGridView_Plan";
            this.dataGridView_Plan.RowHeadersVisible = false;
            this.dataGridView_Plan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_Plan.TabIndex = 0;
            this.dataGridView_Plan.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_Plan_CellContentClick);
            this.dataGridView_Plan.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_Plan_CellFormatting);
            this.dataGridView_Plan.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_Plan_DataError);
            this.dataGridView_Plan.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            this.dataGridView_Plan.Enter += new System.EventHandler(this.DataGridView_Plan_Enter);
            this.dataGridView_Plan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGridView_Plan_KeyDown);
            this.dataGridView_Plan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DataGridView_Plan_KeyUp);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "服用時点";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 160;
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "薬局";
            this.Column20.Name = "Column20";
            this.Column20.Width = 140;
            this.Column20.ReadOnly = true;
            this.Column20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // medicineStatusColumnOfPotion
            // 
            this.medicineStatusColumnOfPotion.HeaderText = "状態";
            this.medicineStatusColumnOfPotion.Name = "medicineStatusColumnOfPotion";
            this.medicineStatusColumnOfPotion.Width = 100;
            this.medicineStatusColumnOfPotion.ReadOnly = true;
            this.medicineStatusColumnOfPotion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NUMBER_COLUMN
            // 
            this.NUMBER_COLUMN.HeaderText = "枚数";
            this.NUMBER_COLUMN.Name = "NUMBER_COLUMN";
            this.NUMBER_COLUMN.Width = 80;
            this.NUMBER_COLUMN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PotionEmptyColumn
            // 
            this.PotionEmptyColumn.HeaderText = "";
            this.PotionEmptyColumn.Name = "PotionEmptyColumn";
            this.PotionEmptyColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PotionEmptyColumn.ReadOnly = true;
            this.PotionEmptyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridView_Potions
            // 
            this.dataGridView_Potions.AllowUserToAddRows = false;
            this.dataGridView_Potions.AllowUserToDeleteRows = false;
            this.dataGridView_Potions.AllowUserToResizeRows = false;
            this.dataGridView_Potions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Potions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.Column20,
            this.medicineStatusColumnOfPotion,
            this.NUMBER_COLUMN,
            this.PotionEmptyColumn});
            this.dataGridView_Potions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Potions.Name = "dataGridView_Potions";
            this.dataGridView_Potions.RowHeadersVisible = false;
            this.dataGridView_Potions.TabIndex = 0;
            this.dataGridView_Potions.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            this.dataGridView_Potions.Enter += new System.EventHandler(this.DataGridView_Potions_Enter);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_Memo);
            this.panel2.Controls.Add(this.button_QrPrint);
            this.panel2.Controls.Add(this.button_WeekQrPrint);
            this.panel2.Controls.Add(this.button_Update);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(560, 50);
            this.panel2.TabIndex = 0;
            // 
            // button_Memo
            // 
            this.button_Memo.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.button_Memo.CustomIcon = Common.ucCommandButton.IconType.None;
            this.button_Memo.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.button_Memo.Location = new System.Drawing.Point(4, 4);
            this.button_Memo.Name = "button_Memo";
            this.button_Memo.Size = new System.Drawing.Size(120, 40);
            this.button_Memo.Text = "メモ";
            this.button_Memo.UseVisualStyleBackColor = true;
            this.button_Memo.Click += new System.EventHandler(this.Button_Memo_Click);
            // 
            // button_QrPrint
            // 
            this.button_QrPrint.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.button_QrPrint.CustomIcon = Common.ucCommandButton.IconType.None;
            this.button_QrPrint.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.button_QrPrint.Location = new System.Drawing.Point(130, 4);
            this.button_QrPrint.Name = "button_QrPrint";
            this.button_QrPrint.Size = new System.Drawing.Size(130, 40);
            this.button_QrPrint.Text = "QR印刷";
            this.button_QrPrint.UseVisualStyleBackColor = true;
            this.button_QrPrint.Click += new System.EventHandler(this.Button_QrPrint_Click);
            // 
            // button_WeekQrPrint
            // 
            this.button_WeekQrPrint.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.button_WeekQrPrint.CustomIcon = Common.ucCommandButton.IconType.None;
            this.button_WeekQrPrint.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.button_WeekQrPrint.Location = new System.Drawing.Point(266, 4);
            this.button_WeekQrPrint.Name = "button_WeekQrPrint";
            this.button_WeekQrPrint.Size = new System.Drawing.Size(150, 40);
            this.button_WeekQrPrint.Text = "週間QR印刷";
            this.button_WeekQrPrint.UseVisualStyleBackColor = true;
            this.button_WeekQrPrint.Click += new System.EventHandler(this.Button_WeekQrPrint_Click);
            // 
            // button_Update
            // 
            this.button_Update.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
            this.button_Update.CustomIcon = Common.ucCommandButton.IconType.None;
            this.button_Update.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.button_Update.Location = new System.Drawing.Point(422, 4);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(130, 40);
            this.button_Update.Text = "更新";
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new System.EventHandler(this.Button_Update_Click);
            // 
            // PlanControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_All);
            this.Name = "PlanControl";
            this.Size = new System.Drawing.Size(1366, 769);
            this.Load += new System.EventHandler(this.PlanControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Resident)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Plan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Potions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.residentBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
