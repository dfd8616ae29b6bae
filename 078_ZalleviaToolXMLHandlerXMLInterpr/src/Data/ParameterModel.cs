using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// Identifies a whole list (array) parameter: axis, data id, instance and list size.
    /// </summary>
    public class ParameterArrayIdentifier : IEquatable<ParameterArrayIdentifier>
    {
        public ParameterArrayIdentifier(DataTypeDefinition dataTypeDefinition, ushort axisId, uint dataId, ushort indexer, ushort size,
            EnumDefinition enumDefinition, UnionDefinition unionDefinition)
        {
            DataTypeDefinition = dataTypeDefinition;
            AxisId = axisId;
            DataId = dataId;
            Indexer = indexer;
            Size = size;
            EnumDefinition = enumDefinition;
            UnionDefinition = unionDefinition;
        }

        public DataTypeDefinition DataTypeDefinition { get; }
        public ushort AxisId { get; }
        public uint DataId { get; }
        public ushort Indexer { get; }
        public ushort Size { get; }
        public EnumDefinition EnumDefinition { get; }
        public UnionDefinition UnionDefinition { get; }

        // The names the drives parts (061 and up) read the element type, data id and list size under.
        public Type Type => DataTypeDefinition?.Type;
        public uint Id => DataId;
        public ushort ArraySize => Size;

        // Each element of a list carries its own identifier of the list; they are equal when they name the same list.
        public bool Equals(ParameterArrayIdentifier other) => other != null && other.AxisId == AxisId && other.DataId == DataId && other.Indexer == Indexer && other.Size == Size;
        public override bool Equals(object obj) => Equals(obj as ParameterArrayIdentifier);
        public override int GetHashCode() => (int)(DataId ^ ((uint)AxisId << 24) ^ ((uint)Indexer << 16));
    }

    public class DiagnosisIdentifier : IEquatable<DiagnosisIdentifier>
    {
        public DiagnosisIdentifier(uint axis, uint id, uint instance)
        {
            Axis = axis;
            Id = id;
            Instance = instance;
        }

        public uint Axis { get; }
        public uint Id { get; }
        public uint Instance { get; }

        // The names the drives trace manager (066) reads them by.
        public uint AxisId => Axis;
        public uint Indexer => Instance;

        public bool Equals(DiagnosisIdentifier other) => other != null && other.Axis == Axis && other.Id == Id && other.Instance == Instance;
        public override bool Equals(object obj) => Equals(obj as DiagnosisIdentifier);
        public override int GetHashCode() => (int)(Id ^ (Axis << 24) ^ (Instance << 16));
    }

    /// <summary>
    /// A union type: one of several data types, with a default member type.
    /// </summary>
    public class UnionDefinition : DataTypeDefinition
    {
        public UnionDefinition(uint id, string name, DataTypeDefinition defaultValue,
            IEnumerable<DataTypeDefinition> unionDefinitions, FileSourceEnum sourceEnum)
            : base(id, name, typeof(UnionDefinition), defaultValue?.ByteSize ?? 0, defaultValue?.ValueSigned ?? false, null, sourceEnum)
        {
            DefaultDataTypeDefinition = defaultValue;
            DataTypeDefinitions = unionDefinitions?.ToList() ?? new List<DataTypeDefinition>();
        }

        public DataTypeDefinition DefaultDataTypeDefinition { get; }

        public IReadOnlyList<DataTypeDefinition> DataTypeDefinitions { get; }

        /// <summary>The member types (the drives parts' name for DataTypeDefinitions).</summary>
        public IReadOnlyList<DataTypeDefinition> ContentTypes => DataTypeDefinitions;

        /// <summary>The default member type (the drives UI's name for DefaultDataTypeDefinition).</summary>
        public DataTypeDefinition DefaultContentType => DefaultDataTypeDefinition;
    }

    /// <summary>
    /// One bit field of a parameter: offset, width, name and description.
    /// </summary>
    public interface IParameterBitDescription
    {
        uint BitOffset { get; }

        uint BitCount { get; }

        string XmlName { get; }

        string XmlDescription { get; }
    }
}

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// One bit field of a parameter as read from the device file's bit mask list.
    /// </summary>
    public class ParameterBitDescription : IParameterBitDescription
    {
        public ParameterBitDescription(uint bitOffset, uint bitCount, string name, string description, ParameterBitDescriptionTranslationItem translationItem)
        {
            BitOffset = bitOffset;
            BitCount = bitCount;
            XmlName = name;
            XmlDescription = description;
            TranslationItem = translationItem;
        }

        public uint BitOffset { get; }
        public uint BitCount { get; }
        public string XmlName { get; }
        public string XmlDescription { get; }
        public ParameterBitDescriptionTranslationItem TranslationItem { get; private set; }
        public string Name => TranslationItem?.Name ?? XmlName;
        public string Description => TranslationItem?.Description ?? XmlDescription;

        public void SetTranslationItem(ParameterBitDescriptionTranslationItem translationItem)
        {
            TranslationItem = translationItem;
        }
    }
}
