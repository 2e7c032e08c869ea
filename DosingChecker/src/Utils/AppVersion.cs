/*
 * Returns the executing assembly's version number as a dotted string.
 */
using System.Reflection;

namespace DosingChecker.Utils
{
    internal static class AppVersion
    {
        public static string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
