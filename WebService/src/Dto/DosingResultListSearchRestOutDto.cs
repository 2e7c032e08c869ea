/*
 * Defines the data exchanged by the legacy dosing-result search. The parameter object carries the
 * period, the facility IDs, optional resident, staff and group filters, status filters and sort
 * options; facility grouping is on unless a caller turns it off. The response holds a count, the
 * result rows and the UI permission set. The parameter class has no JsonProperty names, so
 * Newtonsoft.Json uses its C# property names as they stand, while response rows use snake_case
 * keys. Each row stores the confirm and approval flags it receives, and three read-only properties
 * work out per-row button availability from those two flags whenever the row is serialized.
 * ItemCount is a separate settable value and is not computed from Items.
 */
using System;

using Newtonsoft.Json;

using Velnelin.Fukuyakkun.V1.Shared.ResultSearch;

using WebService.Rest.Dto.Permission.Ui;

namespace WebService.Rest.Dto
{
    /// <summary>レガシー機能の検索パラメーターレスポンスDTO</summary>
    public class LegacySearchParameterDto
    {
        #region プロパティ

        /// <summary>服用予定期間From</summary>
        public DateTime FromDate { get; set; }

        /// <summary>服用予定期間To</summary>
        public DateTime ToDate { get; set; }

        /// <summary>対象施設ID群</summary>
        public Guid[] SearchFacilityIds { get; set; }

        /// <summary>対象入居者ID</summary>
        public Guid? ResidentId { get; set; }

        /// <summary>対象入居者が投与するスタッフID</summary>
        public Guid? StaffId { get; set; }

        /// <summary>対象服用性ステータス</summary>
        public DosingResultSearchResultStatusFilterKind CheckResultStatus { get; set; }

        /// <summary>対象確認済みステータス</summary>
        public DosingResultSearchConfirmStatusFilterKind ConfirmStatus { get; set; }

        /// <summary>対象服薬タイミング行番号群</summary>
        public long[] TakeTimingRowNoes { get; set; }

        /// <summary>入居者グループ行番号</summary>
        public long? GroupRowNo { get; set; }

        /// <summary>ソート：ソート条件</summary>
        public DosingResultSearchSortKind SortCondition { get; set; }

        /// <summary>ソート：入居者を含める</summary>
        public DosingResultSearchSortResidentKind SortOptionIsResident { get; set; }

        /// <summary>ソート：施設を含める</summary>
        public bool SortOptionIsFacilityGrouping { get; set; } = true;
        #endregion
    }

    /// <summary>レガシー機能の検索実行レスポンスDTO</summary>
    public class LegacySearchResponseDto
    {
        #region インナークラス

        /// <summary>レスポンスアイテム</summary>
        public class LegacySearchResponseItem
        {
            #region プロパティ

            /// <summary>ドーシングの行番号</summary>
            [JsonProperty("dosing_row_no")]
            public long DosingRowNo { get; set; }

            /// <summary>呼び出されたドーシングIDの文字列</summary>
            [JsonProperty("dosing_id")]
            public Guid DosingId { get; set; }

            /// <summary>施設ID</summary>
            [JsonProperty("facility_id")]
            public Guid FacilityId { get; set; }

            /// <summary>施設名</summary>
            [JsonProperty("facility_name")]
            public string FacilityName { get; set; }

            /// <summary>服薬タイミング名</summary>
            [JsonProperty("take_timing_name")]
            public string TakeTimingName { get; set; }

            /// <summary>薬局名</summary>
            [JsonProperty("pharmacy_name")]
            public string PharmacyName { get; set; }

            /// <summary>入居者の行番号</summary>
            [JsonProperty("plan_resident_row_no")]
            public long PlanResidentRowNo { get; set; }

            /// <summary>入居者名</summary>
            [JsonProperty("plan_resident_full_name")]
            public string PlanResidentFullName { get; set; }

            /// <summary>当該記録推奨者名</summary>
            [JsonProperty("medication_resident_full_name")]
            public string MedicationResidentFullName { get; set; }

            /// <summary>服用したスタッフ名</summary>
            [JsonProperty("staff_full_name")]
            public string StaffFullName { get; set; }

            /// <summary>服用したスタッフの職種名</summary>
            [JsonProperty("job_name")]
            public string JobName { get; set; }

            /// <summary>確認済み区分</summary>
            [JsonProperty("is_confirm")]
            public bool IsConfirm { get; set; }

            /// <summary>確認済みスタッフ名</summary>
            [JsonProperty("confirm_staff_full_name")]
            public string ConfirmStaffFullName { get; set; }

            /// <summary>承認済区分</summary>
            [JsonProperty("is_approval")]
            public bool IsApproval { get; set; }

            /// <summary>承認済みスタッフ名</summary>
            [JsonProperty("approval_staff_full_name")]
            public string ApprovalStaffFullName { get; set; }

            /// <summary>拒否理由の行番号</summary>
            [JsonProperty("reason_row_no")]
            public long? ReasonRowNo { get; set; }

