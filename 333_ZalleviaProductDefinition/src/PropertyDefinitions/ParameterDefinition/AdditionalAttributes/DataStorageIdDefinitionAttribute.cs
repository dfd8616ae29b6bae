/*
 * Attaches a numeric data storage id to a property definition. The value is fixed at construction,
 * and ToString prints the type name followed by "Id : <value>" on a second line.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

public sealed class DataStorageIdDefinitionAttribute : IPropertyDefinitionAttribute
{
    public DataStorageIdDefinitionAttribute(uint id)
    {
        Id = id;
    }

    public uint Id { get; }

    public override string ToString()
    {
        var ret = new StringBuilder();

        ret.AppendLine(nameof(DataStorageIdDefinitionAttribute));
        ret.AppendLine($"{nameof(Id)} : {Id}");

        return ret.ToString();
    }
}
