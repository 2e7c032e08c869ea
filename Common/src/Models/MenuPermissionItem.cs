namespace Common.Models
{
    /// <summary>
    /// ヘッダーメニューの表示権限
    /// </summary>
    public class MenuPermissionItem
    {
        /// <summary>服薬予定</summary>
        public bool PlanByResident { get; set; }

        /// <summary>服薬予定日別</summary>
        public bool DailyPlan { get; set; }

        /// <summary>服薬実績一覧</summary>
        public bool DosingResult { get; set; }

        /// <summary>入居者設定</summary>
        public bool ResidentMaster { get; set; }

        /// <summary>職員設定</summary>
        public bool StaffMaster { get; set; }

        /// <summary>服薬時間設定</summary>
        public bool TakingPointMaster { get; set; }

        /// <summary>薬局設定</summary>
        public bool PharmacyMaster { get; set; }

        /// <summary>お薬辞典</summary>
        public bool DataMart { get; set; }

        /// <summary>サマリー情報</summary>
        public bool Summary { get; set; }

        /// <summary>運用管理</summary>
        public bool Management { get; set; }
    }
}
