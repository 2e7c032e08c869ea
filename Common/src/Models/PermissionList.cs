namespace Common.Models
{
    /// <summary>
    /// ログインしたアカウントの権限
    /// </summary>
    public class PermissionList
    {
        /// <summary>メニューの表示権限</summary>
        public MenuPermissionItem MenuPermission { get; set; } = new MenuPermissionItem();

        /// <summary>日次 用法別予定件数サマリーの表示権限</summary>
        public bool SummaryOfPlanResidentCount { get; set; }

        /// <summary>日次 実績件数サマリーの表示権限</summary>
        public bool SummaryOfDosingResultErrorKind { get; set; }

        /// <summary>月次 施設別実績件数サマリーの表示権限</summary>
        public bool SummaryOfDosingResultFacility { get; set; }

        /// <summary>月次 職員別実績件数サマリーの表示権限</summary>
        public bool SummaryOfDosingResultStaff { get; set; }
    }
}
