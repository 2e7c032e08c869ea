/*
 * A calendar column that stores the PlanDate its cells read and builds each cell from a
 * UcPlanDataGridViewCell template with the given font. It sets no header, name or width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// カレンダーデータカラム
    /// </summary>
    public sealed class UcPlanDataGridViewCellColumn : DataGridViewColumn
    {
        public UcPlanDataGridViewCellColumn()
            : this(new Font("MS UI Gothic", 12F)) { }

        public UcPlanDataGridViewCellColumn(Font regularCellFont) : this(regularCellFont, DateTime.MinValue) { }

        public UcPlanDataGridViewCellColumn(Font regularCellFont, DateTime planDate)
        {
            CellTemplate = new UcPlanDataGridViewCell(regularCellFont);
            PlanDate = planDate;
        }

        /// <summary>
        ///  日付（カレンダー欄上段）
        /// </summary>
        public DateTime PlanDate { get; set; }
    }
}
