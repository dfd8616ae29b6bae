/*
 * Describes a parameter array by its address, element data type and element count, all fixed at
 * construction. ToString prints one labelled line per value after the type name.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

public sealed class ParameterArrayDefinitionAttribute : IPropertyDefinitionAttribute
{
    public ParameterArrayDefinitionAttribute(IParameterArrayAddress address, IDataTypeDefinition dataTypeDefinition, ulong arraySize)
    {
        Address = address;
        DataTypeDefinition = dataTypeDefinition;
        ArraySize = arraySize;
    }

    public IParameterArrayAddress Address { get; }
    public IDataTypeDefinition DataTypeDefinition { get; }
    public ulong ArraySize { get; }

    public override string ToString()
    {
        var ret = new StringBuilder();

        ret.AppendLine(nameof(ParameterArrayDefinitionAttribute));
        // Address is rendered through its own ToString.
        ret.AppendLine($"{nameof(Address)} : {Address}");
        // Only the data type's Type member is printed, not the whole definition object.
        ret.AppendLine($"{nameof(DataTypeDefinition)} : {DataTypeDefinition.Type}");
        ret.AppendLine($"{nameof(ArraySize)} : {ArraySize}");

        return ret.ToString();
    }
}
