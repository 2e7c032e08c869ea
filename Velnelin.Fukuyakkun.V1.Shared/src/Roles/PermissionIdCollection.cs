/*
 * Answers allow or deny checks against a set of permission id strings, and IsDeny is always the
 * negation of IsAllow.
 */
using System.Collections.Generic;
using System.Linq;

namespace Velnelin.Fukuyakkun.V1.Shared.Roles
{
    /// <summary>
    ///     権限Idリストを保持する
    /// </summary>
    public class PermissionIdCollection
    {
        private readonly HashSet<string> _allowIds;

        public PermissionIdCollection(HashSet<string> allowIds)
        {
            // A null set becomes an empty one, so IsAllow then returns false for every id.
            _allowIds = allowIds ?? new HashSet<string>();
        }

        public bool IsAllow(string permissionId)
        {
            // The id is lowercased with the current culture before lookup, and a null permissionId
            // throws here.
            return _allowIds.Contains(permissionId.ToLower());
        }

        public bool IsDeny(string permissionId)
        {
            return !IsAllow(permissionId);
        }
    }
}
