using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

// The drives parts name it Zallevia.Tool.XMLHandler.XMLInterpreter.Data.ParameterInfo<T>; the device interpreters of this
// assembly create it.
namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Data
{
    /// <summary>
    /// A device parameter of value type TType read from a device file: type, place in the
    /// component tree, default and limits, unit, access rights, storage and identity.
    /// </summary>
    public class ParameterInfo<TType> : FileInfoWrapper, IParameterInfo<TType>, INotifyPropertyChanged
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

        private IDataTypeDefinition _selectedDataTypeDefinition;

        /// <summary>
        /// The member type a union parameter holds now (its default member type until one is chosen); the data type of
        /// any other parameter.
        /// </summary>
        public IDataTypeDefinition SelectedDataTypeDefinition
        {
            get => _selectedDataTypeDefinition ?? (DataTypeDefinition as UnionDefinition)?.DefaultDataTypeDefinition ?? DataTypeDefinition;
            set
            {
                _selectedDataTypeDefinition = value;
                OnPropertyChanged();
            }
        }

        // The names the drives parts read the same values under.
        public TType PrimaryDefault => DefaultValue;
        public TType PrimaryMinimum => MinimumValue;
        public TType PrimaryMaximum => MaximumValue;
        public PhysicalUnitDefinition PrimaryExtremaPhysicalUnitDefinition => UnitDefinition;
        public IEnumerable LegalPossibilities => Values;
        public string ShortNameTranslation => NameTranslation;
        public uint? MaxLengthWithTerminationSign => typeof(TType) == typeof(string) ? Size : (uint?)null;
        public KeyValueFileInfoWrapper<uint, string> ReadRole => LowestReadableRole;
        public KeyValueFileInfoWrapper<uint, string> WriteRole => LowestWriteableRole;
        public KeyValueFileInfoWrapper<uint, string> ReinitGroup => ReInitGroup;
        public uint? CrcOfSafetyGroup => Crc;
        public IEnumerable<IExternalParameterMappingDefinition> ExternalParameterMappingDefinitions => ExternalMappings;
        public FullComponentPath FullComponentPath => ComponentPath;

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
