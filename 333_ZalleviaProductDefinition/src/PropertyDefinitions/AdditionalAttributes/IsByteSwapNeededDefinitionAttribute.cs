/*
 * Stores a fixed flag saying whether byte swapping is needed. It prints as the type name followed
 * by "IsByteSwapNeeded : True" or "False".
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public class IsByteSwapNeededDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public IsByteSwapNeededDefinitionAttribute(bool isByteSwapNeeded)
            => this.IsByteSwapNeeded = isByteSwapNeeded;

        public bool IsByteSwapNeeded { get; }

        public override string ToString()
        {
            // AppendLine ends each line with Environment.NewLine rather than an explicit \n.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{nameof(IsByteSwapNeededDefinitionAttribute)}");
            sb.AppendLine($"{nameof(this.IsByteSwapNeeded)} : {this.IsByteSwapNeeded}");
            return sb.ToString();
        }
    }
}
