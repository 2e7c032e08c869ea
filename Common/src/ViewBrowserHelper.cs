using System.Diagnostics;

namespace Common
{
    public static class ViewBrowserHelper
    {
        public const string HelpTakingPointCreate =
            "https://support.example/133/";

        public const string HelpTakingPointCodeSettings =
            "https://support.example/134/";

        public static void Execute(string uri)
        {
            // On .NET Framework, a URL passed here opens through the shell in the default browser.
            ShellOpen(uri);
        }

        /// <summary>
        /// Opens a URL or document with the desktop's handler. Mono hands neither to the desktop's
        /// opener itself, so xdg-open is asked by name there.
        /// </summary>
        internal static Process ShellOpen(string target)
        {
            return System.Environment.OSVersion.Platform == System.PlatformID.Unix
                ? Process.Start("xdg-open", "\"" + target + "\"")
                : Process.Start(target);
        }
    }
}
