namespace DosingChecker.Controls.TakingPointRegistered
{
    partial class TakingPointRegisteredInputParentControl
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
            this.pharmacyLabel = new System.Windows.Forms.Label();
            this.pharmacyValueLabel = new System.Windows.Forms.Label();
            this.kindLabel = new System.Windows.Forms.Label();
            this.kindValueLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.fromLabel = new System.Windows.Forms.Label();
            this.fromTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toLabel = new System.Windows.Forms.Label();
            this.toTimePicker = new System.Windows.Forms.DateTimePicker();
            this.timeRangeShortCutButton = new System.Windows.Forms.Button();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.intervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.colorLabel = new System.Windows.Forms.Label();
            this.colorButton = new System.Windows.Forms.Button();
            this.orderLabel = new System.Windows.Forms.Label();
            this.orderTextBox = new System.Windows.Forms.TextBox();
            this.timingLabel = new System.Windows.Forms.Label();
            this.timingComboBox = new System.Windows.Forms.ComboBox();
            this.codeLabel = new System.Windows.Forms.Label();
            this.addCodeButton = new System.Windows.Forms.Button();
            this.codeGrid = new System.Windows.Forms.DataGridView();
            this.machineColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aliasColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pharmacyLabel
            // 
            this.pharmacyLabel.AutoSize = true;
            this.pharmacyLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.pharmacyLabel.Location = new System.Drawing.Point(20, 20);
            this.pharmacyLabel.Name = "pharmacyLabel";
            this.pharmacyLabel.Size = new System.Drawing.Size(100, 16);
            this.pharmacyLabel.TabIndex = 0;
            this.pharmacyLabel.Text = "薬局";
            // 
            // pharmacyValueLabel
            // 
            this.pharmacyValueLabel.AutoSize = true;
            this.pharmacyValueLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.pharmacyValueLabel.Location = new System.Drawing.Point(140, 20);
            this.pharmacyValueLabel.Size = new System.Drawing.Size(300, 16);
            this.pharmacyValueLabel.Name = "pharmacyValueLabel";
            this.pharmacyValueLabel.TabIndex = 1;
            // 
            // kindLabel
            // 
            this.kindLabel.AutoSize = true;
            this.kindLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.kindLabel.Location = new System.Drawing.Point(20, 52);
            this.kindLabel.Name = "kindLabel";
            this.kindLabel.Size = new System.Drawing.Size(100, 16);
            this.kindLabel.TabIndex = 2;
            this.kindLabel.Text = "種類";
            // 
            // kindValueLabel
            // 
            this.kindValueLabel.AutoSize = true;
            this.kindValueLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.kindValueLabel.Location = new System.Drawing.Point(140, 52);
            this.kindValueLabel.Size = new System.Drawing.Size(300, 16);
            this.kindValueLabel.Name = "kindValueLabel";
            this.kindValueLabel.TabIndex = 3;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nameLabel.Location = new System.Drawing.Point(20, 84);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(100, 16);
            this.nameLabel.TabIndex = 4;
            this.nameLabel.Text = "名称";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nameTextBox.Location = new System.Drawing.Point(140, 80);
            this.nameTextBox.Size = new System.Drawing.Size(300, 23);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TabIndex = 5;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.fromLabel.Location = new System.Drawing.Point(20, 116);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(100, 16);
            this.fromLabel.TabIndex = 6;
            this.fromLabel.Text = "開始時間";
            // 
            // fromTimePicker
            // 
            this.fromTimePicker.CustomFormat = "HH:mm";
            this.fromTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.fromTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fromTimePicker.Location = new System.Drawing.Point(140, 112);
            this.fromTimePicker.ShowCheckBox = true;
            this.fromTimePicker.Checked = false;
            this.fromTimePicker.ShowUpDown = true;
            this.fromTimePicker.Size = new System.Drawing.Size(120, 23);
            this.fromTimePicker.Name = "fromTimePicker";
            this.fromTimePicker.TabIndex = 7;
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.toLabel.Location = new System.Drawing.Point(20, 148);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(100, 16);
            this.toLabel.TabIndex = 8;
            this.toLabel.Text = "終了時間";
            // 
            // toTimePicker
            // 
            this.toTimePicker.CustomFormat = "HH:mm";
            this.toTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.toTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.toTimePicker.Location = new System.Drawing.Point(140, 144);
            this.toTimePicker.ShowCheckBox = true;
            this.toTimePicker.Checked = false;
            this.toTimePicker.ShowUpDown = true;
            this.toTimePicker.Size = new System.Drawing.Size(120, 23);
            this.toTimePicker.Name = "toTimePicker";
            this.toTimePicker.TabIndex = 9;
            // 
            // timeRangeShortCutButton
            // 
            this.timeRangeShortCutButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.timeRangeShortCutButton.Location = new System.Drawing.Point(270, 112);
            this.timeRangeShortCutButton.Name = "timeRangeShortCutButton";
            this.timeRangeShortCutButton.Size = new System.Drawing.Size(160, 55);
            this.timeRangeShortCutButton.TabIndex = 22;
            this.timeRangeShortCutButton.Text = "中央時間から指定";
            this.timeRangeShortCutButton.UseVisualStyleBackColor = true;
            this.timeRangeShortCutButton.Click += new System.EventHandler(this.TimeRangeShortCutButton_Click);
            // 
            // intervalLabel
            // 
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.intervalLabel.Location = new System.Drawing.Point(20, 180);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Size = new System.Drawing.Size(100, 16);
            this.intervalLabel.TabIndex = 10;
            this.intervalLabel.Text = "間隔(時間)";
            // 
            // intervalNumericUpDown
            // 
            this.intervalNumericUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.intervalNumericUpDown.Location = new System.Drawing.Point(140, 176);
            this.intervalNumericUpDown.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.intervalNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.intervalNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.intervalNumericUpDown.Size = new System.Drawing.Size(120, 23);
            this.intervalNumericUpDown.Name = "intervalNumericUpDown";
            this.intervalNumericUpDown.TabIndex = 11;
            // 
            // colorLabel
            // 
            this.colorLabel.AutoSize = true;
            this.colorLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.colorLabel.Location = new System.Drawing.Point(20, 212);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Size = new System.Drawing.Size(100, 16);
            this.colorLabel.TabIndex = 12;
            this.colorLabel.Text = "表示色";
            // 
            // colorButton
            // 
            this.colorButton.BackColor = System.Drawing.Color.White;
            this.colorButton.Location = new System.Drawing.Point(140, 208);
            this.colorButton.Size = new System.Drawing.Size(120, 26);
            this.colorButton.UseVisualStyleBackColor = false;
            this.colorButton.Click += new System.EventHandler(this.ColorButton_Click);
            this.colorButton.Name = "colorButton";
            this.colorButton.TabIndex = 13;
            // 
            // orderLabel
            // 
            this.orderLabel.AutoSize = true;
            this.orderLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.orderLabel.Location = new System.Drawing.Point(20, 244);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(100, 16);
            this.orderLabel.TabIndex = 14;
            this.orderLabel.Text = "並び順";
            // 
            // orderTextBox
            // 
            this.orderTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.orderTextBox.Location = new System.Drawing.Point(140, 240);
            this.orderTextBox.Size = new System.Drawing.Size(300, 23);
            this.orderTextBox.Name = "orderTextBox";
            this.orderTextBox.TabIndex = 15;
            // 
            // timingLabel
            // 
            this.timingLabel.AutoSize = true;
            this.timingLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.timingLabel.Location = new System.Drawing.Point(20, 276);
            this.timingLabel.Name = "timingLabel";
            this.timingLabel.Size = new System.Drawing.Size(100, 16);
            this.timingLabel.TabIndex = 16;
            this.timingLabel.Text = "タイミング";
            // 
            // timingComboBox
            // 
            this.timingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timingComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.timingComboBox.FormattingEnabled = true;
            this.timingComboBox.Location = new System.Drawing.Point(140, 272);
            this.timingComboBox.Size = new System.Drawing.Size(300, 24);
            this.timingComboBox.Name = "timingComboBox";
            this.timingComboBox.TabIndex = 17;
            // 
            // codeLabel
            // 
            this.codeLabel.AutoSize = true;
            this.codeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.codeLabel.Location = new System.Drawing.Point(20, 308);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Size = new System.Drawing.Size(100, 16);
            this.codeLabel.TabIndex = 18;
            this.codeLabel.Text = "コード";
            // 
            // addCodeButton
            // 
            this.addCodeButton.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.addCodeButton.Location = new System.Drawing.Point(140, 302);
            this.addCodeButton.Name = "addCodeButton";
            this.addCodeButton.Size = new System.Drawing.Size(120, 26);
            this.addCodeButton.TabIndex = 19;
            this.addCodeButton.Text = "コード追加";
            this.addCodeButton.UseVisualStyleBackColor = true;
            this.addCodeButton.Click += new System.EventHandler(this.AddCodeButton_Click);
            // 
            // codeGrid
            // 
            this.codeGrid.AllowUserToAddRows = false;
            this.codeGrid.AllowUserToDeleteRows = false;
            this.codeGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.codeGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.machineColumn,
            this.codeColumn,
            this.aliasColumn});
            this.codeGrid.Location = new System.Drawing.Point(20, 334);
            this.codeGrid.Name = "codeGrid";
            this.codeGrid.RowHeadersVisible = false;
            this.codeGrid.RowTemplate.Height = 24;
            this.codeGrid.Size = new System.Drawing.Size(780, 154);
            this.codeGrid.TabIndex = 20;
            // 
            // machineColumn
            // 
            this.machineColumn.HeaderText = "機械";
            this.machineColumn.Name = "machineColumn";
            this.machineColumn.Width = 260;
            // 
            // codeColumn
            // 
            this.codeColumn.HeaderText = "コード";
            this.codeColumn.Name = "codeColumn";
            this.codeColumn.Width = 200;
            // 
            // aliasColumn
            // 
            this.aliasColumn.HeaderText = "別名";
            this.aliasColumn.Name = "aliasColumn";
            this.aliasColumn.Width = 280;
            // 
            // TakingPointRegisteredInputParentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pharmacyLabel);
            this.Controls.Add(this.pharmacyValueLabel);
            this.Controls.Add(this.kindLabel);
            this.Controls.Add(this.kindValueLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.fromLabel);
            this.Controls.Add(this.fromTimePicker);
            this.Controls.Add(this.toLabel);
            this.Controls.Add(this.toTimePicker);
            this.Controls.Add(this.timeRangeShortCutButton);
            this.Controls.Add(this.intervalLabel);
            this.Controls.Add(this.intervalNumericUpDown);
            this.Controls.Add(this.colorLabel);
            this.Controls.Add(this.colorButton);
            this.Controls.Add(this.orderLabel);
            this.Controls.Add(this.orderTextBox);
            this.Controls.Add(this.timingLabel);
            this.Controls.Add(this.timingComboBox);
            this.Controls.Add(this.codeLabel);
            this.Controls.Add(this.addCodeButton);
            this.Controls.Add(this.codeGrid);
            this.Name = "TakingPointRegisteredInputParentControl";
            this.Size = new System.Drawing.Size(820, 500);
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label pharmacyLabel;
        private System.Windows.Forms.Label pharmacyValueLabel;
        private System.Windows.Forms.Label kindLabel;
        private System.Windows.Forms.Label kindValueLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.DateTimePicker fromTimePicker;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.DateTimePicker toTimePicker;
        private System.Windows.Forms.Button timeRangeShortCutButton;
        private System.Windows.Forms.Label intervalLabel;
        private System.Windows.Forms.NumericUpDown intervalNumericUpDown;
        private System.Windows.Forms.Label colorLabel;
        private System.Windows.Forms.Button colorButton;
        private System.Windows.Forms.Label orderLabel;
        private System.Windows.Forms.TextBox orderTextBox;
        private System.Windows.Forms.Label timingLabel;
        private System.Windows.Forms.ComboBox timingComboBox;
        private System.Windows.Forms.Label codeLabel;
        private System.Windows.Forms.Button addCodeButton;
        private System.Windows.Forms.DataGridView codeGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn machineColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aliasColumn;
        private System.Windows.Forms.ColorDialog colorDialog;
    }
}
