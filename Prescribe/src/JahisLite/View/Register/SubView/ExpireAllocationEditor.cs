/*
 * A user control that edits one allocation's display state, its start and end (each either
 * unbounded or a date) and whether earlier entries stop showing from an end date. SetData stores a
 * view model, subscribes the radio buttons, date pickers and calculate button so they write into
 * it, and only then pushes the model's values into the controls. Those pushes fire the
 * subscriptions, which set picker enablement and the calculate button's state. ValidateInput reads
 * the same model, so SetData must run first. Changing the start date also moves the
 * earlier-entries end date to the day before.
 */
using System;
using System.Reactive.Linq;
using System.Windows.Forms;
using Common;
using PrescribeCommon;
using PrescribeCommon.Jahis.Lite.Models;

namespace Prescribe.JahisLite.View.Register.SubView
{
    /// <summary>
    /// 期限と割当解除日の編集View
    /// </summary>
    internal partial class ExpireAllocationEditor : UserControl
    {
        #region ViewModel

        public class ExpireAllocationEditorViewModel : ViewModelBase
        {
            private int _quantity = default;

            public int Quantity
            {
                get { return _quantity; }

                private set
                {
                    if (_quantity == value)
                        return;
                    _quantity = value;
                    OnPropertyChanged();
                }
            }

            public string QuantityUnit { get; }

            /// <summary>
            /// Built on each read from Quantity and the unit, so a quantity of 14 with an empty
            /// unit shows "14".
            /// </summary>
            public string QuantityForDisplay => $"{Quantity}{QuantityUnit}";

            private bool _isAllocation;

            public bool IsAllocation
            {
                get { return _isAllocation; }
                set
                {
                    if (_isAllocation == value)
                        return;
                    _isAllocation = value;
                    OnPropertyChanged();
                }
            }

            public JahisLiteExpireAllocation.ExpireAllocationKindEnum FromKind { get; set; } = default;

            public DateTime FromDate { get; set; } = default;

            public JahisLiteExpireAllocation.ExpireAllocationKindEnum ToKind { get; set; } = default;

            public DateTime ToDate { get; set; } = default;

            public bool IsOldDeallocate { get; set; } = default;

            /// <summary>
            /// Kept only by the parameterless constructor; the other constructor replaces it with
            /// the caller's date.
            /// </summary>
            public DateTime OldDeallocateExpiredToDate { get; set; } = DateTime.Today.AddDays(-1);

            public ExpireAllocationEditorViewModel()
            {
            }

            public ExpireAllocationEditorViewModel(int quantity, string quantityUnit,
                JahisLiteRegisterForm.JahisLiteEditAllocationConditionViewModel condition, bool isOldDeallocate,
                DateTime deallocateExpireToDate)
            {
                // A quantity below 1, such as 0 or -3, is stored as 1. The calculate button adds
                // this value to the start date.
                Quantity = quantity < 1 ? 1 : quantity;
                QuantityUnit = quantityUnit ?? string.Empty;
                IsAllocation = condition.IsAllocation;
                FromKind = condition.FromKind;
                FromDate = condition.FromDate;
                ToKind = condition.ToKind;
                ToDate = condition.ToDate;
                IsOldDeallocate = isOldDeallocate;
                OldDeallocateExpiredToDate = deallocateExpireToDate;
            }
        }
        #endregion

        /// <summary>
        /// Null until SetData runs; ValidateInput and every subscription read it without a check.
        /// </summary>
        private ExpireAllocationEditorViewModel Model { get; set; }

        public ExpireAllocationEditor()
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// Read only by ValidateInput, where it forbids an end date before today.
        /// </summary>
        public bool IsNew { get; set; } = default;

        #region コントロール表示切り替え
        /// <summary>
        /// 既存登録情報割当解除のコントロール表示設定を行います
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("既存登録情報割当解除のコントロール表示設定")]
        public bool VisibleOldDeallocation
        {
            // The getter follows WinForms rules and reports false while any parent is hidden, even
            // if this setting was true.
            get => oldDeallocationFlowLayout.Visible;
            set
            {
                oldDeallocationFlowLayout.Visible = value;
                oldDeallocationLabel.Visible = value;
                // The radio-button subscriptions added by SetData also set this picker's Enabled.
                // Whichever runs last wins.
                deallocateExpiredToDateTimePicker.Enabled = value;
            }
        }

