/*
 * Wraps a parameter description (IParameterInfo) in an editable, bindable value container. The
 * parameter info supplies identity, names, access flags, roles, safety data and file-membership
 * data, while the container holds the typed current value and exposes Default, Minimum and Maximum
 * in the selected physical unit. Assigning ParameterInfo moves the PropertyChanged subscription
 * from the old info to the new one, sets up union knowledge and refreshes the value text.
 * Assigning Value refreshes the bindable text and raises notifications before the
 * AfterValueChanged hook runs. ParameterInfo must be set before any default is read, because
 * Default, Minimum and Maximum all come from it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Zallevia.Tool.Drives.CommonLibBase.Data;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Helper;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    public abstract class GenericToolParameterValueContainer<TType> : ParameterValueBase<TType>, IToolParameterValueContainer<TType>
    {
        #region HelperMethods

        /// <summary>
        /// Gives the type knowledge a UnionParameterInfoContainer, but only when the knowledge is
        /// for a union, the data type is a UnionDefinition and the info is the concrete
        /// ParameterInfo&lt;object&gt;; in every other case the knowledge is left as it is. The
        /// ParameterInfo setter calls it after the new info is stored and before it subscribes.
        /// </summary>
        private void InitKnowledge()
        {
            if (Knowledge is UnionDefinitionKnowledge unionKnowledge)
            {
                if (_parameterInfo.DataTypeDefinition is UnionDefinition unionDefinition && _parameterInfo is XMLHandler.XMLInterpreter.Data.ParameterInfo<object> parameter)
                {
                    unionKnowledge.UnionParameterInfo = new UnionParameterInfoContainer(parameter);
                }
            }
        }


        #endregion


        /// <summary>
        /// Null while no parameter info is set.
        /// </summary>
        public Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.KeyValueFileInfoWrapper<uint, string> ReinitGroup => ParameterInfo?.ReinitGroup;


        #region BackingVars
        private IParameterInfo<TType> _parameterInfo;

        #endregion

        #region Constructor
        /// <summary>
        /// ParameterInfo is assigned first because ResetValueToDefault goes through Default, which
        /// reads it. The reset runs before the selected unit is assigned, and the bindable text is
        /// built only after the unit is in place.
        /// </summary>
        protected GenericToolParameterValueContainer(IParameterInfo<TType> parameterInfo, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
        {
            ParameterInfo = parameterInfo;
            ResetValueToDefault();
            SelectedPhysicalUnitDefinition = selectedPhysicalUnitDefinition;
            ApplyValueToBindableValueText();
        }

        /// <summary>
        /// Runs the reset again once a unit converter exists, so a default first computed without a
        /// converter is worked out again through the conversion branch.
        /// </summary>
        protected override void UserUnitConverterInitialised() { ResetValueToDefault(); }

        #endregion

        #region Properties

        public override IDataTypeDefinition DataTypeDefinition => ParameterInfo?.DataTypeDefinition;

        public override Type ValueType => ParameterInfo?.ValueType;

        public override PhysicalUnitDefinition ExtremaPhysicalUnitDefinition => _parameterInfo.PrimaryExtremaPhysicalUnitDefinition;

        public string PathNumeric => ParameterIdentifier.ToString();
        public ParameterIdentifier ParameterIdentifier => _parameterInfo.ParameterIdentifier;

        public ComponentIdentifier ComponentIdentifier => _parameterInfo.ComponentIdentifier;

        public override string AddressString => ParameterIdentifier?.ToString();

        public FullComponentPath ComponentPath => _parameterInfo?.FullComponentPath;

        /// <summary>
        /// Precedence is the override, then a non-blank translation, then the XML name; for
        /// example, with no override and a translation of "  ", the XML name is returned.
        /// </summary>
        public override string Name => _nameOverride ?? (!string.IsNullOrWhiteSpace(_parameterInfo?.NameTranslation) ? _parameterInfo?.NameTranslation : _parameterInfo?.XmlName);

        /// <summary>
        /// Falls back to Name, and so to its override and its XML-name fallback, when the short
        /// translation is blank.
        /// </summary>
        public override string ShortName => string.IsNullOrWhiteSpace(_parameterInfo?.ShortNameTranslation) ? Name : _parameterInfo?.ShortNameTranslation;

        /// <summary>
        /// Property to access the ParameterID under which this this Container can be accessed
        /// </summary>
        public uint Id => _parameterInfo.ParameterIdentifier.Id;


        private string _nameOverride;

        private string _descriptionOverride;

        /// <summary>
        /// The id of the toolgroup, that is responsible for parameters of this type
        /// </summary>
        public uint ToolGroupId => _parameterInfo.ToolGroupId;

	    public override bool IsReadable => _parameterInfo.IsReadable;

	    public override bool IsWriteable => _parameterInfo.IsWriteable;

	    /// <summary>
	    /// A role with a Key no higher than ActiveRole grants access; for example, a ReadRole Key
	    /// of 2 with ActiveRole 1 hides the parameter, and with ActiveRole 2 or more it is shown.
	    /// With no role, only the plain flag counts.
	    /// </summary>
	    public override bool IsUserReadable => IsReadable && (_parameterInfo.ReadRole == null || _parameterInfo.ReadRole.Key <= ActiveRole);
	    public override bool IsUserWriteable => IsWriteable && (_parameterInfo.WriteRole == null || _parameterInfo.WriteRole.Key <= ActiveRole);

	    /// <summary>
	    /// Same precedence as Name: the override, then a non-blank translation, then the XML
	    /// description.
	    /// </summary>
	    public override string Description => _descriptionOverride ?? (!string.IsNullOrWhiteSpace(ParameterInfo?.DescriptionTranslation) ? ParameterInfo?.DescriptionTranslation : ParameterInfo?.XmlDescription);

	    public override object ObjectDefault => Default;

        public override object ObjectMaximum => Maximum;

        public override object ObjectMinimum => Minimum;

        public override object ObjectValue
        {
            get => Value;
            // Null is accepted only when TType is a Nullable<T>, and it stores null. Otherwise the
            // value is stored only if its runtime type can be assigned to TType, with no
            // conversion; a long given to an int container, or null for a non-nullable TType, is
            // ignored without notice because IsAssignableFrom(null) is false.
            set
            {
                if (value is null && Nullable.GetUnderlyingType(typeof(TType)) != null) { Value = default; return; }
                if (typeof(TType).GetTypeInfo().IsAssignableFrom(value?.GetType().GetTypeInfo())) Value = (TType)value;
            }
        }

        public override TType Default
        {
            // Resolution order: unions take the type default from LegalPossibilities; with either
            // unit missing, or with equal XmlSymbols, the primary default is returned raw; next a
            // matching per-unit alternative supplies its default; next the primary default is
            // converted. A null ParameterInfo yields default(TType).
            get
            {
                if (ParameterInfo?.DataTypeDefinition is UnionDefinition)
                {
                    return Knowledge.GetTypeDefaultValue(LegalPossibilities);
                }
                if (ExtremaPhysicalUnitDefinition == null || SelectedPhysicalUnitDefinition == null) return ParameterInfo == null ? default(TType) : ParameterInfo.PrimaryDefault; // Raw Value
                if (ExtremaPhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol) return ParameterInfo == null ? default(TType) : ParameterInfo.PrimaryDefault; // Same PhysicalUnit
                if (ParameterInfo?.AlternativeValueExtremaPerUnitList != null && ParameterInfo.AlternativeValueExtremaPerUnitList.Any())
                {
                    // The first alternative whose unit symbol matches the selected unit wins;
                    // later duplicates are never seen.
                    var alternative = ParameterInfo.AlternativeValueExtremaPerUnitList.FirstOrDefault(x => x.PhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol);
                    if (alternative != null) return alternative.DefaultValue;
                }
                // A primary default equal to the type minimum or maximum is returned unconverted
                // by the final line, and so is any default when no converter is present.
                if (ParameterInfo != null && UserUnitConverter != null && !Equals(ParameterInfo.PrimaryDefault, Knowledge.GetTypeMinimumValue(this.LegalPossibilities)) && !Equals(ParameterInfo.PrimaryDefault, Knowledge.GetTypeMaximumValue(this.LegalPossibilities))) return ConvertToOtherUnit<TType>(UserUnitConverter, PhysicalQuantity, ExtremaPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, ParameterInfo.PrimaryDefault);
                return ParameterInfo == null ? default(TType) : ParameterInfo.PrimaryDefault; 
            }
        }

        public override TType Maximum
        {
            // Follows Default's order, but an alternative entry counts only when its maximum
            // differs from the type maximum; an alternative that equals the type maximum falls
            // through to converting the primary maximum.
            get
            {
                if (ParameterInfo?.DataTypeDefinition is UnionDefinition)
                {
                    return Knowledge.GetTypeMaximumValue(LegalPossibilities);
                }
                if (ExtremaPhysicalUnitDefinition == null || SelectedPhysicalUnitDefinition == null) return ParameterInfo == null ? default(TType) : ParameterInfo.PrimaryMaximum; // Raw Value
                if (ExtremaPhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol) return ParameterInfo == null ? default(TType) : ParameterInfo.PrimaryMaximum;
                if (ParameterInfo?.AlternativeValueExtremaPerUnitList != null && ParameterInfo.AlternativeValueExtremaPerUnitList.Any())
                {
                    var alternative = ParameterInfo.AlternativeValueExtremaPerUnitList.FirstOrDefault(x => x.PhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol);
                    if (alternative != null && !Equals(Knowledge.GetTypeMaximumValue(LegalPossibilities), alternative.MaximumValue)) return alternative.MaximumValue;
                }
                // A primary maximum that equals either type extreme is not converted, so the
                // unbounded edge stays at the type limit in every unit.
                if (ParameterInfo != null && UserUnitConverter != null && !Equals(ParameterInfo.PrimaryMaximum, Knowledge.GetTypeMinimumValue(this.LegalPossibilities)) && !Equals(ParameterInfo.PrimaryMaximum, Knowledge.GetTypeMaximumValue(this.LegalPossibilities))) return ConvertToOtherUnit<TType>(UserUnitConverter, PhysicalQuantity, ExtremaPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, ParameterInfo.PrimaryMaximum);
                return ParameterInfo == null ? default(TType) : ParameterInfo.PrimaryMaximum;
            }
        }

        public override TType Minimum
        {
            // Mirrors Maximum, measured against the type minimum: an alternative whose minimum
            // equals the type minimum is skipped, and a primary minimum at either type extreme is
            // returned unconverted.
            get
            {

                if (ParameterInfo?.DataTypeDefinition is UnionDefinition)
                {
                    return Knowledge.GetTypeMinimumValue(LegalPossibilities);
                }
                if (ExtremaPhysicalUnitDefinition == null || SelectedPhysicalUnitDefinition == null) return ParameterInfo == null ? default(TType) : ParameterInfo.PrimaryMinimum; // Raw Value
                if (ExtremaPhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol) return ParameterInfo == null ? default(TType) : ParameterInfo.PrimaryMinimum;
                if (ParameterInfo?.AlternativeValueExtremaPerUnitList != null && ParameterInfo.AlternativeValueExtremaPerUnitList.Any())
                {
                    var alternative = ParameterInfo.AlternativeValueExtremaPerUnitList.FirstOrDefault(x => x.PhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol);
                    if (alternative != null && !Equals(Knowledge.GetTypeMinimumValue(LegalPossibilities), alternative.MinimumValue)) return alternative.MinimumValue;
                }
                if (ParameterInfo != null && UserUnitConverter != null && !Equals(ParameterInfo.PrimaryMinimum, Knowledge.GetTypeMinimumValue(this.LegalPossibilities)) && !Equals(ParameterInfo.PrimaryMinimum, Knowledge.GetTypeMaximumValue(this.LegalPossibilities))) return ConvertToOtherUnit<TType>(UserUnitConverter, PhysicalQuantity, ExtremaPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, ParameterInfo.PrimaryMinimum);
                return ParameterInfo == null ? default(TType) : ParameterInfo.PrimaryMinimum;
            }
        }

        public override uint? MaxStringLength { get; }

        public virtual uint? MaxStringLengthWithTerminationSign { get; }

        public bool IsSafetyParameter => ParameterInfo?.IsSafetyParameter ?? false;

        public bool IsSafetyCrc => ParameterInfo?.IsSafetyCrc ?? false;

        public uint? MemberOfSafetyGroup => ParameterInfo?.MemberOfSafetyGroup;

        public uint? CrcOfSafetyGroup => ParameterInfo?.CrcOfSafetyGroup;

        /// <summary>
        /// False when there is no info or no mapping definitions, and also when the collection is
        /// empty.
        /// </summary>
        public bool HasExternalMapping => ParameterInfo?.ExternalParameterMappingDefinitions?.Any() ?? false;

        /// <summary>
        /// Groups the mappings by SourceName, so a source that appears several times yields a
        /// single group; null when there is no info or no definitions.
        /// </summary>
        public IEnumerable<IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings => ParameterInfo?.ExternalParameterMappingDefinitions?.GroupBy(x => x.SourceName);

        public string GetBindableValueShortText() => Knowledge.ValueToStringShort(Value, SelectedPhysicalUnitDefinition);
        /// <summary>
        /// Formats the current value with the given unit rather than the selected one, for example
        /// to show it in a unit that is not currently selected.
        /// </summary>
        public string GetBindableValueTextWithFalseUnitDefinition(PhysicalUnitDefinition falsePhysicalUnitDefinition) => Knowledge.ValueToString(Value, falsePhysicalUnitDefinition);

        public override IEnumerable LegalPossibilities => _parameterInfo.LegalPossibilities;

        public override TType Value
        {
            get => _value;
            // An equal value returns at once, with no notifications and no hook call.
            // IsEditedByUser is cleared both before and after the text refresh, so a value set in
            // code leaves the container not marked as edited by the user. AfterValueChanged runs
            // only after both property notifications have been raised.
            set
            {
                if (Equals(_value, value)) return;
                IsEditedByUser = false;
                _value = value;
                ValueToString(Value, false);
                ApplyValueToBindableValueText();
                IsEditedByUser = false;
                OnPropertyChanged("Value");
                OnPropertyChanged("ObjectValue");
                AfterValueChanged();
            }
        }

        protected virtual void AfterValueChanged() { }
        IParameterInfo IToolParameterValueContainer.ParameterInfo => ParameterInfo;

        public IParameterInfo<TType> ParameterInfo
        {
            get => _parameterInfo;
            // Reassigning the same reference does nothing. The old info is unsubscribed before it
            // is replaced, so its later changes no longer reach this container; null is allowed
            // and leaves no subscription. The ParameterHasChanged hook runs before any
            // notification, and the identity notifications come last, after the text refresh.
            private set
            {
                if (_parameterInfo == value) return;
                if (_parameterInfo != null) DeRegister(_parameterInfo);
                _parameterInfo = value;
                InitKnowledge();
                if (_parameterInfo != null) Register(_parameterInfo);
                ParameterHasChanged();
                OnPropertyChanged("ParameterInfo");
                OnPropertyChanged("Value");
                OnPropertyChanged("ObjectValue");
                ValueToString(Value, false);
                ApplyValueToBindableValueText();
                OnPropertyChanged("PathNumeric");
                OnPropertyChanged("ComponentPath");
            }
        }

        protected virtual void ParameterHasChanged() { }

        /// <summary>
        /// True only when the info is a FileInfoWrapper that reports a hard conflict.
        /// </summary>
        public bool HasHardConflict => ParameterInfo is FileInfoWrapper fileInfo && fileInfo.HasHardConflict;

        public override IPhysicalQuantity PhysicalQuantity => _parameterInfo.PhysicalQuantity;

        public uint DataStorageId => _parameterInfo.DataStorageId;
        #region MultiParameterExtension

        private int _activeRole;
        public int ActiveRole
        {
            get { return _activeRole; }
            // Notifies on every assignment, even of an equal value, and also raises
            // IsUserWriteable and IsUserReadable because both compare role keys with ActiveRole.
            set
            {
                _activeRole = value;
                OnPropertyChanged("ActiveRole");
                OnPropertyChanged("IsUserWriteable");
                OnPropertyChanged("IsUserReadable");
            }
        }

        /// <summary>
        /// An unknown IsInDefault (null) counts as not part of the default, whereas the two
        /// properties below count only an explicit false.
        /// </summary>
        public bool IsNotPartOfDefault => ParameterInfo is FileInfoWrapper fileInfoWrapper && (!fileInfoWrapper.IsInDefault.HasValue || !fileInfoWrapper.IsInDefault.Value);

        public bool IsNotPartOfOptional => ParameterInfo is FileInfoWrapper fileInfoWrapper && Equals(fileInfoWrapper.IsInOptional, false);

        public bool IsNotPartOfFirmware => ParameterInfo is FileInfoWrapper fileInfoWrapper && Equals(fileInfoWrapper.IsInFirmware, false);

        /// <summary>
        /// Needs at least one known firmware or optional flag, IsInDefault true, and neither of the
        /// others true. For example, Default true, Firmware false and Optional null gives true,
        /// while Default true with both others null gives false.
        /// </summary>
        public bool IsOnlyPartOfDefault => ParameterInfo is FileInfoWrapper fileInfoWrapper && (fileInfoWrapper.IsInFirmware.HasValue || fileInfoWrapper.IsInOptional.HasValue) && fileInfoWrapper.IsInDefault is true && !(fileInfoWrapper.IsInFirmware is true) && !(fileInfoWrapper.IsInOptional is true);

        #endregion
        public override IEnumerable Errors
        {
            // Copies the base errors into a new list; Cast throws InvalidCastException if any base
            // entry is not a string.
            get
            {
                var common = new List<string>();
                common.AddRange(base.Errors.Cast<string>());
                return common;
            }
        }

        /// <summary>
        /// An override takes precedence over translations until ResetNameOverride clears it.
        /// </summary>
        public override void SetNameOverride(string nameOverride)
        {
            _nameOverride = nameOverride;
            OnPropertyChanged(nameof(Name));
        }

        public override void SetDescriptionOverride(string descriptionOverride)
        {
            _descriptionOverride = descriptionOverride;
            OnPropertyChanged(nameof(Description));
        }

        public override void ResetNameOverride()
        {
            _nameOverride = null;
            OnPropertyChanged(nameof(Name));
        }

        public override void ResetDescriptionOverride()
        {
            _descriptionOverride = null;
            OnPropertyChanged(nameof(Description));
        }


        #endregion

        /// <summary>
        /// Returns (warning, fatal), and fatal is never set here. Text containers get the
        /// too-many-characters error when the text is longer than their limit, and a union whose
        /// selected type is string gets it for anything longer than one character. The error is
        /// added at most once, and warning is true only when the error is new, so a second check
        /// with the error already present reports no warning.
        /// </summary>
        protected override Tuple<bool, bool> CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            bool fatal = false;
            bool warning = false;

            if (this is TextToolParameterValueContainer textcontainer && bindableValueText.Length > textcontainer.GetMaxCharactersLength(bindableValueText))
            {
                if (!ParseErrors.Any(x => x.Equals("ParameterValueBaseStringTooManyCharacters")))
                {
                    ParseErrors.Add("ParameterValueBaseStringTooManyCharacters");
                    warning = true;
                }
            }

            if (_parameterInfo.DataTypeDefinition is UnionDefinition unionDefinition &&  _parameterInfo is XMLHandler.XMLInterpreter.Data.ParameterInfo<object> parameter)
            {
                if (parameter.SelectedDataTypeDefinition.Type == typeof(string) && bindableValueText.Length > 1)
                {
                    if (!ParseErrors.Any(x => x.Equals("ParameterValueBaseStringTooManyCharacters")))
                    {
                        ParseErrors.Add("ParameterValueBaseStringTooManyCharacters");
                        warning = true;
                    }
                }
            }

            return new Tuple<bool, bool>(warning, fatal);
        }

        #region PropertyChanged


        private TType _value;
        /// <summary>
        /// Register and DeRegister must attach and detach the same handler, so that replacing
        /// ParameterInfo leaves no stale subscription.
        /// </summary>
        private void Register(IParameterInfo<TType> value)
        {
            value.PropertyChanged += ValueOnPropertyChanged;
        }

        /// <summary>
        /// Forwards every change of the subscribed parameter info to GenericBaseVarPropertyChanged,
        /// which does nothing unless a subclass overrides it.
        /// </summary>
        private void ValueOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            GenericBaseVarPropertyChanged(propertyChangedEventArgs);
        }

        protected virtual void GenericBaseVarPropertyChanged(PropertyChangedEventArgs propertyChangedEventArgs)
        {
            
        }

        private void DeRegister(IParameterInfo<TType> value)
        {
            value.PropertyChanged -= ValueOnPropertyChanged;
        }

        #endregion
    }
}
