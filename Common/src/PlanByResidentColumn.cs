/*
 * Builds one grid column per plan day. The constructor names the column after its date, heads it
 * with month and day, colours Saturday and Sunday headers, and locks every day before today.
 * Create makes one column for each date that PlanDateHelper.CalcDates yields, and
 * ReFleshHeaderStyle recolours a header afterwards.
 */
using PrescribeCommon;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Common
{
    public sealed class PlanByResidentColumn : DataGridViewColumn
    {
        public PlanByResidentColumn()
            : this(new Font("MS UI Gothic", 12F), DateTime.MinValue)
        {

        }

        public PlanByResidentColumn(Font regularCellFont, DateTime planDate)
        {
            // Each cell of the column is copied from this template, so every cell starts with the
            // given regular font.
            CellTemplate = new PlanByResidentCell(regularCellFont);
            PlanDate = planDate;
            Name = $"NewAddColumn{planDate:yyyyMMdd}";
            Width = 50;

            HeaderText = planDate.ToString("MM/dd");
            SortMode = DataGridViewColumnSortMode.NotSortable;
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            FillWeight = 1;

            // Today and later days stay editable on a white background. Earlier days are
            // read-only, and their selection colours equal the background, so a selected past cell
            // shows no highlight.
            if (planDate >= DateTime.Today)
            {
                ReadOnly = false;
                DefaultCellStyle.BackColor = Color.White;
            }
            else
            {
                ReadOnly = true;
                DefaultCellStyle.BackColor = SystemColors.Control;
                DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                DefaultCellStyle.SelectionForeColor = Color.Black;
            }

            if (planDate.DayOfWeek == DayOfWeek.Saturday)
            {
                HeaderCell.Style.ForeColor = Color.Blue;
            }
            else if (planDate.DayOfWeek == DayOfWeek.Sunday)
            {
                HeaderCell.Style.ForeColor = Color.Red;
            }
        }

        public static PlanByResidentColumn[] Create(DateTime from, DateTime to, Font font) => PlanDateHelper.CalcDates(from, to).Select(date => new PlanByResidentColumn(font, date)).ToArray();

        public void ReFleshHeaderStyle(DateTime planDate, bool? isHospitalization = default) 
        {
            // A null flag counts as false. The weekday colour is taken from the planDate argument,
            // not from the PlanDate property.
            var backColor = (isHospitalization ?? false) ? Color.LightPink : Color.FromArgb(244, 255, 242);
            HeaderCell.Style.BackColor = backColor;

            if (planDate.DayOfWeek == DayOfWeek.Saturday)
            {
                HeaderCell.Style.ForeColor = Color.Blue;
            }
            else if (planDate.DayOfWeek == DayOfWeek.Sunday)
            {
                HeaderCell.Style.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Setting this after construction leaves the name, header text and read-only state that
        /// the constructor derived from the date unchanged.
        /// </summary>
        public DateTime PlanDate { get; set; }
    }
}
