/*
 * Lets the user pick one take timing for a facility from a grid loaded through the plan
 * repository, and hands the chosen ID and name back through two properties. Load prepares the grid
 * and shows the facility name. Shown then fetches the list under a progress lock, binds it and
 * reselects the caller's current timing. The select button and a grid double-click both go through
 * CommitInternal, which fills the result properties and sets DialogResult to OK. The close button
 * leaves those properties at null and empty.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 予定一括登録 服用時点選択画面
    /// </summary>
    public partial class BlockPlanTakeTimingMastersSelectDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>施設名</summary>
        private readonly string _facilityName;

        /// <summary>初期選択の服用時点ID</summary>
        private readonly Guid? _initialTakeTimingId;

        /// <summary>BFFリポジトリ</summary>
        private readonly IPlanRepository _repository;

        /// <summary>選択された服用時点ID</summary>
        public Guid? SelectTakeTimingId { get; private set; }

        /// <summary>選択された服用時点名</summary>
        public string SelectTakeTimingName { get; private set; } = string.Empty;

        /// <summary>コンストラクタ</summary>
        public BlockPlanTakeTimingMastersSelectDialog(Guid facilityId, string facilityName, Guid? currentTakeTimingId)
        {
            InitializeComponent();
            _facilityId = facilityId;
            _facilityName = facilityName ?? string.Empty;
            _initialTakeTimingId = currentTakeTimingId;
            // The repository is given a status-code behavior tied to this form, which is why the
            // Shown handler can close on a failed status without showing a message of its own.
            _repository = new PlanRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        private void BlockPlanTakeTimingMastersSelectDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                DataGridViewHelper.SetDefault(grid);
                DataGridViewHelper.SetDefaultRowHeight(grid);
                facilityTextBox.Text = _facilityName;
            }
            catch (Exception ex)
            {
                // Any failure during setup logs, shows the initialize error and closes the form
                // before it can be used.
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        private async void BlockPlanTakeTimingMastersSelectDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // The lock is taken before the await and released in finally, so it is undone
                // alike on success, on the early return after a failed status and on an exception.
                VisibleToProgressLock();

                var result = await _repository.PlanRegisterBlockTakeTimingsLoadAsync(_facilityId, CancellationToken.None);
                // The status-code behavior has already reported the failure.
                if (!result.IsSuccessfulStatusCode)
                {
                    Close();
                    return;
                }

                var binds = result.Result.TakeTimings
                    .Select(x => new BindModel
                    {
                        TakeTimingId = x.TakeTimingId,
                        TakeTimingName = x.TakeTimingName,
                        PharmacyName = x.PharmacyName,
                    })
                    .ToArray();
                bindingSource.DataSource = binds;

                // The current choice of the caller is selected again when it is still listed.
                int index = Array.FindIndex(binds, x => x.TakeTimingId == _initialTakeTimingId);
                // When _initialTakeTimingId is null, the lifted Guid comparison is false for every
                // row, so index is -1 and the position stays where binding left it.
                if (index >= 0)
                {
                    bindingSource.Position = index;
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

        private void SelectButton_Click(object sender, EventArgs e)
        {
            CommitInternal();
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click commits only when Dgv.Has accepts the event args; any other
            // double-click on the grid is ignored.
            if (!Dgv.Has(grid, e))
            {
                return;
            }
            CommitInternal();
        }

        /// <summary>選択行を結果として確定する</summary>
        private void CommitInternal()
        {
            // Current is null when the list is empty or no row is positioned, so the user is
            // warned and the result properties keep their earlier values.
            if (!(bindingSource.Current is BindModel model))
            {
                ShowWarningDialog("服用時点を選択してください。");
                return;
            }

            SelectTakeTimingId = model.TakeTimingId;
            SelectTakeTimingName = model.TakeTimingName;
            // Setting DialogResult closes a form shown modally, so both result properties must be
            // assigned before this line.
            DialogResult = DialogResult.OK;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing here leaves SelectTakeTimingId and SelectTakeTimingName untouched, so the
            // caller sees no selection.
            Close();
        }

        /// <summary>一覧の1行</summary>
        public class BindModel
        {
            public Guid TakeTimingId { get; set; }

            public string TakeTimingName { get; set; }

            public string PharmacyName { get; set; }
        }
    }
}
