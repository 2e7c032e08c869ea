/*
 * Reads a parameter set from an XML file, shows its JahisLiteParameterRev2 values as pairs of
 * toggle-style radio buttons, and on save writes the choices back. Load must run first: it fills
 * _settingParameters, which every other method reads. Saving runs three steps in a fixed order:
 * copy the buttons into the loaded parameters, write them to the same file path, then copy the six
 * values into the param object the form already holds, so the running program sees them.
 */
using System;
using System.Windows.Forms;

namespace Prescribe.JahisLite.View.Register.SubView
{
    /// <summary>
    /// 薬情簡易版画面向け設定値管理
    /// </summary>
    public partial class JahisLiteParameterSettingsForm : Common.BaseClass
    {
        protected override string ThisName => "薬情簡易版環境設定";

        /// <summary>
        /// Stays null until the Load handler assigns it. ToControl, FlushToEntity and
        /// FlushToLoadedParametersObject all read it without a null check.
        /// </summary>
        private Common.Parameters _settingParameters;


        /// <summary>
        /// ctor
        /// </summary>
        public JahisLiteParameterSettingsForm()
        {
            InitializeComponent();
        }

        private void JahisLiteParameterSettingsForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Init runs before the parameters are fetched. If it throws, the catch below logs
                // the error and closes the form before any value reaches the controls.
                Init();

                this._settingParameters = Common.Parameters.GetInstance();
                // Save writes to this same path, so a saved change is what the next Load of this
                // form reads back.
                this._settingParameters.Load("C:\\Velnelin\\ParamDosing.xml", -1);

