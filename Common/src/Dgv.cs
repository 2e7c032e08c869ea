/*
 * Shortcuts for WinForms grid event handlers. Each one takes the sender as object, casts it to
 * DataGridView and reads a column name, a bounds check or a cell for the event's indices. Has and
 * Nothing are a bounds test and its negation. The extension classes let a handler call
 * e.IsNothing(sender) before e.Cell(sender), because the accessors do no checking of their own. A
 * sender that is not a DataGridView throws InvalidCastException.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public static class Dgv
    {
        /// <summary>
        /// Header events carry ColumnIndex -1, which makes the indexer throw, so call this only for
        /// cells inside the grid.
        /// </summary>
        public static string ColumnName(object dgv, DataGridViewCellEventArgs e)
            => ((DataGridView)dgv).Columns[e.ColumnIndex].Name;

        public static string ColumnName(object dgv, DataGridViewCellFormattingEventArgs e)
            => ((DataGridView)dgv).Columns[e.ColumnIndex].Name;

        public static string ColumnName(object dgv, DataGridViewCellParsingEventArgs e)
            => ((DataGridView)dgv).Columns[e.ColumnIndex].Name;

        /// <summary>
        /// 行列番号が表の範囲内にあること。
        /// </summary>
        public static bool Has(object dgv, int columnIndex, int rowIndex)
        {
            DataGridView g = (DataGridView)dgv;
            // Uses RowCount, which includes the new-row placeholder when users may add rows.
            // Example: in a grid of 4 columns and 10 rows, (3, 9) is inside while (4, 0) and (0,
            // -1) are outside.
            return (0 <= columnIndex && columnIndex < g.ColumnCount) && (0 <= rowIndex && rowIndex < g.RowCount);
        }

        /// <summary>
        /// 行列番号が指定位置で表の範囲内にあること。
        /// </summary>
        public static bool Has(object dgv, DataGridViewCellEventArgs e)
            => Has(dgv, e.ColumnIndex, e.RowIndex);

        /// <summary>
        /// 行列番号が指定位置で表の範囲内にあること。
        /// </summary>
        public static bool Has(object dgv, DataGridViewCellFormattingEventArgs e)
            => Has(dgv, e.ColumnIndex, e.RowIndex);

        /// <summary>
        /// 行列番号が表の範囲外にあること。
        /// </summary>
        public static bool Nothing(object dgv, int columnIndex, int rowIndex)
            => !Has(dgv, columnIndex, rowIndex);

        /// <summary>
        /// 行列番号が指定位置で表の範囲外にあること。
        /// </summary>
        public static bool Nothing(object dgv, DataGridViewCellFormattingEventArgs e)
            => Nothing(dgv, e.ColumnIndex, e.RowIndex);

        /// <summary>
        /// 行列番号が指定位置で表の範囲外にあること。
        /// </summary>
        public static bool Nothing(object dgv, DataGridViewCellEventArgs e)
            => Nothing(dgv, e.ColumnIndex, e.RowIndex);

        public static void SetBackColor(DataGridViewCellStyle c, bool isReadOnly)
            => c.BackColor = isReadOnly ? SystemColors.Control : Color.White;

        public static void SetBackColor(DataGridViewCell c, bool isReadOnly)
            => SetBackColor(c.Style, isReadOnly);

        /// <summary>
        /// Each grid's ScrollBars ends unchanged, but switching it to None and back makes the grid
        /// apply the setting again.
        /// </summary>
        public static void ReFleshScrollBar(params DataGridView[] grids)
        {
            foreach (var c in grids)
            {
                var org = c.ScrollBars;
                c.ScrollBars = ScrollBars.None;
                c.ScrollBars = org;
            }
        }
    }

    public static class DataGridViewCellFormattingEventArgsExtensions
    {
        public static bool IsNothing(this DataGridViewCellFormattingEventArgs e, object g)
            => Dgv.Nothing(g, e);

        public static DataGridViewColumn Column(this DataGridViewCellFormattingEventArgs e, object g)
            => ((DataGridView)g).Columns[e.ColumnIndex];

        /// <summary>
        /// No bounds check here: header events carry -1 and throw, so test IsNothing first.
        /// </summary>
        public static DataGridViewRow Row(this DataGridViewCellFormattingEventArgs e, object g)
            => ((DataGridView)g).Rows[e.RowIndex];

        public static DataGridViewCell Cell(this DataGridViewCellFormattingEventArgs e, object g)
            => ((DataGridView)g)[e.ColumnIndex, e.RowIndex];
    }

    public static class DataGridViewCellParsingEventArgsExtensions
    {
        public static bool IsNothing(this DataGridViewCellParsingEventArgs e, object g)
            => Dgv.Nothing(g, e.ColumnIndex, e.RowIndex);

        public static DataGridViewColumn Column(this DataGridViewCellParsingEventArgs e, object g)
            => ((DataGridView)g).Columns[e.ColumnIndex];

        public static DataGridViewRow Row(this DataGridViewCellParsingEventArgs e, object g)
            => ((DataGridView)g).Rows[e.RowIndex];

        public static DataGridViewCell Cell(this DataGridViewCellParsingEventArgs e, object g)
            => ((DataGridView)g)[e.ColumnIndex, e.RowIndex];
    }

    public static class DataGridViewCellEventArgsExtensions
    {
        public static bool IsNothing(this DataGridViewCellEventArgs e, object g)
            => Dgv.Nothing(g, e.ColumnIndex, e.RowIndex);

        public static DataGridViewColumn Column(this DataGridViewCellEventArgs e, object g)
            => ((DataGridView)g).Columns[e.ColumnIndex];

        public static DataGridViewRow Row(this DataGridViewCellEventArgs e, object g)
            => ((DataGridView)g).Rows[e.RowIndex];

        public static DataGridViewCell Cell(this DataGridViewCellEventArgs e, object g)
            => ((DataGridView)g)[e.ColumnIndex, e.RowIndex];
    }
}
