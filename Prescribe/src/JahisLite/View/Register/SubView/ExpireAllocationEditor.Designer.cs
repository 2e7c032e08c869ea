#nullable disable
namespace Prescribe.JahisLite.View.Register.SubView
{
    partial class ExpireAllocationEditor
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
        private System.Windows.Forms.Label quantityLabel;
        private System.Windows.Forms.TextBox quantityTextBox;
        private System.Windows.Forms.Label stateLabel;
        private System.Windows.Forms.FlowLayoutPanel stateFlowLayoutPanel;
        private System.Windows.Forms.RadioButton stateDisableRaditButton;
        private System.Windows.Forms.RadioButton stateEnableRaditButton;
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.FlowLayoutPanel fromFlowLayoutPanel;
        private System.Windows.Forms.RadioButton fromKindIsInfinityRadioButton;
        private System.Windows.Forms.RadioButton fromKindIsDateRadioButton;
        private System.Windows.Forms.DateTimePicker fromDateTimePicker;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.FlowLayoutPanel toFlowLayoutPanel;
        private System.Windows.Forms.RadioButton toKindIsInfinityRadioButton;
        private System.Windows.Forms.RadioButton toKindIsDateRadioButton;
        private System.Windows.Forms.DateTimePicker toDateTimePicker;
        private Common.ucCommandButton calcToDateButton;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Label oldDeallocationLabel;
        private System.Windows.Forms.FlowLayoutPanel oldDeallocationFlowLayout;
        private System.Windows.Forms.RadioButton oldDeallocateIsDisableRadioButton;
        private System.Windows.Forms.RadioButton oldDeallocateIsEnabledRadioButton;
        private System.Windows.Forms.DateTimePicker deallocateExpiredToDateTimePicker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpireAllocationEditor));
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.quantityLabel = new System.Windows.Forms.Label();
            this.quantityTextBox = new System.Windows.Forms.TextBox();
            this.stateLabel = new System.Windows.Forms.Label();
            this.stateFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.stateEnableRaditButton = new System.Windows.Forms.RadioButton();
            this.stateDisableRaditButton = new System.Windows.Forms.RadioButton();
            this.fromLabel = new System.Windows.Forms.Label();
            this.fromFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.fromKindIsInfinityRadioButton = new System.Windows.Forms.RadioButton();
            this.fromKindIsDateRadioButton = new System.Windows.Forms.RadioButton();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toLabel = new System.Windows.Forms.Label();
            this.toFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.toKindIsInfinityRadioButton = new System.Windows.Forms.RadioButton();
            this.toKindIsDateRadioButton = new System.Windows.Forms.RadioButton();
            this.toDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.calcToDateButton = new Common.ucCommandButton();
            this.oldDeallocationLabel = new System.Windows.Forms.Label();
            this.oldDeallocationFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.oldDeallocateIsDisableRadioButton = new System.Windows.Forms.RadioButton();
            this.oldDeallocateIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.deallocateExpiredToDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.baseTableLayoutPanel.SuspendLayout();
            this.stateFlowLayoutPanel.SuspendLayout();
            this.fromFlowLayoutPanel.SuspendLayout();
            this.toFlowLayoutPanel.SuspendLayout();
            this.oldDeallocationFlowLayout.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 2;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Controls.Add(this.quantityLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this.quantityTextBox, 1, 0);
            this.baseTableLayoutPanel.Controls.Add(this.stateLabel, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this.stateFlowLayoutPanel, 1, 1);
            this.baseTableLayoutPanel.Controls.Add(this.fromLabel, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this.fromFlowLayoutPanel, 1, 2);
            this.baseTableLayoutPanel.Controls.Add(this.toLabel, 0, 4);
            this.baseTableLayoutPanel.Controls.Add(this.toFlowLayoutPanel, 1, 4);
            this.baseTableLayoutPanel.Controls.Add(this.oldDeallocationLabel, 0, 6);
            this.baseTableLayoutPanel.Controls.Add(this.oldDeallocationFlowLayout, 1, 6);
            this.baseTableLayoutPanel.Controls.Add(this.panel1, 1, 3);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 7;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(787, 232);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // quantityLabel
            // 
            this.quantityLabel.AutoSize = true;
            this.quantityLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quantityLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.quantityLabel.Location = new System.Drawing.Point(3, 0);
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Size = new System.Drawing.Size(103, 30);
            this.quantityLabel.TabIndex = 8;
            this.quantityLabel.Text = "数量・単位";
            this.quantityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // quantityTextBox
            // 
            this.quantityTextBox.BackColor = System.Drawing.Color.White;
            this.quantityTextBox.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.quantityTextBox.Location = new System.Drawing.Point(109, 3);
            this.quantityTextBox.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.quantityTextBox.Name = "quantityTextBox";
            this.quantityTextBox.ReadOnly = true;
            this.quantityTextBox.Size = new System.Drawing.Size(107, 22);
            this.quantityTextBox.TabIndex = 9;
            this.quantityTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // stateLabel
            // 
            this.stateLabel.AutoSize = true;
            this.stateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stateLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.stateLabel.Location = new System.Drawing.Point(3, 30);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Size = new System.Drawing.Size(103, 40);
            this.stateLabel.TabIndex = 10;
            this.stateLabel.Text = "表示状態";
            this.stateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stateFlowLayoutPanel
            // 
            this.stateFlowLayoutPanel.Controls.Add(this.stateEnableRaditButton);
            this.stateFlowLayoutPanel.Controls.Add(this.stateDisableRaditButton);
            this.stateFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stateFlowLayoutPanel.Location = new System.Drawing.Point(109, 30);
            this.stateFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.stateFlowLayoutPanel.Name = "stateFlowLayoutPanel";
            this.stateFlowLayoutPanel.Size = new System.Drawing.Size(678, 40);
            this.stateFlowLayoutPanel.TabIndex = 11;
            // 
            // stateEnableRaditButton
            // 
            this.stateEnableRaditButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.stateEnableRaditButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.stateEnableRaditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stateEnableRaditButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.stateEnableRaditButton.Location = new System.Drawing.Point(0, 3);
            this.stateEnableRaditButton.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.stateEnableRaditButton.Name = "stateEnableRaditButton";
            this.stateEnableRaditButton.Size = new System.Drawing.Size(107, 32);
            this.stateEnableRaditButton.TabIndex = 1;
            this.stateEnableRaditButton.TabStop = true;
            this.stateEnableRaditButton.Text = "〇有効";
            this.stateEnableRaditButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.stateEnableRaditButton.UseVisualStyleBackColor = true;
            // 
            // stateDisableRaditButton
            // 
            this.stateDisableRaditButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.stateDisableRaditButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.stateDisableRaditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stateDisableRaditButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.stateDisableRaditButton.Location = new System.Drawing.Point(113, 3);
            this.stateDisableRaditButton.Name = "stateDisableRaditButton";
            this.stateDisableRaditButton.Size = new System.Drawing.Size(107, 32);
            this.stateDisableRaditButton.TabIndex = 0;
            this.stateDisableRaditButton.TabStop = true;
            this.stateDisableRaditButton.Text = "×無効";
            this.stateDisableRaditButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.stateDisableRaditButton.UseVisualStyleBackColor = true;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fromLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fromLabel.Location = new System.Drawing.Point(3, 70);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(103, 40);
            this.fromLabel.TabIndex = 12;
            this.fromLabel.Text = "開始日";
            this.fromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fromFlowLayoutPanel
            // 
            this.fromFlowLayoutPanel.Controls.Add(this.fromKindIsInfinityRadioButton);
            this.fromFlowLayoutPanel.Controls.Add(this.fromKindIsDateRadioButton);
            this.fromFlowLayoutPanel.Controls.Add(this.fromDateTimePicker);
            this.fromFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fromFlowLayoutPanel.Location = new System.Drawing.Point(109, 70);
            this.fromFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.fromFlowLayoutPanel.Name = "fromFlowLayoutPanel";
            this.fromFlowLayoutPanel.Size = new System.Drawing.Size(678, 40);
            this.fromFlowLayoutPanel.TabIndex = 13;
            // 
            // fromKindIsInfinityRadioButton
            // 
            this.fromKindIsInfinityRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.fromKindIsInfinityRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.fromKindIsInfinityRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fromKindIsInfinityRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fromKindIsInfinityRadioButton.Location = new System.Drawing.Point(0, 3);
            this.fromKindIsInfinityRadioButton.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.fromKindIsInfinityRadioButton.Name = "fromKindIsInfinityRadioButton";
            this.fromKindIsInfinityRadioButton.Size = new System.Drawing.Size(107, 32);
            this.fromKindIsInfinityRadioButton.TabIndex = 0;
            this.fromKindIsInfinityRadioButton.TabStop = true;
            this.fromKindIsInfinityRadioButton.Text = "指定なし";
            this.fromKindIsInfinityRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.fromKindIsInfinityRadioButton.UseVisualStyleBackColor = true;
            // 
            // fromKindIsDateRadioButton
            // 
            this.fromKindIsDateRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.fromKindIsDateRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.fromKindIsDateRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fromKindIsDateRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fromKindIsDateRadioButton.Location = new System.Drawing.Point(113, 3);
            this.fromKindIsDateRadioButton.Name = "fromKindIsDateRadioButton";
            this.fromKindIsDateRadioButton.Size = new System.Drawing.Size(165, 32);
            this.fromKindIsDateRadioButton.TabIndex = 1;
            this.fromKindIsDateRadioButton.TabStop = true;
            this.fromKindIsDateRadioButton.Text = "日付指定";
            this.fromKindIsDateRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.fromKindIsDateRadioButton.UseVisualStyleBackColor = true;
            // 
            // fromDateTimePicker
            // 
            this.fromDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fromDateTimePicker.Location = new System.Drawing.Point(284, 5);
            this.fromDateTimePicker.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            this.fromDateTimePicker.Size = new System.Drawing.Size(200, 26);
            this.fromDateTimePicker.TabIndex = 2;
            this.fromDateTimePicker.ValueChanged += new System.EventHandler(this.FromDateTimePicker_ValueChanged);
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toLabel.Location = new System.Drawing.Point(3, 140);
            this.toLabel.Name = "toLabel";
            this.toLabel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.toLabel.Size = new System.Drawing.Size(103, 40);
            this.toLabel.TabIndex = 14;
            this.toLabel.Text = "終了日";
            // 
            // toFlowLayoutPanel
            // 
            this.toFlowLayoutPanel.Controls.Add(this.toKindIsInfinityRadioButton);
            this.toFlowLayoutPanel.Controls.Add(this.toKindIsDateRadioButton);
            this.toFlowLayoutPanel.Controls.Add(this.toDateTimePicker);
            this.toFlowLayoutPanel.Controls.Add(this.calcToDateButton);
            this.toFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toFlowLayoutPanel.Location = new System.Drawing.Point(109, 140);
            this.toFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.toFlowLayoutPanel.Name = "toFlowLayoutPanel";
            this.toFlowLayoutPanel.Size = new System.Drawing.Size(678, 40);
            this.toFlowLayoutPanel.TabIndex = 15;
            // 
            // toKindIsInfinityRadioButton
            // 
            this.toKindIsInfinityRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.toKindIsInfinityRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.toKindIsInfinityRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toKindIsInfinityRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toKindIsInfinityRadioButton.Location = new System.Drawing.Point(0, 3);
            this.toKindIsInfinityRadioButton.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.toKindIsInfinityRadioButton.Name = "toKindIsInfinityRadioButton";
            this.toKindIsInfinityRadioButton.Size = new System.Drawing.Size(107, 32);
            this.toKindIsInfinityRadioButton.TabIndex = 0;
            this.toKindIsInfinityRadioButton.TabStop = true;
            this.toKindIsInfinityRadioButton.Text = "無期限";
            this.toKindIsInfinityRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toKindIsInfinityRadioButton.UseVisualStyleBackColor = true;
            // 
            // toKindIsDateRadioButton
            // 
            this.toKindIsDateRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.toKindIsDateRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.toKindIsDateRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toKindIsDateRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toKindIsDateRadioButton.Location = new System.Drawing.Point(113, 3);
            this.toKindIsDateRadioButton.Name = "toKindIsDateRadioButton";
            this.toKindIsDateRadioButton.Size = new System.Drawing.Size(165, 32);
            this.toKindIsDateRadioButton.TabIndex = 1;
            this.toKindIsDateRadioButton.TabStop = true;
            this.toKindIsDateRadioButton.Text = "日付指定";
            this.toKindIsDateRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toKindIsDateRadioButton.UseVisualStyleBackColor = true;
            // 
            // toDateTimePicker
            // 
            this.toDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toDateTimePicker.Location = new System.Drawing.Point(284, 5);
            this.toDateTimePicker.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.toDateTimePicker.Name = "toDateTimePicker";
            this.toDateTimePicker.Size = new System.Drawing.Size(200, 26);
            this.toDateTimePicker.TabIndex = 2;
            // 
            // calcToDateButton
            // 
            this.calcToDateButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("calcToDateButton.ActiveBackgroundImage")));
            this.calcToDateButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.calcToDateButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("calcToDateButton.BackgroundImage")));
            this.calcToDateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.calcToDateButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.calcToDateButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("calcToDateButton.DefaultBackgroundImage")));
            this.calcToDateButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("calcToDateButton.DisabledBackgroundImage")));
            this.calcToDateButton.FlatAppearance.BorderSize = 0;
            this.calcToDateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.calcToDateButton.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.calcToDateButton.ForeColor = System.Drawing.Color.Black;
            this.calcToDateButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("calcToDateButton.HoverBackgtroundImage")));
            this.calcToDateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.calcToDateButton.ImagePerSize = 0.5F;
            this.calcToDateButton.Location = new System.Drawing.Point(487, 3);
            this.calcToDateButton.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.calcToDateButton.Name = "calcToDateButton";
            this.calcToDateButton.Size = new System.Drawing.Size(177, 32);
            this.calcToDateButton.TabIndex = 0;
            this.calcToDateButton.Text = "設定（開始日＋数量）";
            this.calcToDateButton.UseVisualStyleBackColor = true;
            // 
            // oldDeallocationLabel
            // 
            this.oldDeallocationLabel.AutoSize = true;
            this.oldDeallocationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oldDeallocationLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.oldDeallocationLabel.Location = new System.Drawing.Point(3, 190);
            this.oldDeallocationLabel.Name = "oldDeallocationLabel";
            this.oldDeallocationLabel.Size = new System.Drawing.Size(103, 42);
            this.oldDeallocationLabel.TabIndex = 17;
            this.oldDeallocationLabel.Text = "前回までの薬情";
            this.oldDeallocationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oldDeallocationFlowLayout
            // 
            this.oldDeallocationFlowLayout.Controls.Add(this.oldDeallocateIsDisableRadioButton);
            this.oldDeallocationFlowLayout.Controls.Add(this.oldDeallocateIsEnabledRadioButton);
            this.oldDeallocationFlowLayout.Controls.Add(this.label1);
            this.oldDeallocationFlowLayout.Controls.Add(this.deallocateExpiredToDateTimePicker);
            this.oldDeallocationFlowLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oldDeallocationFlowLayout.Location = new System.Drawing.Point(109, 190);
            this.oldDeallocationFlowLayout.Margin = new System.Windows.Forms.Padding(0);
            this.oldDeallocationFlowLayout.Name = "oldDeallocationFlowLayout";
            this.oldDeallocationFlowLayout.Size = new System.Drawing.Size(678, 42);
            this.oldDeallocationFlowLayout.TabIndex = 18;
            // 
            // oldDeallocateIsDisableRadioButton
            // 
            this.oldDeallocateIsDisableRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.oldDeallocateIsDisableRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.oldDeallocateIsDisableRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oldDeallocateIsDisableRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.oldDeallocateIsDisableRadioButton.Location = new System.Drawing.Point(0, 3);
            this.oldDeallocateIsDisableRadioButton.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.oldDeallocateIsDisableRadioButton.Name = "oldDeallocateIsDisableRadioButton";
            this.oldDeallocateIsDisableRadioButton.Size = new System.Drawing.Size(107, 32);
            this.oldDeallocateIsDisableRadioButton.TabIndex = 0;
            this.oldDeallocateIsDisableRadioButton.Text = "表示継続";
            this.oldDeallocateIsDisableRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.oldDeallocateIsDisableRadioButton.UseVisualStyleBackColor = true;
            // 
            // oldDeallocateIsEnabledRadioButton
            // 
            this.oldDeallocateIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.oldDeallocateIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.oldDeallocateIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oldDeallocateIsEnabledRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.oldDeallocateIsEnabledRadioButton.Location = new System.Drawing.Point(113, 3);
            this.oldDeallocateIsEnabledRadioButton.Name = "oldDeallocateIsEnabledRadioButton";
            this.oldDeallocateIsEnabledRadioButton.Size = new System.Drawing.Size(107, 32);
            this.oldDeallocateIsEnabledRadioButton.TabIndex = 1;
            this.oldDeallocateIsEnabledRadioButton.Text = "表示終了";
            this.oldDeallocateIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.oldDeallocateIsEnabledRadioButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(226, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 13, 0, 0);
            this.label1.Size = new System.Drawing.Size(52, 28);
            this.label1.TabIndex = 15;
            this.label1.Text = "終了日";
            // 
            // deallocateExpiredToDateTimePicker
            // 
            this.deallocateExpiredToDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.deallocateExpiredToDateTimePicker.Location = new System.Drawing.Point(284, 7);
            this.deallocateExpiredToDateTimePicker.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.deallocateExpiredToDateTimePicker.Name = "deallocateExpiredToDateTimePicker";
            this.deallocateExpiredToDateTimePicker.Size = new System.Drawing.Size(200, 26);
            this.deallocateExpiredToDateTimePicker.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(109, 110);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(678, 30);
            this.panel1.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(678, 30);
            this.label2.TabIndex = 16;
            this.label2.Text = "～";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bindingSource
            // 
            this.bindingSource.AllowNew = false;
            this.bindingSource.DataSource = typeof(Prescribe.JahisLite.View.Register.SubView.ExpireAllocationEditor.ExpireAllocationEditorViewModel);
            // 
            // ExpireAllocationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Name = "ExpireAllocationEditor";
            this.Size = new System.Drawing.Size(787, 232);
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.stateFlowLayoutPanel.ResumeLayout(false);
            this.fromFlowLayoutPanel.ResumeLayout(false);
            this.toFlowLayoutPanel.ResumeLayout(false);
            this.oldDeallocationFlowLayout.ResumeLayout(false);
            this.oldDeallocationFlowLayout.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
