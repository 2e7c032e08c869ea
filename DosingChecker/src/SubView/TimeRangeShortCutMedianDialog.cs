/*
 * Lets the user pick a time range in two steps: loading fills fromGrid with quarter-hour centre
 * times, and clicking one fills toGrid with three ranges around it. Clicking a toGrid row stores
 * its start and end in From and To and sets DialogResult to OK. Cells hold TimeSpan values, and
 * the CellFormatting handlers render them as hh:mm.
 */
using Common;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DosingChecker.SubView
{
    public partial class TimeRangeShortCutMedianDialog : BaseClass
    {
        /// <summary>
        /// Set only by a toGrid row click, so callers should read From and To after an OK result.
        /// </summary>
        public TimeSpan From { get; set; }
        public TimeSpan To { get; set; }

        /// <summary>
        /// Each Key is a half-width in minutes that is subtracted from and added to the centre, so
        /// 15 gives a 30-minute span. Each Value is the label shown in the last toGrid column.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> _offsets =
            new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>(){
        new System.Collections.Generic.KeyValuePair<int, string>(15, "30分" ),
        new System.Collections.Generic.KeyValuePair<int, string>( 30, "1時間" ),
        new System.Collections.Generic.KeyValuePair<int, string>( 60, "2時間" ),
            };
        public TimeRangeShortCutMedianDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs Init and then fills the centre-time grid once, when the form loads.
        /// </summary>
        private void TimeRangeShortCutDialog_Load ( object sender, EventArgs e )
        {
            try
            {
                this.Init();
                this.InitializeFromGrid();
            }
            catch
            {
            }
        }

        private void InitializeFromGrid ()
        {
            var rows = new System.Collections.Generic.List<DataGridViewRow>();

            // Range(6, 15) yields hours 6 through 20, so the grid has 15 rows and its last cell is
            // 20:45.
            foreach ( int hh in Enumerable.Range ( 6, 15 ) )
            {
                var row = new DataGridViewRow();
                row.CreateCells ( this.fromGrid );
                row.Height = 35;

                // Values are stored as TimeSpan rather than text, because the click handler casts
                // them back.
                row.Cells[0].Value = new TimeSpan( hh, 0, 0 );
                row.Cells[1].Value = new TimeSpan ( hh, 15, 0 );
                row.Cells[2].Value = new TimeSpan( hh, 30, 0 );
                row.Cells[3].Value = new TimeSpan( hh, 45, 0 );
                rows.Add(row);
            }

            this.fromGrid.Rows.AddRange(rows.ToArray());
        }

        private void fromGrid_CellClick ( object sender, DataGridViewCellEventArgs e )
        {
            if ( Dgv.Nothing ( this.fromGrid, e.ColumnIndex, e.RowIndex ) )
                return;

            var median = (TimeSpan) this.fromGrid [ e.ColumnIndex, e.RowIndex ].Value;

            // Select is lazy, so the rows are built when ToArray runs below, one per offset, in
            // list order.
            var rows = this._offsets.Select(t =>
            {
                var row = new DataGridViewRow();
                row.CreateCells ( this.toGrid );
                row.Height = 55;

                // A centre of 06:00 with the 60 entry gives 05:00 to 07:00; the result can fall
                // outside the 6:00–20:45 grid and is returned as is.
                row.Cells[0].Value = median - TimeSpan.FromMinutes(t.Key);
                row.Cells[1].Value = "～";
                row.Cells[2].Value = median + TimeSpan.FromMinutes(t.Key);
                row.Cells[3].Value = t.Value;
                return row;
            });

            // Clearing first makes each click replace the previous ranges instead of appending to
            // them.
            this.toGrid.Rows.Clear();
            this.toGrid.Rows.AddRange ( rows.ToArray() );
        }

        private void fromGrid_CellFormatting ( object sender, DataGridViewCellFormattingEventArgs e )
        {
            if ( Dgv.Nothing ( sender, e ) )
                return;

            try
            {
                // The colon is escaped because custom TimeSpan formats treat an unescaped colon as
                // invalid.
                e.Value = ((TimeSpan) e.Value).ToString ( "hh\\:mm" );
                e.FormattingApplied = true;
            }
            catch
            {
            }
        }

        private void toGrid_CellFormatting ( object sender, DataGridViewCellFormattingEventArgs e )
        {
            if ( Dgv.Nothing ( sender, e ) )
                return;
            // Only columns 0 and 2 hold TimeSpan values; column 1 holds the separator and column 3
            // the label, and both are shown as they are.
            if ( e.ColumnIndex == 0 || e.ColumnIndex == 2 )
            {
                try
                {
                    e.Value = ( (TimeSpan) e.Value ).ToString ( "hh\\:mm" );
                    e.FormattingApplied = true;
                }
                catch
                {
                }
            }
        }

        private void toGrid_CellClick ( object sender, DataGridViewCellEventArgs e )
        {
            try
            {
                if(Dgv.Nothing(this.toGrid, e.ColumnIndex, e.RowIndex))
                    return;
                
                // Reads columns 0 and 2 of the clicked row, so clicking any cell in that row
                // selects the same range.
                this.From = (TimeSpan)this.toGrid.Rows[e.RowIndex].Cells[0].Value;
                this.To = (TimeSpan)this.toGrid.Rows[e.RowIndex].Cells[2].Value;
                // When the form is shown with ShowDialog, setting DialogResult closes it and
                // returns OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {

            }
        }
    }
}
