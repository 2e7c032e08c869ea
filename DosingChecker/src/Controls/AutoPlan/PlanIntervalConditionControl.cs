/*
 * A user control that edits a dosing schedule condition: one of four kinds, plus an interval day
 * count, a set of weekdays or a set of days of the month. The caller sets and reads it through
 * ConditionKind, IntervalDay, DayOfWeeks and Days, which translate between plain values and the
 * checked state of the controls. Checking a mode button raises ModeRadioButton_CheckedChanged,
 * which uses a button-to-page dictionary to show the matching tab. The weekday boxes and the 31
 * day boxes share one handler that colors checked boxes. The constructor must call
 * InitializeComponent before it builds these lookups, because they capture the designer's
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using WebService.Rest.Dto;

namespace DosingChecker.Controls.AutoPlan
{
    /// <summary>
    /// 自動振分設定 - 自動振分条件設定画面
    /// </summary>
    public partial class PlanIntervalConditionControl : UserControl
    {
        /// <summary>
        ///  自動振分条件ラジオボタン一覧
        /// </summary>
        private RadioButton[] _intervalRadioButtons;

        /// <summary>
        /// 日付指定用タブページにおける日付選択用チェックボックス一覧
        /// </summary>
        private readonly CheckBox[] _dayCheckBoxList;

        /// <summary>
        /// 曜日指定用タブページにおける曜日選択用チェックボックス一覧
        /// </summary>
        private readonly IDictionary<DayOfWeek, CheckBox> _dayOfWeekCheckBoxList;

        /// <summary>
        /// 各モードに対応するタブページ一覧
        /// </summary>
        private readonly IDictionary<RadioButton, TabPage> _menuTabControls;

        public PlanIntervalConditionControl()
        {
            // This must come first, because the arrays and dictionaries below store references to
            // the designer-created controls, which are still null before this call.
            InitializeComponent();

            _intervalRadioButtons = new RadioButton[]
            {
                interval01RadioButton,
                interval02RadioButton,
                interval03RadioButton,
                interval04RadioButton,
                interval05RadioButton,
                interval06RadioButton,
                interval13RadioButton,
                interval27RadioButton
            };

            // The keys are exactly the mode buttons wired to ModeRadioButton_CheckedChanged, so
            // this lookup turns the mode that raised the event into the tab page to show.
            _menuTabControls = new Dictionary<RadioButton, TabPage>
            {
                { modeEverydayRadioButton, everyDayTabPage },
                { modeIntervalRadioButton, intervalDayTabPage },
                { modeDayOfWeekRadioButton , dayOfWeekTabPage },
                { modeDayRadioButton, dayTabPage },
            };

            _dayOfWeekCheckBoxList = new Dictionary<DayOfWeek, CheckBox>
            {
                { DayOfWeek.Sunday, dayOfWeekSundayCheckBox },
                { DayOfWeek.Monday, dayOfWeekMondayCheckBox},
                { DayOfWeek.Tuesday, dayOfWeekTuesdayCheckBox},
                { DayOfWeek.Wednesday, dayOfWeekWednesdayCheckBox },
                { DayOfWeek.Thursday, dayOfWeekThursdayCheckBox },
                { DayOfWeek.Friday, dayOfWeekFridayCheckBox },
                { DayOfWeek.Saturday, dayOfWeekSaturdayCheckBox },
            };

            // This creates 31 boxes labeled 1日 through 31日. The box at index i stands for day i +
            // 1, and both the getter and the setter of Days rely on that position mapping.
            _dayCheckBoxList =
                Enumerable.Range(1, 31)
                    .Select(
                        x =>
                        {
                            CheckBox c = new System.Windows.Forms.CheckBox();
                            c.Text = string.Format("{0}日", x);

                            // The day boxes reuse the weekday boxes' handler, so a checked day
                            // gets the same highlight color.
                            c.CheckedChanged += this.SelectCheckBox_CheckedChanged;

                            return c;
                        }).ToArray();

            // The flow panel lays the 31 boxes out in wrapping rows inside its anchored area.
            this.daySelectFloatPanel.Controls.AddRange(this._dayCheckBoxList.ToArray());
        }

        /// <summary>
        /// 自動振分条件種別
        /// </summary>
        public PlanIntervalConditionKind ConditionKind
        {
            get
            {
                // The buttons sit in one group box, so normal radio behavior leaves at most one of
                // them checked. The checks run in display order.
                if (this.modeEverydayRadioButton.Checked)
                {
                    return PlanIntervalConditionKind.EveryDay;
                }
                if (this.modeIntervalRadioButton.Checked)
                {
                    return PlanIntervalConditionKind.IntervalDay;
                }
                if (this.modeDayOfWeekRadioButton.Checked)
                {
                    return PlanIntervalConditionKind.DayOfWeek;
                }
                if (this.modeDayRadioButton.Checked)
                {
                    return PlanIntervalConditionKind.Date;
                }
                // If no mode button is checked, the enum's zero value is returned.
                return default;
            }
            set
            {
                // A value outside the four cases matches nothing and leaves the current selection
                // as it is. Setting Checked raises CheckedChanged, which also moves the tab
                // control.
                switch (value)
                {
                    case PlanIntervalConditionKind.EveryDay:
                        this.modeEverydayRadioButton.Checked = true;
                        break;
                    case PlanIntervalConditionKind.IntervalDay:
                        this.modeIntervalRadioButton.Checked = true;
                        break;
                    case PlanIntervalConditionKind.DayOfWeek:
                        this.modeDayOfWeekRadioButton.Checked = true;
                        break;
                    case PlanIntervalConditionKind.Date:
                        this.modeDayRadioButton.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        ///  間隔日数
        /// </summary>
        public int? IntervalDay
        {
            get
            {
                // Each checked button maps to its day count. The result is null when no interval
                // button is checked, for example before any value has been set.
                if (this.interval01RadioButton.Checked)
                {
                    return 1;
                }
                if (this.interval02RadioButton.Checked)
                {
                    return 2;
                }
                if (this.interval03RadioButton.Checked)
                {
                    return 3;
                }
                if (this.interval04RadioButton.Checked)
                {
                    return 4;
                }
                if (this.interval05RadioButton.Checked)
                {
                    return 5;
                }
                if (this.interval06RadioButton.Checked)
                {
                    return 6;
                }
                if (this.interval13RadioButton.Checked)
                {
                    return 13;
                }
                if (this.interval27RadioButton.Checked)
                {
                    return 27;
                }
                return null;
            }
            set
            {
                // Null, or any value other than 1 to 6, 13 and 27, matches no case, so the
                // previous choice stays checked. The values 13 and 27 check buttons that the
                // designer leaves hidden.
                switch (value)
                {
                    case 1:
                        this.interval01RadioButton.Checked = true;
                        break;
                    case 2:
                        this.interval02RadioButton.Checked = true;
                        break;
                    case 3:
                        this.interval03RadioButton.Checked = true;
                        break;
                    case 4:
                        this.interval04RadioButton.Checked = true;
                        break;
                    case 5:
                        this.interval05RadioButton.Checked = true;
                        break;
                    case 6:
                        this.interval06RadioButton.Checked = true;
                        break;
                    case 13:
                        this.interval13RadioButton.Checked = true;
                        break;
                    case 27:
                        this.interval27RadioButton.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        ///  選択された曜日
        /// </summary>
        public DayOfWeek[] DayOfWeeks
        {
            get
            {
                // Only checked boxes are kept, and they are sorted by enum value, Sunday (0) to
                // Saturday (6). For example, Wednesday and Monday checked gives [Monday,
                // Wednesday].
                return this._dayOfWeekCheckBoxList.Where(x => x.Value.Checked).Select(x => x.Key).OrderBy(x => x).ToArray();
            }
            set
            {
                // Null becomes an empty array and undefined numeric values are dropped. The loop
                // then rewrites all seven boxes, so days that are not listed get cleared rather
                // than kept.
                DayOfWeek[] dayOfWeeks = value?.Where(x => Enum.IsDefined(typeof(DayOfWeek), x)).ToArray() ?? Array.Empty<DayOfWeek>();
                foreach (KeyValuePair<DayOfWeek, CheckBox> item in this._dayOfWeekCheckBoxList)
                {
                    item.Value.Checked = dayOfWeeks.Contains(item.Key);
                }
            }
        }

        /// <summary>
        /// 選択された日
        /// </summary>
        public int[] Days
        {
            get
            {
                if (this._dayCheckBoxList == null)
                {
                    return Array.Empty<int>();
                }

                // Each box's index is turned back into a day number, so the result is always
                // ascending. For example, the boxes at indexes 2 and 14 checked give [3, 15].
                return this._dayCheckBoxList
                    .Select((x, idx) => new { x = x, idx = idx })
                    .Where(c => c.x.Checked)
                    .Select(x => x.idx + 1)
                    .ToArray();
            }
            set
            {
                // Null clears every box. Numbers outside 1 to 31 match no box and are ignored, and
                // duplicates make no difference.
                var days = value ?? Array.Empty<int>();
                foreach (var item in this._dayCheckBoxList.Select((x, day) => new { x = x, Day = day + 1 }).ToArray())
                {
                    item.x.Checked = days.Contains(item.Day);
                }
            }
        }

        private void SelectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both weekday and day boxes raise this handler. A sender that is not a CheckBox is
            // ignored.
            CheckBox c = sender as CheckBox;
            if (c == null)
            {
                return;
            }
            // A checked box gets an Aquamarine background, and an unchecked box goes back to
            // Transparent.
            Color color = c.Checked ? Color.Aquamarine : Color.Transparent;
            c.BackColor = color;
        }

        private void ModeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes the sender is a RadioButton. A button missing from the dictionary
            // leaves the selected tab unchanged.
            if (!this._menuTabControls.TryGetValue((RadioButton)sender, out TabPage t))
            {
                return;
            }
            this.tabControl1.SelectedTab = t;
        }
    }
}
