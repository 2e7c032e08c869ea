/*
 * Lets the user choose between a time setting and an interval setting for a dosing timing, and
 * reports the choice through IsTimeSet. On load, the radio button captions are replaced with names
 * from DosingTimeSettingKind. OK needs one button checked before it sets IsTimeSet and
 * DialogResult. Cancel only sets DialogResult.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Velnelin.Fukuyakkun.DataModels;

namespace DosingChecker.SubView.Proofit
{
    /// <summary>
    /// 受信した服用時点の時間設定種別(時間指定/間隔指定)の選択ダイアログ
    /// </summary>
    public partial class ProofitTimingSelectTimeSettingKindDialog : BaseClass
    {
        /// <summary>時間指定が選択されたか(falseは間隔指定)</summary>
        public bool IsTimeSet { get; private set; }

        /// <summary>コンストラクタ</summary>
        public ProofitTimingSelectTimeSettingKindDialog()
        {
            InitializeComponent();
        }

        private void ProofitTimingSelectTimeSettingKindDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                // The designer captions are overwritten here, so the ToName text is what the user
                // sees.
                timeSetRadioButton.Text = DosingTimeSettingKind.TimeSet.ToName();
                intervalSetRadioButton.Text = DosingTimeSettingKind.IntervalSet.ToName();
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                Close();
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The designer checks neither button, so pressing OK before choosing warns and leaves
            // the dialog open.
            if (!timeSetRadioButton.Checked && !intervalSetRadioButton.Checked)
            {
                ShowWarningDialog("時間設定種別を選択してください。");
                return;
            }

            // IsTimeSet is assigned only on this path, so callers should read it only after
            // DialogResult.OK.
            IsTimeSet = timeSetRadioButton.Checked;
            DialogResult = DialogResult.OK;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
