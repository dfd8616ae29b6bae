/*
 * Records an array size as an immutable attribute of a property definition and renders it as two
 * text lines: the type name, then "ArraySize : n".
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ArraySizePropertyDefinitionAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// Any uint is accepted, including 0, and the value cannot be changed after construction.
        /// </summary>
        public ArraySizePropertyDefinitionAttribute(uint arraySize)
            => this.ArraySize = arraySize;

        public uint ArraySize { get; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{nameof(ArraySizePropertyDefinitionAttribute)}");
            sb.AppendLine($"{nameof(this.ArraySize)} : {this.ArraySize}");
            return sb.ToString();
        }
    }
}
