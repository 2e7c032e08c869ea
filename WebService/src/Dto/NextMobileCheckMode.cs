namespace WebService.Rest.Dto
{
    /// <summary>
    /// チェックモード
    /// </summary>
    public enum NextMobileCheckMode
    {
        /// <summary>
        /// リモートチェック
        /// </summary>
        Remote = 1,

        /// <summary>
        /// ローカルチェック
        /// </summary>
        Local = 2,

        /// <summary>
        /// ハイブリッドチェック
        /// </summary>
        Hybrid = 3,
    }
}
