using System;

// NotNull of the code-analysis annotations that the plug-ins use under Zallevia.SuiteUI.PlugInSide.Annotations (drive
// configurator, 063); a marker only, as the analysis attribute it copies.
namespace Zallevia.SuiteUI.PlugInSide.Annotations
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate |
                    AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Class | AttributeTargets.Interface |
                    AttributeTargets.GenericParameter)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
