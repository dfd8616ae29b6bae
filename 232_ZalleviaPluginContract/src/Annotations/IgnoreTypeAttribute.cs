using System;

namespace Zallevia.Plugin.Contract.Annotations
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// This serves as a flag to mark a type as not created by the CodeGenerator.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, Inherited = false)]
    public class IgnoreTypeAttribute : Attribute
    {
    }
}
