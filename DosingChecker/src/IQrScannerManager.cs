namespace DosingChecker
{
    /// <summary>
    /// QRコードリーダー(シリアル接続)の管理
    /// </summary>
    public interface IQrScannerManager
    {
        /// <summary>
        /// 接続中かどうか
        /// </summary>
        bool IsOpened { get; }

        /// <summary>
        /// 接続
        /// </summary>
        void Open();

        /// <summary>
        /// 切断
        /// </summary>
        void Close();
    }
}
