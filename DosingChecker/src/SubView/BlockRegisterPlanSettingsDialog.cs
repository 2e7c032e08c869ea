/*
 * Edits three block-registration settings kept in param.param: the initial registration mode,
 * whether warnings and errors appear in a message dialog, and whether the window position is
 * saved. Load fills the mode combo box with Auto, QuantityInput and Manual as alias-name and int
 * pairs, then copies the stored values into the controls. Save writes the controls back and saves
 * the parameter file. It returns OK only when that save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 予定一括登録 設定画面
    /// </summary>
    public partial class BlockRegisterPlanSettingsDialog : BaseClass
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockRegisterPlanSettingsDialog()
        {
            InitializeComponent();
        }

        private void BlockRegisterPlanSettingsDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();

                // 初期表示する登録モードの選択肢
                List<KeyValuePair<string, int>> modes = new[] { BlockRegistMode.Auto, BlockRegistMode.QuantityInput, BlockRegistMode.Manual }
                    .Select(x => new KeyValuePair<string, int>(x.ToAliasName(), (int)x))
                    .ToList();
                // SelectedValue is set below only after the list and ValueMember are bound,
                // because it is matched against each pair's Value.
                modeComboBox.DataSource = modes;
                modeComboBox.DisplayMember = "Key";
                modeComboBox.ValueMember = "Value";

                // A stored value outside the list shows Auto, the same fallback the register
                // dialog uses.
                int current = param.param.blockRegistMode;
                modeComboBox.SelectedValue = modes.Any(x => x.Value == current) ? current : (int)BlockRegistMode.Auto;

                dialogMessageCheckBox.Checked = param.param.blockRegistPlanDialogMessage;
                savePositionCheckBox.Checked = param.param.BlockPlanWindowsSavePosition;
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                // A setup failure is logged and the dialog closes without showing a message.
                Close();
            }
        }

        /// <summary>
        /// 保存ボタンクリック
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast needs a selected item, which Load sets from the list with Auto as the
                // fallback.
                param.param.blockRegistMode = (int)modeComboBox.SelectedValue;
                param.param.blockRegistPlanDialogMessage = dialogMessageCheckBox.Checked;
                param.param.BlockPlanWindowsSavePosition = savePositionCheckBox.Checked;

                // パラメータファイル保存
                param.Save("C:\\Velnelin\\ParamDosing.xml");
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "設定の保存に失敗しました。");
                ShowErrorDialog("設定の保存に失敗しました。");
                // On failure the dialog stays open with an error and DialogResult is not set, so
                // the user can retry or cancel.
                return;
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
