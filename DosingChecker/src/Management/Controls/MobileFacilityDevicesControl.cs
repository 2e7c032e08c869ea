/*
 * Shows the mobile devices of the currently selected facility in a read-only grid and lets the
 * user rename one. ReFlesh sets the facility label, then ReFleshInternal fetches devices through
 * the management repository, stores the result in _response and hands it to SetToUi, which filters
 * rows by facility and binds them to bindingSource. The refresh button and a rename that reports a
 * change both rerun ReFleshInternal, with Progress shown around the call. CurrentFacility must be
 * set before any refresh, because every path reads its FacilityId.
 */
using System;
using System.Linq;
using System.Threading;

namespace DosingChecker.Management.Controls
{
    public partial class MobileFacilityDevicesControl : Common.BaseUserControl, IManagementControl
    {
        /// <summary>
        /// May be null; every use goes through ?. so no progress indicator appears when it is
        /// unset.
        /// </summary>
        public Share.IContentProgress? Progress { get; set; }
        public Common.IFacilitySelector CurrentFacility { get; set; }
        public ManagementKind Kind => ManagementKind.NextMobileFacilityDevices;

        private readonly WebService.Rest.Repository.IManagementRepository _repository;
        private WebService.Rest.Dto.MobileFacilityDevicesRestOutDto? _response;

        //コンストラクタ
        //--------------------------------------------
        public MobileFacilityDevicesControl()
        {
            InitializeComponent();
            _repository = new WebService.Rest.Repository.ManagementRepository(new Config.BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            // Stays hidden until a successful response reports CanChangeName.
            NameEditButton.Visible = false;
            Initialize();
        }

        public async System.Threading.Tasks.Task ReFlesh()
        {
            // Runs before the try, so an exception here, such as SingleOrDefault finding two
            // matching facilities, reaches the caller instead of the error dialog; no match leaves
            // the label text null.
            facilityNameLabel.Text = Common.LoginInfo
                .GetInstance()
                .LoginArea
                .ApprovedFacilities
                .SingleOrDefault(x => x.FacilityId == CurrentFacility.FacilityId)?
                .FacilityName;

            try
            {
                Progress?.VisibleProgress();
                await ReFleshInternal();
            }
            catch (Exception e)
            {
                Velnelin.Common.Tools.LogOutput.GetInstance().WriteException(e, System.Reflection.MethodInfo.GetCurrentMethod());
                ShowErrorDialog(Common.MessageResource.ViewReFleshFailed);
            }
            finally
            {
                Progress?.HiddenProgress();
            }
        }

        private async System.Threading.Tasks.Task ReFleshInternal()
        {
            var response = await _repository.NextMobileFacilityDevicesLoadAsync(CurrentFacility.FacilityId, CancellationToken.None);
            // On a failed status, _response and the grid keep their previous contents and no
            // dialog is shown here.
            if (!response.IsSuccessfulStatusCode)
            {
                return;
            }

            _response = response.Result!;
            SetToUi(_response);
        }

        private void SetToUi(WebService.Rest.Dto.MobileFacilityDevicesRestOutDto response)
        {
            NameEditButton.Visible = response.CanChangeName;
            // Only devices whose FacilityId equals the current facility are shown, even if the
            // response holds others.
            var gridModel = response
                .Devices
                .Where(x => x.FacilityId == CurrentFacility.FacilityId)
                .Select(x => new GridModel
                {
                    DeviceId = x.DeviceId,
                    Name = x.Name,
                    CreateJst = x.CreateJst,
                    UpdateJst = x.UpdateJst,
                    AllowJst = x.AllowJst,
                }).ToArray();

            // Assigning a new array rebinds the grid; with AutoGenerateColumns off, only the
            // designer columns display it.
            bindingSource.DataSource = gridModel;
        }

        /// <summary>
        /// Handled fully inside, since an exception escaping an async void handler would not reach
        /// any caller.
        /// </summary>
        private async void ReFleshButton_Click(object sender, EventArgs e)
        {
            try
            {
                Progress?.VisibleProgress();
                await ReFleshInternal();
            }
            catch (Exception ex)
            {
                Velnelin.Common.Tools.LogOutput.GetInstance().WriteException(ex, System.Reflection.MethodInfo.GetCurrentMethod());
                ShowErrorDialog(Common.MessageResource.ViewReFleshFailed);
            }
            finally
            {
                Progress?.HiddenProgress();
            }
        }

        private async void NameEditButton_Click(object sender, EventArgs e)
        {
            // Current is null when the grid has no rows, so the click does nothing.
            var currentSelected = bindingSource.Current as GridModel;
            if (currentSelected is null) return;

            using (var dialog = new SubViews.MobileFacilityDeviceEditDialog(CurrentFacility.FacilityId, currentSelected.DeviceId, currentSelected.Name))
            {
                // The dialog is disposed when the using block ends, before the refresh starts.
                dialog.ShowDialog(this);
                if (!dialog.IsChanged)
                {
                    return;
                }
            }

            try
            {
                Progress?.VisibleProgress();
                await ReFleshInternal();
            }
            catch (Exception ex)
            {
                // Unlike the other refresh paths, this shows the raw exception message and writes
                // no log.
                ShowErrorDialog(ex.Message);
            }
            finally
            {
                Progress?.HiddenProgress();
            }

        }

        //**************************************************************
        //  カスタムクラス
        //==============================================================
        public class GridModel
        {
            /// <summary>
            /// Bound to a hidden column; it identifies the device passed to the edit dialog.
            /// </summary>
            public Guid DeviceId { get; set; }

            public string Name { get; set; }

            public DateTimeOffset CreateJst { get; set; }

            public DateTimeOffset UpdateJst { get; set; }

            /// <summary>
            /// Nullable; with the column's NullValue set to null, a missing value shows as an empty
            /// cell.
            /// </summary>
            public DateTimeOffset? AllowJst { get; set; }
        }
    }
}
