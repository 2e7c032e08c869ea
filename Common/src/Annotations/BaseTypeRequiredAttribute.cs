using System;
using Common.Annotations;
using JetBrains.Annotations;

namespace Common.Annotations
{
    /// <summary>
    /// Indicates that the marked type must be a subclass of the specified type.
    /// </summary>
    /// <example><code>
    /// [BaseTypeRequired(typeof(IComponentService))]
    /// class ComponentRegistry { ... }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [BaseTypeRequired(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        /// <summary>
        /// Initializes the new instance of the <see cref="BaseTypeRequiredAttribute"/> class.
        /// </summary>
        /// <param name="baseType">The type of the annotated type must be a subclass of the specified type.</param>
        public BaseTypeRequiredAttribute([NotNull] Type baseType)
        {
            // The attribute marks itself with BaseTypeRequired(typeof(Attribute)), so analysis
            // tools accept it only on attribute classes. AllowMultiple lets a class name several
            // required base types.
            BaseType = baseType;
        }

        /// <summary>
        /// Returns the type the annotated type should be a subclass of.
        /// </summary>
        /// <returns>Specified element should be a subclass of the returned type.</returns>
        [NotNull]
        public Type BaseType { get; private set; }
    }
}
