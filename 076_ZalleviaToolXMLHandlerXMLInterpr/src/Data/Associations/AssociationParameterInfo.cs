using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations
{
    /// <summary>
    /// A parameter offered by a record set or transition: the referenced parameter id, its type,
    /// display texts (with their translation ids), unit and limits.
    /// </summary>
    public class AssociationParameterInfo : FileInfoWrapper
    {
        private AssociationTranslationItem _nameTranslationItem;
        private AssociationTranslationItem _descriptionTranslationItem;

        public AssociationParameterInfo(uint id, uint parameterId, IDataTypeDefinition dataTypeDefinition,
            string name, uint nameId, string description, uint descriptionId,
            ParameterAddressSelectorInfo parameterAddressSelector, IPhysicalQuantity physicalQuantity,
            object defaultValue, object minValue, object maxValue, PhysicalUnitDefinition physicalUnit,
            IEnumerable<ValueExtremaPerUnit<object>> valueExtremaPerUnits = null,
            ParameterAddress valueParameterAddress = null, ParameterAddress minValueParameterAddress = null,
            ParameterAddress maxValueParameterAddress = null, bool? refusePluginMinimumValue = null,
            bool? refusePluginMaximumValue = null, FileSourceEnum fileSourceEnum = FileSourceEnum.Default)
            : base(fileSourceEnum)
        {
            Id = id;
            ParameterId = parameterId;
            SelectedDataTypeDefinition = dataTypeDefinition;
            XmlName = name;
            NameId = nameId;
            XmlDescription = description;
            DescriptionId = descriptionId;
            ParameterAddressSelectorInfo = parameterAddressSelector;
            PhysicalQuantity = physicalQuantity;
            DefaultValue = defaultValue;
            MinimumValue = minValue;
            MaximumValue = maxValue;
            SelectedUnitDefinition = physicalUnit;
            ValueExtremaPerUnits = valueExtremaPerUnits;
            DefaultParameterAddress = valueParameterAddress;
            MinimumParameterAddress = minValueParameterAddress;
            MaximumParameterAddress = maxValueParameterAddress;
            RefusePluginMinimumValue = refusePluginMinimumValue;
            RefusePluginMaximumValue = refusePluginMaximumValue;
        }

        /// <summary>
        /// The same with the argument names the XSD 0.9 reader uses; its two flags set the
        /// refuse-minimum and refuse-maximum flags.
        /// </summary>
        public AssociationParameterInfo(uint id, uint parameterId, IDataTypeDefinition dataTypeDefinition,
            string name, uint nameId, string description, uint descriptionId,
            ParameterAddressSelectorInfo parameterAddressSelector, IPhysicalQuantity physicalQuantity,
            object defaultValueOnAssigment, object valueLimitationMin, object valueLimitationMax, PhysicalUnitDefinition physicalUnitDefinition,
            IEnumerable<ValueExtremaPerUnit<object>> originalData, ParameterAddress parameterAddress, ParameterAddress parameterAddressMin,
            ParameterAddress parameterAddressMax, bool useValueFromBlockGroup, bool useValueFromCommunicationServer, FileSourceEnum fileSourceEnum)
            : this(id, parameterId, dataTypeDefinition, name, nameId, description, descriptionId, parameterAddressSelector, physicalQuantity,
                defaultValueOnAssigment, valueLimitationMin, valueLimitationMax, physicalUnitDefinition, originalData, parameterAddress,
                parameterAddressMin, parameterAddressMax, (bool?)useValueFromBlockGroup, (bool?)useValueFromCommunicationServer, fileSourceEnum)
        {
        }

        public uint Id { get; }
        public uint ParameterId { get; }
        /// <summary>The data type the association variable has now; the type of its target parameter once one is chosen.</summary>
        public IDataTypeDefinition SelectedDataTypeDefinition { get; set; }
        public string XmlName { get; }
        public string Name => _nameTranslationItem?.Value ?? XmlName;
        public uint NameId { get; }
        public string XmlDescription { get; }
        public string Description => _descriptionTranslationItem?.Value ?? XmlDescription;
        public uint DescriptionId { get; }
        public ParameterAddressSelectorInfo ParameterAddressSelectorInfo { get; }
        public IPhysicalQuantity PhysicalQuantity { get; }
        public object DefaultValue { get; }
        public object MinimumValue { get; }
        public object MaximumValue { get; }
        public PhysicalUnitDefinition SelectedUnitDefinition { get; private set; }
        public IEnumerable<ValueExtremaPerUnit<object>> ValueExtremaPerUnits { get; }
        public ParameterAddress DefaultParameterAddress { get; }
        public ParameterAddress MinimumParameterAddress { get; }
        public ParameterAddress MaximumParameterAddress { get; }
        public bool? RefusePluginMinimumValue { get; }
        public bool? RefusePluginMaximumValue { get; }
        public IUserUnitConverter UserUnitConverter { get; set; }

        public void SetNameTranslationItem(AssociationTranslationItem translationItem)
        {
            _nameTranslationItem = translationItem;
        }

        public void SetDescriptionTranslationItem(AssociationTranslationItem translationItem)
        {
            _descriptionTranslationItem = translationItem;
        }

        /// <summary>
        /// Shows the values in another unit of the quantity without recalculating them.
        /// </summary>
        public void SetSelectedUnitDefinitionWithOutRecalculationRequest(PhysicalUnitDefinition unitDefinition)
        {
            SelectedUnitDefinition = unitDefinition;
            SelectedUnitDefinitionChanged?.Invoke(this, System.EventArgs.Empty);
        }

        // The names the drives association variables (064) read the same values under, and the unit change they follow.
        public uint TargetParameterId => ParameterId;
        public IDataTypeDefinition DataTypeDefinition => SelectedDataTypeDefinition;
        public System.Type ValueType => SelectedDataTypeDefinition?.Type;
        public EnumDefinition EnumDefinition => SelectedDataTypeDefinition as EnumDefinition;
        public ParameterAddress DefaultValueParameterAddress => DefaultParameterAddress;

        public event System.EventHandler SelectedUnitDefinitionChanged;

        public event System.EventHandler SelectedUnitDefinitionChangedAndRecalculationRequest;

        public void SetSelectedUnitDefinitionWithRecalculationRequest(PhysicalUnitDefinition unitDefinition)
        {
            SelectedUnitDefinition = unitDefinition;
            SelectedUnitDefinitionChangedAndRecalculationRequest?.Invoke(this, System.EventArgs.Empty);
        }
    }

    /// <summary>
    /// A parameter address picked by a record set: axis, id, indexer and list indexer, with display texts.
    /// </summary>
    public class ParameterAddressSelectorInfo : FileInfoWrapper
    {
        private AssociationTranslationItem _nameTranslationItem;
        private AssociationTranslationItem _descriptionTranslationItem;

        public ParameterAddressSelectorInfo(uint id, string value, uint addressAxisId, uint addressId, uint addressIndexer,
            uint addressListIndexer, string name, uint nameId, string description, uint descriptionId, FileSourceEnum fileSourceEnum)
            : base(fileSourceEnum)
        {
            Id = id;
            Value = value;
            AddressAxisId = addressAxisId;
            AddressId = addressId;
            AddressIndexer = addressIndexer;
            AddressListIndexer = addressListIndexer;
            XmlName = name;
            NameId = nameId;
            XmlDescription = description;
            DescriptionId = descriptionId;
        }

        public uint Id { get; }
        public string Value { get; }
        public uint AddressAxisId { get; }
        public uint AddressId { get; }
        public uint AddressIndexer { get; }
        public uint AddressListIndexer { get; }
        public string XmlName { get; }
        public string Name => _nameTranslationItem?.Value ?? XmlName;
        public uint NameId { get; }
        public string XmlDescription { get; }
        public string Description => _descriptionTranslationItem?.Value ?? XmlDescription;
        public uint DescriptionId { get; }

        public void SetNameTranslationItem(AssociationTranslationItem translationItem)
        {
            _nameTranslationItem = translationItem;
        }

        public void SetDescriptionTranslationItem(AssociationTranslationItem translationItem)
        {
            _descriptionTranslationItem = translationItem;
        }
    }
}
