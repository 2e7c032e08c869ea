namespace WebService.Rest.Dto
{
    /// <summary>
    /// 認証方式
    /// </summary>
    public enum NextMobileAuthMode
    {
        /// <summary>
        /// ID＆パスワード認証
        /// </summary>
        IdSecretAuth = 1,

        /// <summary>
        /// 職員QR認証
        /// </summary>
        StaffQrAuth = 2,

        /// <summary>
        /// 職員QR認証後、ポジションを割り当てる
        /// </summary>
        StaffQrAllocate = 3,

        /// <summary>
        /// アドホック認証
        /// </summary>
        AdHock = 4,
    }
}
