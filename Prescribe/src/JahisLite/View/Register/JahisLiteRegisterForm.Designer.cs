using System.Drawing;
using System.Windows.Forms;
using Common;
using Prescribe.JahisLite.View.Register.SubView;

namespace Prescribe.JahisLite.View.Register
{
    public partial class JahisLiteRegisterForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.leftTableLayoutPanel = new TableLayoutPanel();
            this.residentInfoHeader = new Label();
            this.panel1 = new Panel();
            this.selectResidentButton = new ucCommandButton();
            this.jahisLiteRegisteredResidentInfoViewer1 = new JahisLiteRegisteredResidentInfoViewer();
            this.registModeHeader = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label1 = new Label();
            this.registrTypeStatusLabel = new Label();
            this.switchRegisterTypeButton = new ucCommandButton();
            this.label3 = new Label();
            this.allocationKindStatusLabel = new Label();
            this.conditionHeader = new Label();
            this.conditionPanel = new Panel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.lumAllocationSummaryLabel = new Label();
            this.lumpAllocationSummaryTextBox = new TextBox();
            this.label9 = new Label();
            this.isOldDeallocateSummaryTextBox = new TextBox();
            this.lumpAllocationMenuFlowLayoutPanel = new FlowLayoutPanel();
            this.lumpAllocationSettingButton = new ucCommandButton();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.parameterSettingsButton = new ucCommandButton();
            this.tabControl = new TabControl();
            this.historyListTabPage = new TabPage();
            this.historyLayoutHeaderPanel = new TableLayoutPanel();
            this.historyListBaseTableLayoutPanel = new FlowLayoutPanel();
            this.historyFilterIsAllRadioButton = new RadioButton();
            this.historyFilterIsAliveOrBeforeFromRadioButton = new RadioButton();
            this.historyListDataGridView = new DataGridView();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.historyReloadButton = new ucCommandButton();
            this.HistoryRemoveButton = new ucCommandButton();
            this.baseTableLayoutPanel = new TableLayoutPanel();
            this.label4 = new Label();
            this.jahisBaseInfoPanel = new Panel();
            this.jahisFullNameLabel = new Label();
            this.jahisFullNameLabelTextBox = new TextBox();
            this.jahisBirthdayLabel = new Label();
            this.jahisBirthdayTextBox = new TextBox();
            this.jahisRegisteredStateLabel = new Label();
            this.jahisRegisteredStateTextBox = new TextBox();
            this.label7 = new Label();
            this.registeredDateTextBox = new TextBox();
            this.jahisInfoRowNoLabel = new Label();
            this.jahisInfoRowNoTextBox = new TextBox();
            this.jahisLiteAllocationRowNoLabel = new Label();
            this.jahisLiteAllocationRowNoTextBox = new TextBox();
            this.label5 = new Label();
            this.dispenseFacilityTextBox = new TextBox();
            this.label8 = new Label();
            this.dispenseDateTextBox = new TextBox();
            this.editDispenseFacilityAndDateButton = new Button();
            this.label6 = new Label();
            this.panel4 = new Panel();
            this.manualInputUsageAddButton = new Button();
            this.manualInputUsageEditButton = new Button();
            this.manualInputUsageRemoveButton = new Button();
            this.usageDataGridView = new DataGridView();
            this.label2 = new Label();
            this.panel3 = new Panel();
            this.manualInputMedicationAddButton = new Button();
            this.manualInputMedicationEditButton = new Button();
            this.manualInputMedicationRemoveButton = new Button();
            this.medicineDataGridView = new DataGridView();
            this.bottomFlowLayoutPanel = new FlowLayoutPanel();
            this.closeCommandButton = new ucCommandButton();
            this.saveCommandButton = new ucCommandButton();
            this.bindingSource = new BindingSource(this.components);
            this.historyBindingSource = new BindingSource(this.components);
            this.usageBindingSource = new BindingSource(this.components);
            this.medicationBindingSource = new BindingSource(this.components);
            this.SelectColumn = new DataGridViewCheckBoxColumn();
            this.jahisInfoRowNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.jahisLiteAllocationRowNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.registeredDateTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.registerTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.FromDate = new DataGridViewTextBoxColumn();
            this.ToDate = new DataGridViewTextBoxColumn();
            this.registerTypeForDisplayDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.todayStateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.todayStateForDisplayDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.SettingButtonColumn = new DataGridViewButtonColumn();
            this.ViewerColumn = new DataGridViewButtonColumn();
            this.Empty = new DataGridViewTextBoxColumn();
            this.guidDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.rowNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.allocationRowNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.usageDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dispensingQuantityDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dispensingUnitDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.allocationGridValueDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.medicationGridColumn = new DataGridViewTextBoxColumn();
            this.usageItemViewModelDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.medicationRowNoColumn = new DataGridViewTextBoxColumn();
            this.secuenceNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.medicineDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.medicationDosageColumn = new DataGridViewTextBoxColumn();
            this.medicationDosageUnitColumn = new DataGridViewTextBoxColumn();
            this.medicationMedicineCodeTypeColumn = new DataGridViewTextBoxColumn();
            this.medicineCodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.historyListDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usageDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicineDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usageBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicationBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(JahisLiteRegisterViewModel);
            // 
            // historyBindingSource
            // 
            this.historyBindingSource.DataSource = typeof(History);
            // 
            // usageBindingSource
            // 
            this.usageBindingSource.DataSource = typeof(JahisLiteRegisterUsageItemViewModel);
            this.usageBindingSource.PositionChanged += new System.EventHandler(this.UsageBindingSource_PositionChanged);
            // 
            // medicationBindingSource
            // 
            this.medicationBindingSource.DataSource = typeof(JahisLiteRegisterMedicationItemViewModel);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Controls.Add(this.leftTableLayoutPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.baseTableLayoutPanel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.bottomFlowLayoutPanel, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.bottomFlowLayoutPanel, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // leftTableLayoutPanel
            // 
            this.leftTableLayoutPanel.ColumnCount = 1;
            this.leftTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.leftTableLayoutPanel.RowCount = 7;
            this.leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 140F));
            this.leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 96F));
            this.leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 130F));
            this.leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.leftTableLayoutPanel.Controls.Add(this.residentInfoHeader, 0, 0);
            this.leftTableLayoutPanel.Controls.Add(this.panel1, 0, 1);
            this.leftTableLayoutPanel.Controls.Add(this.registModeHeader, 0, 2);
            this.leftTableLayoutPanel.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.leftTableLayoutPanel.Controls.Add(this.conditionHeader, 0, 4);
            this.leftTableLayoutPanel.Controls.Add(this.conditionPanel, 0, 5);
            this.leftTableLayoutPanel.Controls.Add(this.tabControl, 0, 6);
            this.leftTableLayoutPanel.Dock = DockStyle.Fill;
            this.leftTableLayoutPanel.Margin = new Padding(0);
            this.leftTableLayoutPanel.Name = "leftTableLayoutPanel";
            // 
            // residentInfoHeader
            // 
            this.residentInfoHeader.Dock = DockStyle.Fill;
            this.residentInfoHeader.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold);
            this.residentInfoHeader.BackColor = Color.DarkGray;
            this.residentInfoHeader.ForeColor = Color.White;
            this.residentInfoHeader.Name = "residentInfoHeader";
            this.residentInfoHeader.Text = "入居者情報";
            this.residentInfoHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jahisLiteRegisteredResidentInfoViewer1);
            this.panel1.Controls.Add(this.selectResidentButton);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // selectResidentButton
            // 
            this.selectResidentButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.selectResidentButton.CustomIcon = ucCommandButton.IconType.Search;
            this.selectResidentButton.Dock = DockStyle.Right;
            this.selectResidentButton.FlatStyle = FlatStyle.Flat;
            this.selectResidentButton.Font = new Font("MS UI Gothic", 11.25F);
            this.selectResidentButton.Name = "selectResidentButton";
            this.selectResidentButton.Text = "入居者選択";
            this.selectResidentButton.Width = 130;
            this.selectResidentButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteSearchResident", true, DataSourceUpdateMode.Never));
            this.selectResidentButton.Click += new System.EventHandler(this.SelectResidentButton_Click);
            // 
            // jahisLiteRegisteredResidentInfoViewer1
            // 
            this.jahisLiteRegisteredResidentInfoViewer1.Dock = DockStyle.Fill;
            this.jahisLiteRegisteredResidentInfoViewer1.Name = "jahisLiteRegisteredResidentInfoViewer1";
            this.jahisLiteRegisteredResidentInfoViewer1.DataBindings.Add(new Binding("Resident", this.bindingSource, "ResidentViewModel", true, DataSourceUpdateMode.Never));
            // 
            // registModeHeader
            // 
            this.registModeHeader.Dock = DockStyle.Fill;
            this.registModeHeader.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold);
            this.registModeHeader.ForeColor = Color.White;
            this.registModeHeader.Name = "registModeHeader";
            this.registModeHeader.Text = "登録モード";
            this.registModeHeader.TextAlign = ContentAlignment.MiddleLeft;
            this.registModeHeader.DataBindings.Add(new Binding("BackColor", this.bindingSource, "HeaderLabelBackColor", true, DataSourceUpdateMode.Never));
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.registrTypeStatusLabel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.switchRegisterTypeButton, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.allocationKindStatusLabel, 1, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("MS UI Gothic", 11.25F);
            this.label1.Name = "label1";
            this.label1.Text = "登録形式";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // registrTypeStatusLabel
            // 
            this.registrTypeStatusLabel.Dock = DockStyle.Fill;
            this.registrTypeStatusLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold);
            this.registrTypeStatusLabel.Name = "registrTypeStatusLabel";
            this.registrTypeStatusLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.registrTypeStatusLabel.DataBindings.Add(new Binding("Text", this.bindingSource, "RegisterTypeForDisplay", true, DataSourceUpdateMode.Never));
            this.registrTypeStatusLabel.DataBindings.Add(new Binding("BackColor", this.bindingSource, "RegisterTypeLabelBackColor", true, DataSourceUpdateMode.Never));
            // 
            // switchRegisterTypeButton
            // 
            this.switchRegisterTypeButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.switchRegisterTypeButton.CustomIcon = ucCommandButton.IconType.None;
            this.switchRegisterTypeButton.Dock = DockStyle.Fill;
            this.switchRegisterTypeButton.FlatStyle = FlatStyle.Flat;
            this.switchRegisterTypeButton.Font = new Font("MS UI Gothic", 11.25F);
            this.switchRegisterTypeButton.Name = "switchRegisterTypeButton";
            this.switchRegisterTypeButton.Text = "モード切替";
            this.switchRegisterTypeButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteSwitchRegisterType", true, DataSourceUpdateMode.Never));
            this.switchRegisterTypeButton.Click += new System.EventHandler(this.SwitchRegisterTypeButton_Click);
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("MS UI Gothic", 11.25F);
            this.label3.Name = "label3";
            this.label3.Text = "割当方式";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // allocationKindStatusLabel
            // 
            this.allocationKindStatusLabel.Dock = DockStyle.Fill;
            this.allocationKindStatusLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.allocationKindStatusLabel.Name = "allocationKindStatusLabel";
            this.allocationKindStatusLabel.Text = "一括割当";
            this.allocationKindStatusLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // conditionHeader
            // 
            this.conditionHeader.Dock = DockStyle.Fill;
            this.conditionHeader.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold);
            this.conditionHeader.BackColor = Color.DarkGray;
            this.conditionHeader.ForeColor = Color.White;
            this.conditionHeader.Name = "conditionHeader";
            this.conditionHeader.Text = "割当条件";
            this.conditionHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // conditionPanel
            // 
            this.conditionPanel.Controls.Add(this.tableLayoutPanel3);
            this.conditionPanel.Dock = DockStyle.Fill;
            this.conditionPanel.Name = "conditionPanel";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lumAllocationSummaryLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lumpAllocationSummaryTextBox, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.isOldDeallocateSummaryTextBox, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lumpAllocationMenuFlowLayoutPanel, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lumAllocationSummaryLabel
            // 
            this.lumAllocationSummaryLabel.Dock = DockStyle.Fill;
            this.lumAllocationSummaryLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.lumAllocationSummaryLabel.Name = "lumAllocationSummaryLabel";
            this.lumAllocationSummaryLabel.Text = "割当期間";
            this.lumAllocationSummaryLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lumpAllocationSummaryTextBox
            // 
            this.lumpAllocationSummaryTextBox.Dock = DockStyle.Fill;
            this.lumpAllocationSummaryTextBox.Font = new Font("MS UI Gothic", 11.25F);
            this.lumpAllocationSummaryTextBox.Name = "lumpAllocationSummaryTextBox";
            this.lumpAllocationSummaryTextBox.ReadOnly = true;
            this.lumpAllocationSummaryTextBox.DataBindings.Add(new Binding("Text", this.bindingSource, "LumpAllocationSummaryDisplay", true, DataSourceUpdateMode.Never));
            this.lumpAllocationSummaryTextBox.DataBindings.Add(new Binding("BackColor", this.bindingSource, "LumpAllocationBackColor", true, DataSourceUpdateMode.Never));
            // 
            // label9
            // 
            this.label9.Dock = DockStyle.Fill;
            this.label9.Font = new Font("MS UI Gothic", 11.25F);
            this.label9.Name = "label9";
            this.label9.Text = "旧割当";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // isOldDeallocateSummaryTextBox
            // 
            this.isOldDeallocateSummaryTextBox.Dock = DockStyle.Fill;
            this.isOldDeallocateSummaryTextBox.Font = new Font("MS UI Gothic", 11.25F);
            this.isOldDeallocateSummaryTextBox.Name = "isOldDeallocateSummaryTextBox";
            this.isOldDeallocateSummaryTextBox.ReadOnly = true;
            this.isOldDeallocateSummaryTextBox.DataBindings.Add(new Binding("Text", this.bindingSource, "OldDeallocateDisplay", true, DataSourceUpdateMode.Never));
            this.isOldDeallocateSummaryTextBox.DataBindings.Add(new Binding("BackColor", this.bindingSource, "OldDeallocateDisplayBackColor", true, DataSourceUpdateMode.Never));
            // 
            // lumpAllocationMenuFlowLayoutPanel
            // 
            this.lumpAllocationMenuFlowLayoutPanel.Controls.Add(this.lumpAllocationSettingButton);
            this.lumpAllocationMenuFlowLayoutPanel.Dock = DockStyle.Fill;
            this.lumpAllocationMenuFlowLayoutPanel.Name = "lumpAllocationMenuFlowLayoutPanel";
            // 
            // lumpAllocationSettingButton
            // 
            this.lumpAllocationSettingButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.lumpAllocationSettingButton.CustomIcon = ucCommandButton.IconType.None;
            this.lumpAllocationSettingButton.FlatStyle = FlatStyle.Flat;
            this.lumpAllocationSettingButton.Font = new Font("MS UI Gothic", 11.25F);
            this.lumpAllocationSettingButton.Name = "lumpAllocationSettingButton";
            this.lumpAllocationSettingButton.Size = new Size(100, 47);
            this.lumpAllocationSettingButton.Text = "割当設定";
            this.lumpAllocationSettingButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteEditLumpAllocation", true, DataSourceUpdateMode.Never));
            this.lumpAllocationSettingButton.Click += new System.EventHandler(this.LumpAllocationSettingButton_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.parameterSettingsButton);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // parameterSettingsButton
            // 
            this.parameterSettingsButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.parameterSettingsButton.CustomIcon = ucCommandButton.IconType.None;
            this.parameterSettingsButton.FlatStyle = FlatStyle.Flat;
            this.parameterSettingsButton.Font = new Font("MS UI Gothic", 11.25F);
            this.parameterSettingsButton.Name = "parameterSettingsButton";
            this.parameterSettingsButton.Size = new Size(100, 47);
            this.parameterSettingsButton.Text = "初期値設定";
            this.parameterSettingsButton.Click += new System.EventHandler(this.ParameterSettingsButton_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.historyListTabPage);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            // 
            // historyListTabPage
            // 
            this.historyListTabPage.Controls.Add(this.historyLayoutHeaderPanel);
            this.historyListTabPage.Name = "historyListTabPage";
            this.historyListTabPage.Text = "登録履歴";
            // 
            // historyLayoutHeaderPanel
            // 
            this.historyLayoutHeaderPanel.ColumnCount = 1;
            this.historyLayoutHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.historyLayoutHeaderPanel.RowCount = 3;
            this.historyLayoutHeaderPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.historyLayoutHeaderPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.historyLayoutHeaderPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.historyLayoutHeaderPanel.Controls.Add(this.historyListBaseTableLayoutPanel, 0, 0);
            this.historyLayoutHeaderPanel.Controls.Add(this.historyListDataGridView, 0, 1);
            this.historyLayoutHeaderPanel.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.historyLayoutHeaderPanel.Dock = DockStyle.Fill;
            this.historyLayoutHeaderPanel.Name = "historyLayoutHeaderPanel";
            // 
            // historyListBaseTableLayoutPanel
            // 
            this.historyListBaseTableLayoutPanel.Controls.Add(this.historyFilterIsAllRadioButton);
            this.historyListBaseTableLayoutPanel.Controls.Add(this.historyFilterIsAliveOrBeforeFromRadioButton);
            this.historyListBaseTableLayoutPanel.Dock = DockStyle.Fill;
            this.historyListBaseTableLayoutPanel.Name = "historyListBaseTableLayoutPanel";
            // 
            // historyFilterIsAllRadioButton
            // 
            this.historyFilterIsAllRadioButton.AutoSize = true;
            this.historyFilterIsAllRadioButton.Checked = true;
            this.historyFilterIsAllRadioButton.Font = new Font("MS UI Gothic", 11.25F);
            this.historyFilterIsAllRadioButton.Name = "historyFilterIsAllRadioButton";
            this.historyFilterIsAllRadioButton.TabStop = true;
            this.historyFilterIsAllRadioButton.Text = "全て";
            this.historyFilterIsAllRadioButton.CheckedChanged += new System.EventHandler(this.HistoryFilter_CheckedChanged);
            // 
            // historyFilterIsAliveOrBeforeFromRadioButton
            // 
            this.historyFilterIsAliveOrBeforeFromRadioButton.AutoSize = true;
            this.historyFilterIsAliveOrBeforeFromRadioButton.Font = new Font("MS UI Gothic", 11.25F);
            this.historyFilterIsAliveOrBeforeFromRadioButton.Name = "historyFilterIsAliveOrBeforeFromRadioButton";
            this.historyFilterIsAliveOrBeforeFromRadioButton.Text = "有効・開始前";
            this.historyFilterIsAliveOrBeforeFromRadioButton.CheckedChanged += new System.EventHandler(this.HistoryFilter_CheckedChanged);
            // 
            // historyListDataGridView
            // 
            this.historyListDataGridView.AllowUserToAddRows = false;
            this.historyListDataGridView.AllowUserToDeleteRows = false;
            this.historyListDataGridView.AutoGenerateColumns = false;
            this.historyListDataGridView.BackgroundColor = Color.White;
            this.historyListDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.SelectColumn,
            this.jahisInfoRowNoDataGridViewTextBoxColumn,
            this.jahisLiteAllocationRowNoDataGridViewTextBoxColumn,
            this.registeredDateTimeDataGridViewTextBoxColumn,
            this.registerTypeDataGridViewTextBoxColumn,
            this.FromDate,
            this.ToDate,
            this.registerTypeForDisplayDataGridViewTextBoxColumn,
            this.todayStateDataGridViewTextBoxColumn,
            this.todayStateForDisplayDataGridViewTextBoxColumn,
            this.SettingButtonColumn,
            this.ViewerColumn,
            this.Empty});
            this.historyListDataGridView.DataSource = this.historyBindingSource;
            this.historyListDataGridView.Dock = DockStyle.Fill;
            this.historyListDataGridView.MultiSelect = false;
            this.historyListDataGridView.Name = "historyListDataGridView";
            this.historyListDataGridView.RowHeadersVisible = false;
            this.historyListDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.historyListDataGridView.CellContentClick += new DataGridViewCellEventHandler(this.HistoryListDataGridView_CellContentClick);
            this.historyListDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.HistoryListDataGridView_CellFormatting);
            // 
            // SelectColumn
            // 
            this.SelectColumn.DataPropertyName = "Select";
            this.SelectColumn.HeaderText = "選択";
            this.SelectColumn.Name = "SelectColumn";
            this.SelectColumn.Width = 40;
            // 
            // jahisInfoRowNoDataGridViewTextBoxColumn
            // 
            this.jahisInfoRowNoDataGridViewTextBoxColumn.DataPropertyName = "JahisInfoRowNo";
            this.jahisInfoRowNoDataGridViewTextBoxColumn.HeaderText = "薬情番号";
            this.jahisInfoRowNoDataGridViewTextBoxColumn.Name = "jahisInfoRowNoDataGridViewTextBoxColumn";
            this.jahisInfoRowNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.jahisInfoRowNoDataGridViewTextBoxColumn.Width = 70;
            // 
            // jahisLiteAllocationRowNoDataGridViewTextBoxColumn
            // 
            this.jahisLiteAllocationRowNoDataGridViewTextBoxColumn.DataPropertyName = "JahisLiteAllocationRowNo";
            this.jahisLiteAllocationRowNoDataGridViewTextBoxColumn.HeaderText = "割当番号";
            this.jahisLiteAllocationRowNoDataGridViewTextBoxColumn.Name = "jahisLiteAllocationRowNoDataGridViewTextBoxColumn";
            this.jahisLiteAllocationRowNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.jahisLiteAllocationRowNoDataGridViewTextBoxColumn.Width = 70;
            // 
            // registeredDateTimeDataGridViewTextBoxColumn
            // 
            this.registeredDateTimeDataGridViewTextBoxColumn.DataPropertyName = "RegisteredDateTime";
            this.registeredDateTimeDataGridViewTextBoxColumn.DefaultCellStyle.Format = "yyyy/MM/dd HH:mm";
            this.registeredDateTimeDataGridViewTextBoxColumn.HeaderText = "登録日時";
            this.registeredDateTimeDataGridViewTextBoxColumn.Name = "registeredDateTimeDataGridViewTextBoxColumn";
            this.registeredDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.registeredDateTimeDataGridViewTextBoxColumn.Width = 120;
            // 
            // registerTypeDataGridViewTextBoxColumn
            // 
            this.registerTypeDataGridViewTextBoxColumn.DataPropertyName = "RegisterType";
            this.registerTypeDataGridViewTextBoxColumn.Name = "registerTypeDataGridViewTextBoxColumn";
            this.registerTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.registerTypeDataGridViewTextBoxColumn.Visible = false;
            // 
            // FromDate
            // 
            this.FromDate.DataPropertyName = "FromDate";
            this.FromDate.HeaderText = "開始日";
            this.FromDate.Name = "FromDate";
            this.FromDate.ReadOnly = true;
            this.FromDate.Width = 90;
            // 
            // ToDate
            // 
            this.ToDate.DataPropertyName = "ToDate";
            this.ToDate.HeaderText = "終了日";
            this.ToDate.Name = "ToDate";
            this.ToDate.ReadOnly = true;
            this.ToDate.Width = 90;
            // 
            // registerTypeForDisplayDataGridViewTextBoxColumn
            // 
            this.registerTypeForDisplayDataGridViewTextBoxColumn.DataPropertyName = "RegisterTypeForDisplay";
            this.registerTypeForDisplayDataGridViewTextBoxColumn.HeaderText = "登録形式";
            this.registerTypeForDisplayDataGridViewTextBoxColumn.Name = "registerTypeForDisplayDataGridViewTextBoxColumn";
            this.registerTypeForDisplayDataGridViewTextBoxColumn.ReadOnly = true;
            this.registerTypeForDisplayDataGridViewTextBoxColumn.Width = 80;
            // 
            // todayStateDataGridViewTextBoxColumn
            // 
            this.todayStateDataGridViewTextBoxColumn.DataPropertyName = "TodayState";
            this.todayStateDataGridViewTextBoxColumn.Name = "todayStateDataGridViewTextBoxColumn";
            this.todayStateDataGridViewTextBoxColumn.ReadOnly = true;
            this.todayStateDataGridViewTextBoxColumn.Visible = false;
            // 
            // todayStateForDisplayDataGridViewTextBoxColumn
            // 
            this.todayStateForDisplayDataGridViewTextBoxColumn.DataPropertyName = "TodayStateForDisplay";
            this.todayStateForDisplayDataGridViewTextBoxColumn.HeaderText = "本日の状態";
            this.todayStateForDisplayDataGridViewTextBoxColumn.Name = "todayStateForDisplayDataGridViewTextBoxColumn";
            this.todayStateForDisplayDataGridViewTextBoxColumn.ReadOnly = true;
            this.todayStateForDisplayDataGridViewTextBoxColumn.Width = 90;
            // 
            // SettingButtonColumn
            // 
            this.SettingButtonColumn.HeaderText = "割当";
            this.SettingButtonColumn.Name = "SettingButtonColumn";
            this.SettingButtonColumn.Width = 60;
            // 
            // ViewerColumn
            // 
            this.ViewerColumn.HeaderText = "薬情";
            this.ViewerColumn.Name = "ViewerColumn";
            this.ViewerColumn.Text = "表示";
            this.ViewerColumn.UseColumnTextForButtonValue = true;
            this.ViewerColumn.Width = 60;
            // 
            // Empty
            // 
            this.Empty.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Empty.HeaderText = "";
            this.Empty.Name = "Empty";
            this.Empty.ReadOnly = true;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.historyReloadButton);
            this.flowLayoutPanel2.Controls.Add(this.HistoryRemoveButton);
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // historyReloadButton
            // 
            this.historyReloadButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.historyReloadButton.CustomIcon = ucCommandButton.IconType.Reflesh;
            this.historyReloadButton.FlatStyle = FlatStyle.Flat;
            this.historyReloadButton.Font = new Font("MS UI Gothic", 11.25F);
            this.historyReloadButton.Name = "historyReloadButton";
            this.historyReloadButton.Size = new Size(110, 47);
            this.historyReloadButton.Text = "再読込";
            this.historyReloadButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteReFleshHistorySummary", true, DataSourceUpdateMode.Never));
            this.historyReloadButton.Click += new System.EventHandler(this.HistoryReloadButton_Click);
            // 
            // HistoryRemoveButton
            // 
            this.HistoryRemoveButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Red;
            this.HistoryRemoveButton.CustomIcon = ucCommandButton.IconType.None;
            this.HistoryRemoveButton.FlatStyle = FlatStyle.Flat;
            this.HistoryRemoveButton.Font = new Font("MS UI Gothic", 11.25F);
            this.HistoryRemoveButton.Name = "HistoryRemoveButton";
            this.HistoryRemoveButton.Size = new Size(110, 47);
            this.HistoryRemoveButton.Text = "削除";
            this.HistoryRemoveButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteHistoryView", true, DataSourceUpdateMode.Never));
            this.HistoryRemoveButton.Click += new System.EventHandler(this.HistoryRemoveButton_Click);
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.baseTableLayoutPanel.RowCount = 8;
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 160F));
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.baseTableLayoutPanel.Controls.Add(this.label4, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this.jahisBaseInfoPanel, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this.label6, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this.panel4, 0, 3);
            this.baseTableLayoutPanel.Controls.Add(this.usageDataGridView, 0, 4);
            this.baseTableLayoutPanel.Controls.Add(this.label2, 0, 5);
            this.baseTableLayoutPanel.Controls.Add(this.panel3, 0, 6);
            this.baseTableLayoutPanel.Controls.Add(this.medicineDataGridView, 0, 7);
            this.baseTableLayoutPanel.Dock = DockStyle.Fill;
            this.baseTableLayoutPanel.Margin = new Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            // 
            // label4
            // 
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold);
            this.label4.ForeColor = Color.White;
            this.label4.Name = "label4";
            this.label4.Text = "薬情";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.label4.DataBindings.Add(new Binding("BackColor", this.bindingSource, "HeaderLabelBackColor", true, DataSourceUpdateMode.Never));
            // 
            // jahisBaseInfoPanel
            // 
            this.jahisBaseInfoPanel.Controls.Add(this.jahisFullNameLabel);
            this.jahisBaseInfoPanel.Controls.Add(this.jahisFullNameLabelTextBox);
            this.jahisBaseInfoPanel.Controls.Add(this.jahisBirthdayLabel);
            this.jahisBaseInfoPanel.Controls.Add(this.jahisBirthdayTextBox);
            this.jahisBaseInfoPanel.Controls.Add(this.jahisRegisteredStateLabel);
            this.jahisBaseInfoPanel.Controls.Add(this.jahisRegisteredStateTextBox);
            this.jahisBaseInfoPanel.Controls.Add(this.label7);
            this.jahisBaseInfoPanel.Controls.Add(this.registeredDateTextBox);
            this.jahisBaseInfoPanel.Controls.Add(this.jahisInfoRowNoLabel);
            this.jahisBaseInfoPanel.Controls.Add(this.jahisInfoRowNoTextBox);
            this.jahisBaseInfoPanel.Controls.Add(this.jahisLiteAllocationRowNoLabel);
            this.jahisBaseInfoPanel.Controls.Add(this.jahisLiteAllocationRowNoTextBox);
            this.jahisBaseInfoPanel.Controls.Add(this.label5);
            this.jahisBaseInfoPanel.Controls.Add(this.dispenseFacilityTextBox);
            this.jahisBaseInfoPanel.Controls.Add(this.label8);
            this.jahisBaseInfoPanel.Controls.Add(this.dispenseDateTextBox);
            this.jahisBaseInfoPanel.Controls.Add(this.editDispenseFacilityAndDateButton);
            this.jahisBaseInfoPanel.Dock = DockStyle.Fill;
            this.jahisBaseInfoPanel.Name = "jahisBaseInfoPanel";
            // 
            // jahisFullNameLabel
            // 
            this.jahisFullNameLabel.Location = new Point(5, 8);
            this.jahisFullNameLabel.Name = "jahisFullNameLabel";
            this.jahisFullNameLabel.Size = new Size(75, 20);
            this.jahisFullNameLabel.Text = "氏名";
            // 
            // jahisFullNameLabelTextBox
            // 
            this.jahisFullNameLabelTextBox.Location = new Point(80, 5);
            this.jahisFullNameLabelTextBox.Name = "jahisFullNameLabelTextBox";
            this.jahisFullNameLabelTextBox.Size = new Size(200, 22);
            this.jahisFullNameLabelTextBox.DataBindings.Add(new Binding("Text", this.bindingSource, "JahisFullName", true, DataSourceUpdateMode.OnPropertyChanged));
            this.jahisFullNameLabelTextBox.DataBindings.Add(new Binding("ReadOnly", this.bindingSource, "FullNameTextBoxIsReadonly", true, DataSourceUpdateMode.Never));
            this.jahisFullNameLabelTextBox.DataBindings.Add(new Binding("BackColor", this.bindingSource, "FullNameTextBoxBackColor", true, DataSourceUpdateMode.Never));
            // 
            // jahisBirthdayLabel
            // 
            this.jahisBirthdayLabel.Location = new Point(300, 8);
            this.jahisBirthdayLabel.Name = "jahisBirthdayLabel";
            this.jahisBirthdayLabel.Size = new Size(75, 20);
            this.jahisBirthdayLabel.Text = "生年月日";
            // 
            // jahisBirthdayTextBox
            // 
            this.jahisBirthdayTextBox.Location = new Point(375, 5);
            this.jahisBirthdayTextBox.Name = "jahisBirthdayTextBox";
            this.jahisBirthdayTextBox.ReadOnly = true;
            this.jahisBirthdayTextBox.Size = new Size(180, 22);
            this.jahisBirthdayTextBox.DataBindings.Add(new Binding("Text", this.bindingSource, "JahisBirthday", true, DataSourceUpdateMode.Never));
            // 
            // jahisRegisteredStateLabel
            // 
            this.jahisRegisteredStateLabel.Location = new Point(5, 38);
            this.jahisRegisteredStateLabel.Name = "jahisRegisteredStateLabel";
            this.jahisRegisteredStateLabel.Size = new Size(75, 20);
            this.jahisRegisteredStateLabel.Text = "状態";
            // 
            // jahisRegisteredStateTextBox
            // 
            this.jahisRegisteredStateTextBox.Location = new Point(80, 35);
            this.jahisRegisteredStateTextBox.Name = "jahisRegisteredStateTextBox";
            this.jahisRegisteredStateTextBox.ReadOnly = true;
            this.jahisRegisteredStateTextBox.Size = new Size(200, 22);
            this.jahisRegisteredStateTextBox.DataBindings.Add(new Binding("Text", this.bindingSource, "State", true, DataSourceUpdateMode.Never));
            // 
            // label7
            // 
            this.label7.Location = new Point(300, 38);
            this.label7.Name = "label7";
            this.label7.Size = new Size(75, 20);
            this.label7.Text = "登録日";
            // 
            // registeredDateTextBox
            // 
            this.registeredDateTextBox.Location = new Point(375, 35);
            this.registeredDateTextBox.Name = "registeredDateTextBox";
            this.registeredDateTextBox.ReadOnly = true;
            this.registeredDateTextBox.Size = new Size(180, 22);
            this.registeredDateTextBox.DataBindings.Add(new Binding("Text", this.bindingSource, "RegisterdDateString", true, DataSourceUpdateMode.Never));
            // 
            // jahisInfoRowNoLabel
            // 
            this.jahisInfoRowNoLabel.Location = new Point(5, 68);
            this.jahisInfoRowNoLabel.Name = "jahisInfoRowNoLabel";
            this.jahisInfoRowNoLabel.Size = new Size(75, 20);
            this.jahisInfoRowNoLabel.Text = "薬情番号";
            // 
            // jahisInfoRowNoTextBox
            // 
            this.jahisInfoRowNoTextBox.Location = new Point(80, 65);
            this.jahisInfoRowNoTextBox.Name = "jahisInfoRowNoTextBox";
            this.jahisInfoRowNoTextBox.ReadOnly = true;
            this.jahisInfoRowNoTextBox.Size = new Size(200, 22);
            this.jahisInfoRowNoTextBox.DataBindings.Add(new Binding("Text", this.bindingSource, "RegisteredRowNoString", true, DataSourceUpdateMode.Never));
            // 
            // jahisLiteAllocationRowNoLabel
            // 
            this.jahisLiteAllocationRowNoLabel.Location = new Point(300, 68);
            this.jahisLiteAllocationRowNoLabel.Name = "jahisLiteAllocationRowNoLabel";
            this.jahisLiteAllocationRowNoLabel.Size = new Size(75, 20);
            this.jahisLiteAllocationRowNoLabel.Text = "割当番号";
            // 
            // jahisLiteAllocationRowNoTextBox
            // 
            this.jahisLiteAllocationRowNoTextBox.Location = new Point(375, 65);
            this.jahisLiteAllocationRowNoTextBox.Name = "jahisLiteAllocationRowNoTextBox";
            this.jahisLiteAllocationRowNoTextBox.ReadOnly = true;
            this.jahisLiteAllocationRowNoTextBox.Size = new Size(180, 22);
            this.jahisLiteAllocationRowNoTextBox.DataBindings.Add(new Binding("Text", this.bindingSource, "AllocationRowNoString", true, DataSourceUpdateMode.Never));
            // 
            // label5
            // 
            this.label5.Location = new Point(5, 98);
            this.label5.Name = "label5";
            this.label5.Size = new Size(75, 20);
            this.label5.Text = "調剤機関";
            // 
            // dispenseFacilityTextBox
            // 
            this.dispenseFacilityTextBox.Location = new Point(80, 95);
            this.dispenseFacilityTextBox.Name = "dispenseFacilityTextBox";
            this.dispenseFacilityTextBox.ReadOnly = true;
            this.dispenseFacilityTextBox.Size = new Size(200, 22);
            this.dispenseFacilityTextBox.DataBindings.Add(new Binding("Text", this.bindingSource, "DispenseFacilityForDisplay", true, DataSourceUpdateMode.Never));
            this.dispenseFacilityTextBox.DataBindings.Add(new Binding("BackColor", this.bindingSource, "DispenseFacilityNameTextBoxBackColor", true, DataSourceUpdateMode.Never));
            // 
            // label8
            // 
            this.label8.Location = new Point(300, 98);
            this.label8.Name = "label8";
            this.label8.Size = new Size(75, 20);
            this.label8.Text = "調剤日";
            // 
            // dispenseDateTextBox
            // 
            this.dispenseDateTextBox.Location = new Point(375, 95);
            this.dispenseDateTextBox.Name = "dispenseDateTextBox";
            this.dispenseDateTextBox.ReadOnly = true;
            this.dispenseDateTextBox.Size = new Size(180, 22);
            this.dispenseDateTextBox.DataBindings.Add(new Binding("Text", this.bindingSource, "DispenseDateForDisplay", true, DataSourceUpdateMode.Never));
            // 
            // editDispenseFacilityAndDateButton
            // 
            this.editDispenseFacilityAndDateButton.Location = new Point(80, 123);
            this.editDispenseFacilityAndDateButton.Name = "editDispenseFacilityAndDateButton";
            this.editDispenseFacilityAndDateButton.Size = new Size(70, 26);
            this.editDispenseFacilityAndDateButton.Text = "編集";
            this.editDispenseFacilityAndDateButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteEditDispense", true, DataSourceUpdateMode.Never));
            this.editDispenseFacilityAndDateButton.Click += new System.EventHandler(this.EditDispenseFacilityAndDateButton_Click);
            // 
            // label6
            // 
            this.label6.Dock = DockStyle.Fill;
            this.label6.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold);
            this.label6.Name = "label6";
            this.label6.Text = "用法";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.manualInputUsageAddButton);
            this.panel4.Controls.Add(this.manualInputUsageEditButton);
            this.panel4.Controls.Add(this.manualInputUsageRemoveButton);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Name = "panel4";
            // 
            // manualInputUsageAddButton
            // 
            this.manualInputUsageAddButton.Location = new Point(0, 3);
            this.manualInputUsageAddButton.Name = "manualInputUsageAddButton";
            this.manualInputUsageAddButton.Size = new Size(80, 26);
            this.manualInputUsageAddButton.Text = "追加";
            this.manualInputUsageAddButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteAddUsageManualInput", true, DataSourceUpdateMode.Never));
            this.manualInputUsageAddButton.Click += new System.EventHandler(this.ManualInputUsageAddButton_Click);
            // 
            // manualInputUsageEditButton
            // 
            this.manualInputUsageEditButton.Location = new Point(85, 3);
            this.manualInputUsageEditButton.Name = "manualInputUsageEditButton";
            this.manualInputUsageEditButton.Size = new Size(80, 26);
            this.manualInputUsageEditButton.Text = "編集";
            this.manualInputUsageEditButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteEditUsageManualInput", true, DataSourceUpdateMode.Never));
            this.manualInputUsageEditButton.Click += new System.EventHandler(this.ManualInputUsageEditButton_Click);
            // 
            // manualInputUsageRemoveButton
            // 
            this.manualInputUsageRemoveButton.Location = new Point(170, 3);
            this.manualInputUsageRemoveButton.Name = "manualInputUsageRemoveButton";
            this.manualInputUsageRemoveButton.Size = new Size(80, 26);
            this.manualInputUsageRemoveButton.Text = "削除";
            this.manualInputUsageRemoveButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteRemoveUsageManualInput", true, DataSourceUpdateMode.Never));
            this.manualInputUsageRemoveButton.Click += new System.EventHandler(this.ManualInputUsageRemoveButton_Click);
            // 
            // usageDataGridView
            // 
            this.usageDataGridView.AllowUserToAddRows = false;
            this.usageDataGridView.AllowUserToDeleteRows = false;
            this.usageDataGridView.AutoGenerateColumns = false;
            this.usageDataGridView.BackgroundColor = Color.White;
            this.usageDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.guidDataGridViewTextBoxColumn,
            this.rowNoDataGridViewTextBoxColumn,
            this.allocationRowNoDataGridViewTextBoxColumn,
            this.usageDataGridViewTextBoxColumn,
            this.dispensingQuantityDataGridViewTextBoxColumn,
            this.dispensingUnitDataGridViewTextBoxColumn,
            this.allocationGridValueDataGridViewTextBoxColumn});
            this.usageDataGridView.DataSource = this.usageBindingSource;
            this.usageDataGridView.Dock = DockStyle.Fill;
            this.usageDataGridView.MultiSelect = false;
            this.usageDataGridView.Name = "usageDataGridView";
            this.usageDataGridView.ReadOnly = true;
            this.usageDataGridView.RowHeadersVisible = false;
            this.usageDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.usageDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.UsageDataGridView_CellFormatting);
            // 
            // guidDataGridViewTextBoxColumn
            // 
            this.guidDataGridViewTextBoxColumn.DataPropertyName = "Guid";
            this.guidDataGridViewTextBoxColumn.Name = "guidDataGridViewTextBoxColumn";
            this.guidDataGridViewTextBoxColumn.Visible = false;
            // 
            // rowNoDataGridViewTextBoxColumn
            // 
            this.rowNoDataGridViewTextBoxColumn.DataPropertyName = "RowNo";
            this.rowNoDataGridViewTextBoxColumn.HeaderText = "No";
            this.rowNoDataGridViewTextBoxColumn.Name = "rowNoDataGridViewTextBoxColumn";
            this.rowNoDataGridViewTextBoxColumn.Width = 60;
            // 
            // allocationRowNoDataGridViewTextBoxColumn
            // 
            this.allocationRowNoDataGridViewTextBoxColumn.DataPropertyName = "AllocationRowNo";
            this.allocationRowNoDataGridViewTextBoxColumn.HeaderText = "割当番号";
            this.allocationRowNoDataGridViewTextBoxColumn.Name = "allocationRowNoDataGridViewTextBoxColumn";
            this.allocationRowNoDataGridViewTextBoxColumn.Width = 70;
            // 
            // usageDataGridViewTextBoxColumn
            // 
            this.usageDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.usageDataGridViewTextBoxColumn.DataPropertyName = "Usage";
            this.usageDataGridViewTextBoxColumn.HeaderText = "用法";
            this.usageDataGridViewTextBoxColumn.Name = "usageDataGridViewTextBoxColumn";
            // 
            // dispensingQuantityDataGridViewTextBoxColumn
            // 
            this.dispensingQuantityDataGridViewTextBoxColumn.DataPropertyName = "DispensingQuantity";
            this.dispensingQuantityDataGridViewTextBoxColumn.HeaderText = "数量";
            this.dispensingQuantityDataGridViewTextBoxColumn.Name = "dispensingQuantityDataGridViewTextBoxColumn";
            this.dispensingQuantityDataGridViewTextBoxColumn.Width = 60;
            // 
            // dispensingUnitDataGridViewTextBoxColumn
            // 
            this.dispensingUnitDataGridViewTextBoxColumn.DataPropertyName = "DispensingUnit";
            this.dispensingUnitDataGridViewTextBoxColumn.HeaderText = "単位";
            this.dispensingUnitDataGridViewTextBoxColumn.Name = "dispensingUnitDataGridViewTextBoxColumn";
            this.dispensingUnitDataGridViewTextBoxColumn.Width = 60;
            // 
            // allocationGridValueDataGridViewTextBoxColumn
            // 
            this.allocationGridValueDataGridViewTextBoxColumn.DataPropertyName = "AllocationGridValue";
            this.allocationGridValueDataGridViewTextBoxColumn.HeaderText = "割当条件";
            this.allocationGridValueDataGridViewTextBoxColumn.Name = "allocationGridValueDataGridViewTextBoxColumn";
            this.allocationGridValueDataGridViewTextBoxColumn.Width = 180;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold);
            this.label2.Name = "label2";
            this.label2.Text = "薬剤";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.manualInputMedicationAddButton);
            this.panel3.Controls.Add(this.manualInputMedicationEditButton);
            this.panel3.Controls.Add(this.manualInputMedicationRemoveButton);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Name = "panel3";
            // 
            // manualInputMedicationAddButton
            // 
            this.manualInputMedicationAddButton.Location = new Point(0, 3);
            this.manualInputMedicationAddButton.Name = "manualInputMedicationAddButton";
            this.manualInputMedicationAddButton.Size = new Size(80, 26);
            this.manualInputMedicationAddButton.Text = "追加";
            this.manualInputMedicationAddButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteAddMedicationManualInput", true, DataSourceUpdateMode.Never));
            this.manualInputMedicationAddButton.Click += new System.EventHandler(this.ManualInputMedicationAddButton_Click);
            // 
            // manualInputMedicationEditButton
            // 
            this.manualInputMedicationEditButton.Location = new Point(85, 3);
            this.manualInputMedicationEditButton.Name = "manualInputMedicationEditButton";
            this.manualInputMedicationEditButton.Size = new Size(80, 26);
            this.manualInputMedicationEditButton.Text = "編集";
            this.manualInputMedicationEditButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteEditMedicationManualInput", true, DataSourceUpdateMode.Never));
            this.manualInputMedicationEditButton.Click += new System.EventHandler(this.ManualInputMedicationEditButton_Click);
            // 
            // manualInputMedicationRemoveButton
            // 
            this.manualInputMedicationRemoveButton.Location = new Point(170, 3);
            this.manualInputMedicationRemoveButton.Name = "manualInputMedicationRemoveButton";
            this.manualInputMedicationRemoveButton.Size = new Size(80, 26);
            this.manualInputMedicationRemoveButton.Text = "削除";
            this.manualInputMedicationRemoveButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteRemoveMedicationManualInput", true, DataSourceUpdateMode.Never));
            this.manualInputMedicationRemoveButton.Click += new System.EventHandler(this.ManualInputMedicationRemoveButton_Click);
            // 
            // medicineDataGridView
            // 
            this.medicineDataGridView.AllowUserToAddRows = false;
            this.medicineDataGridView.AllowUserToDeleteRows = false;
            this.medicineDataGridView.AutoGenerateColumns = false;
            this.medicineDataGridView.BackgroundColor = Color.White;
            this.medicineDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.medicationGridColumn,
            this.usageItemViewModelDataGridViewTextBoxColumn,
            this.medicationRowNoColumn,
            this.secuenceNoDataGridViewTextBoxColumn,
            this.medicineDataGridViewTextBoxColumn,
            this.medicationDosageColumn,
            this.medicationDosageUnitColumn,
            this.medicationMedicineCodeTypeColumn,
            this.medicineCodeDataGridViewTextBoxColumn});
            this.medicineDataGridView.DataSource = this.medicationBindingSource;
            this.medicineDataGridView.Dock = DockStyle.Fill;
            this.medicineDataGridView.MultiSelect = false;
            this.medicineDataGridView.Name = "medicineDataGridView";
            this.medicineDataGridView.ReadOnly = true;
            this.medicineDataGridView.RowHeadersVisible = false;
            this.medicineDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.medicineDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.MedicineDataGridView_CellFormatting);
            // 
            // medicationGridColumn
            // 
            this.medicationGridColumn.DataPropertyName = "Guid";
            this.medicationGridColumn.Name = "medicationGridColumn";
            this.medicationGridColumn.Visible = false;
            // 
            // usageItemViewModelDataGridViewTextBoxColumn
            // 
            this.usageItemViewModelDataGridViewTextBoxColumn.DataPropertyName = "UsageItemViewModel";
            this.usageItemViewModelDataGridViewTextBoxColumn.Name = "usageItemViewModelDataGridViewTextBoxColumn";
            this.usageItemViewModelDataGridViewTextBoxColumn.Visible = false;
            // 
            // medicationRowNoColumn
            // 
            this.medicationRowNoColumn.DataPropertyName = "RowNo";
            this.medicationRowNoColumn.HeaderText = "No";
            this.medicationRowNoColumn.Name = "medicationRowNoColumn";
            this.medicationRowNoColumn.Width = 60;
            // 
            // secuenceNoDataGridViewTextBoxColumn
            // 
            this.secuenceNoDataGridViewTextBoxColumn.DataPropertyName = "SecuenceNo";
            this.secuenceNoDataGridViewTextBoxColumn.HeaderText = "連番";
            this.secuenceNoDataGridViewTextBoxColumn.Name = "secuenceNoDataGridViewTextBoxColumn";
            this.secuenceNoDataGridViewTextBoxColumn.Width = 50;
            // 
            // medicineDataGridViewTextBoxColumn
            // 
            this.medicineDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.medicineDataGridViewTextBoxColumn.DataPropertyName = "Medicine";
            this.medicineDataGridViewTextBoxColumn.HeaderText = "薬品名";
            this.medicineDataGridViewTextBoxColumn.Name = "medicineDataGridViewTextBoxColumn";
            // 
            // medicationDosageColumn
            // 
            this.medicationDosageColumn.DataPropertyName = "Dosage";
            this.medicationDosageColumn.HeaderText = "用量";
            this.medicationDosageColumn.Name = "medicationDosageColumn";
            this.medicationDosageColumn.Width = 60;
            // 
            // medicationDosageUnitColumn
            // 
            this.medicationDosageUnitColumn.DataPropertyName = "DosageUnit";
            this.medicationDosageUnitColumn.HeaderText = "単位";
            this.medicationDosageUnitColumn.Name = "medicationDosageUnitColumn";
            this.medicationDosageUnitColumn.Width = 60;
            // 
            // medicationMedicineCodeTypeColumn
            // 
            this.medicationMedicineCodeTypeColumn.DataPropertyName = "MedicineCodeType";
            this.medicationMedicineCodeTypeColumn.HeaderText = "コード種別";
            this.medicationMedicineCodeTypeColumn.Name = "medicationMedicineCodeTypeColumn";
            this.medicationMedicineCodeTypeColumn.Width = 110;
            // 
            // medicineCodeDataGridViewTextBoxColumn
            // 
            this.medicineCodeDataGridViewTextBoxColumn.DataPropertyName = "MedicineCode";
            this.medicineCodeDataGridViewTextBoxColumn.HeaderText = "薬品コード";
            this.medicineCodeDataGridViewTextBoxColumn.Name = "medicineCodeDataGridViewTextBoxColumn";
            this.medicineCodeDataGridViewTextBoxColumn.Width = 110;
            // 
            // bottomFlowLayoutPanel
            // 
            this.bottomFlowLayoutPanel.Controls.Add(this.closeCommandButton);
            this.bottomFlowLayoutPanel.Controls.Add(this.saveCommandButton);
            this.bottomFlowLayoutPanel.Dock = DockStyle.Fill;
            this.bottomFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            this.bottomFlowLayoutPanel.Name = "bottomFlowLayoutPanel";
            // 
            // closeCommandButton
            // 
            this.closeCommandButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.closeCommandButton.CustomIcon = ucCommandButton.IconType.Close;
            this.closeCommandButton.FlatStyle = FlatStyle.Flat;
            this.closeCommandButton.Font = new Font("MS UI Gothic", 11.25F);
            this.closeCommandButton.Name = "closeCommandButton";
            this.closeCommandButton.Size = new Size(123, 47);
            this.closeCommandButton.Text = "閉じる";
            this.closeCommandButton.Click += new System.EventHandler(this.CloseCommandButton_Click);
            // 
            // saveCommandButton
            // 
            this.saveCommandButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.saveCommandButton.CustomIcon = ucCommandButton.IconType.Update;
            this.saveCommandButton.FlatStyle = FlatStyle.Flat;
            this.saveCommandButton.Font = new Font("MS UI Gothic", 11.25F);
            this.saveCommandButton.Name = "saveCommandButton";
            this.saveCommandButton.Size = new Size(123, 47);
            this.saveCommandButton.Text = "保存";
            this.saveCommandButton.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanExecuteSave", true, DataSourceUpdateMode.Never));
            this.saveCommandButton.Click += new System.EventHandler(this.SaveCommandButton_Click);
            // 
            // JahisLiteRegisterForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1280, 800);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "JahisLiteRegisterForm";
            this.Text = "薬情簡易版登録";
            this.Load += new System.EventHandler(this.JahisLiteRegisterForm_Load);
            this.Shown += new System.EventHandler(this.JahisLiteRegisterForm_Shown);
            this.FormClosed += new FormClosedEventHandler(this.JahisLiteRegisterForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.historyListDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usageDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicineDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usageBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicationBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
