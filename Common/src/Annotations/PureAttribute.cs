using System;
using Common.Annotations;

namespace Common.Annotations
{
    /// <summary>
    /// Indicates that a method does not make any observable state changes.
    /// The same as <code>System.Diagnostics.Contracts.PureAttribute</code>.
    /// </summary>
    /// <example><code>
    /// [Pure] int Multiply(int x, int y) { return x * y; }
    /// 
    /// void M() {
    ///   Multiply(123, 42); // Waring: Return value of pure method is not used
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PureAttribute : Attribute { }
}
