namespace WebService.Rest.Dto
{
    /// <summary>
    /// 通知メールアドレスの保存操作の種別
    /// </summary>
    public enum NotifyMailSaveCrudType
    {
        /// <summary>
        /// 変更無し
        /// </summary>
        NoChanged = 0,
        /// <summary>
        /// 追加
        /// </summary>
        Add = 1,
        /// <summary>
        /// 変更
        /// </summary>
        Update = 2,
        /// <summary>
        /// 削除
        /// </summary>
        Remove = 3
    }
}
