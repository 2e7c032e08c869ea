/*
 * Extension helpers on JahisLiteAllocationKind: two equality tests for the Lump and Usage members,
 * and a mapping from each kind to a Japanese display label.
 */
namespace PrescribeCommon.Jahis.Lite.Models
{
    public static class JahisLiteAllocationKindExtensions
    {
        public static bool IsLump(this JahisLiteAllocationKind o) => o == JahisLiteAllocationKind.Lump;
        public static bool IsUsage(this JahisLiteAllocationKind o) => o == JahisLiteAllocationKind.Usage;

        public static string ToAlias(this JahisLiteAllocationKind o)
        {
            switch (o)
            {
                case JahisLiteAllocationKind.Lump:
                    return "一括割当";
                case JahisLiteAllocationKind.Usage:
                    return "個別割当";
                // Any other value, including an undefined cast integer, falls back to the
                // "unknown" label.
                default:
                    return "不明";
            }
        }
    }
}
