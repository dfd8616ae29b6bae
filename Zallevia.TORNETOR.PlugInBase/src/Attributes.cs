using System;

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>Marks code that coverage measurements leave out.</summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class CodeCoverageExcludedAttribute : Attribute
    {
    }
}
