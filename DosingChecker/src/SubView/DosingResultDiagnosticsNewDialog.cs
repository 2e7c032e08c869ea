/*
 * Shows the QR read diagnostics for one dosing record in read-only boxes. The constructor keeps
 * the facility and dosing IDs and builds the repository with a status-code behavior bound to this
 * form. Load runs the base initialisation, and Shown fetches the data and fills the boxes. The
 * form closes on any failure.
 */
using System;
using System.Reflection;
using System.Threading;
using Common;
using DosingChecker.Config;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服薬実績の診断情報(QR読取り情報)表示画面
    /// </summary>
    public partial class DosingResultDiagnosticsNewDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>服薬ID</summary>
        private readonly Guid _dosingId;

        /// <summary>服薬結果一覧リポジトリ</summary>
        private readonly IDosingResultListRepository _repository;

        /// <summary>コンストラクタ</summary>
        public DosingResultDiagnosticsNewDialog(Guid facilityId, Guid dosingId)
        {
            InitializeComponent();
            _facilityId = facilityId;
            _dosingId = dosingId;
            _repository = new DosingResultListRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        private void DosingResultDiagnosticsNewDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                Close();
            }
        }

        /// <summary>
        /// This handler is async void, so every exception must be caught here, because no caller
        /// can observe it.
        /// </summary>
        private async void DosingResultDiagnosticsNewDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // The progress lock is taken before the await. The finally block releases it on
                // success, on the early return and after an error.
                VisibleToProgressLock();

                var result = await _repository.GetDiagnosticsReadQrhAsync(_facilityId, _dosingId, CancellationToken.None);
                // The status-code behavior has already reported the failure.
                if (!result.IsSuccessfulStatusCode)
                {
                    Close();
                    return;
                }

                var dto = result.Result;
                // Row number and ID are converted with ToString, while the remaining fields are
                // assigned as strings directly.
                dosingRowNoTextBox.Text = dto.DosingRowNo.ToString();
                dosingIdTextBox.Text = dto.DosingId.ToString();
                planResidentTextBox.Text = dto.PlanResidentFullName;
                medicationResidentTextBox.Text = dto.MedicationResidentFullName;
                modeTextBox.Text = dto.ModeDisplay;
                residentQrTextBox.Text = dto.ResidentQr;
                staffQrTextBox.Text = dto.StaffQr;
                medicationQrTextBox.Text = dto.MedicationQr;
            }
            catch (Exception ex)
            {
                // The error is logged and shown, and then the dialog closes so no partly filled
                // form stays open.
                LogError(ex, MethodBase.GetCurrentMethod(), "診断情報の取得に失敗しました。");
                ShowErrorDialog("診断情報の取得に失敗しました。");
                Close();
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
