using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.InternalParametersHandling
{
    // A dictionary data type of the internal file with its key and value types and the texts of their default, minimum,
    // maximum and maximum text length, from which InternalParametersXmlProductDefinitionFactory builds the dynamic
    // parameter creators.

    internal class InternalDictionaryDefinition
    {
        public InternalDictionaryDefinition(uint id, LocalizedString name,
            IDataTypeDefinition keyDataTypeDefinition, IDataTypeDefinition valueDataTypeDefinition,
            string keyDefaultText, string keyMinimumText, string keyMaximumText, uint? keyStringMaxLength,
            string valueDefaultText, string valueMinimumText, string valueMaximumText, uint? valueStringMaxLength)
        {
            Id = id;
            Name = name;
            KeyDataTypeDefinition = keyDataTypeDefinition;
            ValueDataTypeDefinition = valueDataTypeDefinition;
            KeyDefaultText = keyDefaultText;
            KeyMinimumText = keyMinimumText;
            KeyMaximumText = keyMaximumText;
            KeyStringMaxLength = keyStringMaxLength;
            ValueDefaultText = valueDefaultText;
            ValueMinimumText = valueMinimumText;
            ValueMaximumText = valueMaximumText;
            ValueStringMaxLength = valueStringMaxLength;
        }

        public uint Id { get; }

        public LocalizedString Name { get; }

        public IDataTypeDefinition KeyDataTypeDefinition { get; }

        public IDataTypeDefinition ValueDataTypeDefinition { get; }

        public string KeyDefaultText { get; }

        public string KeyMinimumText { get; }

        public string KeyMaximumText { get; }

        public uint? KeyStringMaxLength { get; }

        public string ValueDefaultText { get; }

        public string ValueMinimumText { get; }

        public string ValueMaximumText { get; }

        public uint? ValueStringMaxLength { get; }
    }
}
