/*
 * Treats only the Standard and Lite option kinds as enabled; every other value counts as disabled.
 */
namespace PrescribeCommon.Models
{
    public static class JahisOptionKindExtension
    {
        public static bool IsEnabled(this JahisOptionKind o)
        {
            return o == JahisOptionKind.Standard || o == JahisOptionKind.Lite;
        }
    }
}
