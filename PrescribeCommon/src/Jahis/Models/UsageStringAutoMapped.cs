/*
 * Serializable class with no members; Empty creates a new instance on every access.
 */
#nullable enable

namespace PrescribeCommon.Jahis.Models
{
    [System.Serializable]
    public class UsageStringAutoMapped
    {
        public static UsageStringAutoMapped Empty => new UsageStringAutoMapped();
    }
}
