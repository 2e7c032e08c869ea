namespace DosingChecker
{
    /// <summary>
    /// 編集画面のモード
    /// </summary>
    public enum FormEditMode
    {
        /// <summary>新規登録</summary>
        New,

        /// <summary>変更</summary>
        Modify,
    }
}
