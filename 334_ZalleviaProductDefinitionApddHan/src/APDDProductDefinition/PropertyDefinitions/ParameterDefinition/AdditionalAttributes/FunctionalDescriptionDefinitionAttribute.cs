/*
 * Attribute that ties a parameter definition to a functional description, given by a type id, an
 * instance type and an index. All three values are fixed at construction.
 */
using System.Text;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
    public class FunctionalDescriptionDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public FunctionalDescriptionDefinitionAttribute(uint typeId, ParameterInstanceTypeHelper.Type type, uint index)
        {
            TypeId = typeId;
            Type = type;
            Index = index;
        }

        public uint TypeId { get; }

        public ParameterInstanceTypeHelper.Type Type { get; }

        public uint Index { get; }

        /// <summary>
        /// Writes the class name on the first line and then one "Name : value" line per property;
        /// the enum Type is printed by its name.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine(nameof(FunctionalDescriptionDefinitionAttribute));
            builder.AppendLine($"{nameof(TypeId)} : {TypeId}");
            builder.AppendLine($"{nameof(Type)} : {Type}");
            builder.AppendLine($"{nameof(Index)} : {Index}");

            return builder.ToString();
        }
    }
}
