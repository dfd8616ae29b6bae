using System;
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    /// <summary>
    /// A device parameter read from the device files.
    /// </summary>
    public interface IParameterInfo : System.ComponentModel.INotifyPropertyChanged
    {
        Type ValueType { get; }

        IDataTypeDefinition DataTypeDefinition { get; }

        ParameterAddress ParameterAddress { get; }

        string XmlName { get; }

        string NameTranslation { get; }

        string XmlDescription { get; }

        string DescriptionTranslation { get; }

        IPhysicalQuantity PhysicalQuantity { get; }

        ParameterIdentifier ParameterIdentifier { get; }

        /// <summary>
        /// True when the parameter belongs to a safety group.
        /// </summary>
        bool IsSafetyParameter { get; }

        /// <summary>
        /// True when the parameter carries the CRC of a safety group.
        /// </summary>
        bool IsSafetyCrc { get; }

        void SetTranslationItem(ParameterTranslationItem translationItem);

        // Read by the drives value containers (060 and up).
        System.Collections.IEnumerable LegalPossibilities { get; }

        string ShortNameTranslation { get; }

        bool IsReadable { get; }

        bool IsWriteable { get; }

        /// <summary>
        /// The unit the file gives default, minimum and maximum in.
        /// </summary>
        PhysicalUnitDefinition PrimaryExtremaPhysicalUnitDefinition { get; }

        /// <summary>
        /// Byte length of a string parameter including its termination sign; null for other types.
        /// </summary>
        uint? MaxLengthWithTerminationSign { get; }

        uint ToolGroupId { get; }

        uint DataStorageId { get; }

        /// <summary>The lowest role that may read / write the parameter (Key: role id); null: every role.</summary>
        KeyValueFileInfoWrapper<uint, string> ReadRole { get; }

        KeyValueFileInfoWrapper<uint, string> WriteRole { get; }

        KeyValueFileInfoWrapper<uint, string> ReinitGroup { get; }

        uint? MemberOfSafetyGroup { get; }

        uint? CrcOfSafetyGroup { get; }

        IEnumerable<IExternalParameterMappingDefinition> ExternalParameterMappingDefinitions { get; }

        ComponentIdentifier ComponentIdentifier { get; }

        FullComponentPath FullComponentPath { get; }
    }

    /// <summary>
    /// A device parameter of value type TType: default and limits as the file gives them.
    /// </summary>
    public interface IParameterInfo<TType> : IParameterInfo
    {
        TType PrimaryDefault { get; }

        TType PrimaryMinimum { get; }

        TType PrimaryMaximum { get; }

        IReadOnlyList<ValueExtremaPerUnit<TType>> AlternativeValueExtremaPerUnitList { get; }
    }

    /// <summary>
    /// A diagnosis message of a device file.
    /// </summary>
    public interface IDiagnosisDefinition : System.ComponentModel.INotifyPropertyChanged
    {
        uint Id { get; }

        /// <summary>The firmware's file does not hold this message (the UI then hides it).</summary>
        bool IsNotPartOfFirmware { get; }

        /// <summary>The optional file does not hold this message.</summary>
        bool IsNotPartOfOptional { get; }

        string XmlName { get; }

        string XmlDescription { get; }

        string NameTranslation { get; }

        string DescriptionTranslation { get; }

        string PathNumeric { get; }

        DiagnosisIdentifier DiagnosisIdentifier { get; }

        uint DiagLogSettingsId { get; }

        uint ErrorReactionId { get; }

        IEnumerable<IMethodVarDefinition> InputParameters { get; }

        void SetTranslationItem(DiagnosisTranslationItem translationItem);

        ComponentIdentifier ComponentIdentifier { get; }

        FullComponentPath ComponentPath { get; }
    }

    /// <summary>
    /// An input or output variable of a method.
    /// </summary>
    public interface IMethodVarDefinition
    {
        uint Id { get; }

        string XmlName { get; }

        string NameTranslation { get; }

        IDataTypeDefinition DataTypeDefinition { get; }

        Type ValueType { get; }

        bool IsArray { get; }

        /// <summary>
        /// True when the array size is bound to the value of another data item (ArrayBindingDataName).
        /// </summary>
        bool IsArrayBinding { get; }

        string ArrayBindingDataName { get; }

        uint? ArraySize { get; }

        // Read by the drives method variable containers (060, 064, 067).
        string Name { get; }

        string Description { get; }

        IPhysicalQuantity PhysicalQuantity { get; }

        System.Collections.IEnumerable LegalPossibilities { get; }

        EnumDefinition EnumDefinition { get; }

        /// <summary>The unit the variable is shown in now, and the converter that goes with it.</summary>
        PhysicalUnitDefinition SelectedUnitDefinition { get; }

        IUserUnitConverter UserUnitConverter { get; set; }

        /// <summary>Raised when the unit changed and values keep their numbers.</summary>
        event EventHandler SelectedUnitDefinitionChanged;

        /// <summary>Raised when the unit changed and values are to be converted into it.</summary>
        event EventHandler SelectedUnitDefinitionChangedAndRecalculationRequest;

        void SetSelectedUnitDefinitionWithOutRecalculationRequest(PhysicalUnitDefinition unitDefinition);

        void SetSelectedUnitDefinitionWithRecalculationRequest(PhysicalUnitDefinition unitDefinition);
    }

    public interface IExternalDataTypeMappingDefinition
    {
        string SourceName { get; }

        string DataTypeName { get; }

        IDataTypeDefinition Parent { get; }
    }

    public interface IExternalParameterMappingDefinition
    {
        string SourceName { get; }

        uint ExternalId { get; }

        uint ExternalSubId { get; }

        string IdString { get; }

        string IdStringFormat { get; }

        IExternalDataTypeMappingDefinition DataTypeMappingDefinition { get; }
    }
}
