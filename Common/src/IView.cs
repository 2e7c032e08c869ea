namespace Common
{
    /// <summary>
    /// ViewModelから画面へ進捗表示とエラー表示を依頼するためのView
    /// </summary>
    public interface IView
    {
        /// <summary>進捗表示を表示する</summary>
        void VisibleProgress();

        /// <summary>進捗表示を非表示にする</summary>
        void InvisibleProgress();

        /// <summary>エラー表示をする</summary>
        void ShowErrorDialog(string message);
    }
}
