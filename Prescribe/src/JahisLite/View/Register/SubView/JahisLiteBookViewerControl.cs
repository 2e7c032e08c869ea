using System.Drawing;
using System.Windows.Forms;
using PrescribeCommon.Jahis.Models;

namespace Prescribe.JahisLite.View.Register.SubView
{
    /// <summary>
    /// 登録済み薬情(お薬手帳)の内容を表示するView
    /// </summary>
    public class JahisLiteBookViewerControl : UserControl
    {
        private readonly Label _headerLabel = new Label
        {
            Dock = DockStyle.Top,
            Height = 30,
            TextAlign = ContentAlignment.MiddleLeft,
            Font = new Font("MS UI Gothic", 11.25F),
        };

        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            BackgroundColor = Color.White,
        };

        public JahisLiteBookViewerControl()
        {
            _grid.Columns.Add("DispenseDate", "調剤日");
            _grid.Columns.Add("DispenseFacility", "調剤機関");
            _grid.Columns.Add("Usage", "用法");
            _grid.Columns.Add("DispensingQuantity", "数量");
            _grid.Columns.Add("Medicine", "薬品名");
            _grid.Columns.Add("Dosage", "用量");
            Controls.Add(_grid);
            Controls.Add(_headerLabel);
        }

        /// <summary>
        /// 薬情を表示します。調剤・処方・Rpの順に、薬品ごとに1行を表示します。
        /// </summary>
        public void SetData(JahisInfo ji)
        {
            Clear();
            if (ji == null)
            {
                return;
            }

            _headerLabel.Text = ji.Birthday == System.DateTime.MinValue
                ? ji.FullName
                : $"{ji.FullName}　{ji.Birthday.ToLongDateString()}";

            foreach (var dispense in ji.JahisDispense)
            {
                foreach (var prescription in dispense.JahisDoctorsPrescription)
                {
                    foreach (var rp in prescription.JahisRp)
                    {
                        foreach (var medicine in rp.JahisMedicine)
                        {
                            _grid.Rows.Add(
                                dispense.DispenseDate == System.DateTime.MinValue ? string.Empty : dispense.DispenseDate.ToString("yyyy/MM/dd"),
                                dispense.DispenseFacility,
                                rp.Usage,
                                $"{rp.DispensingQuantity}{rp.DispensingUnit}",
                                medicine.Medicine,
                                $"{medicine.Dosage}{medicine.DosageUnit}");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 表示を消します。
        /// </summary>
        public void Clear()
        {
            _headerLabel.Text = string.Empty;
            _grid.Rows.Clear();
        }
    }
}