        /// <summary>
        /// 数量表示コントロールの表示設定を行います
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("数量表示コントロール表示設定")]
        public bool VisibleQuantity
        {
            get
            {
                return quantityTextBox.Visible;
            }
            set
            {
                // The label and text box are shown or hidden together.
                quantityTextBox.Visible = quantityLabel.Visible = value;
            }
        }
        #endregion


        /// <summary>
        /// データを設定します
        /// </summary>
        public void SetData(ExpireAllocationEditorViewModel vm)
        {
            this.Model = vm;
            this.InitializeBinding();
        }

        /// <summary>
        /// バインディングの初期化を行います
        /// </summary>
        private void InitializeBinding()
        {
            // Rebinding the source to the given instance lets the bound controls read its
            // properties.
            this.bindingSource.DataSource = this.Model;

            // The Where filter makes the action run only for the button that becomes checked. Its
            // partner in the same panel also raises CheckedChanged when it clears, but it is
            // skipped.
            void RadioButtonEventBinding(RadioButton c, Action action)
            {
                //チェックイベントを購読します
                Observable.FromEventPattern<EventArgs>(c, nameof(c.CheckedChanged))
                    .Where(x => ((RadioButton) x.Sender).Checked)
                    .Subscribe(x =>
                    {
                        action();
                    });
            }

            #region 割当解除
            RadioButtonEventBinding(this.oldDeallocateIsDisableRadioButton, () =>
            {
                this.Model.IsOldDeallocate = false;
            });
            // Each button has two subscriptions, one for the model and one for the picker. They
            // run in the order they were added.
            RadioButtonEventBinding(this.oldDeallocateIsEnabledRadioButton, () =>
            {
                this.Model.IsOldDeallocate = true;
            });

            //割当解除で有効機関設定されているか判定して日付の選択可能にする
            RadioButtonEventBinding(this.oldDeallocateIsEnabledRadioButton, () =>
            {
                this.deallocateExpiredToDateTimePicker.Enabled = true;
            });
            RadioButtonEventBinding(this.oldDeallocateIsDisableRadioButton, () =>
            {
                this.deallocateExpiredToDateTimePicker.Enabled = false;
            });

            Observable
                .FromEventPattern<EventArgs>(this.deallocateExpiredToDateTimePicker, nameof(this.deallocateExpiredToDateTimePicker.ValueChanged))
                .Subscribe(x =>
                {
                    // Only the date part is kept, so the time from the picker never reaches the
                    // model.
                    this.Model.OldDeallocateExpiredToDate = ((DateTimePicker) x.Sender).Value.Date;
                });
            #endregion

            #region 表示状態
            RadioButtonEventBinding(this.stateEnableRaditButton, () =>
            {
                this.Model.IsAllocation = true;
            });
            RadioButtonEventBinding(this.stateDisableRaditButton, () =>
            {
                this.Model.IsAllocation = false;
            });
            #endregion

            #region 期限種類:From
            RadioButtonEventBinding(this.fromKindIsInfinityRadioButton, () =>
            {
                this.Model.FromKind = JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity;
                this.fromDateTimePicker.Enabled = false;
                // FromKind was just set to Infinity, so this always disables the button. The full
                // check stays the same in all four handlers.
                this.calcToDateButton.Enabled =
                    this.Model.FromKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date &&
                    this.Model.ToKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date;
            });
            RadioButtonEventBinding(this.fromKindIsDateRadioButton, () =>
            {
                this.Model.FromKind = JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date;
                this.fromDateTimePicker.Enabled = true;
                this.calcToDateButton.Enabled =
                    this.Model.FromKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date &&
                    this.Model.ToKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date;
            });
            Observable.FromEventPattern<EventArgs>(this.fromDateTimePicker, nameof(this.fromDateTimePicker.ValueChanged))
                .Subscribe(x =>
                {
                    // Only the date part is kept, so a picker value at any time of day stores
                    // midnight.
                    this.Model.FromDate = ((DateTimePicker) x.Sender).Value.Date;
                });
            #endregion

            #region 期限種類:To
            RadioButtonEventBinding(this.toKindIsInfinityRadioButton, () =>
            {
                this.Model.ToKind = JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity;
                this.toDateTimePicker.Enabled = false;
                this.calcToDateButton.Enabled =
                    this.Model.FromKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date &&
                    this.Model.ToKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date;
            });
            RadioButtonEventBinding(this.toKindIsDateRadioButton, () =>
            {
                this.Model.ToKind = JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date;
                this.toDateTimePicker.Enabled = true;
                this.calcToDateButton.Enabled =
                    this.Model.FromKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date &&
                    this.Model.ToKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date;
            });
            Observable.FromEventPattern<EventArgs>(this.toDateTimePicker, nameof(this.toDateTimePicker.ValueChanged))
                .Subscribe(x =>
                {
                    // The calculate button writes to this picker too, so its results reach ToDate
                    // through this subscription.
                    this.Model.ToDate = ((DateTimePicker) x.Sender).Value.Date;
                });

            #region 計算
            // A click is silently ignored unless display is on and both start and end are dates.
            Observable.FromEventPattern<EventArgs>(this.calcToDateButton, nameof(this.calcToDateButton.Click))
                .Where(x => this.Model.IsAllocation)
                .Where(x => this.Model.FromKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date)
                .Where(x => this.Model.ToKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date)
                .Subscribe(x =>
                {
                    // The picker's value is read here rather than Model.FromDate, so any time part
                    // is passed on to PlanDateHelper.
                    var fromDate = this.fromDateTimePicker.Value;
                    this.toDateTimePicker.Value = PlanDateHelper.CalcLastToPlanDate(fromDate, this.Model.Quantity, 0);
                });
            #endregion
            #endregion


            // Only Infinity and Date are accepted; Unknown or any other value throws. A date the
            // picker rejects, such as one outside its MinDate or MaxDate range, falls back to
            // today.
            void ExpireBinding(RadioButton kindInfinity, RadioButton kindDate, DateTimePicker datePicker,
                JahisLiteExpireAllocation.ExpireAllocationKindEnum expireAllocation, DateTime date)
            {
                switch (expireAllocation)
                {
                    case JahisLiteExpireAllocation.ExpireAllocationKindEnum.Unknown:
                        // Unknown gets its own case but throws the same exception as the default
                        // branch.
                        throw new ArgumentOutOfRangeException("bad allocation kind");
                    case JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity:
                        // Setting Checked fires the subscription added above, which copies the
                        // kind back into the model and sets the picker's and calculate button's
                        // state.
                        kindInfinity.Checked = true;
                        break;
                    case JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date:
                        kindDate.Checked = true;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("bad allocation kind");
                }

                // The picker's Value setter checks its MinDate and MaxDate. For example, a
                // FromDate left at default(DateTime), year 1, is below MinDate, so today is shown.
                // The ValueChanged subscription then writes that date into the model.
                try
                {
                    datePicker.Value = date;
                }
                catch (ArgumentException)
                {
                    datePicker.Value = DateTime.Today;
                }
            }

            // The old binding is cleared first because WinForms throws if the same property is
            // bound twice when SetData runs again.
            this.quantityTextBox.DataBindings.Clear();
            this.quantityTextBox.DataBindings.Add("Text", this.Model, nameof(this.Model.QuantityForDisplay));

            //表示有効
            if (Model.IsAllocation)
            {
                // Setting Checked runs the subscription, which writes the same value back into
                // IsAllocation. Because the value doesn't change, no change notice is raised.
                this.stateEnableRaditButton.Checked = true;
            }
            else
            {
                this.stateDisableRaditButton.Checked = true;
            }

            //From
            ExpireBinding(this.fromKindIsInfinityRadioButton, this.fromKindIsDateRadioButton, this.fromDateTimePicker,
                this.Model.FromKind, this.Model.FromDate);

            //To
            ExpireBinding(this.toKindIsInfinityRadioButton, this.toKindIsDateRadioButton, this.toDateTimePicker,
                this.Model.ToKind, this.Model.ToDate);

            // Checking a button here also enables or disables the end-date picker through the
            // subscriptions, overriding what VisibleOldDeallocation set.
            if (Model.IsOldDeallocate)
            {
                this.oldDeallocateIsEnabledRadioButton.Checked = true;
            }
            else
            {
                this.oldDeallocateIsDisableRadioButton.Checked = true;
            }

            // When the start date was pushed above, FromDateTimePicker_ValueChanged may already
            // have moved this picker to the day before the start. Its subscription then copied
            // that date into the model, so this line writes back whatever the model holds at this
            // point.
            this.deallocateExpiredToDateTimePicker.Value = this.Model.OldDeallocateExpiredToDate;
        }

        /// <summary>
        /// From Toの値を判定します
        /// </summary>
        /// <remarks>
        /// チェック用なのでメッセージを表示します。
        /// </remarks>
        public bool ValidateInput()
        {
            // The check uses the model's dates, which the picker subscriptions keep up to date. A
            // start one day after the end shows the message and returns false. A start equal to
            // the end passes.
            if (this.Model.FromKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date &&
                this.Model.ToKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date &&
                this.Model.FromDate > this.Model.ToDate)
            {
                MessageBox.Show("開始日と終了日が逆転しています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // The order-check message above returns first, so only one message shows. ToDate has
            // no time part, so an end date of today passes and yesterday fails.
            if (IsNew && this.Model.ToKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date &&
                this.Model.ToDate < DateTime.Today)
            {
                MessageBox.Show("新規登録時は「終了日」に過去の日付を指定することはできません。");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wired to the start picker in the designer and runs on every start-date change, including
        /// during SetData. The day before the start reaches Model.OldDeallocateExpiredToDate
        /// through that picker's subscription once it exists.
        /// </summary>
        private void FromDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            //Fromの日付変更に応じて前回までの薬情の終了日を変更する
            this.deallocateExpiredToDateTimePicker.Value = ((DateTimePicker) sender).Value.Date.AddDays(-1);
        }
    }
}
