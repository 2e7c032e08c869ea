/*
 * A dialog for editing one usage entry: a usage name, a quantity from 1 to 120 and a quantity
 * unit. The three-argument constructor pre-fills the controls through the same properties a caller
 * reads back. "設定" validates and closes with DialogResult.OK. "閉じる" closes without validating, and
 * its button is set to DialogResult.Cancel.
 */
using Common;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Prescribe.JahisLite.View.Register.SubView
{
    /// <summary>
    /// 訪問看護指示書用用法マスタ入力ダイアログ
    /// </summary>
    public partial class JahisLiteUsageManualInputDialog : BaseClass
    {
        protected override string ThisName { get; } = "用法編集";

        public JahisLiteUsageManualInputDialog()
        {
            InitializeComponent();
            quantityComboBox.ValueMember = "Key";
            quantityComboBox.DisplayMember = "Value";
            // Each item pairs an int key with padded display text; for example, 7 shows as "  7".
            // Because ValueMember is "Key", SelectedValue is a boxed int.
            quantityComboBox.DataSource = Enumerable.Range(1, 120).Select(x => new System.Collections.Generic.KeyValuePair<int, string>(x, $"  {x:####}")).ToList();
            // This selects the first item, so Quantity starts at 1.
            quantityComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Chaining to this() fills the quantity list first, so the Quantity setter can select a
        /// matching item.
        /// </summary>
        public JahisLiteUsageManualInputDialog(string usage, int quantity, string quantityUnit) : this()
        {
            this.Usage = usage;
            this.Quantity = quantity;
            this.QuantityUnit = quantityUnit;
        }

        public string Usage
        {
            get
            {
                return usageTextBox.Text.Trim();
            }
            set
            {
                usageTextBox.Text = value?.Trim() ?? string.Empty;
            }
        }

        public int Quantity
        {
            get
            {
                // When nothing is selected, this falls back to 1 so the result stays inside the
                // list's range.
                return (int)(quantityComboBox.SelectedValue ?? 1);
            }
            set
            {
                // A value of zero or less is raised to 1 before it is selected.
                quantityComboBox.SelectedValue = Math.Max(value, 1);
            }
        }

        public string QuantityUnit
        {
            get
            {
                // The unit box is editable, so free text as well as the three listed units comes
                // back here, untrimmed.
                return quantityUnitComboBox.Text;
            }
            set
            {
                quantityUnitComboBox.Text = value?.Trim() ?? string.Empty;
            }
        }

        #region Inner Method

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool InputValidate()
        {
            // Usage is trimmed, so whitespace-only input fails here. Only the first failing check
            // shows a message.
            if (string.IsNullOrEmpty(Usage))
            {
                ShowWarningDialog("用法が未入力です。");
                return false;
            }

            if (string.IsNullOrEmpty(QuantityUnit))
            {
                ShowWarningDialog("数量単位が未入力です。");
                return false;
            }

            return true;
        }
        #endregion

        #region Event Method

        /// <summary>
        /// 「設定」ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectButton_Click(object sender, EventArgs e)
        {
            if (!InputValidate())
            {
                return;
            }

            // DialogResult is set before Close so the caller sees OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 「閉じる」ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JahisLiteUsageManualInputDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                // On failure the error is logged, the user is told, and the dialog closes.
                log?.WriteException(ex, System.Reflection.MethodInfo.GetCurrentMethod());
                ShowErrorDialog("用法編集画面の初期化処理に失敗しました。");
                this.Close();
            }
        }
        #endregion
    }
}
