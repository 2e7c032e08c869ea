/*
 * A base user control that bundles grid and combo box setup helpers, grid-to-CSV conversion and
 * the same MsgBox wrappers as BaseClass. Initialize applies ControlHelper's child-control defaults
 * and is virtual so derived controls can extend it. The helpers share no state and can run in any
 * order, except that InitializeSummaryGrid renames headers every time it runs.
 */
using Common.Models;
using Velnelin.Common.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Common
{
    public class BaseUserControl : UserControl
    {

        public virtual void Initialize()
        {
            ControlHelper.InitializeChildControls(this);
        }

        /// <summary>DataGridViewにサマリー列用のデザインを適用する。
        /// ※列はすべてDataGridViewTextBoxColumnであることを前提にする。
        /// </summary>
        /// <param name="g">デザインを適用するDataGridView</param>
        /// <param name="summaryColumnStartIndex">サマリー列の開始Index</param>
        public void InitializeSummaryGrid(DataGridView g, int summaryColumnStartIndex)
        {
            // A new Font is created on every call and shared by the cell style and the header
            // style.
            var font = new Font(new FontFamily("ＭＳ ゴシック"), 10);

            g.DefaultCellStyle.Font = font;
            g.DefaultCellStyle.Padding = new Padding(5, 0, 10, 0);
            g.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g.DefaultCellStyle.SelectionForeColor = Color.Black;
            g.DefaultCellStyle.SelectionBackColor = Color.FromArgb(192, 255, 255);
            g.DefaultCellStyle.ForeColor = Color.Black;
            g.DefaultCellStyle.BackColor = Color.White;

            g.ColumnHeadersDefaultCellStyle.Font = font;
            g.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            g.RowHeadersVisible = false;
            g.MultiSelect = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.RowTemplate.Height = 30;
            g.ScrollBars = ScrollBars.Both;

            // The loop variable's type casts every column, so a grid with any non-text column
            // throws InvalidCastException after the grid-wide styles above have already been
            // applied.
            foreach (DataGridViewTextBoxColumn column in g.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Leading columns size to their content; if summaryColumnStartIndex exceeds
            // ColumnCount, g.Columns[index] throws ArgumentOutOfRangeException.
            for (int index = 0; index < summaryColumnStartIndex; index++)
            {
                g.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            int printNumber = 1;
            for (int index = summaryColumnStartIndex; index < g.ColumnCount; index++)
            {
                g.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                g.Columns[index].Width = 80;
                // "N0" shows numbers with group separators and no decimal places.
                g.Columns[index].DefaultCellStyle.Format = "N0";
                g.Columns[index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g.Columns[index].DefaultCellStyle.Padding = new Padding(0, 0, 10, 0);
                // Summary columns are numbered from 1. With start index 2 and headers A, B, C, D,
                // the result is C → "1.C" and D → "2.D". Running the method again on the same grid
                // adds another prefix, giving "1.1.C".
                g.Columns[index].HeaderText = $"{printNumber++}.{g.Columns[index].HeaderText}";
            }

        }

        /// <summary>年月のコンボボックスに値を追加する</summary>
        /// <param name="c">追加するコンボボックス</param>
        /// <param name="mostOldYearMonth">一番最後に表示する年月日</param>
        /// <remarks>
        /// 今月（月は1日に固定）〜<paramref name="mostOldYearMonth"/>を一ヶ月ずつ降順に追加する
        /// </remarks>
        protected void InitializeYearMonthComboBox(ComboBox c, DateTime mostOldYearMonth)
        {
            // 一番過去
            var start = new DateTime(mostOldYearMonth.Year, mostOldYearMonth.Month, 1);

            // 今月 日は1日固定（日までは必要ないため）
            var end = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            // 日付リスト
            var dtList = new List<DateTime>();

            // 今月から月を一ヶ月ずつ引いてリストに追加
            for (; start <= end; end = end.AddMonths(-1)) dtList.Add(end);

            // コンボボックス用に変換
            var cmbds = dtList.Select(x => new KeyValuePair<string, DateTime>(x.ToString("yyyy/MM"), x));

            // コンボボックス設定
            c.DataSource = cmbds.ToArray();
            // Entries run newest first, from this month back to the month of mostOldYearMonth, and
            // the day is ignored; an oldest month three months back gives four entries. The "/" in
            // the key format is replaced by the current culture's date separator.
            c.DisplayMember = "Key";
            // SelectedValue returns the first-of-month DateTime. If mostOldYearMonth falls after
            // the current month, the array is empty and selecting index 0 below throws
            // ArgumentOutOfRangeException.
            c.ValueMember = "Value";

            // 先頭を選択
            c.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets only the selection mode and colors, leaving every other grid property as it is.
        /// </summary>
        protected void InitializeDataGridView(
            DataGridView g, DataGridViewSelectionMode selectionMode = DataGridViewSelectionMode.FullRowSelect)
        {
            g.SelectionMode = selectionMode;
            g.DefaultCellStyle.SelectionForeColor = Color.Black;
            g.DefaultCellStyle.SelectionBackColor = Color.FromArgb(192, 255, 255);
            g.DefaultCellStyle.ForeColor = Color.Black;
            g.DefaultCellStyle.BackColor = Color.White;
        }

        /// <summary>
        /// グリッドデータ（DataGridView）データから
        /// CSVデータ（1次 == 行、2次 == 列）を作成する
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        protected IEnumerable<IEnumerable<string>> CreateCsvFromGrid(DataGridView grid)
        {
            // Both queries are deferred, so the grid is read when the result is enumerated, not
            // when this method returns. A column or cell that is not a text box type throws
            // InvalidCastException at that point.
            IEnumerable<string> header =
                from x in grid.Columns.Cast<DataGridViewTextBoxColumn>() where x.Visible select x.HeaderText;
            // Each row keeps only its visible cells, and null values become empty strings. The
            // new-row placeholder, when shown, is part of Rows and yields a line too.
            IEnumerable<IEnumerable<string>> body =
                from row in grid.Rows.Cast<DataGridViewRow>()
                select from cell in row.Cells.Cast<DataGridViewTextBoxCell>() where cell.Visible select cell.Value?.ToString() ?? string.Empty;

            return new List<IEnumerable<string>>() { header }.Concat(body);
        }

        /// <summary>
        /// Same wrappers as in BaseClass, with this control as the owner; there is no
        /// ShowYesNoDialogIsYes here.
        /// </summary>
        protected virtual void ShowInfoDialog(string message)
            => MsgBox.Info(this, message, "通知");

        protected virtual void ShowWarningDialog(string message)
            => MsgBox.Warn(this, message, "警告");

        protected virtual void ShowErrorDialog(string message)
            => MsgBox.Error(this, message, "エラー");

        protected virtual bool ShowYesNoDialogIsNo(string message)
        {
            return MsgBox.ConfirmIsNo(this, message, "確認");
        }

        protected virtual bool ShowOkCancelDialogIsCancel(string message)
        {
            return MsgBox.ConfirmIsCancel(this, message, "確認");
        }
    }

}
