/*
 * Lets the user pick a pharmacy and then the kind of taking point to register. Each button calls
 * RaiseKindSelector with true for a time range or false for an interval, which raises
 * KindSelectorEvent with that kind and the chosen pharmacy.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common;
using static DosingChecker.SubView.TakingPointRegisteredDialog;

namespace DosingChecker.Controls.TakingPointRegistered
{
    /// <summary>
    /// 服用時点登録 - 薬局と登録の種類(時間帯/間隔)の選択
    /// </summary>
    public partial class TakingPointRegisteredSelectControl : UserControl
    {
        /// <summary>
        /// 選択の完了 (時間帯で登録するか、選択された薬局)
        /// </summary>
        public event Action<bool, PharmacyItem> KindSelectorEvent;

        public TakingPointRegisteredSelectControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 薬局の選択肢を設定する (先頭は未選択)
        /// </summary>
        public void Initialize(PharmacyItem[] pharmacies)
        {
            pharmacyComboBox.DisplayMember = nameof(PharmacyItem.Name);
            // ToArray binds a new array, so later changes to the caller's array don't reach the
            // list.
            pharmacyComboBox.DataSource = pharmacies.ToArray();
        }

        private void TimeSetButton_Click(object sender, EventArgs e)
        {
            RaiseKindSelector(true);
        }

        private void IntervalButton_Click(object sender, EventArgs e)
        {
            RaiseKindSelector(false);
        }

        private void RaiseKindSelector(bool isTimeSet)
        {
            // No selection, or a pharmacy with an empty Id, shows a warning and raises no event.
            if (!(pharmacyComboBox.SelectedItem is PharmacyItem pharmacy) || pharmacy.Id == Guid.Empty)
            {
                MsgBox.Warn(this, "薬局を選択してください。");
                return;
            }

            KindSelectorEvent?.Invoke(isTimeSet, pharmacy);
        }
    }
}
