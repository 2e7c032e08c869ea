using System;
using Common.Annotations;

namespace Common.Annotations
{
    /// <summary>
    /// Indicates that marked element should be localized or not.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// Initializes new instance of LocalizationRequiredAttribute with <c>true</c>.
        /// </summary>
        public LocalizationRequiredAttribute() : this(true)
        {
        }

        /// <summary>
        /// Initializes new instance of LocalizationRequiredAttribute.
        /// </summary>
        /// <param name="required"><c>true</c> if element should be localized; otherwise, <c>false</c>.</param>
        public LocalizationRequiredAttribute(bool required)
        {
            // Set only here. The private setter keeps the value fixed after construction, and the
            // parameterless constructor passes true.
            Required = required;
        }

        /// <summary>
        /// Returns whether the element should be localized.
        /// </summary>
        /// <returns><c>true</c> if element should be localized; otherwise, <c>false</c>.</returns>
        public bool Required { get; private set; }
    }
}
