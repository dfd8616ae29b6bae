/*
 * Enum type contract: id, name, list of entries, byte size of the stored value, and whether that
 * value is signed.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    using System.Collections.Generic;
    using XMLInterpreterBase.Data;

    public interface IEnumDefinition
    {
        uint Id { get; }

        string Name { get; }

        List<EnumEntry> EnumPossibilities { get; }

        uint EnumByteSize { get; }

        bool EnumValueSigned { get; }
    }
}
