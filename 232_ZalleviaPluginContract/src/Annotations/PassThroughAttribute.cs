using System;

namespace Zallevia.Plugin.Contract.Annotations
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// This serves as a flag to mark parameters that should be passed as is without being wrapped.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Parameter, Inherited = false)]
    public class PassThroughAttribute : Attribute
    {
    }
}
