/*
 * Part of the plan screen control: fills a grid with take-timing rows, handles showing and hiding
 * the screen, and holds the bind model for each resident row. Showing the screen records the
 * facility, subscribes to facility-change and QR-code events, then refreshes the display. Hiding
 * can be cancelled by an unsaved-changes prompt; otherwise it removes the facility-change
 * subscription added on show. A resident's hospitalization state and its icon are set together
 * through one method, so the flag, the period and the icon stay in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Properties;
using static DosingChecker.DosingCheckerMain;
using WebService.Rest.Dto.Shared;

namespace DosingChecker.Contents
{
    /// <summary>
    /// 予定画面
    /// </summary>
    public partial class PlanControl : BaseContentControl, IContentControl
    {
        /// <summary>
        /// Static with an initial and maximum count of one, so a single semaphore is shared by
        /// every PlanControl instance and only one holder can enter at a time.
        /// </summary>
        private static readonly SemaphoreSlim Semaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// 指定した時間設定区分で優先度の高い服用区分を持つ服用時点の行を作成する
        /// </summary>
        /// <param name="g"></param>
        /// <param name="kind"></param>
        /// <param name="takeTimings"></param>
        private void AddHighPriorityTakeTimingRows(System.Windows.Forms.DataGridView g, Velnelin.Fukuyakkun.DataModels.DosingTimeSettingKind kind, IEnumerable<PlanTakeTimingRestItem> takeTimings)
        {
            // Existing rows are removed first, so the grid shows only the rows for this call; a
            // null takeTimings list leaves the grid empty.
            g.Rows.Clear();
            // Only items that match the given kind and also have a high-priority dosing kind
            // become rows, appended in input order.
            foreach (PlanTakeTimingRestItem m in (from x in (from x in takeTimings ?? new PlanTakeTimingRestItem[0]
                                                  where x.TimeSettingKind == kind
                                                  select x).AsEnumerable<PlanTakeTimingRestItem>()
                                                  where x.HasHighPriorityDosingKind
                                                  select x).AsEnumerable<PlanTakeTimingRestItem>())
            {
                this.CreateGridRowAndAddLast(g, m);
            }
        }

        internal static void SetControlVisible(Control b, bool? visible)
        {
            // A null value is treated as false, so the control is hidden.
            b.Visible = visible.GetValueOrDefault();
        }

        /// <summary>
        /// 画面表示時の処理
        /// </summary>
        /// <param name="facilityId"></param>
        /// <returns></returns>
        private async Task<bool> ShowContentAsync(Guid facilityId)
        {
            // These two calls run while ContentFacilityId still holds the previous facility,
            // before it is overwritten.
            this.IsChangeFacility(facilityId);
            this.FacilityChangeCleanup(facilityId);
            this.ContentFacilityId = facilityId;
            this.AddFacilityChangeEvent(new FacilityEventHandler(this.FacilityChangedAsync));
            this.AddQrCodeReceiveEvent();
            // The refresh runs after the event subscriptions, and the method returns true once it
            // completes.
            await this.ReFlashDisplayAsync();
            return true;
        }

        /// <summary>
        /// 画面非表示時の処理
        /// 変更が保存されておらず、確認で「いいえ」が選ばれた場合は非表示にしない
        /// </summary>
        /// <returns></returns>
        private async Task<bool> HideContentAsync()
        {
            try
            {
                // Because of short-circuiting, the dialog appears only when the setting is on,
                // something has changed and no ignore option applies; answering no keeps the
                // screen and leaves the handler subscribed.
                if (this.Param.param.PlanViewHiddenSaveConfirm && this.IsAnyChanged() && !this.HasIgnoreNotPlanOption() && MsgBox.ConfirmIsNo(this, MessageResource.PlanScreenHiddenConfirm, "確認"))
                {
                    return await Task.FromResult(false);
                }
                // A new delegate for the same method on the same instance compares equal, so this
                // removes the handler added in ShowContentAsync.
                this.RemoveFacilityChangeEvent(new FacilityEventHandler(this.FacilityChangedAsync));
                return await Task.FromResult(true);
            }
            catch
            {
                // On any exception the handler is still removed and hiding is allowed.
                this.RemoveFacilityChangeEvent(new FacilityEventHandler(this.FacilityChangedAsync));
                return await Task.FromResult(true);
            }
        }

        /// <summary>
        /// Pairs a label text with its background colour.
        /// </summary>
        private struct AutoBatchSettings
        {
            public string Text { get; set; }
            public Color BackColor { get; set; }
        }

        /// <summary>
        /// 入居者情報の表示内容
        /// </summary>
        public class ResidentBindModel
        {
            public ResidentBindModel(WebService.Rest.Dto.Shared.ResidentRestItem resident)
            {
                // The phonetic name comes as one string; the part before the first space is the
                // family name.
                var phonetic = (resident.NamePhonetic ?? string.Empty).Trim().Split(new[] { ' ', '　' }, 2, StringSplitOptions.RemoveEmptyEntries);
                RowNo = resident.ResidentRowNo;
                ResidentId = resident.ResidentId;
                LocalId = resident.LocalId;
                Room = resident.Room;
                FullName = resident.Name;
                // For a reading of "ヤマダ タロウ", the family part is "ヤマダ" and the given part is
                // "タロウ"; with no space the given part is empty, and because the split count is
                // two, any further words stay in the given part.
                LastNamePhonetic = phonetic.Length > 0 ? phonetic[0] : string.Empty;
                FirstNamePhonetic = phonetic.Length > 1 ? phonetic[1] : string.Empty;
                // Each new model starts as not hospitalized, with the blank icon.
                SetHospitalization(false, null, null);
            }

            /// <summary>
            /// 入居者RowID
            /// </summary>
            public long RowNo { get; set; }

            /// <summary>
            /// 入院中？
            /// </summary>
            public bool IsHospitalization { get; set; }

            /// <summary>
            /// 入院期間：From
            /// </summary>
            public DateTime? HospitalizationFrom { get; set; }

            /// <summary>
            /// 入院期間：To
            /// </summary>
            public DateTime? HospitalizationTo { get; set; }

            /// <summary>
            /// 入院アイコン（入院開始日が今日以前：赤、入院開始日が今日より後：グレー、入院なし：透明）
            /// </summary>
            public Bitmap Hospitalization { get; set; }

            /// <summary>
            /// 入居者管理番号
            /// </summary>
            public string LocalId { get; set; }

            /// <summary>
            /// 居室番号
            /// </summary>
            public string Room { get; set; }

            /// <summary>
            /// フルネーム表示用
            /// </summary>
            public string FullName { get; set; }

            /// <summary>
            /// 姓の表示用
            /// </summary>
            public string LastNamePhonetic { get; set; }

            /// <summary>
            /// 名の表示用
            /// </summary>
            public string FirstNamePhonetic { get; set; }

            /// <summary>
            /// 入居者ID
            /// </summary>
            public Guid ResidentId { get; set; }

            /// <summary>
            /// 病院関係アイコンの設定
            /// </summary>
            /// <param name="isEnabled"></param>
            /// <param name="hospitalizationFrom"></param>
            /// <param name="hospitalizationTo"></param>
            public void SetHospitalization(bool isEnabled, DateTime? hospitalizationFrom, DateTime? hospitalizationTo)
            {
                this.IsHospitalization = isEnabled;
                this.HospitalizationFrom = hospitalizationFrom;
                this.HospitalizationTo = hospitalizationTo;
                // The local function reads the parameters rather than the properties, but both
                // hold the same values at this point.
                this.Hospitalization = LoadIcon();
                Bitmap LoadIcon()
                {
                    if (!isEnabled)
                    {
                        return Resources.icon_blank;
                    }
                    else if (hospitalizationFrom <= DateTime.Today)
                    {
                        return Resources.icon_hospitalization_red;
                    }
                    else
                    {
                        return Resources.icon_hospitalization_gray;
                    }
                }
            }
        }
        /// <summary>
        /// Holds a reference to one ResidentBindModel.
        /// </summary>
        public class CurrentResident
        {
            public ResidentBindModel Resident { get; set; }
        }
    }
}
