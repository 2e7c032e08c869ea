namespace DosingChecker.SubView
{
    partial class TakingPointAllocationDialogV2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TakingPointAllocationDialogV2));
            this.nameLabel = new System.Windows.Forms.Label();
            this.QrReceiveEventPictureBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.ModifiedButtonText = new System.Windows.Forms.DataGridViewButtonColumn();
            this.RemoveButtonText = new System.Windows.Forms.DataGridViewButtonColumn();
            this.afterCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.machineCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AliasName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pharmacyLabel = new System.Windows.Forms.Label();
            this.NewButton = new Common.ucCommandButton();
            this.HelpButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.QrReceiveEventPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel.Location = new System.Drawing.Point(12, 9);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(173, 24);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "服用時点名称：";
            // 
            // QrReceiveEventPictureBox
            // 
            this.QrReceiveEventPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.QrReceiveEventPictureBox.BackgroundImage = global::DosingChecker.Properties.Resources.icon_received_gray;
            this.QrReceiveEventPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.QrReceiveEventPictureBox.Location = new System.Drawing.Point(748, 9);
            this.QrReceiveEventPictureBox.Name = "QrReceiveEventPictureBox";
            this.QrReceiveEventPictureBox.Size = new System.Drawing.Size(40, 40);
            this.QrReceiveEventPictureBox.TabIndex = 16;
            this.QrReceiveEventPictureBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(664, 16);
            this.label1.TabIndex = 17;
            this.label1.Text = "この服用時点名称に対し、各分包機が割当てた服用時点コードを登録します。";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ModifiedButtonText,
            this.RemoveButtonText,
            this.afterCodeDataGridViewTextBoxColumn,
            this.machineCodeDataGridViewTextBoxColumn,
            this.Remarks,
            this.AliasName});
            this.grid.DataSource = this.bindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Location = new System.Drawing.Point(16, 161);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 30;
            this.grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(770, 278);
            this.grid.TabIndex = 20;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            // 
            // ModifiedButtonText
            // 
            this.ModifiedButtonText.DataPropertyName = "ModifiedButtonText";
            this.ModifiedButtonText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ModifiedButtonText.HeaderText = "";
            this.ModifiedButtonText.MinimumWidth = 60;
            this.ModifiedButtonText.Name = "ModifiedButtonText";
            this.ModifiedButtonText.ReadOnly = true;
            this.ModifiedButtonText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ModifiedButtonText.UseColumnTextForButtonValue = true;
            this.ModifiedButtonText.Width = 60;
            // 
            // RemoveButtonText
            // 
            this.RemoveButtonText.DataPropertyName = "RemoveButtonText";
            this.RemoveButtonText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemoveButtonText.HeaderText = "";
            this.RemoveButtonText.MinimumWidth = 60;
            this.RemoveButtonText.Name = "RemoveButtonText";
            this.RemoveButtonText.ReadOnly = true;
            this.RemoveButtonText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RemoveButtonText.UseColumnTextForButtonValue = true;
            this.RemoveButtonText.Width = 60;
            // 
            // afterCodeDataGridViewTextBoxColumn
            // 
            this.afterCodeDataGridViewTextBoxColumn.DataPropertyName = "AfterCode";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.afterCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.afterCodeDataGridViewTextBoxColumn.HeaderText = "服用時点コード";
            this.afterCodeDataGridViewTextBoxColumn.MinimumWidth = 130;
            this.afterCodeDataGridViewTextBoxColumn.Name = "afterCodeDataGridViewTextBoxColumn";
            this.afterCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.afterCodeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.afterCodeDataGridViewTextBoxColumn.Width = 130;
            // 
            // machineCodeDataGridViewTextBoxColumn
            // 
            this.machineCodeDataGridViewTextBoxColumn.DataPropertyName = "MachineCode";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.machineCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.machineCodeDataGridViewTextBoxColumn.HeaderText = "分包機ID";
            this.machineCodeDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.machineCodeDataGridViewTextBoxColumn.Name = "machineCodeDataGridViewTextBoxColumn";
            this.machineCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.machineCodeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Remarks
            // 
            this.Remarks.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Remarks.DataPropertyName = "Remarks";
            this.Remarks.HeaderText = "分包機備考";
            this.Remarks.Name = "Remarks";
            this.Remarks.ReadOnly = true;
            this.Remarks.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AliasName
            // 
            this.AliasName.DataPropertyName = "AliasName";
            this.AliasName.HeaderText = "印字名称";
            this.AliasName.MinimumWidth = 150;
            this.AliasName.Name = "AliasName";
            this.AliasName.ReadOnly = true;
            this.AliasName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AliasName.Visible = false;
            this.AliasName.Width = 150;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(DosingChecker.SubView.TakingPointAllocationDialogV2.GridBindModel);
            // 
            // pharmacyLabel
            // 
            this.pharmacyLabel.AutoSize = true;
            this.pharmacyLabel.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold);
            this.pharmacyLabel.Location = new System.Drawing.Point(12, 47);
            this.pharmacyLabel.Name = "pharmacyLabel";
            this.pharmacyLabel.Size = new System.Drawing.Size(248, 22);
            this.pharmacyLabel.TabIndex = 21;
            this.pharmacyLabel.Text = "****薬局（**********）";
            // 
            // NewButton
            // 
            this.NewButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NewButton.ActiveBackgroundImage")));
            this.NewButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.NewButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NewButton.BackgroundImage")));
            this.NewButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NewButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.NewButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NewButton.DefaultBackgroundImage")));
            this.NewButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NewButton.DisabledBackgroundImage")));
            this.NewButton.FlatAppearance.BorderSize = 0;
            this.NewButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NewButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.NewButton.ForeColor = System.Drawing.Color.White;
            this.NewButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NewButton.HoverBackgtroundImage")));
            this.NewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NewButton.ImagePerSize = 0.5F;
            this.NewButton.Location = new System.Drawing.Point(16, 448);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(129, 51);
            this.NewButton.TabIndex = 22;
            this.NewButton.Text = "新規登録";
            this.NewButton.UseVisualStyleBackColor = true;
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // HelpButton
            // 
            this.HelpButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("HelpButton.ActiveBackgroundImage")));
            this.HelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HelpButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.HelpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HelpButton.BackgroundImage")));
            this.HelpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HelpButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.HelpButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("HelpButton.DefaultBackgroundImage")));
            this.HelpButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("HelpButton.DisabledBackgroundImage")));
            this.HelpButton.FlatAppearance.BorderSize = 0;
            this.HelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HelpButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.HelpButton.ForeColor = System.Drawing.Color.Black;
            this.HelpButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("HelpButton.HoverBackgtroundImage")));
            this.HelpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.HelpButton.ImagePerSize = 0.5F;
            this.HelpButton.Location = new System.Drawing.Point(648, 12);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(94, 33);
            this.HelpButton.TabIndex = 23;
            this.HelpButton.Text = "操作方法";
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.ActiveBackgroundImage")));
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.CloseButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CloseButton.BackgroundImage")));
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CloseButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DefaultBackgroundImage")));
            this.CloseButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DisabledBackgroundImage")));
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.CloseButton.ForeColor = System.Drawing.Color.Black;
            this.CloseButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.HoverBackgtroundImage")));
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.ImagePerSize = 0.5F;
            this.CloseButton.Location = new System.Drawing.Point(657, 448);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(129, 51);
            this.CloseButton.TabIndex = 24;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(16, 109);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(5);
            this.label2.Size = new System.Drawing.Size(770, 49);
            this.label2.TabIndex = 25;
            this.label2.Text = "新規登録を行う場合は、ハンディスキャナでQRコードを読取るか「新規登録」ボタンを\r\nクリックしてください";
            // 
            // TakingPointAllocationDialogV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(800, 511);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.NewButton);
            this.Controls.Add(this.pharmacyLabel);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.QrReceiveEventPictureBox);
            this.Controls.Add(this.nameLabel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(816, 550);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(816, 550);
            this.Name = "TakingPointAllocationDialogV2";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服用時点コード設定画面";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TakingPointAllocationDialogV2_FormClosing);
            this.Load += new System.EventHandler(this.TakingPointAllocationDialogV2_Load);
            this.Shown += new System.EventHandler(this.TakingPointAllocationDialogV2_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.QrReceiveEventPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.PictureBox QrReceiveEventPictureBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Label pharmacyLabel;
        private Common.ucCommandButton NewButton;
        private new Common.ucCommandButton HelpButton;
        private Common.ucCommandButton CloseButton;
        private System.Windows.Forms.DataGridViewButtonColumn ModifiedButtonText;
        private System.Windows.Forms.DataGridViewButtonColumn RemoveButtonText;
        private System.Windows.Forms.DataGridViewTextBoxColumn afterCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn machineCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn AliasName;
        private System.Windows.Forms.Label label2;
    }
}
