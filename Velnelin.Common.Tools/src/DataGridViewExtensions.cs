/*
 * Adds DataGridView extension methods that enumerate the grid's rows, columns or cells, optionally
 * filtered by a predicate, and apply an action to each match. The Get methods return lazy
 * sequences that are evaluated only when enumerated. The DoAction methods first copy the matches
 * into a list, then run the action on each one in order.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace Velnelin.Common.Tools
{
    public static class DataGridViewExtensions
    {
        /// <summary>
        /// グリッドに存在する全セルに対し処理を行う
        /// </summary>
        public static void DoActionAllCells(this DataGridView g, Action<DataGridViewCell> action)
        {
            // The always-true predicate makes this the unfiltered form of DoActionCells.
            g.DoActionCells(cell => true, action);
        }
        /// <summary>
        /// グリッドに存在する全セルのうち条件を満たすセルに対し処理を行う
        /// </summary>
        public static void DoActionCells(this DataGridView g, Func<DataGridViewCell, bool> predicate, Action<DataGridViewCell> action)
        {
            // ToList fixes the set of matching cells before any action runs, so an action that
            // changes the grid does not disturb the enumeration.
            g.GetAllCells().Where(predicate).ToList().ForEach(action);
        }
        /// <summary>
        /// グリッドに存在する全セルを取得する
        /// </summary>
        public static IEnumerable<DataGridViewCell> GetAllCells(this DataGridView g)
        {
            // Cells come row by row, each row's cells in index order; g.Rows includes the new-row
            // placeholder when AllowUserToAddRows is set.
            return g.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>(),
                                                             (row, cell) => cell);
        }
        /// <summary>
        /// グリッドに存在するセルのうち条件を満たすセルを取得する
        /// </summary>
        public static IEnumerable<DataGridViewCell> GetCells(this DataGridView g, Func<DataGridViewCell, bool> predicate)
        {
            return g.GetAllCells().Where(predicate);
        }

        /// <summary>
        /// グリッドに存在する全ての行に対し処理を行う
        /// </summary>
        public static void DoActionAllRows(this DataGridView g, Action<DataGridViewRow> action)
        {
            g.DoActionRows(row => true, action);
        }
        /// <summary>
        /// グリッドに存在する全ての行のうち条件を満たす行に対し処理を行う
        /// </summary>
        public static void DoActionRows(this DataGridView g, Func<DataGridViewRow, bool> predicate, Action<DataGridViewRow> action)
        {
            g.GetRows(predicate).ToList().ForEach(action);
        }
        /// <summary>
        /// グリッドに存在する行のうち条件を満たす行を取得する
        /// </summary>
        public static IEnumerable<DataGridViewRow> GetRows(this DataGridView g, Func<DataGridViewRow, bool> predicate)
        {
            // Nothing is evaluated until the result is enumerated, so the predicate sees the grid
            // as it is at that moment.
            return g.Rows.Cast<DataGridViewRow>().Where(predicate);
        }

        /// <summary>
        /// グリッドに存在する全ての列に対し処理を行う
        /// </summary>
        public static void DoActionAllColumns(this DataGridView g, Action<DataGridViewColumn> action)
        {
            g.DoActionColumns(row => true, action);
        }
        /// <summary>
        /// グリッドに存在する全ての列のうち条件を満たす列に対し処理を行う
        /// </summary>
        public static void DoActionColumns(this DataGridView g, Func<DataGridViewColumn, bool> predicate, Action<DataGridViewColumn> action)
        {
            g.GetColumns(predicate).ToList().ForEach(action);
        }
        /// <summary>
        /// グリッドに存在する列のうち条件を満たす列を取得する
        /// </summary>
        public static IEnumerable<DataGridViewColumn> GetColumns(this DataGridView g, Func<DataGridViewColumn, bool> predicate)
        {
            // Columns are taken in collection index order, not in display order.
            return g.Columns.Cast<DataGridViewColumn>().Where(predicate);
        }
    }
}
