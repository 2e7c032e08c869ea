namespace WebService.Rest.Dto
{
    /// <summary>
    /// 不正服用に通知するサウンドの種類
    /// </summary>
    public enum NextMobileNgSound
    {
        /// <summary>
        /// サウンド1
        /// </summary>
        Sound1 = 1,

        /// <summary>
        /// サウンド2
        /// </summary>
        Sound2 = 2,

        /// <summary>
        /// サウンド3
        /// </summary>
        Sound3 = 3,

        /// <summary>
        /// サウンド4
        /// </summary>
        Sound4 = 4,

        /// <summary>
        /// サウンド5
        /// </summary>
        Sound5 = 5,
    }
}
