/*
 * Shows and edits a facility's medication-timing master rows in a bound grid. A server load fills
 * the grid through GridBindModel.Convert, which keeps each editable value beside its loaded
 * "Before" value. Cell formatting compares each pair to highlight edits, and Update sends only the
 * rows whose pairs differ. Create, delete, CSV import, code allocation, group and PROOFIT dialogs
 * each end by reloading from the server when something changed, usually keeping the scroll
 * position. The pharmacy filter id and the facility-scoped dialog caches are cleared whenever the
 * facility changes or the content is activated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using JetBrains.Annotations;
using DosingChecker.Config;
using DosingChecker.Share;
using DosingChecker.SubView;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using Strings = Microsoft.VisualBasic.Strings;

namespace DosingChecker.Contents
{
    /// <summary>
    /// Content control for the medication timing setting screen; base-class members such as
    /// CurrentFacility, VisibleToProcessing and the Log* helpers are used throughout, and every
    /// server call goes through _repository.
    /// </summary>
    public class DosingTimeKindControl : BaseContentControl, IContentControl
    {
        /// <summary>
        /// Created once in the constructor and reused for every load, save and remove call.
        /// </summary>
        private readonly IPharmacyMasterRepository _repository;

        /// <summary>
        /// Remembers the grid's scroll position across reloads; each Save is expected to be matched
        /// by a Release after the new rows are bound.
        /// </summary>
        private readonly DataGridViewScrollManager _gridScrollManager;

        /// <summary> 編集権限 </summary>
        private bool _editPermission;

        /// <summary> 分包機ID等情報複数サポートフラグ </summary>
        private bool _manyCodeSupport;

        /// <summary>
        /// Pairs a cached pharmacy list with the facility it was loaded for, so CreateButton_Click
        /// can drop it once the current facility is different.
        /// </summary>
        private class PharmacyCache
        {
            public Guid FacilityId { get; set; }

            public TakingPointRegisteredDialog.PharmacyItem[] Cache { get; set; }
        }
        /// <summary> フィルタ登録情報キャッシュデータ </summary>
        private PharmacyCache _registeredPharmacyCaches;
        /// <summary>
        /// Timing list handed back by the registration dialog; it is reused for later dialogs until
        /// a facility change or the group settings screen clears it.
        /// </summary>
        private TakingPointRegisteredDialog.TimingItem[] _timingCaches;
        /// <summary>
        /// Multi-code support flag returned by the registration dialog and passed to the next one;
        /// it is separate from _manyCodeSupport, which comes from the list load.
        /// </summary>
        private bool _manyCodeSupportCaches;

        /// <summary>
        /// Identifies this content as the taking-point master screen to the hosting shell.
        /// </summary>
        public ScreenMode ScreenKind => ScreenMode.TakingPointMaster;
        /// <summary>
        /// Screen name used as a prefix in log messages, for example when a save is cancelled.
        /// </summary>
        protected override string ThisName => "服薬時間設定";

        #region バインド側クラス
        /// <summary>
        /// Row model bound to the grid. Editable values come in pairs: Before* holds the value as
        /// loaded, and the plain property holds the value the user edits. Every setter raises
        /// PropertyChanged only when the value really differs, so assigning the same value again
        /// does not repaint the row.
        /// </summary>
        public class GridBindModel : INotifyPropertyChanged
        {
            /// <summary>
            /// Bound to the selection checkbox column; only rows with this set are sent to delete.
            /// </summary>
            private bool _isSelect;
            /// <summary> 選択状態 </summary>
            public bool IsSelect
            {
                get => _isSelect;
                set
                {
                    if (_isSelect == value)
                    {
                        return;
                    }

                    _isSelect = value;
                    OnPropertyChanged(nameof(IsSelect));
                }
            }

            /// <summary>
            /// Row number as returned by the server; it is copied through without any change.
            /// </summary>
            private long _row;
            public long Row
            {
                get => _row;
                set
                {
                    if (_row == value)
                    {
                        return;
                    }

                    _row = value;
                    OnPropertyChanged(nameof(Row));
                }
            }

            /// <summary> 識別ID </summary>
            private Guid _id;
            /// <summary>
            /// Master record id; it is the key used when saving, removing and matching rows after a
            /// reload.
            /// </summary>
            public Guid Id
            {
                get => _id;
                set
                {
                    if (_id == value)
                    {
                        return;
                    }

                    _id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }

            /// <summary> 施設ID </summary>
            private Guid _facilityId;
            public Guid FacilityId
            {
                get => _facilityId;
                set
                {
                    if (_facilityId == value)
                    {
                        return;
                    }

                    _facilityId = value;
                    OnPropertyChanged(nameof(FacilityId));
                }
            }

            /// <summary> 薬局ID </summary>
            private Guid _pharmacyId;
            /// <summary>
            /// Passed to the code allocation dialog together with the pharmacy code and name.
            /// </summary>
            public Guid PharmacyId
            {
                get => _pharmacyId;
                set
                {
                    if (_pharmacyId == value)
                    {
                        return;
                    }

                    _pharmacyId = value;
                    OnPropertyChanged(nameof(PharmacyId));
                }
            }

            /// <summary> 薬局コード </summary>
            private string _pharmacyCode;
            public string PharmacyCode
            {
                get => _pharmacyCode;
                set
                {
                    if (_pharmacyCode == value)
                    {
                        return;
                    }

                    _pharmacyCode = value;
                    OnPropertyChanged(nameof(PharmacyCode));
                }
            }

            /// <summary> 薬局名称 </summary>
            private string _pharmacyName;
            public string PharmacyName
            {
                get => _pharmacyName;
                set
                {
                    if (_pharmacyName == value)
                    {
                        return;
                    }

                    _pharmacyName = value;
                    OnPropertyChanged(nameof(PharmacyName));
                }
            }

            /// <summary> 服用時点名称比較値 </summary>
            private string _beforeTakeTimingName;
            /// <summary>
            /// Loaded name kept for comparison; only IsChanged and the name cell's highlight read
            /// it.
            /// </summary>
            public string BeforeTakeTimingName
            {
                get => _beforeTakeTimingName;
                set
                {
                    if (_beforeTakeTimingName == value)
                    {
                        return;
                    }

                    _beforeTakeTimingName = value;
                    OnPropertyChanged(nameof(BeforeTakeTimingName));
                }
            }

            /// <summary> 服用時点名称 </summary>
            private string _takeTimingName;
            public string TakeTimingName
            {
                get => _takeTimingName;
                set
                {
                    if (_takeTimingName == value)
                    {
                        return;
                    }

                    _takeTimingName = value;
                    OnPropertyChanged(nameof(TakeTimingName));
                }
            }

            /// <summary> 時間区分設定フラグ </summary>
            private bool _isTimeSet;
            /// <summary>
            /// True for timed (fixed-schedule) rows that use TimeFrom/TimeTo, false for rows that
            /// use IntervalHour instead; it decides which cells are editable and which values get
            /// saved.
            /// </summary>
            public bool IsTimeSet
            {
                get => _isTimeSet;
                set
                {
                    if (_isTimeSet == value)
                    {
                        return;
                    }

                    _isTimeSet = value;
                    OnPropertyChanged(nameof(IsTimeSet));
                }
            }

            /// <summary> 開始時間比較値 </summary>
            private string _beforeTimeFrom;
            /// <summary>
            /// "hh:mm" text or empty when the row is not timed; it is the value restored when a
            /// typed time cannot be parsed.
            /// </summary>
            public string BeforeTimeFrom
            {
                get => _beforeTimeFrom;
                set
                {
                    if (_beforeTimeFrom == value)
                    {
                        return;
                    }

                    _beforeTimeFrom = value;
                    OnPropertyChanged(nameof(BeforeTimeFrom));
                }
            }

            /// <summary> 終了時間比較値 </summary>
            private string _beforeTimeTo;
            public string BeforeTimeTo
            {
                get => _beforeTimeTo;
                set
                {
                    if (_beforeTimeTo == value)
                    {
                        return;
                    }

                    _beforeTimeTo = value;
                    OnPropertyChanged(nameof(BeforeTimeTo));
                }
            }

            /// <summary> 開始時間 </summary>
            private string _timeFrom;
            /// <summary>
            /// Edited start time in "hh:mm" text; Update parses it back to a TimeSpan only for
            /// timed rows.
            /// </summary>
            public string TimeFrom
            {
                get => _timeFrom;
                set
                {
                    if (_timeFrom == value)
                    {
                        return;
                    }

                    _timeFrom = value;
                    OnPropertyChanged(nameof(TimeFrom));
                }
            }

            /// <summary> 終了時間 </summary>
            private string _timeTo;
            public string TimeTo
            {
                get => _timeTo;
                set
                {
                    if (_timeTo == value)
                    {
                        return;
                    }

                    _timeTo = value;
                    OnPropertyChanged(nameof(TimeTo));
                }
            }

            /// <summary> 間隔時間比較値 </summary>
            private int? _beforeIntervalHour;
            /// <summary>
            /// Null for timed rows and the server interval otherwise; the parse rollback for the
            /// interval cell restores this value.
            /// </summary>
            public int? BeforeIntervalHour
            {
                get => _beforeIntervalHour;
                set
                {
                    if (_beforeIntervalHour == value)
                    {
                        return;
                    }

                    _beforeIntervalHour = value;
                    OnPropertyChanged(nameof(BeforeIntervalHour));
                }
            }

            /// <summary> 間隔時間 </summary>
            private int? _intervalHour;
            public int? IntervalHour
            {
                get => _intervalHour;
                set
                {
                    if (_intervalHour == value)
                    {
                        return;
                    }

                    _intervalHour = value;
                    OnPropertyChanged(nameof(IntervalHour));
                }
            }

            /// <summary> 並び順比較値 </summary>
            private string _beforeSortOrder;
            /// <summary>
            /// Six-digit zero-padded text, so that string comparison with SortOrder matches numeric
            /// equality for values up to 999999.
            /// </summary>
            public string BeforeSortOrder
            {
                get => _beforeSortOrder;
                set
                {
                    if (_beforeSortOrder == value)
                    {
                        return;
                    }

                    _beforeSortOrder = value;
                    OnPropertyChanged(nameof(BeforeSortOrder));
                }
            }

            /// <summary> 並び順 </summary>
            private string _sortOrder;
            /// <summary>
            /// Edited order text; cell parsing pads it to six digits and Update converts it back
            /// with int.Parse.
            /// </summary>
            public string SortOrder
            {
                get => _sortOrder;
                set
                {
                    if (_sortOrder == value)
                    {
                        return;
                    }

                    _sortOrder = value;
                    OnPropertyChanged(nameof(SortOrder));
                }
            }

            /// <summary> 背景色比較値 </summary>
            private Color _beforeBarColor;
            public Color BeforeBarColor
            {
                get => _beforeBarColor;
                set
                {
                    if (_beforeBarColor == value)
                    {
                        return;
                    }

                    _beforeBarColor = value;
                    OnPropertyChanged(nameof(BeforeBarColor));
                }
            }

            /// <summary> 背景色 </summary>
            private Color _barColor;
            /// <summary>
            /// Edited color; the color cell paints itself with this value and Update sends it as
            /// ARGB.
            /// </summary>
            public Color BarColor
            {
                get => _barColor;
                set
                {
                    if (_barColor == value)
                    {
                        return;
                    }

                    _barColor = value;
                    OnPropertyChanged(nameof(BarColor));
                }
            }

            /// <summary> 表示/非表示比較値 </summary>
            private bool _beforeIsVisible;
            public bool BeforeIsVisible
            {
                get => _beforeIsVisible;
                set
                {
                    if (_beforeIsVisible == value)
                    {
                        return;
                    }

                    _beforeIsVisible = value;
                    OnPropertyChanged(nameof(BeforeIsVisible));
                }
            }

            /// <summary> 表示/非表示 </summary>
            private bool _isVisible;
            public bool IsVisible
            {
                get => _isVisible;
                set
                {
                    if (_isVisible == value)
                    {
                        return;
                    }

                    _isVisible = value;
                    OnPropertyChanged(nameof(IsVisible));
                }
            }

            /// <summary> 服用時点コード・分包機IDサマリ </summary>
            private string _dosingKindSummary;
            /// <summary>
            /// Read-only summary text shown as it comes from the server.
            /// </summary>
            public string DosingKindSummary
            {
                get => _dosingKindSummary;
                set
                {
                    if (_dosingKindSummary == value)
                    {
                        return;
                    }

                    _dosingKindSummary = value;
                    OnPropertyChanged(nameof(DosingKindSummary));
                }
            }

            /// <summary> 分包機数 </summary>
            private int _machineCount;
            /// <summary>
            /// MachineCount and CodeAllocationCount together choose the label and color of the code
            /// button cell.
            /// </summary>
            public int MachineCount
            {
                get => _machineCount;
                set
                {
                    if (_machineCount == value)
                    {
                        return;
                    }

                    _machineCount = value;
                    OnPropertyChanged(nameof(MachineCount));
                }
            }

            /// <summary> コード割当済み分包機数 </summary>
            private int _codeAllocationCount;
            public int CodeAllocationCount
            {
                get => _codeAllocationCount;
                set
                {
                    if (_codeAllocationCount == value)
                    {
                        return;
                    }

                    _codeAllocationCount = value;
                    OnPropertyChanged(nameof(CodeAllocationCount));
                }
            }

            /// <summary>
            /// Copied from the server and not read anywhere in this control.
            /// </summary>
            private Guid? _subTimingGroupId;
            public Guid? SubTimingGroupId
            {
                get => _subTimingGroupId;
                set
                {
                    if (Nullable.Equals(_subTimingGroupId, value))
                    {
                        return;
                    }

                    _subTimingGroupId = value;
                    OnPropertyChanged(nameof(SubTimingGroupId));
                }
            }

            private Guid? _timingId;
            public Guid? TimingId
            {
                get => _timingId;
                set
                {
                    if (Nullable.Equals(_timingId, value))
                    {
                        return;
                    }

                    _timingId = value;
                    OnPropertyChanged(nameof(TimingId));
                }
            }

            private string _timingName;
            /// <summary>
            /// Shown in the read-only timing column; it is not part of change detection.
            /// </summary>
            public string TimingName
            {
                get => _timingName;
                set
                {
                    if (_timingName == value)
                    {
                        return;
                    }

                    _timingName = value;
                    OnPropertyChanged(nameof(TimingName));
                }
            }

            /// <summary>
            /// Backing store for Message; it is declared as an auto-property, but it is only ever
            /// reached through Message.
            /// </summary>
            private string _message { get; set; }

            /// <summary>
            /// Status text shown in red in the last column; it is set after create or update and is
            /// lost on the next reload because Convert resets it to empty.
            /// </summary>
            public string Message
            {
                get => _message;
                set
                {
                    if (_message == value)
                    {
                        return;
                    }

                    _message = value;
                    OnPropertyChanged(nameof(Message));
                }
            }

            /// <summary>
            /// Maps server rows to bind models with each Before value equal to its current value,
            /// so no new row counts as changed. For example, a timed row of 07:30 to 09:00 with
            /// Order 12 becomes TimeFrom "07:30", TimeTo "09:00", SortOrder "000012" and
            /// IntervalHour null.
            /// </summary>
            public static GridBindModel[] Convert(IEnumerable<TakingPointMasterSettingsLoadRestOutDto.TakingPointMasterSettingsItem> sources)
            {
                return sources.Select(x =>
                {
                    // Non-timed rows get empty time text, so their time cells show blank; a
                    // missing From on a timed row formats as "00:00".
                    var from = x.IsTimeSet ? x.From.GetValueOrDefault().ToString(@"hh\:mm") : string.Empty;
                    var to = x.IsTimeSet ? x.To.GetValueOrDefault().ToString(@"hh\:mm") : string.Empty;
                    // PadLeft leaves the number text as it is when it already has six or more
                    // characters.
                    var sort = x.Order.ToString().PadLeft(6, '0');
                    var color = Color.FromArgb(x.Color);
                    // The server interval is dropped for timed rows, which keeps Interval and the
                    // From/To pair mutually exclusive in the grid.
                    int? interval = x.IsTimeSet ? null : x.Interval;

                    return new GridBindModel
                    {
                        IsSelect = false,
                        Row = x.Row,
                        Id = x.Id,
                        FacilityId = x.FacilityId,
                        PharmacyId = x.PharmacyId,
                        PharmacyCode = x.PharmacyCode,
                        PharmacyName = x.PharmacyName,
                        BeforeTakeTimingName = x.Name,
                        TakeTimingName = x.Name,
                        IsTimeSet = x.IsTimeSet,
                        BeforeTimeFrom = from,
                        BeforeTimeTo = to,
                        TimeFrom = from,
                        TimeTo = to,
                        BeforeIntervalHour = interval,
                        IntervalHour = interval,
                        BeforeSortOrder = sort,
                        SortOrder = sort,
                        BeforeBarColor = color,
                        BarColor = color,
                        BeforeIsVisible = x.Visible,
                        IsVisible = x.Visible,
                        DosingKindSummary = x.CodeSummary,
                        MachineCount = x.MachineCount,
                        CodeAllocationCount = x.CodeMachineCount,
                        SubTimingGroupId = x.SubTimingGroupId,
                        TimingId = x.TimingId,
                        TimingName = x.TimingName,
                        Message = string.Empty
                    };
                }).ToArray();
            }

            public event PropertyChangedEventHandler PropertyChanged;

            [NotifyPropertyChangedInvocator]
            protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            /// <summary>
            /// Drives both the Update button's row selection and nothing else; IsSelect, Message
            /// and the read-only fields are not compared.
            /// </summary>
            public bool IsChanged
            {
                get
                {
                    // Plain string and value comparisons; a name set back to its loaded text
                    // counts as unchanged again.
                    return !string.Equals(BeforeTakeTimingName, TakeTimingName) ||
                        !string.Equals(BeforeTimeFrom, TimeFrom) ||
                        !string.Equals(BeforeTimeTo, TimeTo) ||
                        BeforeIntervalHour != IntervalHour ||
                        !string.Equals(BeforeSortOrder, SortOrder) ||
                        BeforeBarColor != BarColor ||
                        BeforeIsVisible != IsVisible;
                }
            }
        }
        #endregion

        /// <summary>
        /// データグリッドビューソース設定
        /// </summary>
        /// <param name="sources"></param>
        private void SetBindingDataSource(GridBindModel[] sources)
        {
            // Keeps the full array as the base for name searches; null becomes an empty array, so
            // a search after cleanup finds nothing.
            _rawBindModels = sources ?? Array.Empty<GridBindModel>();
            // Back to the first row first: Mono's grid throws when a new list ends above its current row.
            bindingSource.Position = 0;
            // The grid is bound to the array itself, so later edits to models also change what
            // _rawBindModels holds.
            bindingSource.DataSource = sources;
        }

        /// <summary>
        /// データグリッドビューソース取得
        /// </summary>
        /// <returns></returns>
        private GridBindModel[] GetDataSources()
        {
            // Returns whatever array is bound right now, which is the filtered subset after a name
            // search rather than every loaded row.
            return bindingSource.DataSource as GridBindModel[] ?? Array.Empty<GridBindModel>();
        }

        /// <summary>
        /// Full result of the last load; SearchFromDosingName filters it but never replaces it.
        /// </summary>
        private GridBindModel[] _rawBindModels = Array.Empty<GridBindModel>();

        #region 初期化
        /// <summary>
        /// 服薬時間設定コンテンツコントロール
        /// </summary>
        public DosingTimeKindControl(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            // Designer setup must run first, because every statement after it uses the grid or the
            // context menu built there.
            InitializeComponent();
            ControlHelper.InitializeDefault(dataGridView);

            // The repository is given this control for its HTTP-status behavior, so status
            // handling happens inside it and callers here only check IsSuccessfulStatusCode.
            _repository = new PharmacyMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _gridScrollManager = new DataGridViewScrollManager(dataGridView);
            // The context menu items bulk-toggle the visible flag on the selected cells of the
            // visible column.
            contextMenuStrip.Items.Add("表示 → 非表示", null, OnClick_ToHidden);
            contextMenuStrip.Items.Add("非表示 → 表示", null, OnClick_ToVisible);
            dataGridView.ContextMenuStrip = contextMenuStrip;
        }

        /// <summary>
        /// 当該コンテンツ活性化時処理
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            // Activation always clears caches, filter and rows first, then subscribes to facility
            // changes, then loads, so stale rows from an earlier facility are never shown during
            // the load.
            IsChangeFacility(facilityId);
            FacilityChangeCleanup(facilityId);
            ContentFacilityId = facilityId;
            // Paired with RemoveFacilityChangeEvent in AllowHidden, so reloads on facility change
            // only happen while this content is active.
            AddFacilityChangeEvent(FacilityChangedAsync);
            ClearPharmacyFilter();
            // holdScroll is true here, so the scroll position saved before activation's load is
            // put back afterwards.
            await DisplayReFleshAsync(true);
            return true;
        }

        /// <summary>
        /// Unsubscribes from facility changes and always allows hiding.
        /// </summary>
        public async Task<bool> AllowHidden()
        {
            RemoveFacilityChangeEvent(FacilityChangedAsync);
            return await Task.FromResult(true);
        }

        /// <summary>
        /// 施設変更時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
        {
            // Clears the old facility's rows and caches before ContentFacilityId changes and
            // before the reload starts.
            FacilityChangeCleanup(e.Facility.FacilityId);
            ContentFacilityId = e.Facility.FacilityId;

            try
            {
                VisibleToProcessing();

                ClearPharmacyFilter();
                // Errors during the reload are logged, and the processing indicator is always
                // hidden again in finally.
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.AreaFacilityChangeError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary> 共通施設選択の利用可否 </summary>
        public bool AllowGlobalFacilitySelector => true;

        /// <summary>
        /// 施設切替前処理
        /// </summary>
        /// <param name="newFacilityId"></param>
        public void FacilityChangeCleanup(Guid newFacilityId) => ContentCleanup();

        /// <summary>
        /// 切替クリア処理
        /// </summary>
        private void ContentCleanup()
        {
            // Resets the pharmacy filter, both dialog caches and the grid; _manyCodeSupportCaches
            // is left as it is and is overwritten the next time the caches are filled.
            ClearPharmacyFilter();
            _registeredPharmacyCaches = null;
            _timingCaches = null;
            SetBindingDataSource(null);
        }

        private void DosingTimeKindControl_Load(object sender, EventArgs e)
        {
            // Base initialization with the top, bottom and filter panels.
            Initialize(panel6, panel7, panel2);
            // Applies a newly constructed permission item so that button visibility and edit
            // rights follow its default values until the first successful load supplies the
            // server's permissions.
            SetPermission(new TakingPointMasterSettingsLoadRestOutDto.TakingPointMasterPermissionItem());
        }
        #endregion

        #region 表示更新処理
        /// <summary>
        /// Loads the masters for the current facility and pharmacy filter and rebinds the grid.
        /// With holdScroll false the caller does its own Save/Release around this call. An
        /// unsuccessful status returns early and leaves the grid and the permissions unchanged,
        /// though the finally block still resizes columns.
        /// </summary>
        private async Task DisplayReFleshAsync(bool holdScroll = true)
        {
            if (holdScroll)
            {
                _gridScrollManager.Save();
            }

            try
            {
                var result = await _repository.TakingPointMastersSettingsLoadAsync(
                    CurrentFacility.FacilityId,
                    _pharmacyFilterId,
                    CancellationToken.None);
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }

                // Stored for the code allocation dialog; it is taken from every successful load.
                _manyCodeSupport = result.Result.ManyCodeAllocationSupport;

                // Permissions are applied before binding, so formatting of the new rows already
                // sees the new _editPermission.
                SetPermission(result.Result.Permission);

                var resultSource = GridBindModel.Convert(result.Result.Masters);
                // Binding the full result means any name search filter stops applying, even though
                // the keyword stays in the text box.
                SetBindingDataSource(resultSource);

                if (holdScroll)
                {
                    try
                    {
                        // A failure to restore the scroll position is ignored, because the rows
                        // are already bound at this point.
                        _gridScrollManager.Release();
                    }
                    catch
                    {
                        // ignore
                    }
                }

            }
            finally
            {
                // Runs even when the load fails or returns early, so columns are always resized.
                SetAutoSizeColumnMode(DataGridViewAutoSizeColumnMode.AllCells);

                // 列がリセットされ、スクロールバー表示が消されるため、再度表示する
                dataGridView.ScrollBars = ScrollBars.None;
                dataGridView.ScrollBars = ScrollBars.Both;
            }
        }

        /// <summary>
        /// Maps each server permission flag to one button; Modified controls both the Save button
        /// and whether cells and the color dialog can be edited.
        /// </summary>
        private void SetPermission(TakingPointMasterSettingsLoadRestOutDto.TakingPointMasterPermissionItem p)
        {
            _editPermission = p.Modified;
            CsvImportButton.Visible = p.Import;
            CsvExportButton.Visible = p.Export;
            ProofitLinkButton.Visible = p.Proofit;
            CreateButton.Visible = p.Registered;
            SaveButton.Visible = p.Modified;
            RemoveButton.Visible = p.Remove;
            TimingMasterButton.Visible = p.Group;
        }

        /// <summary>
        /// Filters the last loaded rows by name without calling the server. Keywords are split on
        /// half- and full-width spaces and each is converted to full width, as is each name, so
        /// width differences do not matter while case still does. A row matches if its name
        /// contains any keyword, and no keywords matches every row; for example "朝 夕" keeps names
        /// containing 朝 or 夕.
        /// </summary>
        private void SearchFromDosingName(string keywordsOrEmpty)
        {
            try
            {
                var formattedKeywords = keywordsOrEmpty.Trim()
                    .Split(new[] { ' ', '　' })
                    .Select(x => Strings.StrConv(x.Trim(), Microsoft.VisualBasic.VbStrConv.Wide, 1041))
                    .Where(x => !string.IsNullOrEmpty(x))
                    .ToArray();

                // The filter reads _rawBindModels, so searching again always starts from the full
                // list rather than from the previous result.
                var cacheArrays = _rawBindModels
                    .Where(x =>
                    {
                        var name = Strings.StrConv(x.TakeTimingName, Microsoft.VisualBasic.VbStrConv.Wide, 1041);

                        return !formattedKeywords.Any()
                            || formattedKeywords.Any(c => name.Contains(c));
                    })
                    .ToArray();

                // Bound directly rather than through SetBindingDataSource, so _rawBindModels keeps
                // the full list for later searches.
                bindingSource.Position = 0;
                bindingSource.DataSource = cacheArrays;
            }
            finally
            {
                SetAutoSizeColumnMode(DataGridViewAutoSizeColumnMode.AllCells);
            }
        }
        #endregion

        #region ボタンイベント処理
        /// <summary>
        /// Opens the registration dialog with the current caches, then refreshes and marks the new
        /// row. Caches from another facility are dropped before the dialog opens.
        /// </summary>
        private async void CreateButton_Click(object sender, EventArgs e)
        {
            if (_registeredPharmacyCaches != null && _registeredPharmacyCaches.FacilityId != CurrentFacility.FacilityId)
            {
                _registeredPharmacyCaches = null;
            }

            Guid? newId;
            using (var registeredDialog = new TakingPointRegisteredDialog(
                CurrentFacility.FacilityId,
                _manyCodeSupportCaches,
                _registeredPharmacyCaches?.Cache,
                _timingCaches))
            {
                registeredDialog.ShowDialog(this);
                newId = registeredDialog.NewId;

                // The dialog's lists are taken over only when a cache is missing or empty; once
                // both are filled, later dialogs reuse them.
                if (_registeredPharmacyCaches == null ||
                    !_registeredPharmacyCaches.Cache.Any() ||
                    _timingCaches == null ||
                    _timingCaches.Any() == false)
                {
                    _registeredPharmacyCaches = new PharmacyCache
                    {
                        FacilityId = CurrentFacility.FacilityId,
                        Cache = registeredDialog.Pharmacies
                    };
                    _manyCodeSupportCaches = registeredDialog.ManyCodeSupport;
                    _timingCaches = registeredDialog.Timings;
                }

                // Nothing was registered, so the grid is not reloaded; the caches may still have
                // been filled above.
                if (!registeredDialog.IsChanged)
                {
                    return;
                }
            }

            try
            {
                VisibleToProcessing();

                // Scroll is saved here and the refresh is called with false, so the release
                // happens only after the new row has its message.
                _gridScrollManager.Save();
                await DisplayReFleshAsync(false);
                // The new row is found by id in the bound array; it may be missing, for example
                // when the pharmacy filter excludes it.
                if (newId != null)
                {
                    var target = GetDataSources()
                        .SingleOrDefault(x => x.Id == newId );

                    if (target != null)
                    {
                        target.Message = "新規作成内容が反映されました.";
                    }
                }

                // The indicator is hidden before the scroll position is restored; the finally call
                // repeats this on every path out, including exceptions.
                InvisibleToProcessing();

                _gridScrollManager.Release();
                dataGridView.Refresh();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.RegistButtonClickError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// Saves every changed row of the currently bound array. The order matters: no changes
        /// gives a warning, then the user confirms, then blank names are rejected, and only then is
        /// the server called. On success the grid reloads and the saved rows are marked.
        /// </summary>
        private async void Button_Update_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows are converted before any check, so time text and order text are parsed
                // here; for example SortOrder "000042" is sent as 42.
                var updateItems = GetDataSources()
                    .Where(x => x.IsChanged)
                    .Select(x => new TakingPointMasterSettingsSaveRestInDto.TakingPointMasterSettingsSaveUpdateRestItem
                    {
                        Name = x.TakeTimingName,
                        From = x.IsTimeSet ? TimeSpan.Parse(x.TimeFrom) : (TimeSpan?)null,
                        To = x.IsTimeSet ? TimeSpan.Parse(x.TimeTo) : (TimeSpan?)null,
                        Interval = x.IsTimeSet ? null : (int?)(x.IntervalHour ?? default),
                        Color = x.BarColor.ToArgb(),
                        Visible = x.IsVisible,
                        Order = int.Parse(x.SortOrder),
                        Id = x.Id
                    }).ToArray();

                if (!updateItems.Any())
                {
                    ShowWarningDialog("変更内容がありませんでした.");
                    return;
                }

                if (!ShowOkCancelDialog("更新処理を実行しますか？"))
                {
                    Log.Write(ThisName + " 保存ボタンクリックがキャンセルされました。");
                    return;
                }

                // The blank-name check runs after confirmation, so the user may confirm first and
                // then get this warning.
                if (updateItems.Any(x => string.IsNullOrWhiteSpace(x.Name)))
                {
                    ShowWarningDialog("服用時点名称が未入力の変更内容が存在します.");
                    return;
                }

                VisibleToProcessing();

                var result = await _repository.TakingPointMasterSettingsSaveAsync(
                    CurrentFacility.FacilityId,
                    new TakingPointMasterSettingsSaveRestInDto { Items = updateItems },
                    CancellationToken.None);
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }

                // A successful HTTP status can still carry a failed result, which is logged with
                // the server's user message and leaves the edits in the grid.
                if (result.Result.IsSuccess == false)
                {
                    LogWarning("登録処理に失敗しました。 [" + result.Result.UserMessage + "]");
                    return;
                }
                else
                {
                    LogGuidance(ProcessingMessageResource.RegistCompleted);

                    try
                    {
                        _gridScrollManager.Save();
                        // Reload creates new models, so the update marks below must be applied to
                        // the freshly bound rows.
                        await DisplayReFleshAsync(false);
                        InvisibleToProcessing();
                    }
                    finally
                    {
                        _gridScrollManager.Release();
                    }

                    // 登録・更新レスポンス後
                    // 更新対象メッセージ表示.
                    var updateIds = updateItems.Select(x => x.Id).ToDictionary(x => x, x => true);
                    foreach (var bind in GetDataSources().Where(x => updateIds.ContainsKey(x.Id)))
                    {
                        bind.Message = "情報が変更されました.";
                    }
                }

                dataGridView.Refresh();

            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.RegistButtonClickError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }
        /// <summary>
        /// Deletes the checked rows of the bound array after a confirmation dialog that needs a
        /// code entered; with nothing checked it only logs guidance.
        /// </summary>
        private async void Button_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                var deleteItems = GetDataSources()
                    .Where(x => x.IsSelect)
                    .ToArray();

                if (!deleteItems.Any())
                {
                    LogGuidance("削除対象の服用時点が選択されていないため、処理を中止しました。");
                    return;
                }

                using (var f = new SecretConfirmDialog
                {
                    Title = "服薬時間設定マスタ削除確認",
                    Message = "削除対象の服薬時間設定マスタ情報を確認し、下記に表示されている確認コードを入力後「削除」ボタンをクリックしてください。",
                    ModelTitle = "服薬時間設定情報",
                    ModelValue = string.Join("\r\n", deleteItems.Select(x => x.TakeTimingName + "[" + x.PharmacyName + "]"))
                })
                {
                    if (f.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                VisibleToProcessing();

                // Only ids are sent; any unsaved edits on other rows are replaced by the reload
                // that follows.
                var param = new TakingPointMasterSettingsRemovesRestInDto { Ids = deleteItems.Select(x => x.Id).ToArray() };
                var result = await _repository.TakingPointMasterSettingsRemovesAsync(
                    CurrentFacility.FacilityId,
                    param,
                    CancellationToken.None);
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }

                // A failed result is shown in an error dialog with the server message, and the
                // grid is not reloaded.
                if (result.Result.IsSuccess == false)
                {
                    ShowErrorDialog("服薬時間設定の削除に失敗しました。\r\n\r\n" + result.Result.UserMessage);
                    return;
                }

                // Scroll handling matches the other write operations: save, reload without hold,
                // hide the indicator, then release.
                _gridScrollManager.Save();
                await DisplayReFleshAsync(false);
                InvisibleToProcessing();
                _gridScrollManager.Release();
                dataGridView.Refresh();
                LogGuidance(ProcessingMessageResource.DeleteCompleted);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.DeleteButtonClickError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }
        /// <summary>
        /// Export only opens its dialog; the grid is not reloaded afterwards.
        /// </summary>
        private void CsvExportButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (var dialog = new TakeTimingCsvExportDialog(CurrentFacility.FacilityId, CurrentFacility.FacilityName))
                {
                    dialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.CsvOutputError);
            }
        }
        /// <summary>
        /// Reloads only when the import dialog closes with OK, keeping the scroll position.
        /// </summary>
        private async void Button_CSV_Click(object sender, EventArgs e)
        {
            try
            {
                using (var dialog = new TakeTimingCsvImportDialog(CurrentFacility.FacilityId))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                try
                {
                    VisibleToProcessing();
                    await DisplayReFleshAsync();
                }
                finally
                {
                    InvisibleToProcessing();
                }
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.CsvImportError);
            }
        }
        /// <summary>
        /// Opens the timing group screen; when it reports changes, the cached timings are dropped
        /// so the next registration dialog loads fresh ones, and the grid is reloaded.
        /// </summary>
        private async void TimingMasterButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The indicator is shown before the dialog opens and hidden in finally, including
                // when the dialog reports no change.
                VisibleToProcessing();

                using (var f = new DosingChecker.SubView.TimingAllocations.TimingAllocationsForm(CurrentFacility))
                {
                    f.ShowDialog(this);
                    if (f.IsChanged == false)
                    {
                        return;
                    }
                }

                _timingCaches = null;
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "服用タイミング管理画面表示時に異常が発生しました");
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// Sets IsSelect on every row of the bound array, so after a name search only the visible
        /// rows are checked or cleared.
        /// </summary>
        private void AllSelectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var bank = ((CheckBox)sender).Checked;
            foreach (var item in GetDataSources())
            {
                item.IsSelect = bank;
            }
            // Forces a repaint so that the checkbox cells show the new values at once.
            dataGridView.Refresh();
        }
        private void SearchNameButton_Click(object sender, EventArgs e)
        {
            try
            {
                SearchFromDosingName(searchNameKeywordTextBox.Text);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "服薬時間設定表示検索処理で異常が発生しました。");
            }
        }

        /// <summary>
        /// Only the Enter key starts a search; any other key is left to the text box.
        /// </summary>
        private void SearchNameKeywordTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }

            try
            {
                SearchFromDosingName(searchNameKeywordTextBox.Text);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "服薬時間設定表示検索処理で異常が発生しました。");
            }
        }

        private void ClearNameButton_Click(object sender, EventArgs e)
        {
            try
            {
                searchNameKeywordTextBox.Clear();
                // Searching with an empty string rebinds every loaded row.
                SearchFromDosingName(string.Empty);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "服薬時間設定表示検索処理で異常が発生しました。");
            }
        }

        /// <summary>
        /// Applies the mode to every column except name, color, message and code button, which keep
        /// their own sizing; it is called after each bind.
        /// </summary>
        private void SetAutoSizeColumnMode(DataGridViewAutoSizeColumnMode mode)
        {
            var ignoreColumns = new[]
            {
                nameof(takeTimingNameDataGridViewTextBoxColumn),
                nameof(barColorDataGridViewTextBoxColumn),
                nameof(Message),
                nameof(CodeButtonColumn)
            };
            var columns = dataGridView.Columns
                .Cast<DataGridViewColumn>()
                .Where(x => ignoreColumns.Contains(x.Name) == false);

            foreach (var c in columns)
            {
                c.AutoSizeMode = mode;
            }
        }

        #region データグリッドビュー設定処理
        /// <summary>
        /// Sets per-cell read-only state, change highlighting and display text. Edited cells turn
        /// BurlyWood and unedited editable cells White; read-only cells keep the color SetReadOnly
        /// gave them. Because read-only is set here on each repaint, _editPermission and IsTimeSet
        /// take effect without rebuilding columns.
        /// </summary>
        private void dataGridView_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridBindModel Model() => dataGridView.Rows[e.RowIndex].DataBoundItem as GridBindModel;
            void SetReadOnly(bool isReadOnly)
            {
                Dgv.SetBackColor(e.CellStyle, isReadOnly);
                dataGridView[e.ColumnIndex, e.RowIndex].ReadOnly = isReadOnly;
            }

            void ChangeColorCellStr(bool isReadOnly, string before, string after)
            {
                ChangeCell(isReadOnly, !string.Equals(before, after));
            }


            // Compares with nulls treated as 0, so a cell going from null to 0 is not highlighted.
            void ChangeColorCellInt(bool isReadOnly, int? before, int? after)
            {
                ChangeCell(isReadOnly, before.GetValueOrDefault() != after.GetValueOrDefault());
            }

            void ChangeCell(bool isReadOnly, bool isChange)
            {
                if (isReadOnly)
                {
                    return;
                }

                e.CellStyle.BackColor = isChange ? Color.BurlyWood : Color.White;
            }

            // Skips header cells and cells outside a bound row.
            if (e.IsNothing(sender))
            {
                return;
            }

            var c = e.Column(sender);
            if (c == timeFromDataGridViewTextBoxColumn || c == timeToDataGridViewTextBoxColumn)
            {
                var m = Model();
                // Time cells are editable only with edit permission on a timed row; non-timed rows
                // stay read-only and unhighlighted.
                var ro = !_editPermission || !m.IsTimeSet;
                SetReadOnly(ro);
                if (m.IsTimeSet)
                {
                    if (c == timeFromDataGridViewTextBoxColumn)
                    {
                        ChangeColorCellStr(ro, m.BeforeTimeFrom, m.TimeFrom);
                    }
                    else
                    {
                        ChangeColorCellStr(ro, m.BeforeTimeTo, m.TimeTo);
                    }
                }
            }
            else if (c == intervalHourDataGridViewTextBoxColumn)
            {
                var m = Model();
                // The reverse of the time cells: the interval is editable only on non-timed rows.
                var ro = !_editPermission || Model().IsTimeSet;
                SetReadOnly(ro);
                if (!m.IsTimeSet)
                {
                    ChangeColorCellInt(ro, m.BeforeIntervalHour, m.IntervalHour);
                }
            }
            else if (c == barColorDataGridViewTextBoxColumn)
            {
                e.Value = string.Empty;
                // The selection color is set as well, so a selected row still shows its bar color.
                e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = Model().BarColor;
                e.FormattingApplied = true;
            }

            else if (c == isTimeSetDataGridViewCheckBoxColumn)
            { 
                // 時間設定区分の表示変更
                e.Value = (bool)e.Value ? "定期薬" : "頓服薬";
                e.FormattingApplied = true;
            }
            else if (c == takeTimingNameDataGridViewTextBoxColumn)
            {
                var m = Model();
                // Name, order and visible cells depend only on edit permission.
                SetReadOnly(!_editPermission);
                ChangeColorCellStr(!_editPermission, m.TakeTimingName, m.BeforeTakeTimingName);
            }
            else if (c == sortOrderDataGridViewTextBoxColumn)
            {
                var m = Model();
                SetReadOnly(!_editPermission);
                ChangeColorCellStr(!_editPermission, m.BeforeSortOrder, m.SortOrder);
            }
            else if (c == isVisibleDataGridViewCheckBoxColumn)
            {
                var m = Model();
                SetReadOnly(!_editPermission);
                ChangeCell(!_editPermission, m.BeforeIsVisible != m.IsVisible);
            }
            else if (c == CodeButtonColumn)
            {
                var model = Model();
                string label;
                Color color;

                // Label and color follow the counts: 3 machines with 3 allocated shows 〇設定, 3 with
                // 1 shows ▲設定, 3 with 0 shows ×設定, and 0 machines shows 分包機未登録 whatever the
                // allocation count.
                if (model.MachineCount > 0)
                {
                    if (model.MachineCount == model.CodeAllocationCount)
                    {
                        label = "〇設定";
                        color = Color.Aquamarine;
                    } 
                    else if (model.CodeAllocationCount > 0)
                    {
                        label = "▲設定";
                        color = Color.AntiqueWhite;
                    }
                    else
                    {
                        label = "×設定";
                        color = Color.Pink;
                    }
                }
                else
                {
                    label = "分包機未登録";
                    color = Color.LightGray;
                }

                e.Value = label;
                e.CellStyle.BackColor = color;
                e.CellStyle.SelectionBackColor = color;
                e.FormattingApplied = true;
            }
            else if (c == TimingName)
            {
                // Kept read-only on every repaint, in addition to the designer's ReadOnly flag.
                SetReadOnly(true);
            }
        }
        /// <summary>
        /// Validates typed text before it is stored in the model. Valid time and order text is
        /// normalized. Invalid input shows a message and puts back the value as it was loaded, not
        /// the previous edit.
        /// </summary>
        private void grid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.IsNothing(sender))
            {
                return;
            }

            var c = e.Column(sender);
            var isFrom = c == timeFromDataGridViewTextBoxColumn;
            string SetToCell(string value)
            {
                e.Value = value;
                e.ParsingApplied = true;
                return value;
            }

            void Rollback()
            {
                var m = (GridBindModel)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem;
                // The same rollback serves both time columns, chosen by isFrom.
                e.Value = isFrom ? m.BeforeTimeFrom : m.BeforeTimeTo;
                e.ParsingApplied = true;
            }

            void RollbackInterval()
            {
                var m = (GridBindModel)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem;
                e.Value = m.BeforeIntervalHour;
                e.ParsingApplied = true;
            }

            void RollbackOrder()
            {
                var m = (GridBindModel)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem;
                e.Value = m.BeforeSortOrder;
                e.ParsingApplied = true;
            }

            if (c == timeFromDataGridViewTextBoxColumn ||
                c == timeToDataGridViewTextBoxColumn)
            {
                // TimeHelper returns the normalized time text to store, or a message to show.
                if (TimeHelper.InputTryParse(e.Value?.ToString(), out var timeString, out var message))
                {
                    SetToCell(timeString);
                }
                else
                {
                    ShowInfoDialog(message);
                    Rollback();
                }
            }
            else if (c == intervalHourDataGridViewTextBoxColumn)
            {
                // A valid integer is not marked as parsed, so the grid's own conversion stores it
                // into the int? property.
                if (!int.TryParse(e.Value?.ToString() ?? string.Empty, out var _))
                {
                    ShowInfoDialog("不正な値が入力されました。\r\n\r\n・数値で入力してください。");
                    RollbackInterval();
                }
            }
            else if (c == sortOrderDataGridViewTextBoxColumn)
            {
                var value = e.Value?.ToString() ?? string.Empty;
                // A cleared order cell becomes "000000" instead of being rejected.
                if (value == string.Empty)
                {
                    var defaultValue = 0;
                    SetToCell(defaultValue.ToString("D6"));
                    return;
                }

                if (!int.TryParse(value, out var sortOrder))
                {
                    ShowInfoDialog("不正な値が入力されました。\r\n\r\n・数値で入力してください。");
                    RollbackOrder();
                    return;
                }

                // For example, typing "42" stores "000042", matching the six-digit form from
                // Convert.
                SetToCell(sortOrder.ToString("D6"));
            }
        }
        /// <summary>
        /// Handles clicks on the color and code button cells; other columns are ignored.
        /// </summary>
        private async void dataGridView_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.IsNothing(sender))
            {
                return;
            }

            var column = e.Column(sender);
            bool Is(DataGridViewColumn target) => column == target;

            try
            {
                if (Is(barColorDataGridViewTextBoxColumn))
                {
                    // Without edit permission the color cell does nothing when clicked.
                    if (!_editPermission)
                    {
                        return;
                    }

                    using (var dialog = new ColorDialog())
                    {
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            ((GridBindModel)dataGridView.Rows[e.RowIndex].DataBoundItem).BarColor = dialog.Color;
                        }
                    }
                }
                else if (Is(CodeButtonColumn))
                {
                    var model = (GridBindModel)dataGridView.Rows[e.RowIndex].DataBoundItem;

                    try
                    {
                        // Logic.mreDosingKindRegist stays set while the allocation dialog and the
                        // reload run; the outer finally resets it on every exit, including the
                        // early return when nothing changed.
                        Logic.mreDosingKindRegist.Set();

                        using (var codeDialog = new TakingPointAllocationDialogV2(
                            CurrentFacility.FacilityId,
                            model.Id,
                            model.TakeTimingName,
                            model.PharmacyId,
                            model.PharmacyCode,
                            model.PharmacyName,
                            _manyCodeSupport,
                            _editPermission))
                        {
                            codeDialog.ShowDialog(this);
                            if (codeDialog.IsChanged == false)
                            {
                                return;
                            }
                        }

                        try
                        {
                            VisibleToProcessing();
                            _gridScrollManager.Save();
                            await DisplayReFleshAsync(false);
                            InvisibleToProcessing();
                        }
                        finally
                        {
                            _gridScrollManager.Release();
                        }
                    }
                    finally
                    {
                        Logic.mreDosingKindRegist.Reset();
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "服薬時間設定一覧コンテンツクリック時に異常が発生しました。");
            }
        }

        /// <summary>
        /// The grid reuses one editing text box for many cells, so both key filters are removed
        /// first and only the one for the current column is attached. Removing before adding keeps
        /// a single subscription; name cells end up with no filter.
        /// </summary>
        private void DataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var textBox = e.Control as DataGridViewTextBoxEditingControl;
            if (textBox == null)
            {
                return;
            }

            var dgv = (DataGridView)sender;
            textBox.KeyPress -= dataGridViewTextBox_KeyPress;
            textBox.KeyPress -= dataGridViewTimeTextBox_KeyPress;

            var columnName = dgv.CurrentCell.OwningColumn.Name;
            if (columnName == nameof(sortOrderDataGridViewTextBoxColumn) ||
                columnName == nameof(intervalHourDataGridViewTextBoxColumn))
            {
                textBox.KeyPress -= dataGridViewTextBox_KeyPress;
                textBox.KeyPress += dataGridViewTextBox_KeyPress;
            }
            else if (columnName == nameof(timeFromDataGridViewTextBoxColumn) ||
                columnName == nameof(timeToDataGridViewTextBoxColumn))
            {
                textBox.KeyPress -= dataGridViewTimeTextBox_KeyPress;
                textBox.KeyPress += dataGridViewTimeTextBox_KeyPress;
            }
        }
        /// <summary>
        /// Numeric-only filter for the order and interval cells.
        /// </summary>
        private void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Logic.NumericOnlyKeyPressFilter(e);
        }
        /// <summary>
        /// Time-entry filter for the start and end cells.
        /// </summary>
        private void dataGridViewTimeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Logic.TimeSpanKeyPressFilter(e);
        }

        /// <summary>
        /// Turns the IME on for the name column and off for time, interval and order; other columns
        /// keep the current mode, and any exception is ignored.
        /// </summary>
        private void dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.IsNothing(sender))
                {
                    return;
                }

                var c = e.Column(sender);
                var dgv = (DataGridView)sender;

                if (c == takeTimingNameDataGridViewTextBoxColumn)
                {
                    dgv.ImeMode = ImeMode.On;
                }
                else if (c == timeFromDataGridViewTextBoxColumn
                    || c == timeToDataGridViewTextBoxColumn
                    || c == intervalHourDataGridViewTextBoxColumn
                    || c == sortOrderDataGridViewTextBoxColumn)
                {
                    dgv.ImeMode = ImeMode.Off;
                }
            }
            catch
            {
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// PROOFIT 1D連携ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ProofitLinkButton_Click(object sender, EventArgs e)
        {
            // Reloads only when the PROOFIT status dialog reports changes; a reload failure is
            // both logged and shown.
            using (var proofitTakeTimingLatestStatusListDialog = new SubView.Proofit.ProofitTakeTimingLatestStatusListDialog(CurrentFacility.FacilityId))
            {
                proofitTakeTimingLatestStatusListDialog.ShowDialog(this);
                if (proofitTakeTimingLatestStatusListDialog.IsChanged == false)
                {
                    return;
                }
            }

            try
            {
                VisibleToProcessing();
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.ReFleshFailed);
                ShowErrorDialog(ErrorMessageResource.ReFleshFailed);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        #region 薬局グループフィルタ

        /// <summary>
        /// Lets the user pick a pharmacy filter and reloads with it; cancelling or choosing the
        /// current filter returns without a reload.
        /// </summary>
        private async void PharmacySelectButton_Click(object sender, EventArgs e)
        {
            Guid? selectId;
            string selectGroup;

            using (var dialog = new PharmacyMasterSelectCommonDialog(CurrentFacility.FacilityId, GetCurrentGroupFilter()))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (dialog.SelectPharmacyId == _pharmacyFilterId)
                {
                    return;
                }

                selectId = dialog.SelectPharmacyId;
                selectGroup = dialog.SelectPharmacyName;
            }

            // The filter is set before the load, because DisplayReFleshAsync reads
            // _pharmacyFilterId.
            SetPharmacyFilter(selectId, selectGroup);

            try
            {
                VisibleToProcessing();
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
        /// Pharmacy id sent with each load; null after a clear.
        /// </summary>
        private Guid? _pharmacyFilterId;

        /// <summary>
        /// Keeps the id and the displayed name in step; a null name shows as empty text.
        /// </summary>
        private void SetPharmacyFilter(Guid? filterId, string groupName)
        {
            _pharmacyFilterId = filterId;
            PharmacyFilterTextBox.Text = groupName ?? string.Empty;
        }

        private void ClearPharmacyFilter()
        {
            SetPharmacyFilter(null, null);
        }

        private Guid? GetCurrentGroupFilter()
        {
            return _pharmacyFilterId;
        }

        #endregion
        /// <summary>
        /// Having a handler suppresses the grid's default error dialog for conversion and binding
        /// errors.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // 例外が発生しない（裏で処理、黙認）
        }

        private void OnClick_ToVisible(object sender, EventArgs e)
        {
            VisibleSettingsChange(true);
        }
        private void OnClick_ToHidden(object sender, EventArgs e)
        {
            VisibleSettingsChange(false);
        }

        /// <summary>
        /// Applies the visible flag to each row that has a selected cell in the visible column;
        /// other selected cells are ignored. The change appears highlighted and is saved only
        /// through Update, and any exception is ignored.
        /// </summary>
        private void VisibleSettingsChange(bool isVisible)
        {
            try
            {
                var models = dataGridView.SelectedCells
                    .Cast<DataGridViewCell>()
                    .Where(x => x.OwningColumn == isVisibleDataGridViewCheckBoxColumn)
                    .Select(x => x.OwningRow.DataBoundItem as GridBindModel)
                    .Where(x => x != null)
                    .ToArray();
                foreach (var model in models)
                {
                    model.IsVisible = isVisible;
                }
                dataGridView.Refresh();
            }
            catch
            {
            }
        }

        #region デザイナ
        /// <summary>
        /// Container for components that need disposal, such as the binding source and the context
        /// menu.
        /// </summary>
        private IContainer components;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel_Group;
        private Panel panel1;
        private Panel panel2;
        private Button clearNameButton;
        private Button searchNameButton;
        private TextBox searchNameKeywordTextBox;
        private Label label2;
        private Label label_Group;
        private Panel panel5;
        private Panel panel6;
        private ucCommandButton CsvImportButton;
        private ucCommandButton CsvExportButton;
        private Panel panel7;
        private ucCommandButton RemoveButton;
        private ucCommandButton SaveButton;
        private ucCommandButton TimingMasterButton;
        private CheckBox allSelectCheckBox;
        private ucCommandButton ProofitLinkButton;
        private FlowLayoutPanel flowLayoutPanel1;
        private ucCommandButton PharmacySelectButton;
        private TextBox PharmacyFilterTextBox;
        private ucCommandButton CreateButton;
        /// <summary>
        /// Typed to GridBindModel in the designer and rebound to arrays at run time.
        /// </summary>
        private BindingSource bindingSource;
        private DataGridView dataGridView;
        private ContextMenuStrip contextMenuStrip;
        /// <summary>
        /// Selection checkbox column bound to IsSelect and frozen together with the name column.
        /// </summary>
        private DataGridViewCheckBoxColumn Column2;
        private DataGridViewTextBoxColumn takeTimingNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pharmacyNameDataGridViewTextBoxColumn;
        /// <summary>
        /// Text column bound to IsTimeSet; cell formatting turns the bool into a label.
        /// </summary>
        private DataGridViewTextBoxColumn isTimeSetDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn timeFromDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn timeToDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn intervalHourDataGridViewTextBoxColumn;
        /// <summary>
        /// Button column showing the bar color; its text is blanked during formatting and clicking
        /// it opens the color dialog.
        /// </summary>
        private DataGridViewButtonColumn barColorDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn isVisibleDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn sortOrderDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TimingName;
        /// <summary>
        /// Shows the allocation status label set in formatting and opens the code allocation dialog
        /// when clicked.
        /// </summary>
        private DataGridViewButtonColumn CodeButtonColumn;
        private DataGridViewTextBoxColumn dosingKindSummaryDataGridViewTextBoxColumn;
        /// <summary>
        /// Red bold status column filled after create or update.
        /// </summary>
        private DataGridViewTextBoxColumn Message;

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and the grid columns, wires the grid and button events, and starts the
        /// permission-driven buttons hidden so they appear only once SetPermission allows them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            var dataGridViewCellStyle8 = new DataGridViewCellStyle();
            var dataGridViewCellStyle9 = new DataGridViewCellStyle();
            var dataGridViewCellStyle10 = new DataGridViewCellStyle();
            var dataGridViewCellStyle11 = new DataGridViewCellStyle();
            var dataGridViewCellStyle12 = new DataGridViewCellStyle();
            var dataGridViewCellStyle13 = new DataGridViewCellStyle();
            var dataGridViewCellStyle14 = new DataGridViewCellStyle();
            var dataGridViewCellStyle15 = new DataGridViewCellStyle();
            var dataGridViewCellStyle16 = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(DosingTimeKindControl));
            panel4 = new Panel();
            tableLayoutPanel5 = new TableLayoutPanel();
            dataGridView = new DataGridView();
            Column2 = new DataGridViewCheckBoxColumn();
            takeTimingNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            pharmacyNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            isTimeSetDataGridViewCheckBoxColumn = new DataGridViewTextBoxColumn();
            timeFromDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            timeToDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            intervalHourDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            barColorDataGridViewTextBoxColumn = new DataGridViewButtonColumn();
            isVisibleDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            sortOrderDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            TimingName = new DataGridViewTextBoxColumn();
            CodeButtonColumn = new DataGridViewButtonColumn();
            dosingKindSummaryDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            Message = new DataGridViewTextBoxColumn();
            bindingSource = new BindingSource(components);
            panel_Group = new Panel();
            panel1 = new Panel();
            panel2 = new Panel();
            PharmacySelectButton = new ucCommandButton();
            PharmacyFilterTextBox = new TextBox();
            allSelectCheckBox = new CheckBox();
            clearNameButton = new Button();
            searchNameButton = new Button();
            searchNameKeywordTextBox = new TextBox();
            label2 = new Label();
            label_Group = new Label();
            panel5 = new Panel();
            panel6 = new Panel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            CsvImportButton = new ucCommandButton();
            CsvExportButton = new ucCommandButton();
            ProofitLinkButton = new ucCommandButton();
            panel7 = new Panel();
            CreateButton = new ucCommandButton();
            TimingMasterButton = new ucCommandButton();
            RemoveButton = new ucCommandButton();
            SaveButton = new ucCommandButton();
            contextMenuStrip = new ContextMenuStrip(components);
            panel4.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            ((ISupportInitialize)dataGridView).BeginInit();
            ((ISupportInitialize)bindingSource).BeginInit();
            panel_Group.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel5.SuspendLayout();
            panel6.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            panel7.SuspendLayout();
            SuspendLayout();
            // 
            // panel4
            // 
            panel4.BackColor = Color.Transparent;
            panel4.Controls.Add(tableLayoutPanel5);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(0, 0);
            panel4.Name = "panel4";
            panel4.Padding = new Padding(8);
            panel4.Size = new Size(1366, 769);
            panel4.TabIndex = 2;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.BackColor = Color.Transparent;
            tableLayoutPanel5.ColumnCount = 1;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.Controls.Add(dataGridView, 0, 3);
            tableLayoutPanel5.Controls.Add(panel_Group, 0, 2);
            tableLayoutPanel5.Controls.Add(panel5, 0, 0);
            tableLayoutPanel5.Controls.Add(panel7, 0, 4);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(8, 8);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 5;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel5.Size = new Size(1350, 753);
            tableLayoutPanel5.TabIndex = 0;
            // 
            // dataGridView
            // 
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.AutoGenerateColumns = false;
            dataGridView.BackgroundColor = Color.FromArgb(239, 246, 253);
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(244, 255, 242);
            dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView.ColumnHeadersHeight = 30;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                Column2,
                takeTimingNameDataGridViewTextBoxColumn,
                pharmacyNameDataGridViewTextBoxColumn,
                isTimeSetDataGridViewCheckBoxColumn,
                timeFromDataGridViewTextBoxColumn,
                timeToDataGridViewTextBoxColumn,
                intervalHourDataGridViewTextBoxColumn,
                barColorDataGridViewTextBoxColumn,
                isVisibleDataGridViewCheckBoxColumn,
                sortOrderDataGridViewTextBoxColumn,
                TimingName,
                CodeButtonColumn,
                dosingKindSummaryDataGridViewTextBoxColumn,
                Message
            });
            dataGridView.DataSource = bindingSource;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(128, 255, 255);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.Location = new Point(3, 114);
            dataGridView.Name = "dataGridView";
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView.RowTemplate.Height = 26;
            dataGridView.Size = new Size(1344, 580);
            dataGridView.TabIndex = 15;
            dataGridView.CellContentClick += dataGridView_CellContentClick_1;
            dataGridView.CellEnter += dataGridView_CellEnter;
            dataGridView.CellFormatting += dataGridView_CellFormatting_1;
            dataGridView.CellParsing += grid_CellParsing;
            dataGridView.DataError += dataGridView_DataError;
            dataGridView.EditingControlShowing += DataGridView1_EditingControlShowing;
            // 
            // Column2
            // 
            Column2.DataPropertyName = "IsSelect";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new Font("MS UI Gothic", 12F);
            dataGridViewCellStyle4.NullValue = false;
            Column2.DefaultCellStyle = dataGridViewCellStyle4;
            Column2.Frozen = true;
            Column2.HeaderText = "選択";
            Column2.MinimumWidth = 60;
            Column2.Name = "Column2";
            Column2.Width = 60;
            // 
            // takeTimingNameDataGridViewTextBoxColumn
            // 
            takeTimingNameDataGridViewTextBoxColumn.DataPropertyName = "TakeTimingName";
            dataGridViewCellStyle5.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            takeTimingNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            takeTimingNameDataGridViewTextBoxColumn.Frozen = true;
            takeTimingNameDataGridViewTextBoxColumn.HeaderText = "服用時点名称";
            takeTimingNameDataGridViewTextBoxColumn.MaxInputLength = 256;
            takeTimingNameDataGridViewTextBoxColumn.MinimumWidth = 200;
            takeTimingNameDataGridViewTextBoxColumn.Name = "takeTimingNameDataGridViewTextBoxColumn";
            takeTimingNameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            takeTimingNameDataGridViewTextBoxColumn.Width = 200;
            // 
            // pharmacyNameDataGridViewTextBoxColumn
            // 
            pharmacyNameDataGridViewTextBoxColumn.DataPropertyName = "PharmacyName";
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            pharmacyNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            pharmacyNameDataGridViewTextBoxColumn.HeaderText = "薬局名称";
            pharmacyNameDataGridViewTextBoxColumn.MaxInputLength = 100;
            pharmacyNameDataGridViewTextBoxColumn.MinimumWidth = 100;
            pharmacyNameDataGridViewTextBoxColumn.Name = "pharmacyNameDataGridViewTextBoxColumn";
            pharmacyNameDataGridViewTextBoxColumn.ReadOnly = true;
            pharmacyNameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // isTimeSetDataGridViewCheckBoxColumn
            // 
            isTimeSetDataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            isTimeSetDataGridViewCheckBoxColumn.DataPropertyName = "IsTimeSet";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            isTimeSetDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            isTimeSetDataGridViewCheckBoxColumn.HeaderText = "種別";
            isTimeSetDataGridViewCheckBoxColumn.MaxInputLength = 10;
            isTimeSetDataGridViewCheckBoxColumn.Name = "isTimeSetDataGridViewCheckBoxColumn";
            isTimeSetDataGridViewCheckBoxColumn.ReadOnly = true;
            isTimeSetDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            isTimeSetDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            isTimeSetDataGridViewCheckBoxColumn.Width = 46;
            // 
            // timeFromDataGridViewTextBoxColumn
            // 
            timeFromDataGridViewTextBoxColumn.DataPropertyName = "TimeFrom";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            timeFromDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            timeFromDataGridViewTextBoxColumn.HeaderText = "開始時間";
            timeFromDataGridViewTextBoxColumn.MaxInputLength = 5;
            timeFromDataGridViewTextBoxColumn.Name = "timeFromDataGridViewTextBoxColumn";
            timeFromDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // timeToDataGridViewTextBoxColumn
            // 
            timeToDataGridViewTextBoxColumn.DataPropertyName = "TimeTo";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            timeToDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            timeToDataGridViewTextBoxColumn.HeaderText = "終了時間";
            timeToDataGridViewTextBoxColumn.MaxInputLength = 5;
            timeToDataGridViewTextBoxColumn.Name = "timeToDataGridViewTextBoxColumn";
            timeToDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // intervalHourDataGridViewTextBoxColumn
            // 
            intervalHourDataGridViewTextBoxColumn.DataPropertyName = "IntervalHour";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            intervalHourDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            intervalHourDataGridViewTextBoxColumn.HeaderText = "間隔";
            intervalHourDataGridViewTextBoxColumn.MaxInputLength = 2;
            intervalHourDataGridViewTextBoxColumn.MinimumWidth = 60;
            intervalHourDataGridViewTextBoxColumn.Name = "intervalHourDataGridViewTextBoxColumn";
            intervalHourDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            intervalHourDataGridViewTextBoxColumn.Width = 60;
            // 
            // barColorDataGridViewTextBoxColumn
            // 
            barColorDataGridViewTextBoxColumn.DataPropertyName = "BarColor";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Padding = new Padding(2);
            barColorDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            barColorDataGridViewTextBoxColumn.FlatStyle = FlatStyle.Flat;
            barColorDataGridViewTextBoxColumn.HeaderText = "色";
            barColorDataGridViewTextBoxColumn.MinimumWidth = 50;
            barColorDataGridViewTextBoxColumn.Name = "barColorDataGridViewTextBoxColumn";
            barColorDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            barColorDataGridViewTextBoxColumn.Width = 50;
            // 
            // isVisibleDataGridViewCheckBoxColumn
            // 
            isVisibleDataGridViewCheckBoxColumn.DataPropertyName = "IsVisible";
            isVisibleDataGridViewCheckBoxColumn.HeaderText = "表示";
            isVisibleDataGridViewCheckBoxColumn.MinimumWidth = 60;
            isVisibleDataGridViewCheckBoxColumn.Name = "isVisibleDataGridViewCheckBoxColumn";
            isVisibleDataGridViewCheckBoxColumn.Width = 60;
            // 
            // sortOrderDataGridViewTextBoxColumn
            // 
            sortOrderDataGridViewTextBoxColumn.DataPropertyName = "SortOrder";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            sortOrderDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            sortOrderDataGridViewTextBoxColumn.HeaderText = "表示順";
            sortOrderDataGridViewTextBoxColumn.MaxInputLength = 6;
            sortOrderDataGridViewTextBoxColumn.MinimumWidth = 100;
            sortOrderDataGridViewTextBoxColumn.Name = "sortOrderDataGridViewTextBoxColumn";
            sortOrderDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TimingName
            // 
            TimingName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            TimingName.DataPropertyName = "TimingName";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            TimingName.DefaultCellStyle = dataGridViewCellStyle13;
            TimingName.HeaderText = "タイミング";
            TimingName.Name = "TimingName";
            TimingName.ReadOnly = true;
            TimingName.SortMode = DataGridViewColumnSortMode.NotSortable;
            TimingName.Width = 71;
            // 
            // CodeButtonColumn
            // 
            CodeButtonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            CodeButtonColumn.DefaultCellStyle = dataGridViewCellStyle14;
            CodeButtonColumn.FlatStyle = FlatStyle.Flat;
            CodeButtonColumn.HeaderText = "時点C";
            CodeButtonColumn.MinimumWidth = 60;
            CodeButtonColumn.Name = "CodeButtonColumn";
            CodeButtonColumn.ReadOnly = true;
            CodeButtonColumn.Text = "設定";
            CodeButtonColumn.UseColumnTextForButtonValue = true;
            CodeButtonColumn.Width = 60;
            // 
            // dosingKindSummaryDataGridViewTextBoxColumn
            // 
            dosingKindSummaryDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dosingKindSummaryDataGridViewTextBoxColumn.DataPropertyName = "DosingKindSummary";
            dataGridViewCellStyle15.BackColor = SystemColors.Control;
            dataGridViewCellStyle15.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dosingKindSummaryDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            dosingKindSummaryDataGridViewTextBoxColumn.HeaderText = "服用時点コード[分包機ID]";
            dosingKindSummaryDataGridViewTextBoxColumn.Name = "dosingKindSummaryDataGridViewTextBoxColumn";
            dosingKindSummaryDataGridViewTextBoxColumn.ReadOnly = true;
            dosingKindSummaryDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dosingKindSummaryDataGridViewTextBoxColumn.Width = 186;
            // 
            // Message
            // 
            Message.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Message.DataPropertyName = "Message";
            dataGridViewCellStyle16.BackColor = SystemColors.Control;
            dataGridViewCellStyle16.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle16.ForeColor = Color.Red;
            Message.DefaultCellStyle = dataGridViewCellStyle16;
            Message.HeaderText = "";
            Message.Name = "Message";
            Message.ReadOnly = true;
            Message.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // bindingSource
            // 
            bindingSource.DataSource = typeof(GridBindModel);
            // 
            // panel_Group
            // 
            panel_Group.Controls.Add(panel1);
            panel_Group.Dock = DockStyle.Fill;
            panel_Group.Location = new Point(3, 64);
            panel_Group.Name = "panel_Group";
            panel_Group.Size = new Size(1344, 44);
            panel_Group.TabIndex = 4;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(208, 216, 229);
            panel1.Controls.Add(panel2);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(0, 0, 0, 12);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(1);
            panel1.Size = new Size(1344, 44);
            panel1.TabIndex = 3;
            // 
            // panel2
            // 
            panel2.BackColor = Color.Transparent;
            panel2.Controls.Add(PharmacySelectButton);
            panel2.Controls.Add(PharmacyFilterTextBox);
            panel2.Controls.Add(allSelectCheckBox);
            panel2.Controls.Add(clearNameButton);
            panel2.Controls.Add(searchNameButton);
            panel2.Controls.Add(searchNameKeywordTextBox);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(label_Group);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(1, 1);
            panel2.Name = "panel2";
            panel2.Size = new Size(1342, 42);
            panel2.TabIndex = 0;
            // 
            // PharmacySelectButton
            // 
            PharmacySelectButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("PharmacySelectButton.ActiveBackgroundImage");
            PharmacySelectButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.None;
            PharmacySelectButton.BackgroundImage = (Image)resources.GetObject("PharmacySelectButton.BackgroundImage");
            PharmacySelectButton.BackgroundImageLayout = ImageLayout.Stretch;
            PharmacySelectButton.CustomIcon = ucCommandButton.IconType.None;
            PharmacySelectButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("PharmacySelectButton.DefaultBackgroundImage");
            PharmacySelectButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("PharmacySelectButton.DisabledBackgroundImage");
            PharmacySelectButton.FlatAppearance.BorderSize = 0;
            PharmacySelectButton.FlatStyle = FlatStyle.Flat;
            PharmacySelectButton.Font = new Font("Yu Gothic UI", 12F);
            PharmacySelectButton.ForeColor = Color.Black;
            PharmacySelectButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("PharmacySelectButton.HoverBackgtroundImage");
            PharmacySelectButton.ImageAlign = ContentAlignment.MiddleLeft;
            PharmacySelectButton.ImagePerSize = 0.5F;
            PharmacySelectButton.Location = new Point(326, 8);
            PharmacySelectButton.Name = "PharmacySelectButton";
            PharmacySelectButton.Size = new Size(53, 28);
            PharmacySelectButton.TabIndex = 22;
            PharmacySelectButton.TabStop = false;
            PharmacySelectButton.Text = "選択";
            PharmacySelectButton.UseVisualStyleBackColor = true;
            PharmacySelectButton.Click += PharmacySelectButton_Click;
            // 
            // PharmacyFilterTextBox
            // 
            PharmacyFilterTextBox.BackColor = SystemColors.Control;
            PharmacyFilterTextBox.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            PharmacyFilterTextBox.Location = new Point(114, 11);
            PharmacyFilterTextBox.Name = "PharmacyFilterTextBox";
            PharmacyFilterTextBox.Size = new Size(206, 23);
            PharmacyFilterTextBox.TabIndex = 21;
            PharmacyFilterTextBox.TabStop = false;
            // 
            // allSelectCheckBox
            // 
            allSelectCheckBox.Appearance = Appearance.Button;
            allSelectCheckBox.AutoSize = true;
            allSelectCheckBox.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            allSelectCheckBox.Location = new Point(0, 11);
            allSelectCheckBox.Name = "allSelectCheckBox";
            allSelectCheckBox.Size = new Size(59, 23);
            allSelectCheckBox.TabIndex = 8;
            allSelectCheckBox.Text = "全て✔";
            allSelectCheckBox.UseVisualStyleBackColor = true;
            allSelectCheckBox.CheckedChanged += AllSelectCheckBox_CheckedChanged;
            // 
            // clearNameButton
            // 
            clearNameButton.Location = new Point(669, 11);
            clearNameButton.Name = "clearNameButton";
            clearNameButton.Size = new Size(51, 23);
            clearNameButton.TabIndex = 6;
            clearNameButton.Text = "クリア";
            clearNameButton.UseVisualStyleBackColor = true;
            clearNameButton.Click += ClearNameButton_Click;
            // 
            // searchNameButton
            // 
            searchNameButton.Location = new Point(612, 11);
            searchNameButton.Name = "searchNameButton";
            searchNameButton.Size = new Size(51, 23);
            searchNameButton.TabIndex = 5;
            searchNameButton.Text = "検索";
            searchNameButton.UseVisualStyleBackColor = true;
            searchNameButton.Click += SearchNameButton_Click;
            // 
            // searchNameKeywordTextBox
            // 
            searchNameKeywordTextBox.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            searchNameKeywordTextBox.ImeMode = ImeMode.On;
            searchNameKeywordTextBox.Location = new Point(469, 11);
            searchNameKeywordTextBox.Name = "searchNameKeywordTextBox";
            searchNameKeywordTextBox.Size = new Size(138, 23);
            searchNameKeywordTextBox.TabIndex = 4;
            searchNameKeywordTextBox.KeyPress += SearchNameKeywordTextBox_KeyPress;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label2.Location = new Point(395, 14);
            label2.Name = "label2";
            label2.Size = new Size(72, 16);
            label2.TabIndex = 3;
            label2.Text = "名称検索";
            // 
            // label_Group
            // 
            label_Group.AutoSize = true;
            label_Group.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label_Group.Location = new Point(68, 14);
            label_Group.Name = "label_Group";
            label_Group.Size = new Size(40, 16);
            label_Group.TabIndex = 0;
            label_Group.Text = "薬局";
            // 
            // panel5
            // 
            panel5.BackColor = Color.FromArgb(208, 216, 229);
            panel5.Controls.Add(panel6);
            panel5.Dock = DockStyle.Fill;
            panel5.Location = new Point(0, 0);
            panel5.Margin = new Padding(0);
            panel5.Name = "panel5";
            panel5.Padding = new Padding(1);
            panel5.Size = new Size(1350, 56);
            panel5.TabIndex = 0;
            // 
            // panel6
            // 
            panel6.BackColor = Color.Transparent;
            panel6.Controls.Add(flowLayoutPanel1);
            panel6.Dock = DockStyle.Fill;
            panel6.Location = new Point(1, 1);
            panel6.Margin = new Padding(0);
            panel6.Name = "panel6";
            panel6.Size = new Size(1348, 54);
            panel6.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            flowLayoutPanel1.BackColor = Color.Transparent;
            flowLayoutPanel1.Controls.Add(CsvImportButton);
            flowLayoutPanel1.Controls.Add(CsvExportButton);
            flowLayoutPanel1.Controls.Add(ProofitLinkButton);
            flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel1.Location = new Point(875, 6);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(470, 45);
            flowLayoutPanel1.TabIndex = 14;
            // 
            // CsvImportButton
            // 
            CsvImportButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("CsvImportButton.ActiveBackgroundImage");
            CsvImportButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CsvImportButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.None;
            CsvImportButton.BackgroundImage = (Image)resources.GetObject("CsvImportButton.BackgroundImage");
            CsvImportButton.BackgroundImageLayout = ImageLayout.Stretch;
            CsvImportButton.CustomIcon = ucCommandButton.IconType.None;
            CsvImportButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("CsvImportButton.DefaultBackgroundImage");
            CsvImportButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("CsvImportButton.DisabledBackgroundImage");
            CsvImportButton.FlatAppearance.BorderSize = 0;
            CsvImportButton.FlatStyle = FlatStyle.Flat;
            CsvImportButton.Font = new Font("メイリオ", 10F);
            CsvImportButton.ForeColor = Color.Black;
            CsvImportButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("CsvImportButton.HoverBackgtroundImage");
            CsvImportButton.ImageAlign = ContentAlignment.MiddleLeft;
            CsvImportButton.ImagePerSize = 0.5F;
            CsvImportButton.Location = new Point(377, 3);
            CsvImportButton.Name = "CsvImportButton";
            CsvImportButton.Padding = new Padding(10, 0, 5, 0);
            CsvImportButton.Size = new Size(90, 36);
            CsvImportButton.TabIndex = 4;
            CsvImportButton.Text = "CSV取込";
            CsvImportButton.UseVisualStyleBackColor = true;
            CsvImportButton.Visible = false;
            CsvImportButton.Click += Button_CSV_Click;
            // 
            // CsvExportButton
            // 
            CsvExportButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("CsvExportButton.ActiveBackgroundImage");
            CsvExportButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CsvExportButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.None;
            CsvExportButton.BackgroundImage = (Image)resources.GetObject("CsvExportButton.BackgroundImage");
            CsvExportButton.BackgroundImageLayout = ImageLayout.Stretch;
            CsvExportButton.CustomIcon = ucCommandButton.IconType.None;
            CsvExportButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("CsvExportButton.DefaultBackgroundImage");
            CsvExportButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("CsvExportButton.DisabledBackgroundImage");
            CsvExportButton.FlatAppearance.BorderSize = 0;
            CsvExportButton.FlatStyle = FlatStyle.Flat;
            CsvExportButton.Font = new Font("メイリオ", 10F);
            CsvExportButton.ForeColor = Color.Black;
            CsvExportButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("CsvExportButton.HoverBackgtroundImage");
            CsvExportButton.ImageAlign = ContentAlignment.MiddleLeft;
            CsvExportButton.ImagePerSize = 0.5F;
            CsvExportButton.Location = new Point(281, 3);
            CsvExportButton.Name = "CsvExportButton";
            CsvExportButton.Size = new Size(90, 36);
            CsvExportButton.TabIndex = 3;
            CsvExportButton.Text = "CSV出力";
            CsvExportButton.UseVisualStyleBackColor = true;
            CsvExportButton.Visible = false;
            CsvExportButton.Click += CsvExportButton_Click;
            // 
            // ProofitLinkButton
            // 
            ProofitLinkButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("ProofitLinkButton.ActiveBackgroundImage");
            ProofitLinkButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ProofitLinkButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.None;
            ProofitLinkButton.BackgroundImage = (Image)resources.GetObject("ProofitLinkButton.BackgroundImage");
            ProofitLinkButton.BackgroundImageLayout = ImageLayout.Stretch;
            ProofitLinkButton.CustomIcon = ucCommandButton.IconType.None;
            ProofitLinkButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("ProofitLinkButton.DefaultBackgroundImage");
            ProofitLinkButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("ProofitLinkButton.DisabledBackgroundImage");
            ProofitLinkButton.FlatAppearance.BorderSize = 0;
            ProofitLinkButton.FlatStyle = FlatStyle.Flat;
            ProofitLinkButton.Font = new Font("メイリオ", 11F);
            ProofitLinkButton.ForeColor = Color.Black;
            ProofitLinkButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("ProofitLinkButton.HoverBackgtroundImage");
            ProofitLinkButton.ImageAlign = ContentAlignment.MiddleLeft;
            ProofitLinkButton.ImagePerSize = 0.5F;
            ProofitLinkButton.Location = new Point(123, 3);
            ProofitLinkButton.Margin = new Padding(3, 3, 5, 10);
            ProofitLinkButton.Name = "ProofitLinkButton";
            ProofitLinkButton.Padding = new Padding(10, 0, 0, 0);
            ProofitLinkButton.Size = new Size(150, 37);
            ProofitLinkButton.TabIndex = 11;
            ProofitLinkButton.Text = "PROOFIT 1D連携";
            ProofitLinkButton.UseVisualStyleBackColor = true;
            ProofitLinkButton.Visible = false;
            ProofitLinkButton.Click += ProofitLinkButton_Click;
            // 
            // panel7
            // 
            panel7.Controls.Add(CreateButton);
            panel7.Controls.Add(TimingMasterButton);
            panel7.Controls.Add(RemoveButton);
            panel7.Controls.Add(SaveButton);
            panel7.Dock = DockStyle.Fill;
            panel7.Location = new Point(0, 697);
            panel7.Margin = new Padding(0);
            panel7.Name = "panel7";
            panel7.Size = new Size(1350, 56);
            panel7.TabIndex = 2;
            // 
            // CreateButton
            // 
            CreateButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("CreateButton.ActiveBackgroundImage");
            CreateButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CreateButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Green;
            CreateButton.BackgroundImage = (Image)resources.GetObject("CreateButton.BackgroundImage");
            CreateButton.BackgroundImageLayout = ImageLayout.Stretch;
            CreateButton.CustomIcon = ucCommandButton.IconType.None;
            CreateButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("CreateButton.DefaultBackgroundImage");
            CreateButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("CreateButton.DisabledBackgroundImage");
            CreateButton.FlatAppearance.BorderSize = 0;
            CreateButton.FlatStyle = FlatStyle.Flat;
            CreateButton.Font = new Font("メイリオ", 10F);
            CreateButton.ForeColor = Color.White;
            CreateButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("CreateButton.HoverBackgtroundImage");
            CreateButton.ImageAlign = ContentAlignment.MiddleLeft;
            CreateButton.ImagePerSize = 0.5F;
            CreateButton.Location = new Point(1243, 6);
            CreateButton.Name = "CreateButton";
            CreateButton.Size = new Size(100, 42);
            CreateButton.TabIndex = 17;
            CreateButton.Text = "新規作成";
            CreateButton.UseVisualStyleBackColor = true;
            CreateButton.Click += CreateButton_Click;
            // 
            // TimingMasterButton
            // 
            TimingMasterButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("TimingMasterButton.ActiveBackgroundImage");
            TimingMasterButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.None;
            TimingMasterButton.BackgroundImage = (Image)resources.GetObject("TimingMasterButton.BackgroundImage");
            TimingMasterButton.BackgroundImageLayout = ImageLayout.Stretch;
            TimingMasterButton.CustomIcon = ucCommandButton.IconType.None;
            TimingMasterButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("TimingMasterButton.DefaultBackgroundImage");
            TimingMasterButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("TimingMasterButton.DisabledBackgroundImage");
            TimingMasterButton.FlatAppearance.BorderSize = 0;
            TimingMasterButton.FlatStyle = FlatStyle.Flat;
            TimingMasterButton.Font = new Font("メイリオ", 11F);
            TimingMasterButton.ForeColor = Color.Black;
            TimingMasterButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("TimingMasterButton.HoverBackgtroundImage");
            TimingMasterButton.ImageAlign = ContentAlignment.MiddleLeft;
            TimingMasterButton.ImagePerSize = 0.5F;
            TimingMasterButton.Location = new Point(9, 5);
            TimingMasterButton.Margin = new Padding(3, 3, 5, 10);
            TimingMasterButton.Name = "TimingMasterButton";
            TimingMasterButton.Padding = new Padding(10, 0, 0, 0);
            TimingMasterButton.Size = new Size(120, 42);
            TimingMasterButton.TabIndex = 9;
            TimingMasterButton.Text = "グループ設定";
            TimingMasterButton.UseVisualStyleBackColor = true;
            TimingMasterButton.Visible = false;
            TimingMasterButton.Click += TimingMasterButton_Click;
            // 
            // RemoveButton
            // 
            RemoveButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("RemoveButton.ActiveBackgroundImage");
            RemoveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            RemoveButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Red;
            RemoveButton.BackgroundImage = (Image)resources.GetObject("RemoveButton.BackgroundImage");
            RemoveButton.BackgroundImageLayout = ImageLayout.Stretch;
            RemoveButton.CustomIcon = ucCommandButton.IconType.None;
            RemoveButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("RemoveButton.DefaultBackgroundImage");
            RemoveButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("RemoveButton.DisabledBackgroundImage");
            RemoveButton.FlatAppearance.BorderSize = 0;
            RemoveButton.FlatStyle = FlatStyle.Flat;
            RemoveButton.Font = new Font("メイリオ", 12F);
            RemoveButton.ForeColor = Color.White;
            RemoveButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("RemoveButton.HoverBackgtroundImage");
            RemoveButton.ImageAlign = ContentAlignment.MiddleLeft;
            RemoveButton.ImagePerSize = 0.5F;
            RemoveButton.Location = new Point(1029, 6);
            RemoveButton.Margin = new Padding(3, 3, 3, 10);
            RemoveButton.Name = "RemoveButton";
            RemoveButton.Size = new Size(100, 42);
            RemoveButton.TabIndex = 7;
            RemoveButton.Text = "削除";
            RemoveButton.UseVisualStyleBackColor = true;
            RemoveButton.Click += Button_Delete_Click;
            // 
            // SaveButton
            // 
            SaveButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("SaveButton.ActiveBackgroundImage");
            SaveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            SaveButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            SaveButton.BackgroundImage = (Image)resources.GetObject("SaveButton.BackgroundImage");
            SaveButton.BackgroundImageLayout = ImageLayout.Stretch;
            SaveButton.CustomIcon = ucCommandButton.IconType.None;
            SaveButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("SaveButton.DefaultBackgroundImage");
            SaveButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("SaveButton.DisabledBackgroundImage");
            SaveButton.FlatAppearance.BorderSize = 0;
            SaveButton.FlatStyle = FlatStyle.Flat;
            SaveButton.Font = new Font("メイリオ", 10F);
            SaveButton.ForeColor = Color.White;
            SaveButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("SaveButton.HoverBackgtroundImage");
            SaveButton.ImageAlign = ContentAlignment.MiddleLeft;
            SaveButton.ImagePerSize = 0.5F;
            SaveButton.Location = new Point(1136, 6);
            SaveButton.Margin = new Padding(3, 3, 5, 10);
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new Size(100, 42);
            SaveButton.TabIndex = 6;
            SaveButton.Text = "更新";
            SaveButton.UseVisualStyleBackColor = true;
            SaveButton.Click += Button_Update_Click;
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new Size(61, 4);
            // 
            // DosingTimeKindControl
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(239, 246, 253);
            Controls.Add(panel4);
            Name = "DosingTimeKindControl";
            Size = new Size(1366, 769);
            Load += DosingTimeKindControl_Load;
            panel4.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            ((ISupportInitialize)dataGridView).EndInit();
            ((ISupportInitialize)bindingSource).EndInit();
            panel_Group.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel5.ResumeLayout(false);
            panel6.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            panel7.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
