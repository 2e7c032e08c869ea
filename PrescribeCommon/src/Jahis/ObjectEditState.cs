namespace PrescribeCommon.Jahis
{
    /// <summary>
    /// 編集状態
    /// </summary>
    public enum ObjectEditState
    {
        /// <summary>
        /// The default of an unset field, which is not a real edit state.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// 追加格納
        /// </summary>
        Add,

        /// <summary>
        /// 削除
        /// </summary>
        Remove,

        /// <summary>
        /// 既存
        /// </summary>
        Exist
    }
}
