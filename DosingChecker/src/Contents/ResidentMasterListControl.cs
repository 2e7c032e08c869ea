/*
 * Shows the resident master list of the current facility in a bound grid, with a photo pane for
 * the selected row and command buttons whose visibility follows the permission block returned with
 * each list load. Sort changes, group filter changes, facility switches, create, edit, CSV import,
 * group editing, FDS sync, allocation and the QR and patient-ID dialogs all end in
 * DisplayReFleshAsync. That method reloads through the REST repository, rebuilds the binding
 * array, reapplies permissions and column visibility, appends one column per group, and returns to
 * a remembered row. _gridPositionHandler decides which row that is: callers clear it, keep the
 * current resident, or set a resident before reloading. The selected resident's thumbnail is
 * fetched asynchronously whenever the binding position moves, and the result is dropped if the
 * selection changed meanwhile.
 */
using Common;
using DosingChecker.Config;
using DosingChecker.Fds;
using DosingChecker.Share;
using DosingChecker.SubView;
using DosingChecker.SubView.LabelSheet;
using DosingChecker.Lanrilor;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels.Master;
using Velnelin.Fukuyakkun.V1.Shared.Enums;
using Prescribe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using Point = System.Drawing.Point;

namespace DosingChecker.Contents
{
    /// <summary>
    /// 入居者一覧表示
    /// </summary>
    public partial class ResidentMasterListControl : BaseContentControl, IContentControl
    {
        #region バインドモデル
        /// <summary>並び順</summary>
        public enum SortOrderKind
        {
            /// <summary>部屋順</summary>
            RoomAsc,
            /// <summary>氏名順</summary>
            NameAdc,
        }

        /// <summary>表示モデル</summary>
        public class GridBindModel
        {
            /// <summary>選択</summary>
            public bool IsSelect { get; set; }
            /// <summary>入居者ID</summary>
            public Guid ResidentId { get; set; }
            /// <summary>入居者連番</summary>
            public long ResidentRowNo { get; set; }
            /// <summary>ローカルID</summary>
            public string LocalId { get; set; }
            /// <summary>QR登録状態</summary>
            public bool HasCustomQr { get; set; }
            /// <summary>QRテキスト</summary>
            public string CustomQrText { get; set; }
            /// <summary>患者ID設定状態 true設定、false未設定</summary>
            public bool HasAnyPharmacyId { get; set; }
            /// <summary>部屋番号</summary>
            public string Room { get; set; }
            /// <summary>姓</summary>
            public string LastName { get; set; }
            /// <summary>名</summary>
            public string FirstName { get; set; }
            /// <summary>姓(カナ)</summary>
            public string LastNamePhonetic { get; set; }
            /// <summary>名(カナ)</summary>
            public string FirstNamePhonetic { get; set; }
            /// <summary>生年月日</summary>
            public DateTime? Birthday { get; set; }
            /// <summary>写真登録状態 true登録済み、false未登録</summary>
            public bool HasPhoto { get; set; }
            /// <summary>NFC登録状態 true登録済み、false未登録</summary>
            public bool HasNfc { get; set; }
        }
        #endregion

        #region フィールド
        /// <summary>
        /// The list repository is given a status-code behavior built around this control. The photo
        /// and group repositories below use a different behavior that takes no control, so failed
        /// list loads and failed photo or group loads are handled differently.
        /// </summary>
        private readonly IResidentMasterRestRepository _residentRepository;    //REST 入居者情報
        /// <summary>
        /// A separate instance used only by PhotoReFleshAsync for thumbnails.
        /// </summary>
        private readonly IResidentMasterRestRepository _photoRepository;        //REST 画像情報
        /// <summary>
        /// Used only by CreateButton_Click to fill the group choices of the new-resident dialog.
        /// </summary>
        private readonly IGroupMasterRepository _groupRepository;               //REST グループ情報
        /// <summary>
        /// Holds a dialog only while the patient-ID dialog is open; the click handler disposes it
        /// and sets it back to null in a finally block.
        /// </summary>
        private ResidentIdDialog _residentIdDialog;
        /// <summary>
        /// Last successful list load. SetControlAuthorization, SetGridColumnVisible and the
        /// cell-click permission checks read Permission from it. It is null from the start of each
        /// refresh until that load succeeds, so during that time those checks evaluate to false.
        /// </summary>
        private ResidentMastersLoadRestOutDto _masterDto;                       //一覧取得結果

        /// <summary>
        /// グリッドデータ位置
        /// </summary>        
        private readonly GridReFleshPositionHandler<Guid> _gridPositionHandler;
        /// <summary>グループフィルター 選択グループID</summary>
        private long? _groupFilterRowNo;
        /// <summary>
        /// QR印刷メニュー
        /// </summary>
        private ToolStripItem _qrPrintMenu;
        #endregion

        #region プロパティ
        /// <summary>
        /// 画面種類を返却
        /// </summary>
        public ScreenMode ScreenKind => ScreenMode.ResidentMaster;
        /// <summary>
        /// Used as the prefix of log lines written when QR printing is cancelled and when the
        /// view-permission dialog closes.
        /// </summary>
        protected override string ThisName => "入居者設定";

        /// <summary>現在選択している表示モデル</summary>
        public GridBindModel CurrentBindingItem => gridBindingSource.Current as GridBindModel; //NOTE:dataGridViewよりBindingsourceの方が信用できる
        /// <summary>バインド配列</summary>
        public GridBindModel[] BindingItems => gridBindingSource.DataSource as GridBindModel[] ?? Array.Empty<GridBindModel>();
        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="progress"></param>
        public ResidentMasterListControl(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            // Must run first, because every line below refers to controls and the binding source
            // created there.
            InitializeComponent();
            ControlHelper.InitializeDefault(dataGridView);

            _residentRepository = new ResidentMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));//REST 入居者情報
            _photoRepository = new ResidentMasterRestRepository(new BffIllegalHttpStatusCodeSuspendMessageBoxBehavior());//REST 写真取得
            _groupRepository = new GroupMasterRepository(new BffIllegalHttpStatusCodeSuspendMessageBoxBehavior());//REST グループ

