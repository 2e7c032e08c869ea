/*
 * Extension predicates on ObjectEditState. Each Is method tests equality with exactly one member,
 * so at most one of them holds for a given value.
 */
using PrescribeCommon.Jahis;

namespace PrescribeCommon.Jahis
{
    /// <summary>
    ///     オブジェクトの状態
    /// </summary>
    public static class ObjectEditStateExtensions
    {
        /// <summary>
        ///     未設定判定
        /// </summary>
        /// <returns></returns>
        public static bool IsInvalid(this ObjectEditState objectEditState)
        {
            return (objectEditState == ObjectEditState.Invalid);
        }

        /// <summary>
        ///     追加判定
        /// </summary>
        /// <returns></returns>
        public static bool IsAdd(this ObjectEditState objectEditState)
        {
            return (objectEditState == ObjectEditState.Add);
        }

        /// <summary>
        ///     削除判定
        /// </summary>
        /// <returns></returns>
        public static bool IsRemove(this ObjectEditState objectEditState)
        {
            return (objectEditState == ObjectEditState.Remove);
        }

        /// <summary>
        ///     存在判定
        /// </summary>
        /// <returns></returns>
        public static bool IsExist(this ObjectEditState objectEditState)
        {
            return (objectEditState == ObjectEditState.Exist);
        }

        /// <summary>
        ///     検証を行う
        /// </summary>
        /// <returns></returns>
        public static bool Validate(this ObjectEditState objectEditState)
        {
            // Add, Remove and Exist pass; Invalid and any value outside the named members,
            // including an integer cast, fail.
            return (IsAdd(objectEditState) || IsRemove(objectEditState) || IsExist(objectEditState));
        }
    }
}
