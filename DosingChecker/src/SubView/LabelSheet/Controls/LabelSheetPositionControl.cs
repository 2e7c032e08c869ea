/*
 * Shows a grid of numbered toggle buttons and reports which one is chosen. The constructor builds
 * the grid through Initialize, which splits rows and columns evenly and checks the first button.
 * SelectIndexFromOne later reads the checked button's number back. All buttons share one parent
 * panel, so checking one unchecks the others.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DosingChecker.SubView.LabelSheet.Controls
{
    public partial class LabelSheetPositionControl : UserControl
    {
        private readonly Font _font;
        private readonly int _rowCount;
        private readonly int _colCount;
        private TableLayoutPanel _table;

        public LabelSheetPositionControl(int fontSize,int rowCount,int colCount)
        {
            InitializeComponent();
            _font = new Font(new FontFamily("MS UI Gothic"), fontSize, FontStyle.Bold);
            _rowCount = rowCount;
            _colCount = colCount;
            Initialize();
        }

        private void Initialize()
        {
            _table = new TableLayoutPanel();
            // Each row gets an equal percentage share: 4 rows gives 25f each. rowCount and
            // colCount must be at least 1, because with zero no button is created and checking the
            // first one throws.
            var rowPers = 100f / _rowCount;
            var colPers = 100f / _colCount;

            _table.RowCount = _rowCount;
            for(var i = 0; i< _rowCount; i++)
            {
                _table.RowStyles.Add(new RowStyle(SizeType.Percent, rowPers));
            }

            _table.ColumnCount = _colCount;
            for (var i = 0; i < _colCount; i++)
            {
                _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, colPers));
            }

            _table.Dock = DockStyle.Fill;
            Controls.Add(_table);

            // Buttons are numbered from 1 and fill the table row by row, so with 3 columns button
            // 4 starts the second row.
            for(var i=1;i<= _rowCount*_colCount; i++)
            {
                _table.Controls.Add(new RadioButton()
                {
                    Appearance = Appearance.Button,
                    Text = i.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter,
                    FlatStyle = FlatStyle.Flat,
                    FlatAppearance =
                    {
                        BorderColor = Color.Black,
                        CheckedBackColor = Color.LawnGreen,
                    },
                    Dock = DockStyle.Fill,
                    Font = _font,
                    BackColor = Color.White,
                    Margin = new Padding(1,0,1,1)
                });
            }
            //最初のボタンを選択状態に
            ((RadioButton)_table.Controls[0]).Checked = true;
        }

        public int? SelectIndexFromOne()
        {
            foreach(RadioButton temp in _table.Controls)
            {
                // Text holds the number given at creation, so parsing it yields the 1-based
                // position.
                if (temp.Checked)
                    return int.Parse(temp.Text);
            }

            return null;
        }
    }
}
