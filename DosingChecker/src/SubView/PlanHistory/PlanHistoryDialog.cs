/*
 * Hosts two tabs, a facility plan list and a registered-plan history, and shows, fills and exports
 * each one according to the permission flags passed in. On load, lock and unlock actions for both
 * child controls and both buttons are handed to the base class. Each child control is initialised
 * only if its read flag is set, and it receives this dialog so it can call the progress and
 * message methods below. The CSV button takes the selected tab's rows and writes them in the
 * chosen encoding. Closing the dialog cancels both children.
 */
using Common;
using System;
using System.Windows;
using System.Windows.Forms;
using static WebService.Rest.Dto.PlanByResidentInitializeRestOutDto;

namespace DosingChecker.SubView.PlanHistory
{
    /// <summary>
    /// 予定状況確認 表示
    /// </summary>
    public partial class PlanHistoryDialog : BaseClass, IView
    {
        /// <summary>
        /// 施設ID
        /// </summary>
        private readonly Guid _facilityId;
        /// <summary>
        /// 施設名
        /// </summary>
        private readonly string _facilityName;
        private readonly PlanStatusSubViewPermission _permission;

        /// <summary>
        /// 全予定状況
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="facilityName">施設名</param>
        public PlanHistoryDialog(Guid facilityId, string facilityName, PlanStatusSubViewPermission permission)
        {
            InitializeComponent();

            this._facilityId = facilityId;
            this._facilityName = facilityName;
            // A null permission is replaced with a default-constructed one, so later flag reads
            // never dereference null.
            this._permission = permission ?? new PlanStatusSubViewPermission();
        }

        /// <summary>
        /// 予定状況確認 表示読込
        /// </summary>
        private void PlanHistoryDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // 画面の共通初期化
                base.Init(() =>
                {
                    this.planByFacilityControl1.LockControl();
                    this.planRegisteredHistoryControl1.LockControl();

                    // Detaching the handlers while locked means clicks on the CSV or close button
                    // do nothing until the unlock action reattaches them.
                    this.CsvButton.Click -= this.CsvButton_Click;
                    this.CloseButton.Click -= this.CloseButton_Click;
                }, () =>
                {
                    this.planByFacilityControl1.UnlockControl();
                    this.planRegisteredHistoryControl1.UnlockControl();

                    // Removing before adding keeps exactly one subscription. The designer has
                    // already attached one, and the unlock action may run more than once.
                    this.CsvButton.Click -= this.CsvButton_Click;
                    this.CsvButton.Click += this.CsvButton_Click;

                    this.CloseButton.Click -= this.CloseButton_Click;
                    this.CloseButton.Click += this.CloseButton_Click;
                });

                // 文字コードコンボボックスの初期化
                UiUtil.InitializeEncodingComboBox(this.encodingComboBox);

                // The encoding box and CSV button are shown if either tab may export. Which tab
                // may actually export is checked again in CsvButton_Click.
                this.encodingComboBox.Visible = this.CsvButton.Visible =
                    this._permission.CanSubViewHistoryCsvOutput || this._permission.CanSubViewPlanFacilityCsvOutput;
                this.planByFacilityControl1.Visible = this._permission.CanSubViewPlanFacilityRead;
                this.planRegisteredHistoryControl1.Visible = this._permission.CanSubViewHistoryRead;

                // Initialisation is skipped for a tab the user cannot read, so a hidden control
                // never receives the facility.
                if (this._permission.CanSubViewPlanFacilityRead == true)
                {
                    this.planByFacilityControl1.InitializeControl(this._facilityId, this._facilityName, this);
                }

                if (this._permission.CanSubViewHistoryRead == true)
                {
                    this.planRegisteredHistoryControl1.InitializeControl(this._facilityId, this._facilityName, this);
                }

                // Without facility read permission, the history tab is selected so the first tab's
                // hidden control is not what the user sees.
                if (this._permission.CanSubViewPlanFacilityRead == false)
                {
                    this.tab.SelectedTab = this.planRegisteredHistoryTabPage;
                }

                // Output mode is set even for a control that was not initialised.
                this.planByFacilityControl1.SetOutputMode(this._permission.CanSubViewPlanFacilityCsvOutput);
                this.planRegisteredHistoryControl1.SetOutputMode(this._permission.CanSubViewHistoryCsvOutput);
            }
            catch (Exception ex)
            {
                // エラー画面表示
                base.LogInitializeError(ex, System.Reflection.MethodInfo.GetCurrentMethod());

                // Any failure during setup is logged, reported, and then closes the dialog instead
                // of leaving a partly built form open.
                this.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                this.Close();
            }
        }

        /// <summary>
        /// CSV出力を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CsvButton_Click(object sender, EventArgs e)
        {
            // 保存ファイル名選択の場合
            if (this.saveFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // 内容を取得する
            string[] csvContent;
            // Export depends on both the selected tab and its own CSV flag. For example, with the
            // history tab selected and only the facility CSV flag set, the button is visible and
            // the file name is chosen, but the method returns at the else branch without writing
            // anything.
            if (this.tab.SelectedTab == this.planByFacilityTabPage
                && this._permission.CanSubViewPlanFacilityCsvOutput)
            {
                csvContent = this.planByFacilityControl1.CsvContent();
            }
            else if (this.tab.SelectedTab == this.planRegisteredHistoryTabPage
                && this._permission.CanSubViewHistoryCsvOutput)
            {
                csvContent = this.planRegisteredHistoryControl1.CsvContent();
            }
            else
            {
                return;
            }

            // The file is written with the encoding currently selected in the combo box, and only
            // after a tab's content has been chosen.
            UiUtil.FileOutput(this.saveFileDialog.FileName, csvContent, this.encodingComboBox.CurrentEncoding);

            this.ShowInfoDialog(ErrorMessageResource.CsvOutputCompleted);
        }

        /// <summary>
        /// 進捗ダイアログ表示
        /// </summary>
        public void VisibleProgress()
        {
            base.VisibleToProgressLock();
        }

        /// <summary>
        /// 進捗ダイアログ非表示
        /// </summary>
        public void InvisibleProgress()
        {
            base.InvisibleToProgressUnlock();
        }

        /// <summary>
        /// エラーダイアログ表示
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public void ShowErrorDialog(string message)
        {
            base.ShowErrorDialog(message);
        }

        /// <summary>
        /// 警告ダイアログ表示
        /// </summary>
        /// <param name="message">警告メッセージ</param>
        public void ShowWarningDialog(string message)
        {
            base.ShowWarningDialog(message);
        }

        /// <summary>
        /// 情報ダイアログ表示
        /// </summary>
        /// <param name="message">情報メッセージ</param>
        public void ShowInfoDialog(string message)
        {
            base.ShowInfoDialog(message);
        }

        /// <summary>
        /// 閉じるをクリックした時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 閉じる時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlanHistoryDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both children are told to cancel as the form closes. The null-conditional calls skip
            // a control that is null.
            this.planByFacilityControl1?.Cancel();
            this.planRegisteredHistoryControl1?.Cancel();
        }
    }
}
