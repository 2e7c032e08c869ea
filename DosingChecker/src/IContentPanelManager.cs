using System.Threading.Tasks;


namespace DosingChecker
{
    /// <summary>
    /// Switches the displayed content to the given screen mode asynchronously.
    /// </summary>
    public interface IContentPanelManager
    {
        /// <summary>
        /// 画面変更
        /// </summary>
        /// <param name="screen">表示する画面</param>
        /// <returns></returns>
        Task<bool> ScreenChangeAsync(Common.ScreenMode screen);
    }
}
