/*
 * Negates a bool: false gives true and true gives false.
 */
namespace Common
{
    public static class PrimitiveExtension
    {
        public static bool IsReadOnly(this bool v) => v == false;
    }
}