            /// <summary>拒否理由名</summary>
            [JsonProperty("reason_name")]
            public string ReasonName { get; set; }

            /// <summary>補足メモ</summary>
            [JsonProperty("remarks")]
            public string Remarks { get; set; }

            /// <summary>日別服薬指導書で予定者の往診時の医師指示</summary>
            [JsonProperty("plan_memo")]
            public string PlanMemo { get; set; }

            /// <summary>予定者のグループ名</summary>
            [JsonProperty("plan_resident_group_names")]
            public string ResidentGroupNames { get; set; }

            /// <summary>当該記録推奨者のグループ名</summary>
            [JsonProperty("medication_resident_group_names")]
            public string MedicationResidentGroupNames { get; set; }

            /// <summary>予定日表示【CSV出力用項目】</summary>
            [JsonProperty("plan_date_display")]
            public string PlanDateDisplay { get; set; }
            /// <summary>服用日時表示【CSV出力用項目】</summary>
            [JsonProperty("dosing_at_display")]
            public string DosingAtDisplay { get; set; }

            /// <summary>予定つまむ画像判定</summary>
            [JsonProperty("plan_flag_display")]
            public string PlanFlagDisplay { get; set; }

            /// <summary>結果つまむ画像判定</summary>
            [JsonProperty("result_flag_display")]
            public string ResultFlagDisplay { get; set; }

            /// <summary>結果文言</summary>
            [JsonProperty("result_display")]
            public string ResultDisplay { get; set; }

            /// <summary>追加服用区分</summary>
            [JsonProperty("add_dosing_kind_display")]
            public string AddDosingKindDisplay { get; set; }

            /// <summary>確認済区分</summary>
            [JsonProperty("confirm_status_display")]
            public string ConfirmStatusDisplay { get; set; }

            /// <summary>予定日時テキスト・CSV出力専用</summary>
            [JsonProperty("plan_date_csv_text")]
            public string PlanDateCsvOutputText { get; set; }

            /// <summary>服用日時テキスト・CSV出力専用</summary>
            [JsonProperty("dosing_at_csv_text")]
            public string DosingAtCsvOutputText { get; set; }

            /// <summary>当該明細の確認済にするボタンの実行可否</summary>
            [JsonProperty("can_confirm_item")]
            public bool CanConfirmItem
            {
                // This property has only a getter, so Newtonsoft.Json writes it on output and has
                // nothing to set when reading JSON; its value always follows IsConfirm and
                // IsApproval.
                get
                {
                    // True only while the row is neither confirmed nor approved. IsConfirm=false
                    // with IsApproval=false gives true. Once either flag is true, for example
                    // IsConfirm=true with IsApproval=false, it gives false, so an approved row is
                    // never offered confirmation even if IsConfirm is false.
                    return !this.IsConfirm && !this.IsApproval;
                }
            }

            /// <summary>当該明細の確認済取消するボタンの実行可否</summary>
            [JsonProperty("can_confirm_cancel_item")]
            public bool CanConfirmCancel
            {
                // The value is worked out again on every read, so changing IsConfirm or IsApproval
                // on the row changes the serialized can_confirm_cancel_item value with no further
                // step.
                get
                {
                    // Cancelling a confirmation needs a confirmed row that is not yet approved.
                    // IsConfirm=true with IsApproval=false gives true, while IsConfirm=true with
                    // IsApproval=true gives false, so approval locks the confirmed state in place.
                    return this.IsConfirm && !this.IsApproval;
                }
            }

            /// <summary>当該明細の承認ボタンの実行可否</summary>
            [JsonProperty("can_approval_item")]
            public bool CanApproval
            {
                // Like the other two availability flags, this has no setter, so a value for
                // can_approval_item in incoming JSON is not applied to the row.
                get
                {
                    // Uses the same condition as CanConfirmCancel, so for any row the two flags
                    // are equal. A row must first be confirmed, and once IsApproval is true
                    // neither approval nor cancellation is offered; IsConfirm=false gives false
                    // whatever IsApproval holds.
                    return this.IsConfirm && !this.IsApproval;
                }
            }

            /// <summary>背景色</summary>
            [JsonProperty("grid_back_color")]
            public int GridBackColor { get; set; }

            /// <summary>文字色</summary>
            [JsonProperty("grid_fore_color")]
            public int GridForeColor { get; set; }

            /// <summary>履歴</summary>
            [JsonProperty("history")]
            public bool History { get; set; }

            #endregion
        }

        #endregion

        #region プロパティ

        /// <summary>服用結果の件数</summary>
        [JsonProperty("item_count")]
        public int ItemCount { get; set; }

        /// <summary>服用結果一覧</summary>
        [JsonProperty("items")]
        public LegacySearchResponseItem[] Items { get; set; }

        /// <summary>権限情報</summary>
        [JsonProperty("permissions")]
        public DosingResultListUiPermissionDto Permissions { get; set; }
        #endregion
    }
}
