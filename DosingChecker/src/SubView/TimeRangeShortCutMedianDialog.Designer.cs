using System.ComponentModel;
using System.Windows.Forms;

namespace DosingChecker.SubView
{
    partial class TimeRangeShortCutMedianDialog
    {
        private IContainer components = null;

        protected override void Dispose ( bool disposing )
        {
            if ( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            toGrid = new DataGridView();
            rangeFromColumn = new DataGridViewTextBoxColumn();
            rangeSeparateColumn = new DataGridViewTextBoxColumn();
            rangeToColumn = new DataGridViewTextBoxColumn();
            rangeSummaryColumn = new DataGridViewTextBoxColumn();
            fromGrid = new DataGridView();
            From00Column = new DataGridViewTextBoxColumn();
            From15Column = new DataGridViewTextBoxColumn();
            From30Column = new DataGridViewTextBoxColumn();
            From45Column = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) toGrid).BeginInit();
            ((ISupportInitialize) fromGrid).BeginInit();
            SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label3.Location = new System.Drawing.Point(355, 296);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(29, 19);
            label3.TabIndex = 9;
            label3.Text = "→";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label2.Location = new System.Drawing.Point(402, 11);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(89, 19);
            label2.TabIndex = 8;
            label2.Text = "時間範囲";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label1.Location = new System.Drawing.Point(12, 11);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(89, 19);
            label1.TabIndex = 7;
            label1.Text = "中央時間";
            // 
            // toGrid
            // 
            toGrid.AllowUserToAddRows = false;
            toGrid.AllowUserToDeleteRows = false;
            toGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            toGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            toGrid.BackgroundColor = System.Drawing.Color.White;
            toGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            toGrid.ColumnHeadersVisible = false;
            toGrid.Columns.AddRange(new DataGridViewColumn[] { rangeFromColumn, rangeSeparateColumn, rangeToColumn, rangeSummaryColumn });
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.False;
            toGrid.DefaultCellStyle = dataGridViewCellStyle11;
            toGrid.Location = new System.Drawing.Point(406, 38);
            toGrid.MultiSelect = false;
            toGrid.Name = "toGrid";
            toGrid.ReadOnly = true;
            toGrid.RowHeadersVisible = false;
            toGrid.RowTemplate.Height = 35;
            toGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            toGrid.Size = new System.Drawing.Size(369, 574);
            toGrid.TabIndex = 6;
            toGrid.CellClick += toGrid_CellClick;
            toGrid.CellFormatting += toGrid_CellFormatting;
            // 
            // rangeFromColumn
            // 
            rangeFromColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle12.NullValue = null;
            rangeFromColumn.DefaultCellStyle = dataGridViewCellStyle12;
            rangeFromColumn.HeaderText = "";
            rangeFromColumn.Name = "rangeFromColumn";
            rangeFromColumn.ReadOnly = true;
            rangeFromColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            rangeFromColumn.Width = 5;
            // 
            // rangeSeparateColumn
            // 
            rangeSeparateColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            rangeSeparateColumn.HeaderText = "";
            rangeSeparateColumn.Name = "rangeSeparateColumn";
            rangeSeparateColumn.ReadOnly = true;
            rangeSeparateColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            rangeSeparateColumn.Width = 5;
            // 
            // rangeToColumn
            // 
            rangeToColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            rangeToColumn.HeaderText = "";
            rangeToColumn.Name = "rangeToColumn";
            rangeToColumn.ReadOnly = true;
            rangeToColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            rangeToColumn.Width = 5;
            // 
            // rangeSummaryColumn
            // 
            rangeSummaryColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            rangeSummaryColumn.HeaderText = "";
            rangeSummaryColumn.Name = "rangeSummaryColumn";
            rangeSummaryColumn.ReadOnly = true;
            rangeSummaryColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // fromGrid
            // 
            fromGrid.AllowUserToAddRows = false;
            fromGrid.AllowUserToDeleteRows = false;
            fromGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            fromGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            fromGrid.BackgroundColor = System.Drawing.Color.White;
            fromGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            fromGrid.ColumnHeadersVisible = false;
            fromGrid.Columns.AddRange(new DataGridViewColumn[] { From00Column, From15Column, From30Column, From45Column });
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.False;
            fromGrid.DefaultCellStyle = dataGridViewCellStyle14;
            fromGrid.Location = new System.Drawing.Point(12, 38);
            fromGrid.MultiSelect = false;
            fromGrid.Name = "fromGrid";
            fromGrid.ReadOnly = true;
            fromGrid.RowHeadersVisible = false;
            fromGrid.RowTemplate.Height = 35;
            fromGrid.Size = new System.Drawing.Size(326, 574);
            fromGrid.TabIndex = 5;
            fromGrid.CellClick += fromGrid_CellClick;
            fromGrid.CellFormatting += fromGrid_CellFormatting;
            // 
            // From00Column
            // 
            From00Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle15.NullValue = null;
            From00Column.DefaultCellStyle = dataGridViewCellStyle15;
            From00Column.HeaderText = "";
            From00Column.Name = "From00Column";
            From00Column.ReadOnly = true;
            From00Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            From00Column.Width = 5;
            // 
            // From15Column
            // 
            From15Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle16.NullValue = null;
            From15Column.DefaultCellStyle = dataGridViewCellStyle16;
            From15Column.HeaderText = "";
            From15Column.Name = "From15Column";
            From15Column.ReadOnly = true;
            From15Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            From15Column.Width = 5;
            // 
            // From30Column
            // 
            From30Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle17.NullValue = null;
            From30Column.DefaultCellStyle = dataGridViewCellStyle17;
            From30Column.HeaderText = "";
            From30Column.Name = "From30Column";
            From30Column.ReadOnly = true;
            From30Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            From30Column.Width = 5;
            // 
            // From45Column
            // 
            From45Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle18.NullValue = null;
            From45Column.DefaultCellStyle = dataGridViewCellStyle18;
            From45Column.HeaderText = "";
            From45Column.Name = "From45Column";
            From45Column.ReadOnly = true;
            From45Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            From45Column.Width = 5;
            // 
            // TimeRangeShortCutMedianDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            ClientSize = new System.Drawing.Size(791, 627);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(toGrid);
            Controls.Add(fromGrid);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TimeRangeShortCutMedianDialog";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += TimeRangeShortCutDialog_Load;
            ((ISupportInitialize) toGrid).EndInit();
            ((ISupportInitialize) fromGrid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label3;
        private Label label2;
        private Label label1;
        private DataGridView toGrid;
        private DataGridView fromGrid;
        private DataGridViewTextBoxColumn From00Column;
        private DataGridViewTextBoxColumn From15Column;
        private DataGridViewTextBoxColumn From30Column;
        private DataGridViewTextBoxColumn From45Column;
        private DataGridViewTextBoxColumn rangeFromColumn;
        private DataGridViewTextBoxColumn rangeSeparateColumn;
        private DataGridViewTextBoxColumn rangeToColumn;
        private DataGridViewTextBoxColumn rangeSummaryColumn;
    }
}
