/*
 * Detects a second running copy by claiming a named system mutex without waiting.
 */
namespace Velnelin.Common.Tools
{
    using System.Threading;

    /// <summary>
    /// 二重起動チェック
    /// </summary>
    public class DoubleBoot
    {
        /// <summary>
        /// 二重起動チェック
        /// </summary>
        /// <param name="systemName">システム名</param>
        /// <param name="mutex">自身のMutex</param>
        /// <returns>起動できればTrue</returns>
        public static bool CheckDoubleBoot(string systemName, ref Mutex mutex)
        {
            mutex = new Mutex(false, systemName);

            // Returns false when another process holds the mutex; the caller must keep the mutex
            // referenced while running so that the claim lasts.
            if (!mutex.WaitOne(0))
            {
                return false;
            }

            return true;
        }
    }
}
