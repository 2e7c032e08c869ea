using Common;

namespace DosingChecker
{
    /// <summary>
    /// ContentManager の生成
    /// </summary>
    public partial class DosingCheckerMain
    {
        partial void InitializeContentManager()
        {
            _contentManager = CreateContentManager();
        }

        /// <summary>
        /// ContentManager を生成する
        /// </summary>
        private IContentPanelManager CreateContentManager()
        {
            return new ContentManager(
                ucHeaderMenu,
                LoginInfo.GetInstance().LoginArea.PermissionList.MenuPermission,
                contentPanel,
                _qrScannerManager,
                this,
                this,
                _screenPrintExecutor);
        }
    }
}
