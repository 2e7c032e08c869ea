/*
 * Collects the input for registering one taking point for one pharmacy, either as a time range or
 * as an interval in days. Initialize must run first: it stores the pharmacy, shows only the fields
 * for the chosen kind, fills the timing list sorted by Order, and builds one code-grid row per
 * machine with the machine kept in the row's Tag. GetInputData later reads every control into an
 * InputItem, turning each grid row with a non-blank code into a CodeInputItem for the machine in
 * that row's Tag.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DosingChecker.SubView;
using static DosingChecker.SubView.TakingPointRegisteredDialog;

namespace DosingChecker.Controls.TakingPointRegistered
{
    /// <summary>
    /// 服用時点登録 - 入力
    /// 時間帯(開始・終了時間)か間隔(日数)の服用時点を、薬局の機械ごとのコードとともに入力する
    /// </summary>
    public partial class TakingPointRegisteredInputParentControl : UserControl
    {
        /// <summary>コード一覧の列</summary>
        private const int MachineColumnIndex = 0;
        /// <summary>
        /// These cell indexes must match the order of the values passed to Rows.Add in AddCodeRow:
        /// machine text, code, alias.
        /// </summary>
        private const int CodeColumnIndex = 1;
        private const int AliasColumnIndex = 2;

        /// <summary>
        /// Set by Initialize; until then it is null, so GetInputData returns a null PharmacyId.
        /// </summary>
        private PharmacyItem _pharmacy;

        public TakingPointRegisteredInputParentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 時間帯で登録するかどうか (falseは間隔)
        /// </summary>
        public bool IsTimeSet { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="isTimeSet">時間帯で登録するかどうか</param>
        /// <param name="pharmacy">薬局</param>
        /// <param name="timings">タイミング (先頭は未選択)</param>
        /// <param name="manyCodeSupport">1台の機械に複数のコードを割り当てられるかどうか</param>
        public void Initialize(Guid facilityId, bool isTimeSet, PharmacyItem pharmacy, TimingItem[] timings, bool manyCodeSupport)
        {
            IsTimeSet = isTimeSet;
            _pharmacy = pharmacy;

            pharmacyValueLabel.Text = pharmacy.Name;
            kindValueLabel.Text = isTimeSet ? "時間帯" : "間隔";
            // Hidden fields keep their values, and GetInputData still reads both the times and the
            // interval whichever kind is shown.
            fromLabel.Visible = fromTimePicker.Visible = toLabel.Visible = toTimePicker.Visible = timeRangeShortCutButton.Visible = isTimeSet;
            intervalLabel.Visible = intervalNumericUpDown.Visible = !isTimeSet;
            addCodeButton.Visible = manyCodeSupport;

            timingComboBox.DisplayMember = nameof(TimingItem.Name);
            timingComboBox.DataSource = timings.OrderBy(x => x.Order).ToArray();

            // Clearing first keeps rows from an earlier Initialize call out of the grid; a null
            // machine list leaves the grid empty.
            codeGrid.Rows.Clear();
            foreach (var machine in pharmacy.Machines ?? Array.Empty<MachineItem>())
            {
                AddCodeRow(machine);
            }
        }

        /// <summary>
        /// 名称にフォーカスを置く
        /// </summary>
        public void InitializeFocus()
        {
            nameTextBox.Focus();
        }

        /// <summary>
        /// 入力内容を破棄する
        /// </summary>
        public void Clean()
        {
            // Only the code rows are removed; the name, times, colour and other fields keep their
            // values.
            codeGrid.Rows.Clear();
        }

        /// <summary>
        /// 入力内容
        /// </summary>
        public InputItem GetInputData()
        {
            // EndEdit commits a cell still being edited, so its typed text is in Value before the
            // rows are read.
            codeGrid.EndEdit();
            var timing = timingComboBox.SelectedItem as TimingItem;
            // A picker's time counts only while its check box is on, otherwise From or To is null.
            // A timing whose Id is empty gives a null Timing. Rows with a null or blank code are
            // skipped, so a machine with rows "12" and "" yields one CodeInputItem. A null alias
            // becomes an empty string.
            return new InputItem
            {
                PharmacyId = _pharmacy?.Id,
                Name = nameTextBox.Text.Trim(),
                From = fromTimePicker.Checked ? fromTimePicker.Value.TimeOfDay : (TimeSpan?)null,
                To = toTimePicker.Checked ? toTimePicker.Value.TimeOfDay : (TimeSpan?)null,
                Interval = (int)intervalNumericUpDown.Value,
                BarColor = colorButton.BackColor,
                Order = orderTextBox.Text,
                Timing = timing == null || timing.Id == Guid.Empty ? (Guid?)null : timing.Id,
                Codes = codeGrid.Rows.Cast<DataGridViewRow>()
                    .Where(x => !string.IsNullOrWhiteSpace(x.Cells[CodeColumnIndex].Value?.ToString()))
                    .Select(x => new CodeInputItem
                    {
                        MachineId = ((MachineItem)x.Tag).Id,
                        Code = TakingPointCodeHelper.PadLeftOrEmpty(x.Cells[CodeColumnIndex].Value.ToString().Trim()),
                        Alias = x.Cells[AliasColumnIndex].Value?.ToString().Trim() ?? string.Empty,
                    })
                    .ToArray(),
            };
        }

        private void AddCodeRow(MachineItem machine)
        {
            // The machine cell shows its code and remarks and is made read-only, so only code and
            // alias can be typed; the Tag links the row back to its machine.
            var index = codeGrid.Rows.Add($"{machine.Code} {machine.Remarks}", string.Empty, string.Empty);
            codeGrid.Rows[index].Tag = machine;
            codeGrid.Rows[index].Cells[MachineColumnIndex].ReadOnly = true;
        }

        private void ColorButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current colour; the button's back colour is what
            // GetInputData returns as BarColor, and cancelling leaves it unchanged.
            colorDialog.Color = colorButton.BackColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                colorButton.BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// 時間範囲ショートカット: the range picked around a middle time (TimeRangeShortCutMedianDialog)
        /// becomes the start and end time.
        /// </summary>
        private void TimeRangeShortCutButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new TimeRangeShortCutMedianDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Today's date is added because the pickers hold a DateTime; only TimeOfDay is
                // read back. Both pickers are then checked so GetInputData returns both times.
                fromTimePicker.Value = DateTime.Today + dialog.From;
                toTimePicker.Value = DateTime.Today + dialog.To;
                fromTimePicker.Checked = toTimePicker.Checked = true;
            }
        }

        /// <summary>
        /// The new row reuses the current row's machine, giving that machine another code cell;
        /// with no current row nothing is added.
        /// </summary>
        private void AddCodeButton_Click(object sender, EventArgs e)
        {
            // 選択中の機械にコードの行を追加する
            if (codeGrid.CurrentRow?.Tag is MachineItem machine)
            {
                AddCodeRow(machine);
            }
        }
    }
}
