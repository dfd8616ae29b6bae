using System;

// The code-analysis annotations that the plug-ins use under Zallevia.SuiteUI.PlugInSide.Annotations (CPX-AP interfaces,
// suite logic, drive configuration); markers only, as the analysis attributes they copy.
namespace Zallevia.SuiteUI.PlugInSide.Annotations
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate |
                    AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Class | AttributeTargets.Interface |
                    AttributeTargets.GenericParameter)]
    public sealed class CanBeNullAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        public NotifyPropertyChangedInvocatorAttribute()
        {
        }

        public NotifyPropertyChangedInvocatorAttribute(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; }
    }
}
