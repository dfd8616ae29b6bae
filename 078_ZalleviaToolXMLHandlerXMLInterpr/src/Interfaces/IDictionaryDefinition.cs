/*
 * Dictionary type contract: id, name, key and value data type definitions, and Clone producing an
 * InternalDictionaryDefinition.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    using XMLInterpreterBase.Data;

    public interface IDictionaryDefinition
    {
        uint Id { get; }

        string Name { get; }

        IDataTypeDefinition KeyDataTypeDefinition { get; }

        IDataTypeDefinition ValueDataTypeDefinition { get; }

        InternalDictionaryDefinition Clone();
    }
}
