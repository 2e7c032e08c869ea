/*
 * Shows a read-only grid of dosing stop error logs fetched from the plan repository, filtered by
 * the facility id given to the constructor or unfiltered when it is null. Load runs the base
 * initialisation and applies grid defaults, then Shown does the first fetch and closes the dialog
 * if that fetch fails. The refresh button runs the same fetch but leaves the dialog open on
 * failure. ReFleshAsync maps each log into a BindModel row, and the designer binds those rows to
 * columns by property name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Common;
using DosingChecker.Config;
using Velnelin.Fukuyakkun.DataModels;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服薬の停止エラーログ一覧画面
    /// </summary>
    public partial class DosingStopErrorLogsDialog : BaseClass
    {
        /// <summary>施設ID(nullは施設で絞り込まない)</summary>
        private readonly Guid? _facilityId;

        /// <summary>BFFリポジトリ</summary>
        private readonly IPlanRepository _repository;

        /// <summary>コンストラクタ</summary>
        public DosingStopErrorLogsDialog(Guid? facilityId)
        {
            // InitializeComponent must come first so that grid and bindingSource exist before the
            // fields are set or any event handler runs.
            InitializeComponent();
            _facilityId = facilityId;
            // The repository is handed this form through its behaviour object, so HTTP status
            // handling can refer back to this dialog.
            _repository = new PlanRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        private void DosingStopErrorLogsDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Init runs before the grid defaults are applied; an exception from either logs,
                // shows the initialisation error and closes the dialog.
                Init();
                DataGridViewHelper.SetDefault(grid);
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        private async void DosingStopErrorLogsDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // The progress lock is held across the await, and the finally block releases it
                // whether the fetch succeeds, returns false or throws.
                VisibleToProgressLock();
                // A false result on first display closes the dialog, so it does not stay open with
                // an empty grid after a failed initial load.
                if (!await ReFleshAsync())
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>ログを取得して表示する</summary>
        private async Task<bool> ReFleshAsync()
        {
            // CancellationToken.None means closing the dialog does not abort a request that is
            // still running.
            var result = await _repository.LoadDosingStopErrorLogsAsync(_facilityId, CancellationToken.None);
            // On a failed status code this returns false without showing any message here, and
            // bindingSource keeps whatever rows it already had.
            if (!result.IsSuccessfulStatusCode)
            {
                return false;
            }
            // A business-level failure shows the server's user message. On success, a null log
            // list is treated as empty, rows are sorted newest first by the raw CreateAt value and
            // then mapped. Device joins the area and facility codes with a hyphen when either one
            // has a value, so area 3 with no facility code gives "3-", and neither code gives an
            // empty string.
            if (!result.Result.IsSuccess)
            {
                ShowErrorDialog(result.Result.UserMessage);
                return false;
            }

            // Newest first.
            bindingSource.DataSource = (result.Result.Logs ?? Array.Empty<DosingStopErrorLogsRestItem>())
                .OrderByDescending(x => x.CreateAt)
                .Select(x => new BindModel
                {
                    RowNo = x.RowNo,
                    CreateAt = x.CreateAt.ToString("yyyy/MM/dd HH:mm:ss"),
                    FacilityName = x.FacilityName,
                    Device = x.DeviceAreaCode.HasValue || x.DeviceFacilityCode.HasValue
                        ? $"{x.DeviceAreaCode}-{x.DeviceFacilityCode}"
                        : string.Empty,
                    ScanDate = x.ScanDate.HasValue ? x.ScanDate.Value.ToString("yyyy/MM/dd HH:mm:ss") : string.Empty,
                    ResultErrorKind = x.ResultErrorKind.GetContainsErrorNamesToJoin("、"),
                    ResidentName = x.ResidentName,
                    StaffQr = x.StaffQr,
                    ResidentQr = x.ResidentQr,
                    MedicineQr = x.MedicineQr,
                })
                .ToArray();
            return true;
        }

        private async void ReFleshButton_Click(object sender, EventArgs e)
        {
            try
            {
                VisibleToProgressLock();
                // The bool result is ignored here, so a failed refresh leaves the dialog open with
                // its previous rows.
                await ReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.ReFleshFailed);
                ShowErrorDialog(ErrorMessageResource.ReFleshFailed);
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

        /// <summary>一覧の1行</summary>
        public class BindModel
        {
            /// <summary>
            /// These property names must match the DataPropertyName strings set in the designer;
            /// renaming one leaves its column blank.
            /// </summary>
            public long RowNo { get; set; }

            /// <summary>
            /// CreateAt and ScanDate arrive already formatted as strings, so the grid shows them
            /// exactly as ReFleshAsync wrote them.
            /// </summary>
            public string CreateAt { get; set; }

            public string FacilityName { get; set; }

            public string Device { get; set; }

            public string ScanDate { get; set; }

            public string ResultErrorKind { get; set; }

            public string ResidentName { get; set; }

            public string StaffQr { get; set; }

            public string ResidentQr { get; set; }

            public string MedicineQr { get; set; }
        }
    }
}