            // The delegate gives the handler the key of the current row, and it returns Guid.Empty
            // when nothing is current. DisplayReFleshAsync later passes the ResidentIds of the new
            // rows to Move so the handler can find its remembered key again.
            _gridPositionHandler = new GridReFleshPositionHandler<Guid>(gridBindingSource)
            {
                CurrentPrimaryKeyValue = () => CurrentBindingItem?.ResidentId ?? Guid.Empty,
            };
            //ソートコンボボックス
            var sortOrders = new[]
            {
                new KeyValuePair<string,SortOrderKind>("部屋順",SortOrderKind.RoomAsc),
                new KeyValuePair<string,SortOrderKind>("氏名順",SortOrderKind.NameAdc),
            }.ToArray();
            // The pairs bind with Key as display text and the SortOrderKind as SelectedValue.
            // DisplayReFleshAsync reads SelectedValue to choose the sort string.
            sortComboBox.DataSource = sortOrders;
            sortComboBox.ValueMember = nameof(KeyValuePair<string, SortOrderKind>.Value);
            sortComboBox.DisplayMember = nameof(KeyValuePair<string, SortOrderKind>.Key);
            // The first entry (room order) is selected before the handler is attached on the next
            // line, so setting the initial value does not start a reload before any facility is
            // active.
            sortComboBox.SelectedIndex = 0;
            sortComboBox.SelectedIndexChanged += SortComboBoxOnSelectedIndexChanged;
        }

        /// <summary>
        /// QR印刷のメニュークリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick(object sender, EventArgs e)
        {
            //入居者 1件のみ
            if (CurrentBindingItem is not GridBindModel current) return;

            // The menu item prints only the current row, passed as a one-element params array. It
            // does nothing when QrPrintButton is hidden, so the context menu follows the same
            // CanQrPrint permission as the button.
            if (sender == _qrPrintMenu && QrPrintButton.Visible)
            {
                QrPrintExecute(current);
            }
        }

        /// <summary>
        /// 並び順
        /// </summary>        
        private async void SortComboBoxOnSelectedIndexChanged(object sender,EventArgs e)
        {
            // Clears the remembered row before reloading, so the new ordering is not forced back
            // to the previously selected resident. Any failure is logged and shown, and the
            // finally block always hides the processing indicator.
            try
            {
                VisibleToProcessing();
                _gridPositionHandler.Clear();
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "取得処理でエラーが発生しました。");
                ShowErrorDialog("取得処理でエラーが発生しました。");
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        #endregion

        #region イベント＆オーバーライド
        /// <summary>
        /// オーバーライドロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResidentMasterListControl_Load(object sender, EventArgs e)
        {
            //画面描画設定
            Initialize(new Control[] { panel2, panel6, label1 });
            //一般的な文字列を表示するグリッドビューの初期設定
            InitializeContentGrid(dataGridView);
            //QR印刷メニューを追加してクリックイベント
            _qrPrintMenu = contextMenuStrip.Items.Add("QR印刷", null, OnClick);
            // The menu item is added each time Load runs, and the strip is attached to the grid
            // only here.
            dataGridView.ContextMenuStrip = contextMenuStrip;
            //列を表示非表示初期化
            SetGridColumnVisible();

            //選択列を編集可能にする
            dataGridView.Columns["isSelectDataGridViewCheckBoxColumn"].ReadOnly = false;
            //フィルター外しておく
            ClearGroupFilter();
        }

        /// <summary>
        /// グループフィルターをクリアします
        /// </summary>
        private void ClearGroupFilter()
        {
            // Passing nulls empties the text box and makes the next load send a null group filter
            // to ResidentMastersLoadAsync.
            SetGroupFilter(null, null);
        }

        /// <summary>
        /// グループフィルターをセットします
        /// </summary>
        private void SetGroupFilter(long? groupFilterRowNo, string groupName)
        {
            // The row number and the displayed name are always set together, so the text box
            // matches the filter that loads use.
            _groupFilterRowNo = groupFilterRowNo;
            GroupFilterTextBox.Text = groupName ?? string.Empty;
        }

        /// <summary>
        /// グループフィルターを取得します
        /// </summary>
        /// <returns></returns>
        private long? GetCurrentGroupFilter()
        {
            // The only place that supplies the filter to the list load and to the group selection
            // dialog.
            return _groupFilterRowNo;
        }

        /// <summary>
        /// グループを選択
        /// </summary>
        private async void GroupSelectButton_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current filter pre-selected.
            using (var dialog = new GroupMasterSelectCommonDialog(CurrentFacility.FacilityId, GetCurrentGroupFilter()))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The comparison is between long? values, so choosing the same group, or no group
                // when no filter is set, skips the reload.
                if (dialog.SelectGroupId == _groupFilterRowNo)
                {
                    //変更なし
                    return;
                }

                // The dialog's id and name are read before the using block disposes it.
                SetGroupFilter(dialog.SelectGroupId, dialog.SelectGroupName);
            }

            // Reloads with the remembered row cleared, because the filtered list may no longer
            // contain that row.
            try
            {
                VisibleToProcessing();
                _gridPositionHandler.Clear();
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.GroupChangeError);
                ShowErrorDialog(ErrorMessageResource.GroupChangeError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// 画面表示化
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            //事業所変更
            IsChangeFacility(facilityId);

            //事業所変更
            FacilityChangeCleanup(facilityId);
            // The cleanup runs before ContentFacilityId is set and before the facility event is
            // subscribed. No catch is present here, so load failures propagate to the caller, and
            // no processing indicator is shown.
            ContentFacilityId = facilityId;
            // Each activation subscribes again; AllowHidden removes the same delegate when the
            // screen is hidden.
            AddFacilityChangeEvent(FacilityChangedAsync);
            await DisplayReFleshAsync();
            // Always returns true once the reload has finished.
            return await Task.FromResult(true);
        }

        /// <summary>
        /// 画面非表示
        /// </summary>
        /// <returns></returns>
        public async Task<bool> AllowHidden()
        {
            // After unsubscribing, facility changes made while this screen is hidden do not reload
            // it; the next ActiveAsync reloads instead.
            RemoveFacilityChangeEvent(FacilityChangedAsync);
            return await Task.FromResult(true);
        }

        /// <summary>
        /// 事業所変更中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
        {
            //メモリ上のキャッシュ削除
            FacilityChangeCleanup(e.Facility.FacilityId);
            // Cached data is discarded before the new facility id is stored and the list is loaded
            // for it.
            ContentFacilityId = e.Facility.FacilityId;
            try
            {
                VisibleToProcessing();
                //フィルタ初期化
                ClearGroupFilter();
                _gridPositionHandler.Clear();
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.AreaFacilityChangeError);
                ShowErrorDialog(ErrorMessageResource.AreaFacilityChangeError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }
        #endregion

        #region IContentControl 実装
        /// <summary>
        /// グローバル事業所リストコントロール表示可否
        /// </summary>
        public bool AllowGlobalFacilitySelector => true;

        /// <summary>
        /// 事業所変更中Cleanup
        /// </summary>
        public void FacilityChangeCleanup(Guid newFacilityId)
        {
            // The new facility id is not consulted; every facility change performs the same full
            // cleanup.
            ContentCleanup();
        }

        /// <summary>
        /// 画面が持つ情報を破棄します
        /// </summary>
        private void ContentCleanup()
        {
            //フィルタ初期化
            ClearGroupFilter();
            // The remembered row is dropped because resident ids from another facility cannot be
            // restored.
            _gridPositionHandler.Clear();
            // The photo is released before the binding is cleared.
            DisposePhoto();
            _masterDto = null;
            // With no DataSource the grid empties, and BindingItems returns an empty array.
            gridBindingSource.DataSource = null;
        }
        #endregion

        //-------------------------------------------------------------------
        #region private メソッド

        /// <summary>
        /// 再描画
        /// </summary>
        private async Task DisplayReFleshAsync()
        {
            // There is try/finally but no catch, so load errors reach the callers, which log them
            // and show their own messages. The finally block always reattaches both handlers.
            try
            {
                // 全選択を無効にする
                allSelectCheckBox.CheckedChanged -= AllSelectCheckBox_CheckedChanged;
                // The handler is detached on the line above so that this uncheck does not loop
                // over the items that are about to be replaced.
                allSelectCheckBox.Checked = false;
                // キャッシュ消し込みの時、写真を消すので、表示時のイベントを一度停止する
                gridBindingSource.PositionChanged -= GridBindingSource_PositionChanged;
                // PositionChanged is detached before this point, so rebinding does not start a
                // photo request for each position change. ReFleshCurrentPhotoAsync below makes one
                // explicit request instead.
                DisposePhoto();
                _masterDto = null;

                //一覧再取得
                //ソート
                string sort = "room";
                // SelectedValue can be null or not yet a SortOrderKind, and the cast would then
                // throw. The empty catch keeps "room" in that case. Example: selecting "氏名順" gives
                // NameAdc, so "name" is sent.
                try
                {
                    if ((SortOrderKind)sortComboBox.SelectedValue == SortOrderKind.NameAdc)
                    {
                        sort = "name";
                    }
                }
                catch { }

                // The load receives the facility, the group filter (null when cleared) and the
                // sort string.
                var residents = await _residentRepository.ResidentMastersLoadAsync(CurrentFacility.FacilityId, GetCurrentGroupFilter(), sort, CancellationToken.None);
                if (!residents.IsSuccessfulStatusCode)
                {
                    // On a non-success status the grid keeps its old rows and buttons, but
                    // _masterDto stays null. Until the next successful load, the QR and patient-ID
                    // cell clicks do nothing. The finally block still reattaches the handlers.
                    return;
                }
                var rr = residents.Result;
                // The load's rows are converted to new models, which all start unselected.
                var bindModels = ConvertBindModels(rr.Residents);
                // Replaces the grid rows with the new array.
                SetBindingSource(bindModels);
                // Assigned after binding but before the two calls below, because both read
                // _masterDto for permissions.
                _masterDto = rr;
                SetControlAuthorization();
                // This call runs after _masterDto is set, so the HasCustomQr column follows the
                // permission from this load.
                SetGridColumnVisible();

                //グループ動的列をアロケーション情報から生成して置換
                BindGroupAllocations(rr);

                // Shows the count reported by the server, not the number of rows bound.
                ReFleshRegisterCount(rr.RegisterCount);
                //前回位置へ
                _gridPositionHandler.Move(BindingItems.Select(x => x.ResidentId));
                //カレントの写真を再取得
                await ReFleshCurrentPhotoAsync();
            }
            finally
            {
                //イベント再度接続
                gridBindingSource.PositionChanged -= GridBindingSource_PositionChanged;
                // Removing before adding keeps exactly one subscription, whether or not the
                // handler was attached when the exception or return happened. Removing a delegate
                // that is not attached does nothing.
                gridBindingSource.PositionChanged += GridBindingSource_PositionChanged;
                // 全選択を有効に戻す
                allSelectCheckBox.CheckedChanged -= AllSelectCheckBox_CheckedChanged;
                // Reattached once in the same way. From here on, user clicks on the check box
                // select or clear all rows again.
                allSelectCheckBox.CheckedChanged += AllSelectCheckBox_CheckedChanged;
                // datagridviewの横幅表示・非表示を再調整
                dataGridView.DoActionAllColumns(c => c.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells);
                // Setting ScrollBars to None and back to Both makes the grid re-evaluate its
                // scroll bars after the columns were set to size to all cells.
                dataGridView.ScrollBars = ScrollBars.None;
                dataGridView.ScrollBars = ScrollBars.Both;
            }
        }

        /// <summary>
        /// Allocation反映
        /// </summary>
        /// <param name="m"></param>
        private void BindGroupAllocations(ResidentMastersLoadRestOutDto m)
        {
            //既存Groupを削除
            while (dataGridView.Columns[dataGridView.ColumnCount - 1].Tag != null)
            {
                // Only the group columns made by CreateGroupColumns carry a Tag. The loop
                // therefore strips trailing tagged columns and stops at the last untagged column,
                // viewAuthColumn.
                dataGridView.Columns.RemoveAt(dataGridView.ColumnCount - 1);
            }

            // Pairs each group's RowNo with its name, in the order the server returned the groups.
            var gm = m.GroupMasters.Select(x => new KeyValuePair<long, string>(x.RowNo, x.GroupName)).ToArray();
            // These columns are added after the fixed columns, so the removal loop above finds
            // them at the end on the next refresh.
            var groupColumns = CreateGroupColumns(gm);
            dataGridView.Columns.AddRange(groupColumns);
            //入居者ごとのGroupRownoに合わせてColumnを入れる
            var groupDic = groupColumns.ToDictionary(x => (long)x.Tag, x => x);
            dataGridView.DoActionAllRows(row =>
            {
                // Each row's bound model identifies which resident the row belongs to.
                var vm = (GridBindModel)row.DataBoundItem;
                // Looks up the resident's own DTO by RowNo. It throws if two residents share a
                // RowNo, and yields null (no marks) if none matches.
                var res = m.Residents.SingleOrDefault(x => x.RowNo == vm.ResidentRowNo);
                //allocationごとにGroup行へ与える
                foreach (var allocation in  res?.AllocationGroupRowNoes ?? Array.Empty<long>())
                {
                    // Allocations to a group that is not in GroupMasters are skipped. Example:
                    // groups 5 "A" and 7 "B" with allocations [7, 9] mark only column "B".
                    if (groupDic.TryGetValue(allocation, out var v))
                    {
                        // The mark is written straight into an unbound cell. It is lost when the
                        // column is removed, so every refresh rebuilds all marks from the new DTO.
                        row.Cells[v.Index].Value = "●";
                    }
                }
            });
        }

        /// <summary>
        /// グループカラムを生成
        /// </summary>
        /// <returns></returns>
        private DataGridViewColumn[] CreateGroupColumns(IEnumerable<KeyValuePair<long, string>> groups)
        {
            // Tag holds the group RowNo as a boxed long. BindGroupAllocations uses it both to
            // recognise these columns for removal and as the dictionary key.
            return groups.Select(g => new DataGridViewTextBoxColumn()
            {
                HeaderText = g.Value,
                Tag = g.Key,
                ReadOnly =  true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                MinimumWidth= 10,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                DefaultCellStyle =
                {
                    Alignment=DataGridViewContentAlignment.MiddleCenter,
                },
            })
            .Cast<DataGridViewColumn>()
            .ToArray();
        }

        /// <summary>
        /// 写真を再取得しカレントalignmentを表示します
        /// </summary>
        private async Task PhotoReFleshAsync(long residentRowNo)
        {
            //非表示は入居者情報が取れない/ 非表示設定済み
            DisposePhoto();
            // The old photo is already cleared above, so a row number of zero or less leaves the
            // pane empty.
            if (residentRowNo <= 0)
                return;

            // The request carries the facility and row number. Other rows can become current while
            // it is pending.
            var rr = await _photoRepository.LoadWinThumbnailAsync(CurrentFacility.FacilityId, residentRowNo, CancellationToken.None);
            // A failed status, a failed result or an empty image each leave the pane blank without
            // raising an error.
            if (!rr.IsSuccessfulStatusCode)
                return;
            if (!rr.Result.IsSuccess)
                return;
            if (string.IsNullOrEmpty(rr.Result.Base64Image))
                return;

            //非同期でくるので、anotherEnterの可能性がある。持っている情報のIDと写真の紐付けIDが一致しない場合は描画しない
            if (CurrentBindingItem?.ResidentRowNo is not long rowNo
                || rowNo != rr.Result.ResidentRowNo
                )
                return;

            // Reached only when the reply belongs to the row that is still current.
            exifPictureBox.SetJpeg(rr.Result.Base64Image);
        }

        /// <summary>
        /// 現在選択している利用者の写真を再取得します
        /// </summary>
        private async Task ReFleshCurrentPhotoAsync()
        {
            //念のため
            if (CurrentBindingItem is not GridBindModel current) return;
            // Called once per refresh and on each position change; with no current row nothing is
            // requested and the photo stays cleared.
            await PhotoReFleshAsync(current.ResidentRowNo);
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        private void DisposePhoto()
        {
            // The image is disposed before the reference is cleared; clearing it first would leave
            // the bitmap undisposed.
            exifPictureBox.Image?.Dispose();
            exifPictureBox.Image = null;
        }

        /// <summary>
        /// バインドソース反映
        /// </summary>
        /// <param name="bindModels"></param>
        private void SetBindingSource(GridBindModel[] bindModels)
        {
            // Under Mono a shorter list set while the position lies past its end throws in
            // DataGridView.MoveCurrentCell; the position handler moves back to the row afterwards.
            gridBindingSource.Position = 0;
            gridBindingSource.DataSource = bindModels;
        }

        //-- グリッドの権限設定
        private void SetControlAuthorization()
        {
            // Every control below is shown only when the permission is present and true. A null
            // _masterDto or Permission hides them all.
            var p = _masterDto?.Permission;
            // The panel holding the FDS and allocation buttons appears only when
            // CareNoteOption.IsAny() is true. Each button inside still needs its own permission.
            careNoteSyncFloatPanel.Visible = _masterDto?.CareNoteOption.IsAny() ?? false;
            // EditInternalAsync checks this visibility, so the edit permission also controls
            // double-click editing.
            EditButton.Visible = p?.CanUpdateOrRemove ?? false;
            GroupMasterEditButton.Visible = p?.CanGroupMasterEdit ?? false;
            QrPrintButton.Visible = p?.CanQrPrint ?? false;
            // Only the picture box is hidden; thumbnails are still requested on position changes.
            exifPictureBox.Visible = p?.CanImageView ?? false;
            FdsFirstSyncButton.Visible = p?.CanFdsFirstSync ?? false;
            FdsSyncButton.Visible = p?.CanFdsSync ?? false;
            LanrilorAllocationButton.Visible = p?.CanLanrilorAllocation ?? false;
            CreateButton.Visible = p?.CanCreate ?? false;
            CsvImportButton.Visible = p?.CanCsvImport ?? false;
        }

        /// <summary>
        /// Columns are looked up by the field names through nameof, which match the Name strings
        /// set in InitializeComponent. A column whose Name differs from its field would make the
        /// indexer return null and throw.
        /// </summary>
        private void SetGridColumnVisible()
        {
            void SetVisible(string columnName, bool isVisible)
            {
                dataGridView.Columns[columnName].Visible = isVisible;
            }

            // Visibility comes from the user's saved preferences, except HasCustomQr, which
            // follows the CanCustomQr permission. The select and name columns are never changed
            // here. When Load runs before any list has loaded, HasCustomQr is hidden.
            var p = Param.param.ResidentMasterColumnVisible;
            SetVisible(nameof(residentRowNoDataGridViewTextBoxColumn), p.RowNo);
            SetVisible(nameof(localIdDataGridViewTextBoxColumn), p.LocalId);
            SetVisible(nameof(HasCustomQr), _masterDto?.Permission.CanCustomQr ?? false);
            SetVisible(nameof(HasAnyPharmacyId), p.PharmacyIdSettings);
            SetVisible(nameof(roomDataGridViewTextBoxColumn), p.Room);
            SetVisible(nameof(lastNamePhoneticDataGridViewTextBoxColumn), p.LastNamePhonetic);
            SetVisible(nameof(firstNamePhoneticDataGridViewTextBoxColumn), p.FirstNamePhonetic);
            SetVisible(nameof(birthdayDataGridViewTextBoxColumn), p.Birthday);
            SetVisible(nameof(HasPhotoColumn), p.PhotoStatus);
            SetVisible(nameof(hasNfcDataGridViewCheckBoxColumn), p.NfcStatus);
            SetVisible(nameof(viewAuthColumn), p.VisibleAuthSettings);
        }

        //-- 登録人数情報再描画
        private void ReFleshRegisterCount(int registerCount)
        {
            // Example: a register count of 12 shows "登録人数：12".
            label_ResistNum.Text = $"登録人数：{registerCount}";
        }

        /// <summary>バインドモデル作る</summary>
        public GridBindModel[] ConvertBindModels(IEnumerable<ResidentMastersLoadRestOutDto.ResidentItem> source)
        {
            // Every model starts with IsSelect false, so print check marks do not survive a
            // refresh. HasCustomQr is true only when CustomQr is non-empty: null or "" gives
            // false, "ABC" gives true.
            var models = source.Select(x=>new GridBindModel()
            {
                IsSelect = false,
                ResidentId = x.ResidentId,
                ResidentRowNo = x.RowNo,
                LocalId = x.LocalId,
                HasCustomQr = !string.IsNullOrEmpty(x.CustomQr),
                CustomQrText = x.CustomQr,
                HasAnyPharmacyId = x.HasAnyPatientCode,
                Room = x.Room,
                LastName = x.LastName,
                FirstName = x.FirstName,
                LastNamePhonetic = x.LastNamePhonetic,
                FirstNamePhonetic = x.FirstNamePhonetic,
                Birthday = x.Birthday,
                HasPhoto = x.HasPhoto,
                HasNfc = x.HasNfc,
            })
            .ToArray();
            // The array is bound as is, so the grid shows the order in which the server returned
            // the residents.
            return models;
        }
        #endregion

        #region control
        //Click-新規作成
        private async void CreateButton_Click(object sender, EventArgs e)
        {
            //グループ一覧はDBからはらないと出ない
            var groups = Array.Empty<GroupMastersLoadRestOutDto.GroupMasterLoadRestItem>();
            // A failure or non-success status while loading groups is ignored, and the dialog
            // opens with an empty group list.
            try
            {
                var rr = await _groupRepository.LoadMastersAsync(CurrentFacility.FacilityId, CancellationToken.None);
                if (rr.IsSuccessfulStatusCode)
                {
                    groups = rr.Result.GroupMasters;
                }
            }
            catch
            {
                //取得失敗時はグループなしで続行
            }
            try
            {
                // A null resident id opens the dialog in create mode; the groups are passed for
                // the new resident.
                using (var dialog = new ResidentMasterEditDialog(CurrentFacility.FacilityId, CurrentFacility.FacilityName, null, groups))
                {
                    // The dialog's result code is ignored; IsChanged alone decides whether to
                    // reload.
                    dialog.ShowDialog(this);

                    //何もしていなければ終了
                    if (!dialog.IsChanged)
                        return;

                    //作成して表示するのでSelectにIndex0を表示
                    _gridPositionHandler.Set(0, dialog.CurrentResidentId.GetValueOrDefault());
                }
                //一覧表示更新
                VisibleToProcessing();
                // The processing indicator appears only after the dialog closes, so it is never
                // shown over the dialog.
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), MessageResource.CreateFailed);
                ShowErrorDialog(MessageResource.CreateFailed);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        //Click-変更
        private async void EditButton_Click(object sender, EventArgs e)
        {
            await EditInternalAsync();
        }

        /// <summary>
        /// 利用者編集ボタン内部実装、ダブルクリックからも呼び出されます。
        /// </summary>
        private async Task EditInternalAsync()
        {
            // This body is shared by the edit button and by grid double-click; errors from either
            // path are logged and shown here.
            try
            {
                //念のため
                if (!EditButton.Visible)
                    return;

                //更新は一人だけ
                var currentId = CurrentBindingItem?.ResidentId;
                // Editing needs a current row; with an empty grid nothing happens.
                if (currentId == null) return;

                //利用者マスタ編集画面表示
                using (var dialog = new ResidentMasterEditDialog(CurrentFacility.FacilityId, CurrentFacility.FacilityName, currentId, null))
                {
                    dialog.ShowDialog(this);
                    //何もしていなければ終了
                    if (!dialog.IsChanged)
                        return;
                }

                // SetCurrent records the edited resident so that the reload returns to the same
                // row.
                VisibleToProcessing();
                //更新位置をセット
                _gridPositionHandler.SetCurrent();
                //登録に成功
                await DisplayReFleshAsync();
            }
            catch(Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), MessageResource.UpdateFailed);
                ShowErrorDialog(MessageResource.UpdateFailed);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// Click-QR印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QrPrintButton_Click(object sender, EventArgs e)
        {
            // Only rows whose print check box is ticked are sent; with none ticked QrPrintExecute
            // shows the not-selected dialog.
            QrPrintExecute(BindingItems.Where(x => x.IsSelect).ToArray());
        }

        /// <summary>
        /// QR印刷処理
        /// </summary>
        /// <param name="sources"></param>
        private void QrPrintExecute(params GridBindModel[] sources)
        {

            // Each QR payload is the digit 1 followed by the row number padded to ten digits.
            // Example: row number 42 gives "10000000042". A missing name part becomes empty, so
            // "Sato" and null give "Sato  様".
            try
            {
                //QR印刷用データに変換
                var qrPrintData = sources.Select(x => new QrPrintDataClass()
                {
                    qrData = $"{1:D1}{x.ResidentRowNo:D10}",
                    name = $"{x.LastName ?? string.Empty} {x.FirstName ?? string.Empty} 様",
                    roomNo = x.Room?.ToString() ?? string.Empty,
                })
                .ToList();

                // An empty selection shows the notice and returns, but the finally block below
                // still clears all check marks.
                if (!qrPrintData.Any())
                {
                    QrPrintHelper.ShowNotSelectDialog(this, "入居者");
                    return;
                }

                // The label printer setting takes precedence. The new label sheet setting is
                // consulted only when the label printer is off, and otherwise QRPrintDialog is
                // used.
                if (Param.param.useLabelPrinter)
                {
                    QrLabelPrint.PrintPeopleAndConfirm("入居者", qrPrintData);
                }
                else
                {
                    if (Param.param.UseNewPrintLabelSheet)
                    {
                        //新規シート設定
                        var prescriberIds = sources.Select(x => x.ResidentRowNo).ToArray();
                        // The sheet dialog receives resident row numbers, not the formatted QR
                        // strings built above.
                        using var dialog = new ResidentQrLabelSheetDialog(CurrentFacility.FacilityId, prescriberIds);
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            //印刷成功
                        }
                        else
                        {
                            //ユーザキャンセル
                            Log.Write(ThisName + " QR印刷ボタン キャンセルされました。");
                            // Cancelling returns before the completion guidance; the finally block
                            // still clears the check marks.
                            return;
                        }
                    }
                    else
                    {
                        // The older dialog receives the QR strings, names and rooms built above.
                        using var dialog = new QRPrintDialog(QRPrintDialog.PrintType.People, qrPrintData);
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            //印刷成功
                        }
                        else
                        {
                            //ユーザキャンセル
                            Log.Write(ThisName + " QR印刷ボタン キャンセルされました。");
                            return;
                        }
                    }
                }

                //ガイダンス発行
                LogGuidance(ProcessingMessageResource.QrPrintCompleted);
            }
            catch (Exception ex)
            {
                // Errors are only logged; no dialog is shown for print failures.
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.QrPrintButtonClickError);
            }
            finally
            {
                // The check marks are cleared after every outcome. Unchecking allSelectCheckBox
                // then runs its handler, which also resets IsSelect on every bound model.
                DataGridViewCheckBoxAllChanged(dataGridView, false);
                allSelectCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Click-CSVインポート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void CsvImportButton_Click(object sender, EventArgs e)
        {
            // This handler shows no processing indicator, and the import dialog's return value
            // alone decides whether to reload.
            try
            {
                //ダイアログ表示
                var isExecute = ResidentCsvImportDialog.Execute(this, CurrentFacility);
                if (!isExecute)
                {
                    return;
                }
                //一覧を再描画
                _gridPositionHandler.Clear();
                // The remembered row is cleared before the reload, so no earlier row is asked to
                // be restored after an import.
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.CsvImportError);
                ShowErrorDialog(ErrorMessageResource.CsvImportError);
            }
        }

        /// <summary>
        /// Click-グループ編集ダイアログ
        /// </summary>
        private async void GroupEditButton_Click(object sender, EventArgs e)
        {
            // The dialog is opened outside the try, so an exception from it is not caught by this
            // handler.
            var fac = CurrentFacility;
            using var dialog = new GroupMasterListDialog(fac.FacilityId, fac.FacilityName);
            dialog.ShowDialog(this);
            // Nothing is reloaded when the groups were not changed.
            if (!dialog.IsChanged) return;

            //グループが変わるので、一度フィルタを解除
            ClearGroupFilter();
            //グループを編集した場合は位置をセットしてリフレッシュ
            _gridPositionHandler.SetCurrent();
            // The filter was cleared above because the filtered group may have been renamed or
            // removed, and SetCurrent keeps the selected resident.
            try
            {
                VisibleToProcessing();
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "取得処理でエラーが発生しました。");
                ShowErrorDialog("取得処理でエラーが発生しました。");
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        //Click-FDS初回同期
        private async void FdsFirstSyncButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Single throws when zero or several approved facilities match the area and
                // facility code. The outer catch only logs that error.
                var loginAreaFacility = Common.LoginInfo.GetInstance().LoginArea.ApprovedFacilities.Single(x => x.AreaCode == CurrentFacility.AreaCode && x.FacilityCode == CurrentFacility.FacilityCode);
                // The facade is created with the FDS URL of the matched login facility.
                DosingChecker.Fds.FdsResidentSyncFacade fdsResidentSyncFacade = new FdsResidentSyncFacade(loginAreaFacility.FdsUrl);

                try
                {
                    VisibleToProcessing();

                    // Called without await, so the sync finishes on this thread before the reload
                    // starts.
                    fdsResidentSyncFacade.ExecuteFirstSync(CurrentFacility);

                    // コントロールのリフレッシュ
                    _gridPositionHandler.SetCurrent();
                    // The current resident is kept so the list returns to it after the sync.
                    await DisplayReFleshAsync();
                }
                finally
                {
                    // The indicator is hidden even when the sync throws; the error then goes to
                    // the outer catch.
                    InvisibleToProcessing();
                }
            }
            catch (Exception ex)
            {
                // Only logged; the user gets no error dialog.
                LogError(ex, MethodBase.GetCurrentMethod(), "FDS初回設定でエラーが発生しました。");
            }
        }
        
        //Click-FDS同期
        private async void FdsSyncButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Resolves the login facility in the same way as the first-sync handler, with the
                // same failure when zero or several match.
                var loginAreaFacility=Common.LoginInfo.GetInstance().LoginArea.ApprovedFacilities.Single(x => x.AreaCode == CurrentFacility.AreaCode && x.FacilityCode == CurrentFacility.FacilityCode);
                DosingChecker.Fds.FdsResidentSyncFacade fdsResidentSyncFacade = new FdsResidentSyncFacade(loginAreaFacility.FdsUrl);

                try
                {
                    VisibleToProcessing();

                    // Runs synchronously like ExecuteFirstSync, then the current row is kept and
                    // the list is reloaded.
                    fdsResidentSyncFacade.ExecuteSync(CurrentFacility);

                    _gridPositionHandler.SetCurrent();
                    await DisplayReFleshAsync();
                }
                finally
                {
                    InvisibleToProcessing();
                }
            }
            catch (Exception ex)
            {
                // Only logged; the user gets no error dialog.
                LogError(ex, MethodBase.GetCurrentMethod(), "FDS連携設定でエラーが発生しました。");
            }
        }

        /// <summary>
        /// Click-割当
        /// </summary>        
        private async void LanrilorAllocationButton_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The indicator is shown before the dialog opens and stays up while the dialog
                    // is open. The list reloads whatever the dialog result, and no position
                    // handler call precedes the reload, unlike the FDS handlers.
                    VisibleToProcessing();
                    using (var dialog = new LanrilorResidentAllocationDialog(CurrentFacility.FacilityId, CurrentFacility.FacilityName))
                    {
                        dialog.ShowDialog(this);
                    }
                    await DisplayReFleshAsync();
                }
                finally
                {
                    InvisibleToProcessing();
                }
            }
            catch (Exception ex)
            {
                // Only logged; the user gets no error dialog.
                LogError(ex, MethodBase.GetCurrentMethod(), "割当設定でエラーが発生しました。");
            }
        }

        /// <summary>
        /// ResidentPhotoImageCollapsedCheckBox_CheckedChanged 写真パネルを非表示にする
        /// </summary>
        /// <param name="sender">對象</param>
        /// <param name="e">イベント</param>
        private void ResidentPhotoImageCollapsedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checked collapses the right-hand photo pane, and the grid side takes the freed
            // width.
            contentSplitCantainer.Panel2Collapsed = residentPhotoImageCollapsedCheckBox.Checked;
        }

        //Grid-ContentClick
        private async void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //ヘッダーは不許可
            if (!Dgv.Has(sender, e)) return;

            //入居者 1件のみ
            if (sender is not DataGridView dgv) return;
            // Dispatches on the clicked column's name. Clicks on any other column do nothing.
            var columnName = Dgv.ColumnName(sender, e);
            if (string.Equals(columnName, nameof(HasCustomQr)))
            {
                //権限なしは許可しない
                if (!(_masterDto?.Permission?.CanCustomQr ?? false)) return;

                // The clicked row's model is used, not CurrentBindingItem, so the dialog opens for
                // the row whose button was pressed.
                if (dgv.Rows[e.RowIndex].DataBoundItem is not GridBindModel current) return;
                // The dialog receives the facility and the resident's Guid.
                using (var dialog = new ResidentCustomQrDialog(CurrentFacility.FacilityId, current.ResidentId))
                {
                    dialog.ShowDialog(this);
                    //何もしていなければ終了
                    if (!dialog.IsChanged)
                        return;
                }

                //再描画
                try
                {
                    VisibleToProcessing();
                    await DisplayReFleshAsync();
                }
                catch
                {
                    // A reload failure here is shown but not logged. The message tells the user
                    // that the QR setting itself was saved.
                    ShowErrorDialog($"入居者マスタの再表示処理でエラーが発生しました(QR設定は完了しています)。{Environment.NewLine}" +
                        $"「再表示」ボタンをクリックして入居者情報一覧の表示更新を行ってください。");
                }
                finally
                {
                    InvisibleToProcessing();
                }
            }

            else if (string.Equals(columnName, nameof(HasAnyPharmacyId)))
            {
                //権限がなければ表示しない
                if (!(_masterDto?.Permission?.CanReadPatientCodeDialog ?? false)) return;

                //入居者ID設定画面を表示する
                if (dgv.Rows[e.RowIndex].DataBoundItem is not GridBindModel current) return;
                // The dialog is identified by row number and the display name "LastName
                // FirstName".
                _residentIdDialog = new ResidentIdDialog(CurrentFacility.FacilityId, current.ResidentRowNo, current.LastName + " " + current.FirstName);
                // Set before the dialog opens and Reset in the finally below, so it is reset even
                // if ShowDialog throws.
                Logic.mrePharmacyIdRegist.Set();

                bool isChanged;
                try
                {
                    _residentIdDialog.ShowDialog(this);
                    // IsChanged is read before the finally disposes the dialog.
                    isChanged = _residentIdDialog.IsChanged;
                }
                finally
                {
                    // Clearing the field afterwards keeps it non-null only while the dialog is
                    // open.
                    _residentIdDialog?.Dispose();
                    _residentIdDialog = null;
                    Logic.mrePharmacyIdRegist.Reset();
                }

                // Nothing is reloaded when no ID was changed.
                if (!isChanged)
                    return;

                //再描画
                try
                {
                    VisibleToProcessing();
                    await DisplayReFleshAsync();
                }
                catch
                {
                    // The message states that the patient-ID registration itself completed; this
                    // error is not logged.
                    ShowErrorDialog($"患者ID登録後の再表示処理でエラーが発生しました(ID登録は完了しています)。{Environment.NewLine}" +
                        $"「再表示」ボタンをクリックして入居者情報一覧の表示更新を行ってください。");
                }
                finally
                {
                    InvisibleToProcessing();
                }
            }
            else if(string.Equals(columnName, nameof(viewAuthColumn)))
            {
                if(dgv.Rows[e.RowIndex].DataBoundItem is not GridBindModel current) return;

                // Open to every row without a permission check. Nothing is reloaded afterwards;
                // only a log line records OK or cancel.
                using (var dialog = new ResidentViewAuthSettingDialog(CurrentFacility.FacilityId, current.ResidentId, Logic.FullName(current.LastName, current.FirstName, " ", "")))
                {
                    var result = dialog.ShowDialog(this);

                    // The log line uses ThisName as its prefix and differs only in the completed
                    // or cancelled wording.
                    Log.Write(result == DialogResult.OK ? ThisName +  "  権限設定の登録が完了しました。" : ThisName + "  権限設定の登録がキャンセルされました。");
                }
            }
        }

        /// <summary>
        /// 位置遷移時の写真更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void GridBindingSource_PositionChanged(object sender, EventArgs e)
        {
            //最終人 画像表示
            try
            {
                //画像表示
                await ReFleshCurrentPhotoAsync();

            }
            catch (Exception ex)
            {
                // Because this handler is async void, errors must be handled here. The pane is
                // cleared, then the error is logged and shown.
                DisposePhoto();
                LogError(ex, MethodBase.GetCurrentMethod(), "写真取得エラー");
                ShowErrorDialog("写真取得エラー");
            }
        }

        /// <summary>
        /// 全チェック変更時
        /// </summary>
        private void AllSelectCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                // The sender is expected to be the check box; any other sender throws, and the
                // catch below logs it.
                var checkBox = sender as CheckBox;

                var isSelect = checkBox.Checked;
                // Every model in the bound array is changed, including rows hidden by scrolling.
                BindingItems.ToList().ForEach(x => x.IsSelect = isSelect);
                // GridBindModel raises no change notifications, so the grid must be repainted to
                // show the new check states.
                dataGridView.Refresh();

            }
            catch (Exception ex)
            {
                // Only logged; no dialog is shown.
                LogError(ex, MethodBase.GetCurrentMethod(), MessageResource.SelectAllFailed);
            }

        }

        //grid-dbclick
        private async void DataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells and positions outside the grid are ignored.
            if (!Dgv.Has(sender, e.ColumnIndex, e.RowIndex)) return;
            //選択列ではない
            if (e.ColumnIndex <= 0) return;
            //編集起動
            await EditInternalAsync();
        }

        /// <summary>
        /// セル表示書式
        /// </summary>
        private void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells are skipped; only data cells are formatted below.
            if (!Dgv.Has(sender, e)) return;

            //設定ボタン列の表示
            void FormatSettingButton(bool isSet)
            {
                // true shows "設定" on Azure and false shows "未登録" on LightGray. The selection
                // colour gets the same value, so these cells look the same when selected.
                var backColor = isSet ? System.Drawing.Color.Azure : System.Drawing.Color.LightGray;
                e.Value = isSet ? "設定" : "未登録";
                e.CellStyle.BackColor = backColor;
                e.CellStyle.SelectionBackColor = backColor;
                e.FormattingApplied = true;
            }

            var columnName = Dgv.ColumnName(sender, e);
            if (string.Equals(columnName, nameof(HasCustomQr)))
            {
                // The cast treats a null value as false; a non-bool value would throw.
                FormatSettingButton(((bool?)e.Value).GetValueOrDefault());
            }
            else if (string.Equals(columnName, nameof(HasAnyPharmacyId)))
            {
                FormatSettingButton(((bool?)e.Value).GetValueOrDefault());
            }
            else if (string.Equals(columnName, nameof(HasPhotoColumn)))
            {
                // Displays "●" when a photo is registered and "-" otherwise.
                e.Value = ((bool?)e.Value).GetValueOrDefault() ? "●" : "-";
                e.FormattingApplied = true;
            }
            else if (string.Equals(columnName, nameof(hasNfcDataGridViewCheckBoxColumn)))
            {
                // Displays "〇" when NFC is registered and "-" otherwise.
                e.Value = ((bool?)e.Value).GetValueOrDefault() ? "〇" : "-";
                e.FormattingApplied = true;
            }
            else if (string.Equals(columnName, nameof(viewAuthColumn)))
            {
                // The column has no DataPropertyName, so every row shows the same button caption.
                e.Value = "設定";
                e.FormattingApplied = true;
            }
            else if (string.Equals(columnName, nameof(birthdayDataGridViewTextBoxColumn)))
            {
                //和暦表示
                try
                {
                    // A conversion failure is swallowed and e.Value keeps the raw date. Null is
                    // passed to ToWareki together with an empty string.
                    e.Value = Logic.ToWareki((DateTime?)e.Value, string.Empty);
                }
                catch { }
                // Set after the try, so it is marked as formatted whether or not the conversion
                // succeeded.
                e.FormattingApplied = true;
            }
        }

        //grid-dataerror
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        //grid-click
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Click-列表示設定
        /// </summary>
        private void ColumnVisibleButton_Click(object sender, EventArgs e)
        {
            // Any failure in this method, including the save, is swallowed without logging.
            try
            {
                var p = Param.param.ResidentMasterColumnVisible;
                // The string keys tie each dialog entry to a preference property. HasCustomQr is
                // not offered because its visibility follows a permission.
                var models = new[]
                {
                    new GridColumnSelectCommonDialog.VisibleModel("resident.master.column.row.no", "管理番号", p.RowNo),
                    new GridColumnSelectCommonDialog.VisibleModel("resident.master.column.local.id", "ローカルID", p.LocalId),
                    new GridColumnSelectCommonDialog.VisibleModel("resident.master.column.pharmacy.id.settings", "患者ID", p.PharmacyIdSettings),
                    new GridColumnSelectCommonDialog.VisibleModel("resident.master.column.room", "部屋番号", p.Room),
                    new GridColumnSelectCommonDialog.VisibleModel("resident.master.column.lastname.phonetic", "姓(カナ)", p.LastNamePhonetic),
                    new GridColumnSelectCommonDialog.VisibleModel("resident.master.column.firstname.phonetic", "名(カナ)", p.FirstNamePhonetic),
                    new GridColumnSelectCommonDialog.VisibleModel("resident.master.column.birthday", "生年月日", p.Birthday),
                    new GridColumnSelectCommonDialog.VisibleModel("resident.master.column.photo.status", "写真", p.PhotoStatus),
                    new GridColumnSelectCommonDialog.VisibleModel("resident.master.column.nfc.status", "NFC", p.NfcStatus),
                    new GridColumnSelectCommonDialog.VisibleModel("resident.master.column.view.auth", "表示権限", p.VisibleAuthSettings),
                };
                // Preferences change only after OK; cancelling returns before anything is written.
                using (var dialog = new GridColumnSelectCommonDialog(models))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;

                    // The results are keyed by their string keys. If the dialog leaves out a key,
                    // the lookup throws and the empty catch swallows it, leaving earlier
                    // assignments in place.
                    var results = dialog.Results.ToDictionary(x => x.Key);
                    p.RowNo = results["resident.master.column.row.no"].IsVisible;
                    p.LocalId = results["resident.master.column.local.id"].IsVisible;
                    p.PharmacyIdSettings = results["resident.master.column.pharmacy.id.settings"].IsVisible;
                    p.Room = results["resident.master.column.room"].IsVisible;
                    p.LastNamePhonetic = results["resident.master.column.lastname.phonetic"].IsVisible;
                    p.FirstNamePhonetic = results["resident.master.column.firstname.phonetic"].IsVisible;
                    p.Birthday = results["resident.master.column.birthday"].IsVisible;
                    p.PhotoStatus = results["resident.master.column.photo.status"].IsVisible;
                    p.NfcStatus = results["resident.master.column.nfc.status"].IsVisible;
                    p.VisibleAuthSettings = results["resident.master.column.view.auth"].IsVisible;
                }
                //設定を保存して反映
                Parameters.GetInstance().Save(@"C:\Velnelin\ParamDosing.xml");
                // Saving happens outside the using, so it runs only after OK. The grid then
                // re-reads the updated preferences.
                SetGridColumnVisible();
            }
            catch
            {
            }
        }
        #endregion
    }
}
