namespace PrescribeCommon.Jahis
{
    /// <summary>
    /// Records where a prescription record came from.
    /// </summary>
    public enum RegisterType
    {
        /// <summary>
        /// The default of an unset field, which is never a real source.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// JAHIS標準規約
        /// </summary>
        Jahis,

        /// <summary>
        /// サイトでの作成
        /// </summary>
        Manual,

        /// <summary>
        /// Liteデータ(二次元バーコード読み取り)
        /// </summary>
        LiteQrRead,

        /// <summary>
        /// Liteデータ(画面からの登録)
        /// </summary>
        LiteManual,
    }
}
