/*
 * Lets the user pick the search's sort kind, facility grouping and resident order. The constructor
 * stores the incoming values and builds one radio button per entry of SortKinds, and Load checks
 * the controls that match those values. OK copies the checked controls back into the public
 * properties, writes them to the shared parameters, and returns OK. Close or Escape returns Cancel
 * and leaves the properties as they were.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Velnelin.Fukuyakkun.V1.Shared.ResultSearch;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服薬実績検索の表示順序設定画面。
    /// 設定した表示順序は次回起動時の初期値としてパラメータファイルにも保存する。
    /// </summary>
    public class DosingSearchSortConditionDialog : BaseClass
    {
        /// <summary>表示順序の選択肢（表示順）</summary>
        private static readonly DosingResultSearchSortKind[] SortKinds =
        {
            DosingResultSearchSortKind.ResultAt,
            DosingResultSearchSortKind.PlanAtThenResultAt,
            DosingResultSearchSortKind.PlanAtThenResident,
#pragma warning disable 612
            DosingResultSearchSortKind.Obsolete,
#pragma warning restore 612
        };

        /// <summary>表示順序ラジオボタンと値の対応</summary>
        private readonly Dictionary<RadioButton, DosingResultSearchSortKind> _sortKindRadioButtons = new Dictionary<RadioButton, DosingResultSearchSortKind>();

        /// <summary>選択された表示順序</summary>
        public DosingResultSearchSortKind SortKind { get; private set; }

        /// <summary>施設ごとにまとめて表示するか</summary>
        public bool IsFacilityGrouping { get; private set; }

        /// <summary>入居者の並び順</summary>
        public DosingResultSearchSortResidentKind SortResidentKind { get; private set; }

        /// <summary>コンストラクタ</summary>
        public DosingSearchSortConditionDialog(DosingResultSearchSortKind sortKind, bool isFacilityGrouping, DosingResultSearchSortResidentKind sortResidentKind)
        {
            // This must run first, because the loop below adds buttons to sortKindGroupBox, which
            // is created here.
            InitializeComponent();

            SortKind = sortKind.Validate();
            IsFacilityGrouping = isFacilityGrouping;
            SortResidentKind = sortResidentKind.Validate();

            // 表示順序の選択肢を生成する
            var top = 24;
            // Buttons stack 28 pixels apart from y=24, so the four kinds sit at 24, 52, 80 and 108
            // inside the 136-pixel-high group box. A fifth kind would start at 136, the box's full
            // height.
            foreach (var kind in SortKinds)
            {
                var radioButton = new RadioButton
                {
                    AutoSize = true,
                    Font = new Font("MS UI Gothic", 12F),
                    Location = new Point(16, top),
                    Text = kind.GetDisplayText(),
                };
                // The handler is attached before any button is checked, so checking one in Load
                // also fills descriptionLabel.
                radioButton.CheckedChanged += SortKindRadioButton_CheckedChanged;
                // This button-to-kind map is the only link used to read the selection back in
                // OkButton_Click.
                _sortKindRadioButtons.Add(radioButton, kind);
                sortKindGroupBox.Controls.Add(radioButton);
                top += 28;
            }
        }

        /// <summary>Loadイベント</summary>
        private void DosingSearchSortConditionDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();

                // First throws if no button carries SortKind, and the catch then shows the
                // initialise error and closes the dialog.
                _sortKindRadioButtons.First(x => x.Value == SortKind).Key.Checked = true;
                facilityGroupingCheckBox.Checked = IsFacilityGrouping;
                // If SortResidentKind is neither value, both buttons stay unchecked, and OK later
                // treats that as RoomThenName.
                residentRoomRadioButton.Checked = SortResidentKind == DosingResultSearchSortResidentKind.RoomThenName;
                residentNameRadioButton.Checked = SortResidentKind == DosingResultSearchSortResidentKind.NameThenRoom;
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>表示順序の変更時、その説明を表示する</summary>
        private void SortKindRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = (RadioButton)sender;
            // Both the button losing the check and the one gaining it raise this event, and only
            // the newly checked one updates the text.
            if (!radioButton.Checked)
            {
                return;
            }

            descriptionLabel.Text = _sortKindRadioButtons[radioButton].GetDescriptionText();
        }

        /// <summary>設定ボタンクリック</summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The group box makes these radio buttons mutually exclusive, so First finds the
                // single checked one.
                SortKind = _sortKindRadioButtons.First(x => x.Key.Checked).Value;
                IsFacilityGrouping = facilityGroupingCheckBox.Checked;
                SortResidentKind = residentNameRadioButton.Checked
                    ? DosingResultSearchSortResidentKind.NameThenRoom
                    : DosingResultSearchSortResidentKind.RoomThenName;

                // 次回の初期表示順序として保存する
                var sortParameter = Parameters.GetInstance().param.DosingResultListSort;
                // The sort section of the shared parameter instance is changed in place before
                // Save, so the new values stay in memory even if writing the file fails.
                sortParameter.SortKind = SortKind;
                sortParameter.IsSortFacilityGrouping = IsFacilityGrouping;
                sortParameter.SortResidentKind = SortResidentKind;
                Parameters.GetInstance().Save(@"C:\Velnelin\ParamDosing.xml");
            }
            catch (Exception ex)
            {
                // 保存に失敗しても今回の検索条件には反映する
                LogError(ex, MethodBase.GetCurrentMethod(), "表示順序の保存に失敗しました。");
            }

            // This line is also reached after the catch, so the dialog closes with OK whether or
            // not the save succeeded.
            DialogResult = DialogResult.OK;
        }

        /// <summary>閉じるボタンクリック</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Designer

        private GroupBox sortKindGroupBox;
        private Label descriptionLabel;
        private CheckBox facilityGroupingCheckBox;
        private GroupBox residentGroupBox;
        private RadioButton residentRoomRadioButton;
        private RadioButton residentNameRadioButton;
        private ucCommandButton OkButton;
        private ucCommandButton CloseButton;

        private void InitializeComponent()
        {
            this.sortKindGroupBox = new GroupBox();
            this.descriptionLabel = new Label();
            this.facilityGroupingCheckBox = new CheckBox();
            this.residentGroupBox = new GroupBox();
            this.residentRoomRadioButton = new RadioButton();
            this.residentNameRadioButton = new RadioButton();
            this.OkButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            this.sortKindGroupBox.SuspendLayout();
            this.residentGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // sortKindGroupBox
            // 
            this.sortKindGroupBox.Font = new Font("MS UI Gothic", 12F);
            this.sortKindGroupBox.Location = new Point(12, 12);
            this.sortKindGroupBox.Name = "sortKindGroupBox";
            this.sortKindGroupBox.Size = new Size(480, 136);
            this.sortKindGroupBox.TabIndex = 0;
            this.sortKindGroupBox.TabStop = false;
            this.sortKindGroupBox.Text = "表示順序";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.BackColor = Color.FloralWhite;
            this.descriptionLabel.BorderStyle = BorderStyle.FixedSingle;
            this.descriptionLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.descriptionLabel.Location = new Point(12, 156);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Padding = new Padding(4);
            this.descriptionLabel.Size = new Size(480, 40);
            this.descriptionLabel.TabIndex = 1;
            // 
            // facilityGroupingCheckBox
            // 
            this.facilityGroupingCheckBox.AutoSize = true;
            this.facilityGroupingCheckBox.Font = new Font("MS UI Gothic", 12F);
            this.facilityGroupingCheckBox.Location = new Point(16, 208);
            this.facilityGroupingCheckBox.Name = "facilityGroupingCheckBox";
            this.facilityGroupingCheckBox.TabIndex = 2;
            this.facilityGroupingCheckBox.Text = "施設ごとにまとめて表示する";
            this.facilityGroupingCheckBox.UseVisualStyleBackColor = true;
            // 
            // residentGroupBox
            // 
            this.residentGroupBox.Controls.Add(this.residentRoomRadioButton);
            this.residentGroupBox.Controls.Add(this.residentNameRadioButton);
            this.residentGroupBox.Font = new Font("MS UI Gothic", 12F);
            this.residentGroupBox.Location = new Point(12, 240);
            this.residentGroupBox.Name = "residentGroupBox";
            this.residentGroupBox.Size = new Size(480, 60);
            this.residentGroupBox.TabIndex = 3;
            this.residentGroupBox.TabStop = false;
            this.residentGroupBox.Text = "入居者の並び順";
            // 
            // residentRoomRadioButton
            // 
            this.residentRoomRadioButton.AutoSize = true;
            this.residentRoomRadioButton.Location = new Point(16, 26);
            this.residentRoomRadioButton.Name = "residentRoomRadioButton";
            this.residentRoomRadioButton.TabIndex = 0;
            this.residentRoomRadioButton.Text = "部屋番号順";
            this.residentRoomRadioButton.UseVisualStyleBackColor = true;
            // 
            // residentNameRadioButton
            // 
            this.residentNameRadioButton.AutoSize = true;
            this.residentNameRadioButton.Location = new Point(160, 26);
            this.residentNameRadioButton.Name = "residentNameRadioButton";
            this.residentNameRadioButton.TabIndex = 1;
            this.residentNameRadioButton.Text = "氏名順";
            this.residentNameRadioButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OkButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.OkButton.CustomIcon = ucCommandButton.IconType.None;
            this.OkButton.Location = new Point(246, 312);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new Size(120, 42);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "設定";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
            this.CloseButton.Location = new Point(372, 312);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // DosingSearchSortConditionDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new Size(504, 366);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.residentGroupBox);
            this.Controls.Add(this.facilityGroupingCheckBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.sortKindGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DosingSearchSortConditionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "表示順序設定";
            this.Load += new EventHandler(this.DosingSearchSortConditionDialog_Load);
            this.residentGroupBox.ResumeLayout(false);
            this.residentGroupBox.PerformLayout();
            this.sortKindGroupBox.ResumeLayout(false);
            this.sortKindGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
