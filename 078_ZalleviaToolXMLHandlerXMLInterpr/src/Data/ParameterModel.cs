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
    public class ParameterArrayIdentifier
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

    /// <summary>
    /// A device parameter of value type TType read from a device file: type, place in the
    /// component tree, default and limits, unit, access rights, storage and identity.
    /// </summary>
    public class ParameterInfo<TType> : FileInfoWrapper, IParameterInfo, INotifyPropertyChanged
    {
        private string _nameTranslation;
        private string _descriptionTranslation;

        public ParameterInfo(DataTypeDefinition dataTypeDefinition, FullComponentPath componentPath, string name,
            TType defaultValue, TType minimumValue, TType maximumValue, PhysicalUnitDefinition unitDefinition,
            IPhysicalQuantity physicalQuantity, IEnumerable<ValueExtremaPerUnit<TType>> alternativeValueExtremaPerUnitList,
            uint toolGroupId, bool isReadable, bool isWriteable,
            KeyValueFileInfoWrapper<uint, string> lowestReadableRole, KeyValueFileInfoWrapper<uint, string> lowestWriteableRole,
            uint dataStorageId, string description, ParameterIdentifier parameterIdentifier, ComponentIdentifier componentIdentifier,
            KeyValueFileInfoWrapper<uint, string> reInitGroup, IEnumerable<IExternalParameterMappingDefinition> externalMappings,
            uint? crc = null, uint? memberOfSafetyGroup = null, IEnumerable<IParameterBitDescription> bitDescriptions = null,
            ParameterAddress activeDataId = null, FileSourceEnum sourceEnum = FileSourceEnum.Default, uint size = 0, IEnumerable<TType> values = null)
            : base(sourceEnum)
        {
            DataTypeDefinition = dataTypeDefinition;
            ComponentPath = componentPath;
            XmlName = name;
            DefaultValue = defaultValue;
            MinimumValue = minimumValue;
            MaximumValue = maximumValue;
            UnitDefinition = unitDefinition;
            PhysicalQuantity = physicalQuantity;
            AlternativeValueExtremaPerUnitList = alternativeValueExtremaPerUnitList?.ToList();
            ToolGroupId = toolGroupId;
            IsReadable = isReadable;
            IsWriteable = isWriteable;
            LowestReadableRole = lowestReadableRole;
            LowestWriteableRole = lowestWriteableRole;
            DataStorageId = dataStorageId;
            XmlDescription = description;
            ParameterIdentifier = parameterIdentifier;
            ComponentIdentifier = componentIdentifier;
            ReInitGroup = reInitGroup;
            ExternalMappings = externalMappings?.ToList();
            Crc = crc;
            MemberOfSafetyGroup = memberOfSafetyGroup;
            BitDescriptions = bitDescriptions?.ToList();
            ActiveDataId = activeDataId;
            Size = size;
            Values = values?.ToList();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Type ValueType => typeof(TType);
        public IDataTypeDefinition DataTypeDefinition { get; }
        public FullComponentPath ComponentPath { get; }
        public string XmlName { get; }
        public string NameTranslation
        {
            get => _nameTranslation ?? XmlName;
            private set
            {
                _nameTranslation = value;
                OnPropertyChanged();
            }
        }

        public string XmlDescription { get; }
        public string DescriptionTranslation
        {
            get => _descriptionTranslation ?? XmlDescription;
            private set
            {
                _descriptionTranslation = value;
                OnPropertyChanged();
            }
        }

        public TType DefaultValue { get; }
        public TType MinimumValue { get; }
        public TType MaximumValue { get; }
        public PhysicalUnitDefinition UnitDefinition { get; }
        public IPhysicalQuantity PhysicalQuantity { get; }
        public IReadOnlyList<ValueExtremaPerUnit<TType>> AlternativeValueExtremaPerUnitList { get; }
        public uint ToolGroupId { get; }
        public bool IsReadable { get; }
        public bool IsWriteable { get; }
        public KeyValueFileInfoWrapper<uint, string> LowestReadableRole { get; }
        public KeyValueFileInfoWrapper<uint, string> LowestWriteableRole { get; }
        public uint DataStorageId { get; }
        public ParameterIdentifier ParameterIdentifier { get; }
        public ParameterAddress ParameterAddress => ParameterIdentifier?.ParameterAddress;
        public ComponentIdentifier ComponentIdentifier { get; }
        public KeyValueFileInfoWrapper<uint, string> ReInitGroup { get; }
        public IReadOnlyList<IExternalParameterMappingDefinition> ExternalMappings { get; }
        public uint? Crc { get; }
        public uint? MemberOfSafetyGroup { get; }
        public IReadOnlyList<IParameterBitDescription> BitDescriptions { get; }
        public bool IsSafetyParameter => MemberOfSafetyGroup.HasValue;
        public bool IsSafetyCrc => Crc.HasValue;
        public ParameterAddress ActiveDataId { get; }

        /// <summary>
        /// Maximum text length of a string parameter; 0 for other types.
        /// </summary>
        public uint Size { get; }

        /// <summary>
        /// The allowed values of an enumeration parameter; null for other types.
        /// </summary>
        public IReadOnlyList<TType> Values { get; }

        public void SetTranslationItem(ParameterTranslationItem translationItem)
        {
            if (translationItem == null)
            {
                return;
            }

            NameTranslation = translationItem.Name;
            DescriptionTranslation = translationItem.Description;
        }

        public override string ToString() => $"{ParameterIdentifier} {NameTranslation}";

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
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
