/*
 * Models one day cell of a per-resident plan grid: a plan mark in Value, the identifiers of the
 * stored dosing row, and two memo strings. Set fills a cell from stored data and Clear empties it.
 * The Value, Memo1, ToolTipTextEx and CanEdit setters restyle the cell as they go, using a bold
 * font for a mark that has no stored row and a background colour that tracks the memos and the
 * edit state. IsChangePlan and IsChangeMemo compare the current state with what Set loaded, so
 * callers can pick out the cells that changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public class PlanByResidentCell : DataGridViewTextBoxCell
    {
        public PlanByResidentCell()
            : this(new Font("MS UI Gothic", 12F))
        {
        }

        public PlanByResidentCell(Font regularFont)
        {
            // The memos start empty rather than null so that IsChangeMemo reads false on a fresh
            // cell and the Length checks in the setters have a string to work on.
            _memo1 = string.Empty;
            _toolTipTextEx = string.Empty;

            // The regular font must be stored before Value is assigned, because the Value setter
            // runs ValueChange. With an empty value it takes the regular branch, so the bold font
            // built on the next lines is not read yet.
            _regularFont = regularFont;
            Value = string.Empty;
            _boldFont = new Font(_regularFont, FontStyle.Bold);
            Style.Font = _regularFont;
        }

        /// <summary>
        /// Each copy gets a style of its own: Mono's Clone hands the template's style object to
        /// every cell of the column, so one cell's font or colour would show in all of them. It also
        /// keeps the column's fonts, which the default constructor that Clone uses would replace.
        /// </summary>
        public override object Clone()
        {
            var cell = (PlanByResidentCell)base.Clone();
            cell.Style = new DataGridViewCellStyle(Style);
            cell._regularFont = _regularFont;
            cell._boldFont = _boldFont;
            return cell;
        }

        private Font _regularFont;

        private Font _boldFont;

        /// <summary>
        /// ResidentId, DosingRowNo and DosingId change only through Set and Clear. A null
        /// DosingRowNo marks a cell with no stored dosing row.
        /// </summary>
        public Guid? ResidentId { get; private set; }

        public long? DosingRowNo { get; private set; }

        public Guid? DosingId { get; private set; }

        public Guid? ReasonId { get; set; }

        public string Reason { get; set; }

        public string Remarks { get; set; }

        private bool _canEdit;
        public bool CanEdit
        {
            get => _canEdit;
            set
            {
                _canEdit = value;
                Style.BackColor = (value) ? Color.White : SystemColors.Control;
            }
        }

        public bool IsResult { get; set; }

        /// <summary>
        /// Value must be non-null because ToString is called on it. The constructor and Clear keep
        /// it as an empty string.
        /// </summary>
        public bool IsAnyPlan => !string.IsNullOrEmpty(Value.ToString());

        public void SetNormalPlan() => Value = "○";

        public void ClearPlan() => Value = string.Empty;

        /// <summary>
        /// Hides the base property so that every assignment through this type also refreshes the
        /// font. An assignment made through a DataGridViewCell reference goes straight to
        /// base.Value and skips ValueChange.
        /// </summary>
        public new object Value
        {
            get => base.Value;
            set
            {
                base.Value = value;
                ValueChange();
            }
        }

        private string _memo1;
        /// <summary>
        /// Holds the memo as loaded. The value must be non-null, since its Length is read, and
        /// anything past 128 characters is dropped before the colour is updated.
        /// </summary>
        public string Memo1
        {
            get => _memo1;
            set
            {
                _memo1 = value;
                if (_memo1.Length > 128)
                {
                    _memo1 = _memo1.Substring(0, 128);
                }
                MemoTextChange();
            }
        }

        private string _toolTipTextEx;
        public string ToolTipTextEx
        {
            get => _toolTipTextEx;
            set
            {
                _toolTipTextEx = value;
                // The saved memo is cut to 128 characters like Memo1; only the displayed tooltip
                // is cut to 40 characters.
                if (_toolTipTextEx.Length > 128)
                {
                    _toolTipTextEx = _toolTipTextEx.Substring(0, 128);
                }
                ToolTipText = (_toolTipTextEx.Length > 40) ? _toolTipTextEx.Substring(0, 40) : _toolTipTextEx;
                MemoTextChange();
            }
        }

        /// <summary>
        /// True for a mark entered where no dosing row was stored, or for a stored row whose mark
        /// was cleared. A stored row that is still marked, or an empty cell with no row, counts as
        /// unchanged.
        /// </summary>
        public bool IsChangePlan
        {
            get
            {
                if (DosingRowNo == null && IsAnyPlan)
                {
                    return true;
                }
                // 現在のスケジュがあり、予定はない＝無くなったことが分かる
                if (DosingRowNo != null && !IsAnyPlan)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// ToolTipTextEx holds the edited memo (the one saved) and Memo1 the loaded one; null and
        /// empty are treated as equal.
        /// </summary>
        public bool IsChangeMemo => (Memo1 ?? string.Empty) != (ToolTipTextEx ?? string.Empty);

        public bool IsChangePlanOrMemo => IsChangePlan || IsChangeMemo;


        public void Set(Guid residentId, long dosingRowNo, Guid dosingId, string memo, Guid? reasonId, string reason, string remarks)
        {
            ResidentId = residentId;

            // The identifiers are stored before SetNormalPlan so that ValueChange sees a dosing
            // row and draws the loaded mark in the regular font.
            DosingRowNo = dosingRowNo;
            DosingId = dosingId;
            ReasonId = reasonId;
            Reason = reason;
            Remarks = remarks;
            SetNormalPlan();

            // The same memo goes into both properties, so a freshly loaded cell reports no memo
            // change. On an editable cell, the memo "abc" gives LemonChiffon, and a later edit of
            // ToolTipTextEx to "abd" turns the cell Yellow.
            Memo1 = memo;
            ToolTipTextEx = memo;

            ValueChange();
        }

        /// <summary>
        /// The colours follow a priority. A locked cell always gets the control colour. An editable
        /// cell is White when both memos are empty, LemonChiffon when they match and Yellow when
        /// they differ.
        /// </summary>
        private void MemoTextChange()
        {
            if (!CanEdit)
            {
                Style.BackColor = SystemColors.Control;
                return;
            }
            if (_memo1 == string.Empty && _toolTipTextEx == string.Empty)
            {
                this.Style.BackColor = Color.White;
                return;
            }
            if (_memo1 == _toolTipTextEx)
            {
                this.Style.BackColor = Color.LemonChiffon;
                return;
            }
            this.Style.BackColor = Color.Yellow;
        }

        /// <summary>
        /// Bold marks exactly the case that IsChangePlan treats as a new plan. Every other case,
        /// including a cleared cell, uses the regular font.
        /// </summary>
        private void ValueChange()
        {
            // 既存がなく、かつ予定がある
            if (DosingRowNo == null && !string.IsNullOrEmpty(Value.ToString()))
            {
                Style.Font = _boldFont;
                return;
            }
            Style.Font = _regularFont;
        }

        /// <summary>
        /// このセルの日付を取得します
        /// </summary>
        public DateTime PlanDate => ((PlanByResidentColumn)OwningColumn).PlanDate;

        /// <summary>
        /// セルを空にします。
        /// </summary>
        public void Clear(bool canEdit, Guid? residentId)
        {
            IsResult = false;

            ResidentId = residentId;

            DosingRowNo = null;
            DosingId = null;

            Value = string.Empty;
            ValueChange();

            ReasonId = null;
            Reason = string.Empty;
            Remarks = string.Empty;

            Memo1 = string.Empty;
            ToolTipTextEx = string.Empty;

            IsResult = false;

            // CanEdit is set last so that its White or control colour is the final background,
            // replacing whatever the memo resets above painted under the old edit state.
            CanEdit = canEdit;
        }
    }
}
