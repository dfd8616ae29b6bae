using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes
{
    /// <summary>
    /// Indicates that having a parameter not writable is ok even if it has a <see cref="RepresentsParameterAttribute"/>.
    /// Useful for Read-Only <see cref="string"/> Parameters which don't fit in normal templates.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ParametersWritableNotMandatoryAttribute : Attribute
    {
    }
}
