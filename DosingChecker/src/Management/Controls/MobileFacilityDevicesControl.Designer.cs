namespace DosingChecker.Management.Controls
{
    partial class MobileFacilityDevicesControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobileFacilityDevicesControl));
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle createJstStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle updateJstStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle allowJstStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.ReFleshButton = new Common.ucCommandButton();
            this.facilityNameLabel = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.deviceIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createJstDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updateJstDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allowJstDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmptyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.NameEditButton = new Common.ucCommandButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ReFleshButton
            // 
            this.ReFleshButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.ActiveBackgroundImage")));
            this.ReFleshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReFleshButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.ReFleshButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReFleshButton.BackgroundImage")));
            this.ReFleshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ReFleshButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.ReFleshButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.DefaultBackgroundImage")));
            this.ReFleshButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.DisabledBackgroundImage")));
            this.ReFleshButton.FlatAppearance.BorderSize = 0;
            this.ReFleshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReFleshButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.ReFleshButton.ForeColor = System.Drawing.Color.White;
            this.ReFleshButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.HoverBackgtroundImage")));
            this.ReFleshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ReFleshButton.ImagePerSize = 0.5F;
            this.ReFleshButton.Location = new System.Drawing.Point(821, 0);
            this.ReFleshButton.Name = "ReFleshButton";
            this.ReFleshButton.Size = new System.Drawing.Size(120, 33);
            this.ReFleshButton.TabIndex = 7;
            this.ReFleshButton.Text = "再表示";
            this.ReFleshButton.UseVisualStyleBackColor = true;
            this.ReFleshButton.Click += new System.EventHandler(this.ReFleshButton_Click);
            // 
            // facilityNameLabel
            // 
            this.facilityNameLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 14F);
            this.facilityNameLabel.Location = new System.Drawing.Point(4, 7);
            this.facilityNameLabel.Name = "facilityNameLabel";
            this.facilityNameLabel.Size = new System.Drawing.Size(582, 26);
            this.facilityNameLabel.TabIndex = 6;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.deviceIdDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.createJstDataGridViewTextBoxColumn,
            this.updateJstDataGridViewTextBoxColumn,
            this.allowJstDataGridViewTextBoxColumn,
            this.EmptyColumn});
            this.grid.DataSource = this.bindingSource;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            cellStyle.SelectionForeColor = System.Drawing.Color.Black;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = cellStyle;
            this.grid.Location = new System.Drawing.Point(8, 53);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 30;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(933, 518);
            this.grid.TabIndex = 8;
            // 
            // deviceIdDataGridViewTextBoxColumn
            // 
            this.deviceIdDataGridViewTextBoxColumn.DataPropertyName = "DeviceId";
            this.deviceIdDataGridViewTextBoxColumn.HeaderText = "DeviceId";
            this.deviceIdDataGridViewTextBoxColumn.Name = "deviceIdDataGridViewTextBoxColumn";
            this.deviceIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.deviceIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "端末名称";
            this.nameDataGridViewTextBoxColumn.MinimumWidth = 300;
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nameDataGridViewTextBoxColumn.Width = 300;
            // 
            // createJstDataGridViewTextBoxColumn
            // 
            this.createJstDataGridViewTextBoxColumn.DataPropertyName = "CreateJst";
            createJstStyle.Format = "G";
            createJstStyle.NullValue = null;
            this.createJstDataGridViewTextBoxColumn.DefaultCellStyle = createJstStyle;
            this.createJstDataGridViewTextBoxColumn.HeaderText = "登録日時";
            this.createJstDataGridViewTextBoxColumn.MinimumWidth = 200;
            this.createJstDataGridViewTextBoxColumn.Name = "createJstDataGridViewTextBoxColumn";
            this.createJstDataGridViewTextBoxColumn.ReadOnly = true;
            this.createJstDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.createJstDataGridViewTextBoxColumn.Width = 200;
            // 
            // updateJstDataGridViewTextBoxColumn
            // 
            this.updateJstDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.updateJstDataGridViewTextBoxColumn.DataPropertyName = "UpdateJst";
            updateJstStyle.Format = "G";
            updateJstStyle.NullValue = null;
            this.updateJstDataGridViewTextBoxColumn.DefaultCellStyle = updateJstStyle;
            this.updateJstDataGridViewTextBoxColumn.HeaderText = "更新日時";
            this.updateJstDataGridViewTextBoxColumn.MinimumWidth = 200;
            this.updateJstDataGridViewTextBoxColumn.Name = "updateJstDataGridViewTextBoxColumn";
            this.updateJstDataGridViewTextBoxColumn.ReadOnly = true;
            this.updateJstDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.updateJstDataGridViewTextBoxColumn.Width = 200;
            // 
            // allowJstDataGridViewTextBoxColumn
            // 
            this.allowJstDataGridViewTextBoxColumn.DataPropertyName = "AllowJst";
            allowJstStyle.Format = "G";
            allowJstStyle.NullValue = null;
            this.allowJstDataGridViewTextBoxColumn.DefaultCellStyle = allowJstStyle;
            this.allowJstDataGridViewTextBoxColumn.HeaderText = "端末許可日時";
            this.allowJstDataGridViewTextBoxColumn.MinimumWidth = 200;
            this.allowJstDataGridViewTextBoxColumn.Name = "allowJstDataGridViewTextBoxColumn";
            this.allowJstDataGridViewTextBoxColumn.ReadOnly = true;
            this.allowJstDataGridViewTextBoxColumn.Width = 200;
            // 
            // EmptyColumn
            // 
            this.EmptyColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EmptyColumn.HeaderText = "";
            this.EmptyColumn.Name = "EmptyColumn";
            this.EmptyColumn.ReadOnly = true;
            this.EmptyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(MobileFacilityDevicesControl.GridModel);
            // 
            // NameEditButton
            // 
            this.NameEditButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NameEditButton.ActiveBackgroundImage")));
            this.NameEditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NameEditButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.NameEditButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NameEditButton.BackgroundImage")));
            this.NameEditButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NameEditButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.NameEditButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NameEditButton.DefaultBackgroundImage")));
            this.NameEditButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NameEditButton.DisabledBackgroundImage")));
            this.NameEditButton.FlatAppearance.BorderSize = 0;
            this.NameEditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NameEditButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.NameEditButton.ForeColor = System.Drawing.Color.White;
            this.NameEditButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NameEditButton.HoverBackgtroundImage")));
            this.NameEditButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NameEditButton.ImagePerSize = 0.5F;
            this.NameEditButton.Location = new System.Drawing.Point(821, 596);
            this.NameEditButton.Name = "NameEditButton";
            this.NameEditButton.Size = new System.Drawing.Size(120, 42);
            this.NameEditButton.TabIndex = 9;
            this.NameEditButton.Text = "端末名称変更";
            this.NameEditButton.UseVisualStyleBackColor = true;
            this.NameEditButton.Click += new System.EventHandler(this.NameEditButton_Click);
            // 
            // MobileFacilityDevicesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.NameEditButton);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.ReFleshButton);
            this.Controls.Add(this.facilityNameLabel);
            this.Name = "MobileFacilityDevicesControl";
            this.Size = new System.Drawing.Size(951, 644);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private Common.ucCommandButton ReFleshButton;
        private System.Windows.Forms.Label facilityNameLabel;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createJstDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn updateJstDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn allowJstDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmptyColumn;
        private Common.ucCommandButton NameEditButton;
    }
}
