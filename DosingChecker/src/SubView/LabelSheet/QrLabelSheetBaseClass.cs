/*
 * Lets a form pick a QR label sheet type, a print position on the sheet, margins and a count, and
 * read those choices back. Derived forms fill the per-type dictionaries, then call Initialize to
 * bind the UI controls. When a type's radio button turns checked, CheckChangedType shows that
 * type's position control, stored margins, description and sample image. GetStateAndCheck
 * validates the current choices and packs them into a StateModel. SaveParameter stores the margins
 * through the type's delegate and writes the parameter file.
 */
using DosingChecker.SubView.LabelSheet.Controls;

namespace DosingChecker.SubView.LabelSheet
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Common;
    using System.Drawing;

    /// <summary>
    /// 一包化ラベル用クラス
    /// </summary>
    public class QrLabelSheetBaseClass : BaseClass
    {
        /// <summary>
        /// <see cref="LabelSheetType.Type3030"/> > ラベル用紙型式の説明
        /// </summary>
        public const string Type3030ModelDescription = "A-one 31553 [横:30mm × 縦:30mm] ( 20シート)" + "\r\n"
                                                     + "A-one 31554 [横:30mm × 縦:30mm] (100シート)";
        /// <summary>
        /// <see cref="LabelSheetType.Type3512"/> > ラベル用紙型式の説明
        /// </summary>
        public const string Type3512ModelDescription = "A-one 75295 [横:35mm × 縦:12mm] ( 20シート)" + "\r\n"
                                                     + "A-one 76295 [横:35mm × 縦:12mm] (100シート)";
        /// <summary>
        /// <see cref="LabelSheetType.Type5630"/> > ラベル用紙型式の説明
        /// </summary>
        public const string Type5630ModelDescription = "A-one 72424 [横:56mm × 縦:30mm] ( 20シート)" + "\r\n"
                                                     + "A-one 73424 [横:56mm × 縦:30mm] (100シート)";
        /// <summary>
        /// <see cref="LabelSheetType.Type6020"/> > ラベル用紙型式の説明
        /// </summary>
        public const string Type6020ModelDescription = "A-one 72236 [横:60mm × 縦:20mm] ( 22シート)" + "\r\n"
                                                     + "A-one 73236 [横:60mm × 縦:20mm] (100シート)";

        /// <summary>
        /// 印刷位置のコントローラ(ラベルの型式に対応)
        /// </summary>
        protected IDictionary<LabelSheetType, LabelSheetPositionControl> _positionControls;
        /// <summary>
        /// ラベルの型式を選択するボタン
        /// </summary>
        protected IDictionary<LabelSheetType, RadioButton> _radioButtons;
        /// <summary>
        /// 入力されたマージンを保存する関数(ラベルの型式に対応)
        /// </summary>
        protected IDictionary<LabelSheetType, Action<int, int>> _saveMarinParameters;
        /// <summary>
        /// マージンの初期値を取得する関数(ラベルの型式に対応)
        /// </summary>
        protected IDictionary<LabelSheetType, Func<(int leftMargin, int topMargin)>> _setMarginOffsets;
        /// <summary>
        /// ラベルの型式に対する説明
        /// </summary>
        protected IDictionary<LabelSheetType, string> _labelSheetModel;
        /// <summary>
        /// ラベルの型式に対応した見本
        /// </summary>
        protected IDictionary<LabelSheetType, Bitmap> _sampleImages;
        /// <summary>
        /// ラベルの型式のボタン辞書
        /// </summary>
        protected IDictionary<RadioButton, LabelSheetType> _radioButtonToSheetTypes;

        /// <summary>
        /// These controls are assigned only in Initialize and stay null until it runs, so every
        /// method below depends on that call coming first.
        /// </summary>
        protected NumericUpDown _leftMarginUpDown;
        protected NumericUpDown _topMarginUpDown;
        protected ComboBox _countComboBox;
        protected Panel _positionPanel;
        protected Label _labelSheetLabel;
        protected PictureBox _samplePictureBox;

        /// <summary>
        /// Being protected, the constructor can only be called from derived forms.
        /// </summary>
        protected QrLabelSheetBaseClass()
        {
        }

        /// <summary>
        /// Only the controls are bound here; the type-keyed dictionaries are never assigned in this
        /// class, so a derived form must fill them before any type is selected.
        /// </summary>
        protected void Initialize(Action lockAction, Action unlockAction
            , NumericUpDown leftMarginUpDown, NumericUpDown topMarginUpDown
            , ComboBox comboBox, Panel positionPanel
            , Label labelSheetLabel, PictureBox samplePictureBox)
        {
            _leftMarginUpDown = leftMarginUpDown;
            _topMarginUpDown = topMarginUpDown;
            _countComboBox = comboBox;
            _positionPanel = positionPanel;
            _labelSheetLabel = labelSheetLabel;
            _samplePictureBox = samplePictureBox;
            Init(lockAction, unlockAction);
            // The combo box needs at least one item, or setting index 0 throws
            // ArgumentOutOfRangeException; GetStateAndCheck later parses the selected item.
            _countComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// ボタンのクリックイベントが引かれた場合に呼び出すメソッド
        /// </summary>
        /// <param name="labelSheetType">ラベルの型式</param>
        protected void ChangeSheetTypeUi(LabelSheetType labelSheetType)
        {
            // 初期化
            ChangePositionControl(labelSheetType);
            _setMarginOffsets[labelSheetType]();
            SetMarginUi(labelSheetType);
            _labelSheetLabel.Text = _labelSheetModel[labelSheetType];
            _samplePictureBox.Image = null;
            _samplePictureBox.Image = _sampleImages[labelSheetType];
        }

        private void ChangePositionControl(LabelSheetType labelSheetType)
        {
            // A type with no registered position control throws KeyNotFoundException here.
            var contol = _positionControls[labelSheetType];
            // Clear removes the previous control without disposing it, so the same instance and
            // its selection return when that type is chosen again. The panel therefore holds at
            // most one control, which GetSelectPosition reads at index 0.
            _positionPanel.Controls.Clear();
            _positionPanel.Controls.Add(contol);
            // Fill docking stretches the position control over the whole panel.
            contol.Dock = DockStyle.Fill;
        }

        protected void SetMarginUi(LabelSheetType labelSheetType)
        {
            // 初回読み込み or 設定保存後はラベルの種類に合わせた初期値を表示する。
            var margin = _setMarginOffsets[labelSheetType]();
            // NumericUpDown throws ArgumentOutOfRangeException if a stored margin lies outside its
            // Minimum to Maximum range.
            _leftMarginUpDown.Value = margin.leftMargin;
            _topMarginUpDown.Value = margin.topMargin;
        }

        protected int? GetSelectPosition()
        {
            // An empty panel means no sheet type has been shown yet, so there is no position to
            // report.
            if (_positionPanel.Controls.Count == 0)
            {
                return null;
            }

            var control = _positionPanel.Controls[0] as LabelSheetPositionControl;
            if (control == null)
            {
                return null;
            }

            // The value returned here becomes StateModel.SelectPosition in GetStateAndCheck.
            return control.SelectIndexFromOne();
        }

        protected LabelSheetType GetSheetType()
        {
            // The first checked button found is returned; radio buttons sharing a container allow
            // only one to be checked.
            foreach (var pair in _radioButtonToSheetTypes)
            {
                if (pair.Key.Checked)
                {
                    return pair.Value;
                }
            }

            // If no button is checked, this exception leaves GetStateAndCheck before its own type
            // check runs.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// UI状態を保存する
        /// </summary>
        /// <param name="labelSheetType">ラベルの型式</param>
        protected void SaveParameter(LabelSheetType labelSheetType)
        {
            // 初期値を保存する
            var leftMargin = (int)_leftMarginUpDown.Value;
            // The decimal-to-int cast truncates toward zero, so 2.7 becomes 2.
            var topMargin = (int)_topMarginUpDown.Value;

            // The new margins are stored first so that the file written on the next line includes
            // them.
            _saveMarinParameters[labelSheetType].Invoke(leftMargin, topMargin);

            // The file is written to a fixed absolute path.
            param.Save("C:\\Velnelin\\ParamDosing.xml");
        }

        protected void ShowCaution()
        {
            // The dialog is modal and owned by this form; the using block disposes it once it
            // closes.
            using (var dialog = new QrCreateCautionDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        protected void CheckChangedType(RadioButton r)
        {
            // A switch makes one button lose Checked and another gain it, and only the call for
            // the gaining button continues. The UI is thus rebuilt once per switch.
            if (r.Checked is false)
            {
                return;
            }

            var labelSheetType = GetSheetType();
            ChangeSheetTypeUi(labelSheetType);
        }

        protected (bool result, StateModel model) GetStateAndCheck()
        {
            var labelSheetType = GetSheetType();
            var selectPosition = GetSelectPosition();
            // This throws NullReferenceException when nothing is selected and FormatException when
            // the item text is not an integer.
            var unit = int.Parse(_countComboBox.SelectedItem.ToString());
            var leftMargin = (int)_leftMarginUpDown.Value;
            var topMargin = (int)_topMarginUpDown.Value;

            // ラベルの種類チェック
            if (!Enum.IsDefined(typeof(LabelSheetType), labelSheetType))
            {
                // This can only happen when the type holds a value outside the enum's defined
                // members, such as a cast integer.
                ShowWarningDialog("ラベルシートの種類が選択されていません。");
                return (false, null);
            }
            // selectPosition is null when the panel is empty or holds a control that is not a
            // LabelSheetPositionControl.
            if (!selectPosition.HasValue)
            {
                ShowWarningDialog("印刷位置が選択されていません。");
                return (false, null);
            }

            // The model is built only after both checks pass; any failure returns false with a
            // null model.
            var stateModel = new StateModel()
            {
                SheetType = labelSheetType,
                SelectPosition = selectPosition.Value,
                Unit = unit,
                LeftMarginOffset = leftMargin,
                TopMarginOffset = topMargin,
            };

            return (true, stateModel);
        }

        /// <summary>
        /// StateModel holds the checked values read from the UI at the moment GetStateAndCheck is
        /// called.
        /// </summary>
        public class StateModel
        {
            public LabelSheetType SheetType { get; set; }

            public int SelectPosition { get; set; }

            /// <summary>
            /// Unit is the integer parsed from the count combo box's selected item.
            /// </summary>
            public int Unit { get; set; }

            public int LeftMarginOffset { get; set; }

            public int TopMarginOffset { get; set; }
        }
    }
}
