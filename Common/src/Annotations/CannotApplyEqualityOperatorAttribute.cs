/*
 * Declares a data-free marker attribute for classes, structs and interfaces.
 */
using System;

namespace Common.Annotations
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
    public sealed class CannotApplyEqualityOperatorAttribute : Attribute { }
}
