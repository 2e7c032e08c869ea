/*
 * Declares a data-free marker attribute that can only be applied to parameters.
 */
using System;
using Common.Annotations;

namespace Common.Annotations
{
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InvokerParameterNameAttribute : Attribute { }
}
