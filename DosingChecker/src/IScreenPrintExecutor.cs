/*
 * Declares one asynchronous screen print that saves the current screen as PNG and returns a
 * success flag.
 */
using System.Threading.Tasks;


namespace DosingChecker
{
    public interface IScreenPrintExecutor
    {
        /// <summary>
        /// 画面印刷
        /// </summary>
        /// <returns></returns>
        Task<bool> ScreenPrintToSavePngAsync();
    }
}
