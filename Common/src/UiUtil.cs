/*
 * Static helpers for WinForms screens. One fills an encoding combo box with two fixed choices. The
 * others turn a DataGridView into comma-joined lines and write them to a file. CreateCsvFromGrid
 * yields the visible header texts, followed by each row's visible cell values.
 * CreateCsvLineFromGrid passes each of those through a caller-supplied converter and joins the
 * results with commas, and FileOutput writes the lines in the given encoding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Common
{
    public class UiUtil
    {
        public static void InitializeEncodingComboBox(
            EncodingComboBox c,
            int selectIndex = 0)
        {
            c.Items.Clear();
            c.Items.Add("UTF-8");
            c.Items.Add("ShiftJIS");
            // 設定値に応じて切り替える
            c.SelectedIndex = selectIndex >= 0 && selectIndex < c.Items.Count ? selectIndex : -1;
            // An out-of-range index leaves -1 above, so this falls back to the first entry; for
            // example, selectIndex 5 with two items selects UTF-8.
            if (c.SelectedIndex < 0)
            {
                c.SelectedIndex = 0;
            }
        }

        public static IEnumerable<IEnumerable<string>> CreateCsvFromGrid(
            DataGridView grid)
        {
            var columns = grid.Columns
                .Cast<DataGridViewColumn>()
                .Where(x => x.Visible)
                .Select(x => x.HeaderText);
            var rows = grid.Rows
                .Cast<DataGridViewRow>()
                .Select(row =>
                    row.Cells
                        .Cast<DataGridViewCell>()
                        .Where(cell => cell.Visible)
                        .Select(cell => cell.Value?.ToString() ?? string.Empty));
            // The header row comes first; the LINQ sequence is lazy, so the grid is read when it
            // is enumerated, not when this returns.
            return new List<IEnumerable<string>> { columns }
                .Concat(rows);
        }

        public static IEnumerable<string> CreateCsvLineFromGrid(
            DataGridView grid,
            Func<IEnumerable<string>, IEnumerable<string>> cellValuesConverter)
        {
            return CreateCsvFromGrid(grid)
                .Select(x => string.Join(
                    ",",
                    cellValuesConverter.Invoke(x)));
        }

        public static void FileOutput(
            string csvPath,
            IEnumerable<string> csvLines,
            Encoding encoding)
        {
            File.WriteAllLines(csvPath, csvLines, encoding);
        }
    }
}
