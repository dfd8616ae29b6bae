/*
 * Attribute that marks a parameter definition as a startup parameter or not.
 * ParameterDefinitionExtensions.GetIsStartupParameter reads it.
 */
using System.Text;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
    public class IsStartupParameterDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public IsStartupParameterDefinitionAttribute(bool isStartupParameter)
        {
            IsStartupParameter = isStartupParameter;
        }

        public bool IsStartupParameter { get; }

        /// <summary>
        /// Writes the class name on one line and the flag on the next.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine(nameof(IsStartupParameterDefinitionAttribute));
            builder.AppendLine($"{nameof(IsStartupParameter)} : {IsStartupParameter}");

            return builder.ToString();
        }
    }
}
