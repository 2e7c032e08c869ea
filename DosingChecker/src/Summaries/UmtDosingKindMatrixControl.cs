/*
 * Fills a read-only grid with one row per date, one column per dosing-time kind, and a bold totals
 * row at the bottom. One SetData overload takes rows that are already grouped; the other takes
 * flat per-kind records and groups them by date through ConvertToGridModel first. Both keep the
 * three designer columns, rebuild the kind columns after them, append a filler column, then write
 * counts and add them into a per-kind sum keyed by row number. GetCsvData reads the grid back as
 * text, so it returns whatever the last SetData or Clear left behind.
 */
using Common;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DosingChecker.Summaries
{
    public partial class UmtDosingKindMatrixControl : BaseUserControl
    {
        /// <summary>
        /// These indexes follow the order of DateColumn, FacilityNameColumn and DailyTotalColumn in
        /// the designer's AddRange; kind columns always start at index 3.
        /// </summary>
        public class FixGridIndex
        {
            public const int Date = 0;
            public const int FacilityName = 1;
            public const int TotalCount = 2;
        }

        /// <summary>
        /// SMEX2に渡すモデル
        /// </summary>
        public class ReceiveModel
        {
            public DateTime Date { get; set; }

            public string FacilityName { get; set; }

            public long DosingTimeKindRowNo { get; set; }

            /// <summary>
            /// SortOrder is a string, so ordering is by text rather than by number: "10" sorts
            /// before "9".
            /// </summary>
            public string SortOrder { get; set; }

            public string DosingTimeKindName { get; set; }

            public int TotalCount { get; set; }
            /// <summary>
            /// Value is the count that ConvertToGridModel copies into DosingKindItem.Count.
            /// </summary>
            public int Value { get; set; }
        }
        /// <summary>
        /// manabby用のモデル
        /// </summary>
        public class GridModel
        {
            public DateTime Date { get; set; }
            public string FacilityName { get; set; }

            /// <summary>
            /// Items starts as an empty list, so a row without items fills only its date and
            /// facility cells.
            /// </summary>
            public IList<DosingKindItem> Items { get; set; } = new List<DosingKindItem>();

            /// <summary>
            /// manabby用のモデル
            /// </summary>
            public class DosingKindItem
            {
                /// <summary>
                /// 用法区分の行番号
                /// </summary>
                public long DosingTimeKindRowNo { get; set; }

                /// <summary>
                /// 用法区分の並び順
                /// </summary>
                public string SortOrder { get; set; }

                /// <summary>
                /// 用法区分名
                /// </summary>
                public string DosingTimeKindName { get; set; }

                /// <summary>
                /// 件数
                /// </summary>
                public int Count { get; set; }
            }
        }

        public UmtDosingKindMatrixControl()
        {
            InitializeComponent();

            Initialize();
            // This overrides the designer's row height of 21; SetData also sets Height to 30 on
            // each row it builds.
            matrixGrid.RowTemplate.Height = 30;
            InitializeDataGridView(matrixGrid, DataGridViewSelectionMode.CellSelect);
        }

        /// <summary>
        /// manabby集計用
        /// </summary>
        /// <param name="list"></param>
        public void SetData(IEnumerable<GridModel> list)
        {
            // Rows are cleared before the empty check, so an empty list leaves no rows but keeps
            // the previous kind columns and headers.
            matrixGrid.Rows.Clear();
            var rows = list.ToList();
            // 返却データが無ければ終了
            if (!rows.Any())
            {
                return;
            }

            // 用法区分リスト
            var dosingList = new SortedDictionary<long, GridModel.DosingKindItem>();
            // Columns come from every row's items, so each kind seen on any date has a column.
            // Duplicate row numbers keep the first item.
            rows.SelectMany(r => r.Items).ToList().ForEach(x =>
            {
                if (!dosingList.ContainsKey(x.DosingTimeKindRowNo))
                {
                    dosingList.Add(x.DosingTimeKindRowNo, x);
                }
            });

            // 用法区分の列だけを削除
            while (matrixGrid.ColumnCount > 3)
            {
                // This removes from the end until only the three designer columns remain, which
                // also drops the previous filler column.
                matrixGrid.Columns.RemoveAt(matrixGrid.ColumnCount - 1);
            }

            // 用法区分の列を追加
            var tempDic = new Dictionary<long, DataGridViewColumn>();
            // Columns follow SortOrder; when two kinds share the same SortOrder, they keep
            // row-number order, because OrderBy is stable and SortedDictionary yields keys in
            // ascending order.
            foreach (var dosing in dosingList.Values.OrderBy(x => x.SortOrder))
            {
                DataGridViewColumn c = new DataGridViewColumn();
                c.CellTemplate = new DataGridViewTextBoxCell();
                c.HeaderText = dosing.DosingTimeKindName;
                c.Tag = dosing.DosingTimeKindRowNo;
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                c.DefaultCellStyle.Padding = new Padding(0, 0, 10, 0);
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                tempDic.Add(dosing.DosingTimeKindRowNo, c);
                matrixGrid.Columns.Add(c);
            }

            // The Fill column takes up the remaining width, and its cell in the totals row holds
            // the note text.
            DataGridViewColumn nullColumn = new DataGridViewColumn();
            nullColumn.CellTemplate = new DataGridViewTextBoxCell();
            nullColumn.HeaderText = string.Empty;
            nullColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            nullColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            matrixGrid.Columns.Add(nullColumn);

            // Every kind starts at 0, so a kind with no counts still shows 0 in the totals row.
            var countDic = dosingList.ToDictionary(x => x.Key, x => 0);
            foreach (var model in rows)
            {
                var row = new DataGridViewRow();
                row.CreateCells(matrixGrid);
                row.Height = 30;
                // Date drops the time of day; the designer's "D" format shows the result as a long
                // date.
                row.Cells[FixGridIndex.Date].Value = model.Date.Date;
                row.Cells[FixGridIndex.FacilityName].Value = model.FacilityName;
                foreach (var item in model.Items.OrderBy(x => x.SortOrder))
                {
                    // The lookup cannot miss, because tempDic was filled from the items of these
                    // same rows. A kind that is absent on a date leaves that cell null, so it
                    // shows blank.
                    row.Cells[tempDic[item.DosingTimeKindRowNo].Index].Value = item.Count;
                    countDic[item.DosingTimeKindRowNo] += item.Count;
                }

                matrixGrid.Rows.Add(row);
            }

            // 合計行の追加
            var totalRow = new DataGridViewRow();
            totalRow.CreateCells(matrixGrid);
            var style = matrixGrid.DefaultCellStyle.Font;
            totalRow.DefaultCellStyle.Font = new Font(style.FontFamily, style.Size, FontStyle.Bold, style.Unit, style.GdiCharSet);
            totalRow.Height = 30;
            totalRow.Cells[FixGridIndex.Date].Value = string.Empty;
            // The name comes from the first row only. Trim removes the leading space when that
            // name is empty, so "A" gives "A 合計" and an empty name gives "合計".
            totalRow.Cells[FixGridIndex.FacilityName].Value = $"{(rows.FirstOrDefault()?.FacilityName ?? string.Empty)} 合計".Trim();
            totalRow.Cells[FixGridIndex.TotalCount].Value = null;
            // The last cell belongs to the filler column added above.
            totalRow.Cells[totalRow.Cells.Count - 1].Value = "※各用法の合計が表示されます。";

            foreach (var count in countDic)
            {
                totalRow.Cells[tempDic[count.Key].Index].Value = count.Value;
            }
            matrixGrid.Rows.Add(totalRow);
        }

        /// <summary>
        /// SMEX2取得用
        /// </summary>
        /// <param name="list"></param>
        public void SetData(IEnumerable<ReceiveModel> list)
        {
            // Unlike the other overload, this one has no empty-list return; an empty list still
            // produces the filler column and a totals row reading "合計".
            matrixGrid.Rows.Clear();

            var rows = list.ToList();

            // 用法区分リスト
            var dosingList = new SortedDictionary<long, string>();
            rows.ForEach(x =>
            {
                if(!dosingList.ContainsKey(x.DosingTimeKindRowNo))
                {
                    // The first name seen for a row number labels its column, and columns here
                    // follow row-number order rather than SortOrder.
                    dosingList.Add(x.DosingTimeKindRowNo, x.DosingTimeKindName);
                }
            });

            // 用法区分の列だけを削除
            while (matrixGrid.ColumnCount > 3)
            {
                matrixGrid.Columns.RemoveAt(matrixGrid.ColumnCount - 1);
            }

            // 用法区分の列を追加
            var tempDic = new Dictionary<long, DataGridViewColumn>();
            foreach (var dosing in dosingList)
            {
                DataGridViewColumn c = new DataGridViewColumn();
                c.CellTemplate = new DataGridViewTextBoxCell();
                c.HeaderText = dosing.Value;
                c.Tag = dosing.Key;
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                c.DefaultCellStyle.Padding = new Padding(0, 0, 10, 0);
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                tempDic.Add(dosing.Key, c);
                matrixGrid.Columns.Add(c);
            }

            DataGridViewColumn nullColumn = new DataGridViewColumn();
            nullColumn.CellTemplate = new DataGridViewTextBoxCell();
            nullColumn.HeaderText = string.Empty;
            nullColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            nullColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            matrixGrid.Columns.Add(nullColumn);

            var countDic = dosingList.ToDictionary(x => x.Key, x => 0);
            // Grouping uses the full DateTime, so two records on the same day with different times
            // become two rows that show the same date.
            foreach (var model in ConvertToGridModel(rows))
            {
                var row = new DataGridViewRow();
                row.CreateCells(matrixGrid);
                row.Height = 30;
                row.Cells[FixGridIndex.Date].Value = model.Date.Date;
                row.Cells[FixGridIndex.FacilityName].Value = model.FacilityName;
                foreach (var item in model.Items)
                {
                    // If one date holds two items with the same row number, both write to the same
                    // cell, so the later one in SortOrder is shown, while both counts add to the
                    // total.
                    row.Cells[tempDic[item.DosingTimeKindRowNo].Index].Value = item.Count;
                    countDic[item.DosingTimeKindRowNo] += item.Count;
                }

                matrixGrid.Rows.Add(row);
            }

            // 合計行の追加
            var totalRow = new DataGridViewRow();
            totalRow.CreateCells(matrixGrid);
            var style = matrixGrid.DefaultCellStyle.Font;
            totalRow.DefaultCellStyle.Font = new Font(style.FontFamily, style.Size, FontStyle.Bold, style.Unit, style.GdiCharSet);
            totalRow.Height = 30;
            totalRow.Cells[FixGridIndex.Date].Value = string.Empty;
            totalRow.Cells[FixGridIndex.FacilityName].Value = $"{(list.FirstOrDefault()?.FacilityName ?? string.Empty)} 合計".Trim();
            totalRow.Cells[FixGridIndex.TotalCount].Value = null;
            totalRow.Cells[totalRow.Cells.Count - 1].Value = "※各用法の合計が表示されます。";

            foreach (var count in countDic)
            {
                totalRow.Cells[tempDic[count.Key].Index].Value = count.Value;
            }
            matrixGrid.Rows.Add(totalRow);
        }

        /// <summary>
        /// CSVファイル用のデータを取得する。
        /// </summary>
        /// <returns>CSVファイル用のデータ</returns>
        public IEnumerable<List<string>> GetCsvData()
        {
            List<List<string>> csvData = new List<List<string>>();
            List<string> headerTexts = new List<string>();
            foreach (DataGridViewColumn column in matrixGrid.Columns)
            {
                // Every column is included, whether it is visible or not, so the hidden
                // daily-total header and the empty filler header appear in the first line.
                headerTexts.Add(column.HeaderText);
            }
            csvData.Add(headerTexts);

            foreach (DataGridViewRow row in matrixGrid.Rows)
            {
                List<string> rowValues = new List<string>();
                // The cast holds because the designer columns and the added columns all use text
                // box cells.
                foreach (DataGridViewTextBoxCell cell in row.Cells)
                {
                    // Null cells become empty strings; dates come out through DateTime.ToString,
                    // not through the grid's "D" display format.
                    rowValues.Add(cell.Value?.ToString().Replace(",", ",") ?? string.Empty);
                }
                csvData.Add(rowValues);
            }

            return csvData;
        }

        /// <summary>
        /// データを消去する。
        /// </summary>
        public void Clear()
        {
            // Only rows are removed; the kind columns stay in place, so GetCsvData afterwards
            // returns just the old header line.
            matrixGrid.Rows.Clear();
        }

        /// <summary>
        /// [施設単位]
        /// 表示用モデルにデータを詰める。
        /// </summary>
        /// <param name="source">表示元</param>
        private IEnumerable<GridModel> ConvertToGridModel(IEnumerable<ReceiveModel> source)
        {
            // Records are grouped by date, and each group takes its facility name from its first
            // record. For example, records (d2, kind 1), (d1, kind 2), (d1, kind 1) become a d1
            // row holding kinds 1 and 2 sorted by SortOrder, then a d2 row, because groups are
            // ordered by date.
            return source
                    .GroupBy(g => g.Date)
                    .Select(x => new GridModel()
                    {
                        FacilityName = x.First().FacilityName,
                        Date = x.Key,
                        Items = x.Select(dtk => new GridModel.DosingKindItem
                        {
                            DosingTimeKindRowNo = dtk.DosingTimeKindRowNo,
                            DosingTimeKindName = dtk.DosingTimeKindName,
                            SortOrder = dtk.SortOrder,
                            Count = dtk.Value
                        })
                        .OrderBy(c => c.SortOrder)
                        .ToList()
                    })
                .OrderBy(x => x.Date)
                .ToList();
        }
    }
}
