/*
 * Immutable attribute holding the name of the data that an array parameter's size binds to, plus a
 * two-line text rendering.
 */
using System.Text;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition.AdditionalDefinitions
{
    public sealed class MethodParameterArraySizeBindingPropertyDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public MethodParameterArraySizeBindingPropertyDefinitionAttribute(string arrayBindingDataName)
        {
            ArrayBindingDataName = arrayBindingDataName;
        }

        public string ArrayBindingDataName { get; }

        /// <summary>
        /// Output is the class name line followed by the name line; a null name still yields the
        /// label, ending after the colon.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("MethodParameterArraySizeBindingPropertyDefinitionAttribute");
            sb.AppendLine("ArrayBindingDataName : " + ArrayBindingDataName);
            return sb.ToString();
        }
    }
}
