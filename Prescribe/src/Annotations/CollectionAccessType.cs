using System;

namespace Prescribe.Annotations
{
    /// <summary>
    /// Values of the type specify how the <c>IEnumerable</c> parameter is enumerated.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// The collection is neither read nor changed.
        /// </summary>
        None = 0,

        /// <summary>
        /// The collection is only read.
        /// </summary>
        Read = 1 << 0, // 0b0001

        /// <summary>
        /// Existing items of the collection may be changed, but none are added.
        /// </summary>
        ModifyExistingContent = 1 << 1, // 0b0010

        /// <summary>
        /// Items may be added to the collection as well as changed.
        /// </summary>
        UpdatedContent = (1 << 2) | ModifyExistingContent, // 0b0110
    }
}
