using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.DataModels.Master;
using System;

namespace Velnelin.Fukuyakkun.DataModels.Summary
{
    /// <summary>
    /// 月次投薬結果集計職員計数のクラス
    /// </summary>
    [Serializable]
    public class SummaryOfMonthlyDosingResultStaffCount
    {
        /// <summary>
        /// 連番
        /// </summary>
        public long RowNo { get; set; }
        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateAt { get; set; }
        /// <summary>
        /// 削除日時
        /// </summary>
        public DateTime? RemoveAt { get; set; }
        /// <summary>
        /// 施設情報
        /// </summary>
        public ShortFacility Facility { get; set; }
        /// <summary>
        /// 職員マスタ連番
        /// </summary>
        public long StaffRowNo { get; set; }   
        /// <summary>
        /// 職員氏名姓
        /// </summary>
        public string LastName { get; set; }    
        /// <summary>
        /// 職員氏名名
        /// </summary>
        public string FirstName { get; set; }   

        /// <summary>
        /// 対象年月
        /// </summary>
        public DateTime YearMonth { get; set; }

        /// <summary>
        /// 合計実施数
        /// </summary>
        public int TotalExecuteCount { get; set; }

        /// <summary>
        /// 結果OK合計数
        /// </summary>
        public int ResultOkTotalCount { get; set; }
        /// <summary>
        /// 結果OK継続数
        /// </summary>
        public int ResultOkContinueCount { get; set; }
        /// <summary>
        /// 結果OK中止数
        /// </summary>
        public int ResultOkStopCount { get; set; }
        /// <summary>
        /// 結果OK不明数
        /// </summary>
        public int ResultOkUnknownCount { get; set; }
        /// <summary>
        /// 結果NG合計数
        /// </summary>
        public int ResultNgTotalCount { get; set; }
        /// <summary>
        /// 結果NG継続数
        /// </summary>
        public int ResultNgContinueCount { get; set; }
        /// <summary>
        /// 結果NG中止数
        /// </summary>
        public int ResultNgStopCount { get; set; }
        /// <summary>
        /// 結果NG不明数
        /// </summary>
        public int ResultNgUnknownCount { get; set; }

        /// <summary>
        /// 入居者判定エラー数
        /// </summary>
        public int ResidentMissMatchErrorCount { get; set; }
        /// <summary>
        /// 日付違いエラー数
        /// </summary>
        public int DosingDateErrorCount { get; set; }
        /// <summary>
        /// 服用時間指定範囲エラー数
        /// </summary>
        public int DosingTimeRangeErrorTotalCount { get; set; }
        /// <summary>
        /// 服用間隔エラー数
        /// </summary>
        public int TimeIntervalErrorCount { get; set; }
        /// <summary>
        /// 二重投薬エラー数
        /// </summary>
        public int DuplicateDosingErrorCount { get; set; }
        /// <summary>
        /// 服用予定なしエラー数
        /// </summary>
        public int PlanNotFoundErrorCount { get; set; }
        /// <summary>
        /// 薬局登録済被服用者と一致せず
        /// （分包機ID、入居者No、連合IDから名寄せ仮連番取得 → 薬局登録済被服用者に登録なし）
        /// </summary>
        public int PharmacyResidentIdNotFoundCount { get; set; }

    }
}
