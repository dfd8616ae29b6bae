using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// An input or output variable of a device method.
    /// </summary>
    public class MethodVarDefinition : IMethodVarDefinition
    {
        public MethodVarDefinition(DataTypeDefinition dataTypeDefinition, string name, uint indexNumber, string description,
            IPhysicalQuantity physicalQuantity, bool isArray, bool minMaxIsIndexed, string varSizeReference, uint? arraySize,
            object minimumValue, object maximumValue, object defaultValue, PhysicalUnitDefinition unitDefinition,
            IEnumerable<ValueExtremaPerUnit<object>> alternativeValueExtremaPerUnitList, ParameterAddress physicalAddress,
            IEnumerable<object> possibilities)
        {
            DataTypeDefinition = dataTypeDefinition;
            XmlName = name;
            Id = indexNumber;
            XmlDescription = description;
            PhysicalQuantity = physicalQuantity;
            IsArray = isArray;
            MinMaxIsIndexed = minMaxIsIndexed;
            VarSizeReference = varSizeReference;
            ArraySize = arraySize;
            MinimumValue = minimumValue;
            MaximumValue = maximumValue;
            DefaultValue = defaultValue;
            SelectedUnitDefinition = unitDefinition;
            AlternativeValueExtremaPerUnitList = alternativeValueExtremaPerUnitList?.ToList();
            PhysicalAddress = physicalAddress;
            Possibilities = possibilities?.ToList();
        }

        public uint Id { get; }
        public string XmlName { get; }
        public string NameTranslation { get; private set; }
        public string Name => NameTranslation ?? XmlName;
        public string XmlDescription { get; }
        public string DescriptionTranslation { get; private set; }
        public string Description => DescriptionTranslation ?? XmlDescription;
        public IDataTypeDefinition DataTypeDefinition { get; }
        public Type ValueType => DataTypeDefinition?.Type;
        public IPhysicalQuantity PhysicalQuantity { get; }
        public bool IsArray { get; }
        public bool IsArrayBinding => MinMaxIsIndexed;
        public string ArrayBindingDataName => VarSizeReference;
        public bool MinMaxIsIndexed { get; }
        public string VarSizeReference { get; }
        public uint? ArraySize { get; }
        public object MinimumValue { get; }
        public object MaximumValue { get; }
        /// <summary>The limits in the primary unit (the unit the device file gives them in).</summary>
        public object PrimaryMinimum => MinimumValue;
        public object PrimaryMaximum => MaximumValue;
        public object DefaultValue { get; }
        public PhysicalUnitDefinition SelectedUnitDefinition { get; private set; }
        public IReadOnlyList<ValueExtremaPerUnit<object>> AlternativeValueExtremaPerUnitList { get; }
        public ParameterAddress PhysicalAddress { get; }
        public IReadOnlyList<object> Possibilities { get; }

        public void SetTranslationItem(MethodVarTranslationItem translationItem)
        {
            if (translationItem == null)
            {
                return;
            }

            NameTranslation = translationItem.Name;
            DescriptionTranslation = translationItem.Description;
        }

        public void SetSelectedUnitDefinitionWithOutRecalculationRequest(PhysicalUnitDefinition unitDefinition)
        {
            SelectedUnitDefinition = unitDefinition;
            SelectedUnitDefinitionChanged?.Invoke(this, EventArgs.Empty);
        }

        public IUserUnitConverter UserUnitConverter { get; set; }

        public System.Collections.IEnumerable LegalPossibilities => Possibilities;

        public EnumDefinition EnumDefinition => DataTypeDefinition as EnumDefinition;

        public event EventHandler SelectedUnitDefinitionChanged;

        public event EventHandler SelectedUnitDefinitionChangedAndRecalculationRequest;

        public void SetSelectedUnitDefinitionWithRecalculationRequest(PhysicalUnitDefinition unitDefinition)
        {
            SelectedUnitDefinition = unitDefinition;
            SelectedUnitDefinitionChangedAndRecalculationRequest?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A device method instance: where it sits, its tool group, rights and in/out variables.
    /// </summary>
    public class MethodDefinition : FileInfoWrapper, IMethodDefinition
    {
        private string _nameTranslation;
        private string _descriptionTranslation;

        public MethodDefinition(FullComponentPath componentPath, object methodDescriptionObject, string name, string description,
            uint toolGroupId, string groupName, uint methodAccessRight, uint methodRole, MethodIdentifier methodIdentifier,
            ComponentIdentifier componentIdentifier, IEnumerable<IMethodVarDefinition> inputParameters,
            IEnumerable<IMethodVarDefinition> outputParameters, FileSourceEnum sourceEnum)
            : base(sourceEnum)
        {
            ComponentPath = componentPath;
            MethodDescriptionObject = methodDescriptionObject;
            XmlName = name;
            XmlDescription = description;
            ToolGroupId = toolGroupId;
            GroupName = groupName;
            MethodAccessRight = methodAccessRight;
            MethodRole = methodRole;
            MethodIdentifier = methodIdentifier;
            ComponentIdentifier = componentIdentifier;
            InputParameters = inputParameters?.ToList() ?? new List<IMethodVarDefinition>();
            OutputParameters = outputParameters?.ToList() ?? new List<IMethodVarDefinition>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public object MethodDescriptionObject { get; }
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

        /// <summary>
        /// "axis.method id.instance", e.g. "1.12.0".
        /// </summary>
        public string PathNumeric => $"{MethodIdentifier?.Axis}.{MethodIdentifier?.Id}.{MethodIdentifier?.Instance}";

        public string PathTextual => $"{ComponentPath}/{NameTranslation}";
        public FullComponentPath ComponentPath { get; }
        public uint ToolGroupId { get; }
        public string GroupName { get; }
        public MethodIdentifier MethodIdentifier { get; }
        public ComponentIdentifier ComponentIdentifier { get; }
        public IEnumerable<IMethodVarDefinition> InputParameters { get; }
        public IEnumerable<IMethodVarDefinition> OutputParameters { get; }
        public bool IsNotPartOfDefault => !IsInDefault.HasValue || !IsInDefault.Value;
        public bool IsOnlyPartOfDefault => (IsInFirmware.HasValue || IsInOptional.HasValue) && IsInDefault == true && IsInFirmware != true && IsInOptional != true;
        public bool IsNotPartOfFirmware => IsInFirmware == false;
        public bool IsNotPartOfOptional => IsInOptional == false;
        public uint MethodRole { get; }
        public uint MethodAccessRight { get; }

        public bool SearchForText(string searchText)
        {
            if (string.IsNullOrEmpty(searchText))
            {
                return true;
            }

            return (NameTranslation?.IndexOf(searchText, System.StringComparison.OrdinalIgnoreCase) ?? -1) >= 0
                   || (DescriptionTranslation?.IndexOf(searchText, System.StringComparison.OrdinalIgnoreCase) ?? -1) >= 0
                   || PathNumeric.Contains(searchText);
        }

        /// <summary>
        /// Takes name and description; each in/out variable takes the item whose identifier ends in ".I{n}" / ".O{n}".
        /// </summary>
        public void SetTranslationItem(MethodTranslationItem translationItem)
        {
            if (translationItem == null)
            {
                return;
            }

            NameTranslation = translationItem.Name;
            DescriptionTranslation = translationItem.Description;
            foreach (var var in InputParameters.OfType<MethodVarDefinition>())
            {
                var.SetTranslationItem(translationItem.InputVars?.FirstOrDefault(x => x.Identifier == translationItem.Identifier + ".I" + var.Id));
            }

            foreach (var var in OutputParameters.OfType<MethodVarDefinition>())
            {
                var.SetTranslationItem(translationItem.OutputVars?.FirstOrDefault(x => x.Identifier == translationItem.Identifier + ".O" + var.Id));
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A diagnosis message instance of a device file.
    /// </summary>
    public class DiagnosisDefinition : FileInfoWrapper, IDiagnosisDefinition
    {
        public DiagnosisDefinition(FullComponentPath componentPath, object diagnosisDescriptionObject, string name, string description,
            uint toolGroupId, string groupName, uint diagLogSettingsId, uint errorReactionId,
            DiagnosisIdentifier diagnosisIdentifier, ComponentIdentifier componentIdentifier,
            IEnumerable<IMethodVarDefinition> inputParameters, FileSourceEnum sourceEnum)
            : base(sourceEnum)
        {
            ComponentPath = componentPath;
            DiagnosisDescriptionObject = diagnosisDescriptionObject;
            XmlName = name;
            XmlDescription = description;
            ToolGroupId = toolGroupId;
            GroupName = groupName;
            DiagLogSettingsId = diagLogSettingsId;
            ErrorReactionId = errorReactionId;
            DiagnosisIdentifier = diagnosisIdentifier;
            ComponentIdentifier = componentIdentifier;
            InputParameters = inputParameters?.ToList() ?? new List<IMethodVarDefinition>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public uint Id => DiagnosisIdentifier?.Id ?? 0;
        public bool IsNotPartOfFirmware => IsInFirmware == false;
        public bool IsNotPartOfOptional => IsInOptional == false;
        public FullComponentPath ComponentPath { get; }
        public object DiagnosisDescriptionObject { get; }
        public string XmlName { get; }
        public string XmlDescription { get; }
        public string NameTranslation { get; private set; }
        public string DescriptionTranslation { get; private set; }
        public uint ToolGroupId { get; }
        public string GroupName { get; }
        public uint DiagLogSettingsId { get; }
        public uint ErrorReactionId { get; }
        public DiagnosisIdentifier DiagnosisIdentifier { get; }
        public ComponentIdentifier ComponentIdentifier { get; }
        public IEnumerable<IMethodVarDefinition> InputParameters { get; }

        /// <summary>
        /// "axis.diagnosis id.instance", e.g. "0.4.1".
        /// </summary>
        public string PathNumeric => $"{DiagnosisIdentifier?.Axis}.{DiagnosisIdentifier?.Id}.{DiagnosisIdentifier?.Instance}";

        public void SetTranslationItem(DiagnosisTranslationItem translationItem)
        {
            if (translationItem == null)
            {
                return;
            }

            NameTranslation = translationItem.Name;
            DescriptionTranslation = translationItem.Description;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NameTranslation)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DescriptionTranslation)));
        }
    }
}
