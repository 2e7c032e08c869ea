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
            // On .NET Framework, a URL passed here opens through the shell in the default browser;
            // Mono hands no URL to the desktop's opener itself, so xdg-open is asked by name there.
            if (System.Environment.OSVersion.Platform == System.PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + uri + "\"");
                return;
            }
            Process.Start(uri);
        }
    }
}
