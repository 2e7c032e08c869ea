using System;

namespace Common.Annotations
{
    /// <summary>
    /// Extension method marked with this attribute is automatically 
    /// substituted by the ReSharper postfix code competion with the expression 
    /// statements according to the template provided by the developer.
    /// 
    /// <example><code>
    /// // These extensions can be useful when your codebase frequently uses null-checks
    /// // to throw exceptions (ie Code Contracts or <c>if (x == null) throw ...;</c>):
    /// 
    /// /// &lt;summary&gt;
    /// /// Throws <see cref="ArgumentException"/> with its message formatted using
    /// /// <see cref="String.Format(string,object[])"/> if <paramref name="condition" />
    /// /// is <c>true</c>
    /// /// &lt;&#95;/summary&gt;
    /// [SourceTemplate]
    /// [ContractAnnotation("condition:true => halt")]
    /// // Place postfix template parameters
    /// [StringFormatMethod("message")]
    /// [StringFormatMethod("error")]
    /// public static void ThrowIfArgumentIsInvalid(
    ///   // and this method will be substituted by expression statement.
    ///   [ExpressionStatementInvocation]
    ///   [LocalizationRequired(false)]
    ///   this bool condition,
    ///   string message,
    ///   params object[] args)
    /// {
    ///   if (condition)
    ///     throw new ArgumentException(string.Format(message, args));
    /// }
    /// </code></example>
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SourceTemplateAttribute : Attribute { }
}
