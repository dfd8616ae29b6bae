using System;

namespace Zallevia.ToolSuite.Core.Annotations
{
    /// <summary>
    /// Marks a method that raises PropertyChanged for the property named by its argument (a code
    /// analysis hint only).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        public NotifyPropertyChangedInvocatorAttribute() { }

        public NotifyPropertyChangedInvocatorAttribute(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; }
    }
}
