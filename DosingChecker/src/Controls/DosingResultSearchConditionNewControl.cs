/*
 * Collects the search criteria for the dosing result list and turns them into one
 * DosingResultSearchNewCondition. Initialize must run first: it applies the theme colours, resets
 * dates, resident and staff, loads the facility selector, binds the status and result combo boxes
 * and loads the saved sort settings. The select buttons open modal dialogs and keep their picks in
 * private fields (resident, staff, taking points, group row number, sort settings), while the text
 * boxes beside them show the chosen names. GetCondition reads the pickers, combo boxes and these
 * fields into a new object and expands a facility choice of -1 codes into facility IDs from the
 * login info. Changing the facility clears the group filter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using static Common.Const;
using Common.Models;
using DosingChecker.Config;
using DosingChecker.SubView;
using DosingChecker.SubView.CommonMaster;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.DataModels.Master;
using Velnelin.Fukuyakkun.V1.Shared.ResultSearch;
using WebService.Rest.Repository;

namespace DosingChecker.Controls
{
    /// <summary>
    /// 服薬実績一覧 検索条件設定ユーザーコントロール
    /// </summary>
    public partial class DosingResultSearchConditionNewControl : UserControl
    {
        /// <summary>
        /// Called only by the taking-point select button, to fetch the list offered in the
        /// selection dialog.
        /// </summary>
        private readonly IDosingResultListRepository _repository;

        /// <summary>
        /// グループ行番号
        /// </summary>
        private long? _groupFilterRowNo;

        /// <summary>
        /// 服薬実績検索条件
        /// </summary>
        public class DosingResultSearchNewCondition
        {
            /// <summary>
            /// 開始日
            /// </summary>
            public DateTime StartDate { get; set; }
            /// <summary>
            /// 終了日
            /// </summary>
            public DateTime EndDate { get; set; }
            /// <summary>
            /// エリアコード
            /// </summary>
            public int AreaCode { get; set; }
            /// <summary>
            /// ケア施設コード
            /// </summary>
            public int FacilityCode { get; set; }
            /// <summary>
            /// 施設ID
            /// </summary>
            public Guid[] FacilityId { get; set; }
            /// <summary>
            /// 居室者ID
            /// </summary>
            public Guid? ResidentId { get; set; }
            /// <summary>
            /// 居宅者名
            /// </summary>
            public string ResidentFullName { get; set; }
            /// <summary>
            /// 職員ID
            /// </summary>
            public Guid? StaffId { get; set; }
            /// <summary>
            /// 職員名
            /// </summary>
            public string StaffFullName { get; set; }
            /// <summary>
            /// ステータス
            /// </summary>
            public int SelectStatusIndex { get; set; }
            /// <summary>
            /// 服用時点
            /// </summary>
            public long[] SelectTimeKindRowNoes { get; set; }
            /// <summary>
            /// 実績
            /// </summary>
            public int SelectResultIndex { get; set; }
            /// <summary>
            /// グループ行番号（0=全て）
            /// </summary>
            public long SelectGroupRowNo { get; set; }
            /// <summary>
            /// 表示順序
            /// </summary>
            public DosingResultSearchSortKind SortKind { get; set; }
            /// <summary>
            /// 居室グループを表示するか
            /// </summary>
            public bool IsSortFacilityGrouping { get; set; }
            /// <summary>
            /// 入居者並び順
            /// </summary>
            public DosingResultSearchSortResidentKind SortResidentKind { get; set; }
        }

        /// <summary>
        /// 実績検索結果種類区分
        /// </summary>
        public class DosingResultKindSearchFilter
        {
            /// <summary>
            /// フィルタ
            /// </summary>
            public static readonly DosingResultKindSearchFilter[] List = new[]
            {
                Type.All, 
                Type.NotResult,
                Type.Ok,
                Type.Ng,
            };

            /// <summary>
            /// Holds the four filter values; List above fixes their order in the result combo box,
            /// so index 0 is All.
            /// </summary>
            public struct Type
            {
                /// <summary>
                /// 全て
                /// </summary>
                public static readonly DosingResultKindSearchFilter All = new DosingResultKindSearchFilter(-1, "全て");
                /// <summary>
                /// 実績無
                /// </summary>
                public static readonly DosingResultKindSearchFilter NotResult = new DosingResultKindSearchFilter(0, "実績無");
                /// <summary>
                /// 実績有正常
                /// </summary>
                public static readonly DosingResultKindSearchFilter Ok = new DosingResultKindSearchFilter(1, "実績有[判定結果：正常]");
                /// <summary>
                /// 実績有異常
                /// </summary>
                public static readonly DosingResultKindSearchFilter Ng = new DosingResultKindSearchFilter(2, "実績有[判定結果：正常以外]");
            }

            /// <summary>
            /// ID
            /// </summary>
            public int Id { get; }
            /// <summary>
            /// 区分
            /// </summary>
            public string Kind { get; }
            /// <summary>
            /// Private, so the instances in Type are the only filter values; Id becomes the combo
            /// box value (-1 for All, 0 to 2 otherwise) and Kind the shown text.
            /// </summary>
            private DosingResultKindSearchFilter(int id, string kind)
            {
                Id = id;
                Kind = kind;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DosingResultSearchConditionNewControl()
        {
            InitializeComponent();
            // The repository gets its error behavior built around this control.
            _repository = new DosingResultListRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="isSortSupport">表示順序サポート機能</param>
        public void Initialize(bool isSortSupport)
        {
            //スタイル
            this.BackColor = OemProfile.BackBaseColor;
            // One chained assignment gives the label and all four display text boxes the profile's
            // thick colour, replacing the fixed colour set in InitializeComponent.
            label11.BackColor = residentTextBox.BackColor = staffTextBox.BackColor = sortConditionTextBox.BackColor = dosingTimeKindTextBox.BackColor = OemProfile.BackThickColor;

            // 日付
            startDateTimePicker.Value = DateTime.Today;
            // The end picker starts at 23:59:59 today; only its date part matters, because
            // GetCondition rebuilds the end of day itself.
            endDateTimePicker.Value = DateTime.Today.AddHours(23).AddMinutes(59).AddSeconds(59);
            // A null id means no resident or staff filter, and the matching text box is cleared to
            // agree.
            _selectResidentId = null;
            residentTextBox.Clear();
            _selectStaffId = null;
            staffTextBox.Clear();

            // 施設
            InitializeFacilitySelectorAllowAll(facilitySelector);

            // グループ
            ClearGroupFilter();

            // ステータス
            StatusComboboxInit();

            // 実績
            ResultComboboxInit();

            // 表示順サポート機能
            label1.Visible = isSortSupport;
            // With the sort feature off, the label, button and text box are hidden, but
            // SortConditionInit still runs so GetCondition still returns the saved sort settings.
            ShowSortConditionSettingsButton.Visible = isSortSupport;
            sortConditionTextBox.Visible = isSortSupport;
            SortConditionInit();
        }

        /// <summary>
        /// 施設セレクタを全て選択する設定で初期化
        /// </summary>
        /// <param name="c"></param>
        private void InitializeFacilitySelectorAllowAll(FacilitySelectorControl c)
        {
            c.BaseBackgroundColor = Color.Transparent;
            // Each entry of the login location list becomes a ShortFacility, and the list is
            // handed to the selector's all-selectable setup.
            c.SetFacilitiesAllowAllSelect(LoginInfo.GetInstance().LocationList.Select(x => new ShortFacility(x.AreaCode, x.AreaName, x.FacilityCode, x.FacilityName, x.FacilityId)), true, false);
        }

        /// <summary>
        /// 検索条件を初期化
        /// </summary>
        public void ClearCondition()
        {
            // Unlike Initialize this only resets values; it relies on Initialize having bound the
            // combo boxes, since selecting index 0 of an empty ComboBox throws. Sort settings are
            // left as they are.
            var today = DateTime.Today;
            startDateTimePicker.Value = today;
            // Midnight of the next day minus one millisecond, i.e. today at 23:59:59.999.
            endDateTimePicker.Value = today.AddDays(1).AddMilliseconds(-1);
            facilitySelector.SelectFirst();
            _selectResidentId = null;
            residentTextBox.Clear();
            _selectStaffId = null;
            staffTextBox.Clear();

            resultComboBox.SelectedIndex = 0;
            statusComboBox.SelectedIndex = 0;
            // An empty array means no taking-point filter, shown as 全て just as
            // ReFleshDosingTimeKindTextBox shows it.
            _selectedDosingTimeKinds = Array.Empty<DosingTimeTable>();
            dosingTimeKindTextBox.Text = "全て";

            ClearGroupFilter();
        }

        /// <summary>
        /// グループフィルタ設定
        /// </summary>
        /// <param name="groupFilterRowNo"></param>
        /// <param name="groupName"></param>
        private void SetGroupFilter(long? groupFilterRowNo, string groupName)
        {
            // A null row number shows 全て whatever name is passed; GetCondition later sends null as
            // 0.
            _groupFilterRowNo = groupFilterRowNo;
            GroupFilterTextBox.Text = groupFilterRowNo != null ? groupName : "全て";
        }

        /// <summary>
        /// グループフィルタ解除
        /// </summary>
        private void ClearGroupFilter()
        {
            // Called from Initialize, ClearCondition and every facility change, so a group picked
            // for one facility never stays set after the facility changes.
            SetGroupFilter(null, null);
        }
        /// <summary>
        /// グループ行番号取得 
        /// </summary>
        /// <returns></returns>
        private long? GetCurrentGroupFilter()
        {
            return _groupFilterRowNo;
        }
        #region グループ
        /// <summary>
        /// Picks one group of the current facility; with an empty facility ID it returns silently,
        /// unlike the resident and staff buttons, which show a message.
        /// </summary>
        private void GroupSelectButton_Click(object sender, EventArgs e)
        {
            var facility = facilitySelector.Current;
            // 施設チェック
            if (facility.FacilityId == Guid.Empty)
            {
                // 処理なし
                return;
            }

            // The current filter is passed in so the dialog can start from it.
            using (var dialog = new GroupMasterSelectCommonDialog(facility.FacilityId, GetCurrentGroupFilter()))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    // 処理なし
                    return;
                }
                // 既に存在する場合は何もしない
                if (dialog.SelectGroupId == _groupFilterRowNo)
                {
                    return;
                }
                // Stores the dialog's group id and name together; a null id would set the text
                // back to 全て.
                SetGroupFilter(dialog.SelectGroupId, dialog.SelectGroupName);
            }
        }
        #endregion

        #region Condition

        /// <summary>
        /// 施設選択時
        /// </summary>
        /// <param name="facility"></param>
        private void FacilitySelector_SelectedIndexChanged(ShortFacility facility)
        {
            // 施設選択時は、グループ選択条件をクリアする
            ClearGroupFilter();
        }

        /// <summary>
        /// ステータスのコンボボックスを初期化
        /// </summary>
        private void StatusComboboxInit()
        {
            // Binds an array of the status list, with Kind shown and Id returned as SelectedValue
            // for GetCondition.
            statusComboBox.DataSource = StatusKind.List.ToArray();
            statusComboBox.DisplayMember = nameof(StatusKind.Kind);
            statusComboBox.ValueMember = nameof(StatusKind.Id);
            statusComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 実績のコンボボックスを初期化
        /// </summary>
        private void ResultComboboxInit()
        {
            // Same binding for the result filter; index 0 is Type.All, whose Id -1 is what reaches
            // SelectResultIndex.
            resultComboBox.DataSource = DosingResultKindSearchFilter.List.ToArray();
            resultComboBox.DisplayMember = nameof(DosingResultKindSearchFilter.Kind);
            resultComboBox.ValueMember = nameof(DosingResultKindSearchFilter.Id);
            resultComboBox.SelectedIndex = 0;
        }

        #endregion
        #region Sort

        /// <summary>
        /// 選択中施設ソートフラグ
        /// </summary>
        private bool IsFacilityGrouping { get; set; } = false;
        /// <summary>
        /// 入居者並び順
        /// </summary>
        private DosingResultSearchSortResidentKind SortResidentKind { get; set; }

        /// <summary>
        /// 表示順序ソート初期化
        /// </summary>
        private void SortConditionInit()
        {
            // Loads the saved sort settings from the parameters singleton, validating both enum
            // values before use.
            var param = Parameters.GetInstance().param.DosingResultListSort;
            SetSortCondition(
                    param.SortKind.Validate(),
                    param.IsSortFacilityGrouping,
                    param.SortResidentKind.Validate()
                    );
        }

        /// <summary>
        /// Keeps the enum default until SortConditionInit runs.
        /// </summary>
        private DosingResultSearchSortKind _sortKind;

        /// <summary>
        /// 表示順の条件を設定する
        /// </summary>
        /// <param name="sortKind"></param>
        /// <param name="isFacilityGrouping"></param>
        /// <param name="sortResidentKind"></param>
        private void SetSortCondition(DosingResultSearchSortKind sortKind, bool isFacilityGrouping, DosingResultSearchSortResidentKind sortResidentKind)
        {
            // Each value is validated here too, since the sort dialog's results also come through
            // this method.
            _sortKind = sortKind.Validate();
            IsFacilityGrouping = isFacilityGrouping;
            SortResidentKind = sortResidentKind.Validate();
            // The text box shows the display text of the sort kind only; grouping and resident
            // order are kept in fields without being shown.
            sortConditionTextBox.Text = sortKind.GetDisplayText();
        }

        #endregion
        #region Get

        /// <summary>
        /// 現在のコントロールの検索条件を取得
        /// </summary>
        /// <returns>コントロールの検索条件</returns>
        public DosingResultSearchNewCondition GetCondition()
        {
            var condition = new DosingResultSearchNewCondition();

            // 日付
            condition.StartDate = startDateTimePicker.Value.Date;
            // Time of day is dropped and the end moves to the last millisecond of the same day: a
            // picker on day D gives D 00:00:00 to D 23:59:59.999, whatever time Initialize or
            // ClearCondition left in the picker.
            condition.EndDate = endDateTimePicker.Value.Date.AddDays(1).AddMilliseconds(-1);

            // エリア・施設
            condition.AreaCode = facilitySelector.Current.AreaCode;
            condition.FacilityCode = facilitySelector.Current.FacilityCode;

            // 入居者
            condition.ResidentId = _selectResidentId.GetValueOrDefault() != Guid.Empty ? _selectResidentId : null;
            // The name comes from the text box while the id comes from the field, so both reflect
            // the last dialog pick.
            condition.ResidentFullName = residentTextBox.Text;

            // 職員
            condition.StaffId = _selectStaffId.GetValueOrDefault() != Guid.Empty ? _selectStaffId : null;
            condition.StaffFullName = staffTextBox.Text;

            // ステータス
            condition.SelectStatusIndex = ObjectToInt(statusComboBox.SelectedValue);

            // 服用時点
            condition.SelectTimeKindRowNoes = _selectedDosingTimeKinds.Select(x => (long)x.rowNo).ToArray();

            // 実績
            condition.SelectResultIndex = ObjectToInt(resultComboBox.SelectedValue);

            // グループ
            condition.SelectGroupRowNo = GetCurrentGroupFilter() ?? 0;

            // 表示順序
            condition.SortKind = _sortKind;
            // Sort values come from fields set by SetSortCondition, not from a visible control, so
            // they are filled even when the sort controls are hidden.
            condition.IsSortFacilityGrouping = IsFacilityGrouping;
            condition.SortResidentKind = SortResidentKind;

            // ※施設指定の”全て”はセレクタで上書き（服薬管理の施設セレクタは”全て”はないため）
            if (condition.AreaCode == -1 && condition.FacilityCode == -1)
            {

                // Area and facility both -1 select every approved facility of the login area.
                condition.FacilityId = LoginInfo.GetInstance().LoginArea.ApprovedFacilities.Select(x => x.FacilityId).ToArray();
            }
            else if (condition.AreaCode > 0 && condition.FacilityCode == -1)
            {
                // A real area with facility -1 keeps only that area's approved facilities; for
                // example AreaCode 3 yields the IDs of approved facilities whose AreaCode is 3.
                condition.FacilityId = LoginInfo.GetInstance().LoginArea.ApprovedFacilities.Where(x => x.AreaCode == condition.AreaCode).Select(x => x.FacilityId).ToArray();
            }
            else
            {
                // Any other combination, including area 0 with facility -1, searches only the
                // selected facility's ID.
                condition.FacilityId = new[] { facilitySelector.Current.FacilityId };
            }
            return condition;

            // ComboboxのSelectedValueはobject型なので、object型を引数として受ける
            int ObjectToInt(object o)
            {
                // Null or non-numeric values give 0; a bound Id such as -1 for All comes back as
                // -1.
                return int.TryParse(o?.ToString(), out var ret) ? ret : 0;
            }
        }
        #endregion

        /// <summary>
        /// 現在の施設取得
        /// </summary>
        /// <returns></returns>
        public ShortFacility GetCurrentFacility()
        {
            // Returns the selector's current facility as is, with the same AreaCode and
            // FacilityCode values GetCondition reads.
            return facilitySelector.Current;
        }

        #region DosingTimeKindSelectDialog
        private async void DosingTimeKindSelectButton_Click(object sender, EventArgs e)
        {
            var areaCode = facilitySelector.Current.AreaCode;
            var facilityCode = facilitySelector.Current.FacilityCode;
            // Negative codes, such as -1 from the selector, are sent as 0; for example area -1 and
            // facility 5 become 0 and 5.
            var param = new
            {
                areaCode = areaCode > 0 ? areaCode : 0,
                facilityCode = facilityCode > 0 ? facilityCode : 0,
            };

            var response = await _repository.TakingPointSearchListAsync(param.areaCode, param.facilityCode, System.Threading.CancellationToken.None);
            if (response.IsSuccessfulStatusCode == false)
            {
                // NGログ出力されるので何もしない
                return;
            }

            // Converts each taking point into a DosingTimeTable for the dialog; the row number is
            // cast to ulong here and back to long in GetCondition, and IsTimeSet picks TimeSet
            // over IntervalSet.
            var list = response.Result.Items.Select(x => new DosingTimeTable
            { 
                rowNo = (ulong)x.TakingPointRowNo,
                facilityName = x.FacilityName,
                pharmacyName = x.PharmacyName,
                pharmacySortOrder = x.PharmacySortOrder,
                name = x.TakingPointName,
                areaCode = x.AreaCode,
                facilityKind = x.FacilityCode,
                visibleFlag = x.IsVisible,
                timeKind = x.IsTimeSet ? DosingTimeSettingKind.TimeSet : DosingTimeSettingKind.IntervalSet
            }).ToArray();
            // With no taking points the dialog is not opened and the current selection stays as it
            // was.
            if (!list.Any())
            {
                return;
            }
            // The current selection is passed so the dialog can start from it.
            using (var dialog = new DosingTimeKindSelectDialog(_selectedDosingTimeKinds, list))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The dialog's selection replaces the previous one entirely; an empty result means
                // all and is shown as 全て.
                _selectedDosingTimeKinds = dialog.AfterSelectRowNoes.ToArray();
                ReFleshDosingTimeKindTextBox();
            }
        }

        /// <summary>
        /// 服用時点テキスト更新処理
        /// </summary>
        private void ReFleshDosingTimeKindTextBox()
        {
            // 全て
            if (!_selectedDosingTimeKinds.Any())
            {
                dosingTimeKindTextBox.Text = "全て";
                return;
            }
            // Names are de-duplicated and sorted before joining with 、, so picks named B, A and A
            // show as A、B.
            var texts = _selectedDosingTimeKinds.Select(x => x.name).Distinct().OrderBy(x => x);
            dosingTimeKindTextBox.Text = string.Join("、", texts.ToArray());
        }
        #endregion


        #region SortCondition
        /// <summary>
        /// 服用時点・入居者並び順ダイアログ ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowSortConditionSettingsButton_Click(object sender, EventArgs e)
        {
            // The current sort settings seed the dialog; only OK applies the new ones, through
            // SetSortCondition, which also refreshes the text box.
            using (var dialog = new DosingSearchSortConditionDialog(_sortKind, IsFacilityGrouping, SortResidentKind))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                SetSortCondition(dialog.SortKind, dialog.IsFacilityGrouping, dialog.SortResidentKind);
            }
        }
        #endregion


        #region 入居者・職員選択ボタンクリックイベント
        /// <summary>
        /// Null and Guid.Empty both mean no filter; GetCondition sends either as null.
        /// </summary>
        Guid? _selectResidentId = null;
        Guid? _selectStaffId = null;

        private void ResidentSelectButton_Click(object sender, EventArgs e)
        {
            var facility = facilitySelector.Current;
            // 施設チェック
            if (facility.FacilityId == Guid.Empty)
            {
                // Shown when the current facility has an empty ID, and the dialog is not opened.
                MsgBox.Info(this, "施設を選択する必要があります。", "通知");
                return;
            }

            // The current resident id is passed so the dialog can start from it; only OK replaces
            // the id and name.
            using (var dialog = new CommonResidentMasterSelectDialog(facility.FacilityId, facility.FacilityName, _selectResidentId))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                _selectResidentId = dialog.SelectResidentId;
                // A null name becomes empty text, while the returned id is stored as is.
                residentTextBox.Text = dialog.SelectResidentName ?? string.Empty;
            }
        }
        /// <summary>
        /// Same flow as the resident button, using the staff dialog and the staff field and text
        /// box.
        /// </summary>
        private void StaffSelectButton_Click(object sender, EventArgs e)
        {
            var facility = facilitySelector.Current;
            // 施設チェック
            if (facility.FacilityId == Guid.Empty)
            {
                MsgBox.Info(this, "施設を選択する必要があります。", "通知");
                return;
            }

            using (var dialog = new CommonStaffMasterSelectDialog(facility.FacilityId, facility.FacilityName, _selectStaffId))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                _selectStaffId = dialog.SelectStaffId;
                staffTextBox.Text = dialog.SelectStaffName ?? string.Empty;
            }
        }
        #endregion

    }
}
