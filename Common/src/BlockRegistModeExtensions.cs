/*
 * Turns a block registration mode into a display label through a switch over the three known
 * members.
 */
using Velnelin.Fukuyakkun.DataModels;

namespace Common
{
    public static class BlockRegistModeExtensions
    {
        public static string ToAliasName(this BlockRegistMode blockRegistMode)
        {
            switch (blockRegistMode)
            {
                case BlockRegistMode.Auto:
                    return "AUTO";
                case BlockRegistMode.QuantityInput:
                    return "日数指定";
                case BlockRegistMode.Manual:
                    return "条件指定";
                // Any other value, such as an integer cast to the enum, gets this catch-all label
                // instead of throwing.
                default:
                    return "該当なし";
            }
        }
    }
}
