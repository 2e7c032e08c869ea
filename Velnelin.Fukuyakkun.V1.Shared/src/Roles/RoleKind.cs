namespace Velnelin.Fukuyakkun.V1.Shared.Roles
{
    /// <summary>
    /// 　ロールの権限差別化用
    /// </summary>
    public enum RoleKind {
        /// <summary>
        ///  システム管理権限
        /// </summary>
        System = 1,

        /// <summary>
        /// 本部権限
        /// </summary>
        Office = 2,

        /// <summary>
        ///  施設内共有権限
        /// </summary>
        Facility = 3,

        /// <summary>
        ///  施設管理者権限
        /// </summary>
        FacilityManager = 4,

        /// <summary>
        ///  職員権限
        /// </summary>
        Staff = 5,

        /// <summary>
        /// 薬局権限
        /// </summary>
        Pharmacy = 6,

        ///<summary>
        /// サポート用権限
        ///</summary>
        Support = 7,

        ///<summary>
        /// モバイル端末権限
        ///</summary>
        Mobile = 8,
    }
}