                // This must come after Load, because ToControl reads the values Load filled in.
                this.ToControl();
            }
            catch (Exception ex)
            {
                // The null-conditional call skips logging when log is null. The error dialog and
                // Close still run.
                this.log?.WriteException(ex, System.Reflection.MethodBase.GetCurrentMethod(), true);

                this.ShowErrorDialog("設定画面の初期化に失敗しました。");
                this.Close();
            }
        }

        #region private method

        /// <summary>
        /// パラメータの値を画面に反映させる
        /// </summary>
        private void ToControl()
        {
            var jahisLiteParam = this._settingParameters.param.JahisLiteParameterRev2;

            // The stored int is cast to the enum. A value that matches neither case leaves both
            // register-mode buttons unchecked, and FlushToEntity then writes LiteQrRead on save.
            switch ((PrescribeCommon.Jahis.RegisterType)jahisLiteParam.InitialRegisterType)
            {
                case PrescribeCommon.Jahis.RegisterType.LiteQrRead:
                    this.registerModeIsQrReadRadioButton.Checked = true;
                    break;

                case PrescribeCommon.Jahis.RegisterType.LiteManual:
                    this.registerModeIsManualInputRadioButton.Checked = true;
                    break;

                default:
                    break;
            }

            // Any value other than true checks the disabled button, so exactly one of this pair is
            // always checked.
            if (jahisLiteParam.InitialIsAllocation == true)
            {
                this.conditionStateIsEnabledRadioButton.Checked = true;
            }
            else
            {
                this.conditionStateIsDisabledRadioButton.Checked = true;
            }

            // As with the register type, an unmatched stored kind leaves both From buttons
            // unchecked. A later save then writes Infinity.
            switch ((PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum)jahisLiteParam.InitialFromKind)
            {
                case PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity:
                    this.conditionFromKindIsInfinityRadioButton.Checked = true;
                    break;

                case PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date:
                    this.conditionFromKindIsDateRadioButton.Checked = true;
                    break;

                default:
                    break;
            }

            switch ((PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum)jahisLiteParam.InitialToKind)
            {
                case PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity:
                    this.conditionToKindIsInfinityRadioButton.Checked = true;
                    break;

                case PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date:
                    this.conditionToKindIsDateRadioButton.Checked = true;
                    break;

                default:
                    break;
            }

            // Each of these two if/else blocks always checks one button of its pair.
            if (jahisLiteParam.IsNotifyFullNameMissMatch == true)
            {
                this.notifyFullNameMissmatchEnableRadioButton.Checked = true;
            }
            else
            {
                this.notifyFullNameMissmatchDisableRadioButton.Checked = true;
            }

            if (jahisLiteParam.IsDeallocateOldAllocation == true)
            {
                this.deallocateOldAllocationEnableRadioButton.Checked = true;
            }
            else
            {
                this.deallocateOldAllocationDisableRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// パラメータ情報へデータを反映する
        /// </summary>
        private void FlushToEntity()
        {
            var jahisLiteParam = this._settingParameters.param.JahisLiteParameterRev2;

            // The final else is reached only when neither button is checked, for example after an
            // unmatched stored value. In that case it writes LiteQrRead.
            if (this.registerModeIsQrReadRadioButton.Checked == true)
            {
                jahisLiteParam.InitialRegisterType = (int)PrescribeCommon.Jahis.RegisterType.LiteQrRead;
            }
            else if (this.registerModeIsManualInputRadioButton.Checked == true)
            {
                jahisLiteParam.InitialRegisterType = (int)PrescribeCommon.Jahis.RegisterType.LiteManual;
            }
            else
            {
                jahisLiteParam.InitialRegisterType = (int)PrescribeCommon.Jahis.RegisterType.LiteQrRead;
            }

            // If neither state button is checked, the fallback writes true.
            if (this.conditionStateIsEnabledRadioButton.Checked == true)
            {
                jahisLiteParam.InitialIsAllocation = true;
            }
            else if (this.conditionStateIsDisabledRadioButton.Checked == true)
            {
                jahisLiteParam.InitialIsAllocation = false;
            }
            else
            {
                jahisLiteParam.InitialIsAllocation = true;
            }

            // For both From and To kinds, checking neither button falls back to Infinity.
            if (this.conditionFromKindIsInfinityRadioButton.Checked == true)
            {
                jahisLiteParam.InitialFromKind = (int)PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity;
            }
            else if (this.conditionFromKindIsDateRadioButton.Checked == true)
            {
                jahisLiteParam.InitialFromKind = (int)PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date;
            }
            else
            {
                jahisLiteParam.InitialFromKind = (int)PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity;
            }

            if (this.conditionToKindIsInfinityRadioButton.Checked == true)
            {
                jahisLiteParam.InitialToKind = (int)PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity;
            }
            else if (this.conditionToKindIsDateRadioButton.Checked == true)
            {
                jahisLiteParam.InitialToKind = (int)PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date;
            }
            else
            {
                jahisLiteParam.InitialToKind = (int)PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity;
            }

            // These two flags are the negation of the Disable button, so a pair with neither
            // button checked would save as true. ToControl always checks one button of each pair,
            // so in practice the value follows the Enable button.
            jahisLiteParam.IsNotifyFullNameMissMatch = !this.notifyFullNameMissmatchDisableRadioButton.Checked;
            jahisLiteParam.IsDeallocateOldAllocation = !this.deallocateOldAllocationDisableRadioButton.Checked;
        }

        /// <summary>
        /// 共通Paramオブジェクトへ登録する
        /// </summary>
        private void FlushToLoadedParametersObject()
        {
            var editedParam = this._settingParameters.param.JahisLiteParameterRev2;
            // The six fields are copied one by one into the param object held through the base
            // class. Code reading that object gets the new values without reloading the file.
            var commonParam = param.param.JahisLiteParameterRev2;

            commonParam.InitialRegisterType = editedParam.InitialRegisterType;
            commonParam.InitialIsAllocation = editedParam.InitialIsAllocation;
            commonParam.InitialFromKind = editedParam.InitialFromKind;
            commonParam.InitialToKind = editedParam.InitialToKind;
            commonParam.IsNotifyFullNameMissMatch = editedParam.IsNotifyFullNameMissMatch;
            commonParam.IsDeallocateOldAllocation = editedParam.IsDeallocateOldAllocation;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            // The buttons must be copied into the parameters before the file write. If Save on the
            // file throws, the in-memory copy below does not run.
            this.FlushToEntity();
            this._settingParameters.Save("C:\\Velnelin\\ParamDosing.xml");
            this.FlushToLoadedParametersObject();
        }
        #endregion

        #region event handler

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Save has no try/catch, so an exception leaves this handler before DialogResult is
            // set or the form closes.
            this.Save();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // This closes without calling Save, so any button changes are neither written to the
            // file nor copied into param.
            this.Close();
        }
        #endregion
    }
}
