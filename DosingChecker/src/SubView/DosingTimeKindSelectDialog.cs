/*
 * Lets the user tick any number of dosing time entries for a search condition; leaving them all
 * unticked stands for "all". The constructor stores the set of pre-selected rowNo values and a
 * snapshot array of the candidates. Load adds one grid row per candidate, pre-checked when its
 * rowNo is in that set, and stores the candidate itself in the row's Tag. Select collects the Tags
 * of the ticked rows into AfterSelectRowNoes and closes with OK, while Close closes with Cancel.
 * AfterSelectRowNoes stays empty unless Select was pressed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服用時点選択画面（検索条件用・複数選択）。
    /// 何も選択しない場合は「全て」を表す。
    /// </summary>
    public class DosingTimeKindSelectDialog : BaseClass
    {
        /// <summary>選択済みの服用時点の行番号</summary>
        private readonly HashSet<ulong> _beforeSelectRowNoes;

        /// <summary>選択候補の服用時点</summary>
        private readonly DosingTimeTable[] _items;

        /// <summary>
        /// 選択された服用時点（OKで閉じた場合のみ有効）。空は「全て」。
        /// </summary>
        public IEnumerable<DosingTimeTable> AfterSelectRowNoes { get; private set; } = Array.Empty<DosingTimeTable>();

        /// <summary>コンストラクタ</summary>
        /// <param name="selected">現在選択中の服用時点</param>
        /// <param name="items">選択候補の服用時点</param>
        public DosingTimeKindSelectDialog(IEnumerable<DosingTimeTable> selected, IEnumerable<DosingTimeTable> items)
        {
            InitializeComponent();

            // Matching is by rowNo rather than by object reference, so equal entries from another
            // source still come up ticked. Duplicate rowNo values collapse into one, and a null
            // selection ticks nothing.
            _beforeSelectRowNoes = new HashSet<ulong>((selected ?? Enumerable.Empty<DosingTimeTable>()).Select(x => x.rowNo));
            _items = (items ?? Enumerable.Empty<DosingTimeTable>()).ToArray();
        }

        /// <summary>Loadイベント</summary>
        private void DosingTimeKindSelectDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();

                grid.Rows.Clear();
                foreach (var item in _items)
                {
                    // The values follow the column order: check state, facility, pharmacy, dosing
                    // time name.
                    var index = grid.Rows.Add(_beforeSelectRowNoes.Contains(item.rowNo), item.facilityName, item.pharmacyName, item.name);
                    // The Tag holds the candidate so that Select can return the original objects
                    // without looking them up again.
                    grid.Rows[index].Tag = item;
                }
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>チェックの変更を即時に確定する</summary>
        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox edit normally commits only when the cell loses focus; committing here
            // keeps the cell Value current with each click.
            if (grid.IsCurrentCellDirty)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>選択ボタンクリック</summary>
        private void SelectButton_Click(object sender, EventArgs e)
        {
            // EndEdit flushes an edit that is still pending so the last click is included.
            grid.EndEdit();

            // Only cells whose Value is the bool true count; a null or non-bool Value counts as
            // unticked.
            AfterSelectRowNoes = grid.Rows
                .Cast<DataGridViewRow>()
                .Where(x => x.Cells[selectColumn.Index].Value is bool isSelect && isSelect)
                .Select(x => (DosingTimeTable)x.Tag)
                .ToArray();

            DialogResult = DialogResult.OK;
        }

        /// <summary>閉じるボタンクリック</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // CloseButton is also the form's CancelButton, so Esc takes this same path.
            DialogResult = DialogResult.Cancel;
        }

        #region Designer

        private Label guideLabel;
        private DataGridView grid;
        private DataGridViewCheckBoxColumn selectColumn;
        private DataGridViewTextBoxColumn facilityNameColumn;
        private DataGridViewTextBoxColumn pharmacyNameColumn;
        private DataGridViewTextBoxColumn takingPointNameColumn;
        private ucCommandButton SelectButton;
        private ucCommandButton CloseButton;

        private void InitializeComponent()
        {
            this.guideLabel = new Label();
            this.grid = new DataGridView();
            this.selectColumn = new DataGridViewCheckBoxColumn();
            this.facilityNameColumn = new DataGridViewTextBoxColumn();
            this.pharmacyNameColumn = new DataGridViewTextBoxColumn();
            this.takingPointNameColumn = new DataGridViewTextBoxColumn();
            this.SelectButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // guideLabel
            // 
            this.guideLabel.AutoSize = true;
            this.guideLabel.Font = new Font("MS UI Gothic", 12F);
            this.guideLabel.Location = new Point(12, 12);
            this.guideLabel.Name = "guideLabel";
            this.guideLabel.TabIndex = 0;
            this.guideLabel.Text = "検索する服用時点を選択してください。（未選択の場合は全て）";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.BackgroundColor = Color.White;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new DataGridViewColumn[] { this.selectColumn, this.facilityNameColumn, this.pharmacyNameColumn, this.takingPointNameColumn });
            this.grid.DefaultCellStyle.Font = new Font("MS UI Gothic", 12F);
            this.grid.Location = new Point(12, 36);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 30;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(600, 420);
            this.grid.TabIndex = 1;
            this.grid.CurrentCellDirtyStateChanged += new EventHandler(this.Grid_CurrentCellDirtyStateChanged);
            // 
            // selectColumn
            // 
            this.selectColumn.HeaderText = "選択";
            this.selectColumn.Name = "selectColumn";
            this.selectColumn.Width = 50;
            // 
            // facilityNameColumn
            // 
            this.facilityNameColumn.HeaderText = "施設";
            this.facilityNameColumn.Name = "facilityNameColumn";
            this.facilityNameColumn.ReadOnly = true;
            this.facilityNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.facilityNameColumn.Width = 180;
            // 
            // pharmacyNameColumn
            // 
            this.pharmacyNameColumn.HeaderText = "薬局";
            this.pharmacyNameColumn.Name = "pharmacyNameColumn";
            this.pharmacyNameColumn.ReadOnly = true;
            this.pharmacyNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.pharmacyNameColumn.Width = 160;
            // 
            // takingPointNameColumn
            // 
            this.takingPointNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.takingPointNameColumn.HeaderText = "服用時点";
            this.takingPointNameColumn.Name = "takingPointNameColumn";
            this.takingPointNameColumn.ReadOnly = true;
            this.takingPointNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectButton
            // 
            this.SelectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.SelectButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.SelectButton.CustomIcon = ucCommandButton.IconType.None;
            this.SelectButton.Location = new Point(366, 466);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new Size(120, 42);
            this.SelectButton.TabIndex = 2;
            this.SelectButton.Text = "選択";
            this.SelectButton.UseVisualStyleBackColor = true;
            this.SelectButton.Click += new EventHandler(this.SelectButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
            this.CloseButton.Location = new Point(492, 466);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // DosingTimeKindSelectDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new Size(624, 520);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SelectButton);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.guideLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DosingTimeKindSelectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "服用時点選択";
            this.Load += new EventHandler(this.DosingTimeKindSelectDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
