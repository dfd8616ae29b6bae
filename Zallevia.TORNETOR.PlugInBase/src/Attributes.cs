// Written for this build from its callers (the plug-ins mark constants and generated code with it): the first commit
// holds no declaration. It only marks code that coverage measurements leave out.
using System;

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>Marks code that coverage measurements leave out.</summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class CodeCoverageExcludedAttribute : Attribute
    {
    }
}
