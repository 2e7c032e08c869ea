/*
 * Models one day cell of a plan calendar, keyed only by the DosingId of its stored plan, with a
 * plan mark in Value and two memos. Set loads a stored plan and Clear empties the cell. The Value,
 * memo and CanEdit setters restyle the cell: bold for a mark with no stored plan, and a background
 * colour from the memos and edit state. IsEditNew and IsEditRemove split the change that
 * IsChangePlan reports into added and removed plans.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public class UcPlanDataGridViewCell : DataGridViewTextBoxCell
    {
        public UcPlanDataGridViewCell()
            : this(new Font("MS UI Gothic", 12F)) { }

        public UcPlanDataGridViewCell(Font regularFont)
        {
            _memo1 = string.Empty;
            _toolTipTextEx = string.Empty;

            // The regular font is stored first because the Value setter calls ValueChange, which
            // assigns Style.Font. An empty value takes the regular branch, so the bold font is not
            // read yet.
            _regularFont = regularFont;
            Value = string.Empty;
            _boldFont = new Font(_regularFont, FontStyle.Bold);
            Style.Font = _regularFont;
        }

        /// <summary>
        /// Tblプランのキー
        /// </summary>
        public Guid? DosingId { get; set; }

        /// <summary>
        /// The bold font is derived from the regular one once, and ValueChange switches Style.Font
        /// between the two.
        /// </summary>
        private readonly Font _regularFont;
        private readonly Font _boldFont;

        private bool _canEdit;
        /// <summary>
        /// 編集可能かどうかを表します。
        /// </summary>
        public bool CanEdit
        {
            get => _canEdit;
            set
            {
                _canEdit = value;
                Style.BackColor = (value) ? Color.White : SystemColors.Control;
            }
        }

        /// <summary>
        /// 記録がされているかどうか
        /// </summary>
        public bool IsResult { get; set; }

        /// <summary>
        /// 予定がされているかどうか
        /// </summary>
        public bool IsAnyPlan => !string.IsNullOrEmpty(Value.ToString());

        /// <summary>
        /// 新規のプラン
        /// </summary>
        public bool IsEditNew => DosingId == null && IsAnyPlan;

        /// <summary>
        /// 取消プラン
        /// </summary>
        public bool IsEditRemove => DosingId != null && !IsAnyPlan;

        /// <summary>
        /// 通常の予定を入れ込みます。
        /// </summary>
        public void SetNormalPlan() => Value = "○";

        /// <summary>
        /// 予定を削除します
        /// </summary>
        public void ClearPlan() => Value = string.Empty;

        /// <summary>
        /// セルの値
        /// </summary>
        public new object Value
        {
            get => base.Value;
            set
            {
                // This setter runs only for assignments through this type. Going through a
                // DataGridViewCell reference reaches base.Value without restyling the cell.
                base.Value = value;
                ValueChange();
            }
        }

        private string _memo1;
        /// <summary>
        /// メモ（更新用）
        /// </summary>
        public string Memo1
        {
            get => _memo1;
            set
            {
                // The value must be non-null because its Length is read. It is cut to 128
                // characters before the colour is recomputed.
                _memo1 = value;
                if (_memo1.Length > 128)
                {
                    _memo1 = _memo1.Substring(0, 128);
                }
                MemoTextChange();
            }
        }

        private string _toolTipTextEx;
        /// <summary>
        /// メモ
        /// </summary>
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
        /// プランに変更があれば真
        /// </summary>
        public bool IsChangePlan
        {
            get
            {
                // This equals IsEditNew or IsEditRemove. For example, a set DosingId with the mark
                // "○" still present gives false.
                if (DosingId == null && IsAnyPlan)
                {
                    return true;
                }
                // 現在のスケジュがあり、予定はない＝無くなったことが分かる
                return DosingId != null && !IsAnyPlan;
            }
        }

        public void Set(Guid dosingId, string memo, bool hasMedicine, bool aliveMedicine)
        {
            // DosingId is set before SetNormalPlan so the loaded mark keeps the regular font.
            // DosingId also has a public setter, and changing it alone leaves the font as it was
            // until Value is next assigned.
            DosingId = dosingId;
            SetNormalPlan();
            // Both memos receive the same text, so an editable cell ends up White for an empty
            // memo and LemonChiffon for any other.
            Memo1 = memo;
            ToolTipTextEx = memo;
            ValueChange();
        }

        /// <summary>
        /// A locked cell always gets the control colour. Otherwise the cell is White when both
        /// memos are empty, LemonChiffon when they match and Yellow once the edited memo differs
        /// from the loaded one.
        /// </summary>
        private void MemoTextChange()
        {
            if (!CanEdit)
            {
                this.Style.BackColor = SystemColors.Control;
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
        /// Bold marks a mark entered in the grid with no stored plan. A cleared cell or a loaded
        /// plan uses the regular font.
        /// </summary>
        private void ValueChange()
        {
            // 既存がなく、かつ予定がある
            if (DosingId == null && !string.IsNullOrEmpty(Value.ToString()))
            {
                Style.Font = _boldFont;
                return;
            }
            Style.Font = _regularFont;
        }

        /// <summary>
        /// このセルの日付を取得します
        /// </summary>
        public DateTime PlanDate => ((UcPlanDataGridViewCellColumn)OwningColumn).PlanDate;

        /// <summary>
        /// セルを空にします。
        /// </summary>
        public void Clear(bool canEdit)
        {
            IsResult = false;
            // DosingId is dropped before Value is emptied, so the font returns to regular. The
            // memos are then emptied under the old CanEdit.
            DosingId = null;
            Value = string.Empty;
            ValueChange();

            Memo1 = string.Empty;
            ToolTipTextEx = string.Empty;

            IsResult = false;

            // Set last so that its White or control colour is the background the cleared cell ends
            // with.
            CanEdit = canEdit;
        }
    }
}
