/*
 * Shared setup for WinForms grids: colour sets, row heights, bounds checks and a baseline look.
 * GridColor bundles four colours, which SetDefaultCellColor writes to the whole grid and
 * SetRowColor writes to a single row. SetDefault fixes a grid's behaviour and appearance, and the
 * CreateDefault methods build rows that match the grid's columns. SetDefault resets the grid's
 * default background to white, so apply colours from SetDefaultCellColor after calling it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public static class DataGridViewHelper
    {
        /// <summary>
        /// White cells with black text, and a light cyan background with black text when selected.
        /// </summary>
        public static GridColor DefaultCellColor = new GridColor(Color.White, Color.Black, Color.FromArgb(192, 255, 255), Color.Black);

        /// <summary>
        /// Light gray cells, and gray with black text when selected.
        /// </summary>
        public static GridColor GrayCellColor = new GridColor(Color.LightGray, Color.Black, Color.Gray, Color.Black);

        /// <summary>
        /// 標準行の高さ[px]
        /// </summary>
        public const int DefaultRowHeight = 30;

        /// <summary>
        /// ある程度の横幅をもった行の高さ[px]
        /// </summary>
        public const int WideRowHeight = 45;

        /// <summary>
        /// [Method] デフォルトセル色処理
        /// </summary>
        public static void SetDefaultCellColor(DataGridView g, GridColor color)
        {
            // The grid-wide style ranks below row styles and the alternating-row style, so on
            // alternating rows the background set in SetDefault wins over the one written here.
            var c = g.DefaultCellStyle;
            c.BackColor = color.BackgroundColor;
            c.ForeColor = color.ForeColor;
            c.SelectionBackColor = color.SelectionBackgroundColor;
            c.SelectionForeColor = color.SelectionForeColor;
        }

        /// <summary>
        /// [Method] セル色処理
        /// </summary>
        public static void SetRowColor(DataGridViewRow r, GridColor color)
        {
            // A row's own style outranks both the grid-wide and the alternating-row styles, so
            // these colours hold on alternating rows too.
            var c = r.DefaultCellStyle;
            c.BackColor = color.BackgroundColor;
            c.ForeColor = color.ForeColor;
            c.SelectionBackColor = color.SelectionBackgroundColor;
            c.SelectionForeColor = color.SelectionForeColor;
        }

        /// <summary>
        /// [Method] セル色処理
        /// </summary>
        public static void SetRowColor(DataGridViewCell cell, GridColor color)
        {
            // Colours the cell's whole row, not just the cell; a cell that belongs to no row has a
            // null OwningRow and throws in the call.
            SetRowColor(cell.OwningRow, color);
        }

        /// <summary>
        /// Immutable set of four colours: every property is get-only and set once in the
        /// constructor.
        /// </summary>
        public class GridColor
        {
            public Color BackgroundColor { get; }
            public Color ForeColor { get; }
            public Color SelectionBackgroundColor { get; }
            public Color SelectionForeColor { get; }

            public GridColor(Color backColor, Color foreColor, Color selectionBackColor, Color selectionForeColor)
            {
                BackgroundColor = backColor;
                ForeColor = foreColor;
                SelectionBackgroundColor = selectionBackColor;
                SelectionForeColor = selectionForeColor;
            }
        };

        /// <summary>
        /// Rows.Count includes the new-row placeholder when users may add rows, which SetDefault
        /// turns off. Example: with 3 rows, indices 0 to 2 pass and 3 or -1 fail.
        /// </summary>
        public static bool HasRow(DataGridView grid, int rowIndex)
        {
            return 0 <= rowIndex && rowIndex < grid.Rows.Count;
        }

        public static bool HasCell(DataGridView grid, int columnIndex, int rowIndex)
        {
            // The row is checked first, then the column against ColumnCount.
            return HasRow(grid, rowIndex) && 0 <= columnIndex && columnIndex < grid.ColumnCount;
        }


        /// <summary>
        /// [Method] コントロール : データグリッドビュー 基本情報
        /// </summary>
        public static void SetDefault(DataGridView g)
        {
            // 行・列などの追加・削除
            g.AllowUserToAddRows = false;       //ユーザーの行作成
            g.AllowUserToDeleteRows = false;    //ユーザーの行削除
            g.AllowUserToOrderColumns = false;  //ユーザーの列移動
            g.AllowUserToResizeColumns = false; //ユーザーの列長変更
            g.AllowUserToResizeRows = false;    //ユーザーの行長変更
            g.ReadOnly = true;                  //読み取り専用

            // 列ヘッダー
            g.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //列ヘッダーの中央寄せ
            // Header height matches DefaultRowHeight, 30 px.
            g.ColumnHeadersHeight = DataGridViewHelper.DefaultRowHeight;
            g.ColumnHeadersVisible = true;      //ヘッダ行表示
            g.RowHeadersVisible = false;        //ヘッダ列表示

            //選択
            g.MultiSelect = false;              //複数選択
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect; //行全体を選択

            // 交互に色を変える
            g.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(236, 237, 255);

            //背景色を切り替える
            g.DefaultCellStyle.BackColor = Color.White;
        }

        public static DataGridViewRow CreateDefaultDataGridViewRow(DataGridView g)
        {
            // CreateCells builds one cell per column the grid has now, so call this after the
            // columns exist; the row comes back without being added to the grid.
            var r = new DataGridViewRow();
            r.CreateCells(g);
            r.Height = DefaultRowHeight;
            return r;
        }

        public static DataGridViewRow CreateDefaultNarrowDataGridViewRow(DataGridView g)
        {
            // Same as the default row, but 25 px high instead of 30.
            return CreateDefaultDataGridViewRow(g, 25);
        }

        public static DataGridViewRow CreateDefaultDataGridViewRow(DataGridView g, int rowHeight)
        {
            var r = new DataGridViewRow();
            r.CreateCells(g);
            r.Height = rowHeight;
            return r;
        }

        /// <summary>
        /// [Method] デフォルト行の高さにする
        /// </summary>
        public static void SetDefaultRowHeight(DataGridView grid)
        {
            SetRowHeight(grid, DefaultRowHeight);
        }

        /// <summary>
        /// [Method] 行の高さを指定する
        /// </summary>
        public static void SetRowHeight(DataGridView grid, int height)
        {
            // RowTemplate shapes only rows created after this call; rows already in the grid keep
            // their height.
            grid.RowTemplate.Height = height;
        }
    }
}
