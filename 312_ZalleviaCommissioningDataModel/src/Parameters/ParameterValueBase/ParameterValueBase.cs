/*
 * Holds one typed parameter value and keeps three views of it in step: the native Value, a short
 * edit text (BindableValueText) and a full-precision text (FullBindableValueText). Text reaches
 * Value through ApplyBindableValueTextToValue, which parses the full text. Value goes back to text
 * through ApplyValueToBindableValueText, which formats Value again. Each change of the full text
 * re-runs validation, which rebuilds ParseErrors, ParseWarnings and the internal error and warning
 * flags. Values, limits and additional limits can be read and written as other CLR types,
 * converted between physical units and scaled by a decimal point shift, while derived classes
 * supply definitions, limits, possibility lists and search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Common.ValueHandling;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.DataModel.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Localization;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ValueAliasDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using JetBrains.Annotations;

namespace Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase
{
    /// <summary>
    /// TType is the native value type. Knowledge, chosen once per TType, does the parsing,
    /// formatting, clearing and comparing, while the abstract members supply the definition data
    /// that validation and conversion read on every call.
    /// </summary>
    public abstract class ParameterValueBase<TType> : ObservableBase, IParameterValueBase<TType>
    {
        #region private Members

        /// <summary>
        /// Guards _additionalActions for additions, for the read-only wrapper handed out by
        /// AdditionalActions and for the list replacement done in RemoveAdditionalAction.
        /// </summary>
        private readonly object _additionalActionsLock = new object();

        // ReSharper disable once CollectionNeverQueried.Local
        private readonly List<(object commonValueOwner, TType commonValue, LocalizedString descriptionValue)> _commonValues =
            new List<(object commonValueOwner, TType commonValue, LocalizedString descriptionValue)>();

        /// <summary>
        /// Each read and write of _commonValues in this class happens under this lock, including
        /// the three common-value getters, so one owner's entries can be replaced while bindings
        /// read the combined lists.
        /// </summary>
        private readonly object _commonValuesLock = new object();

        // ReSharper disable once CollectionNeverQueried.Local
        private readonly List<object> _illegalPossibilities = new List<object>();

        /// <summary>
        /// Guards _warningPossibilities for additions, for the wrapper returned by
        /// WarningPossibilities and for the list replacement in RemoveWarningPossibility.
        /// </summary>
        private readonly object _warningPossibilitiesLock = new object();

        /// <summary>
        /// The three additional fields are stored in AdditionalExtremaPhysicalUnitDefinition units,
        /// and the public getters convert them to the selected unit on read. Each has an Exists
        /// flag because after removal the field only holds a type default.
        /// </summary>
        private TType _additionalDefault;
        private bool _additionalDefaultExists;
        /// <summary>
        /// Unit that the additional default, minimum and maximum are stored in; it may differ from
        /// SelectedPhysicalUnitDefinition, in which case the getters convert.
        /// </summary>
        private IPhysicalUnitDefinition _additionalExtremaPhysicalUnitDefinition;

        private TType _additionalMaximum;
        private bool _additionalMaximumExists;

        private TType _additionalMinimum;
        private bool _additionalMinimumExists;

        /// <summary>
        /// Owner and action pairs. AddAdditionalAction refuses a second entry with the same owner
        /// and action references, and removal by owner replaces the whole list.
        /// </summary>
        private List<Tuple<object, IAdditionalAction>> _additionalActions = new List<Tuple<object, IAdditionalAction>>();
        private string _bindableValueText;

        /// <summary>
        /// True once the user text was set and until it is applied or reformatted from Value.
        /// Validation uses it to decide whether limits are also checked against the text of the
        /// current Value.
        /// </summary>
        private bool _bindableValueTextChanged;

        /// <summary>
        /// Warning possibilities whose value matches the current text. Validation fills it for enum
        /// and string values and sets it to an empty list on every early exit and for other value
        /// types.
        /// </summary>
        private IEnumerable<Tuple<object, object, IAdditionalAction>> _conflictingWarningPossibilities;

        /// <summary>
        /// Issues set from outside this class. They count toward HasErrors and HasWarnings and are
        /// appended to Errors and Warnings, but validation never removes them.
        /// </summary>
        private IssueCause _externalError;
        private IssueCause _externalWarning;

        /// <summary>
        /// Full-precision text that validation, limit checks and parsing read; the short
        /// BindableValueText is the text edited in the box.
        /// </summary>
        private string _fullBindableValueText;
        private bool _hasInternalErrors;

        private bool _hasInternalWarnings;

        /// <summary>
        /// Set when user text is applied and reset to false by Value assignments, except an
        /// unchanged assignment made while another assignment is still being applied.
        /// </summary>
        private bool _isEditedByUser;

        private IPhysicalUnitDefinition _selectedPhysicalUnitDefinition;

        private IUnitConverter _unitConverter;

        /// <summary>
        /// When not null, Unit returns this text instead of deriving a symbol from the selected
        /// unit; conversions are not affected.
        /// </summary>
        private string _unitOverride;

        private TType _value;

        /// <summary>
        /// Overlay icon state is plain bindable data; nothing else in this class reads it.
        /// </summary>
        private Color _overlayIconColor;

        private string _overlayIconKey;

        private string _overlayIconInfoText;

        /// <summary>
        /// Triples of illegal value, owner and action. Validation compares the first item with the
        /// current short text to raise a PossibilityWarning carrying the action's message.
        /// </summary>
        private List<Tuple<object, object, IAdditionalAction>> _warningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();

        #endregion

        /// <summary>
        /// Emitted whenever the BindableValueText is applied to Value. See also <see cref="BindableValueTextChanged"/>.
        /// </summary>
        public event EventHandler BindableValueTextIsApplied;

        #region Protected Members

        /// <summary>
        /// Set while the Value setter applies a changed value, so an unchanged Value assignment
        /// made from inside that work (text formatting, change handlers, OnValueChanged) leaves
        /// IsEditedByUser as it is.
        /// </summary>
        private bool _valueIsInApply;

        /// <summary>
        /// Rebuilt by validation: each check first removes its own issue causes and adds them again
        /// only if the condition still holds, so stale entries do not pile up between runs.
        /// </summary>
        protected List<IssueCause> ParseErrors { get; } = new List<IssueCause>();
        protected List<IssueCause> ParseWarnings { get; } = new List<IssueCause>();

        /// <summary>
        /// Resolved once per instance from the factory for TType and shared by parsing, formatting,
        /// clearing, limit checks, type defaults and equality comparisons.
        /// </summary>
        public IDataTypeKnowledge<TType> Knowledge { get; } = DataTypeKnowledgeFactory.GetKnowledge<TType>();
        /// <summary>
        /// Every error regex must match a string value's text; the messages of all failing ones are
        /// joined into one CheckRegexError issue. Warning regexes work the same way and produce
        /// CheckRegexWarning.
        /// </summary>
        private List<IValidationRegex> WarningRegexes { get; } = new List<IValidationRegex>();
        private List<IValidationRegex> ErrorRegexes { get; } = new List<IValidationRegex>();
        public abstract bool IsReadable { get; }
        public abstract bool IsWritable { get; }
        public abstract bool IsUserReadable { get; }
        public abstract bool IsUserWritable { get; }
        public abstract string AddressString { get; }
        public abstract IPhysicalUnitDefinition DefaultPhysicalUnitDefinition { get; }
        public abstract IPhysicalQuantityDefinition PhysicalQuantityDefinition { get; }
        public abstract TType Default { get; }
        public abstract TType Maximum { get; }
        public abstract TType Minimum { get; }
        /// <summary>
        /// Character limit for the string length check in regex validation and byte limit for
        /// encoding a string in GetAsHelper; a null value disables both.
        /// </summary>
        public abstract uint? MaxStringLength { get; }

        /// <summary>Gets the active enum data type definition.</summary>
        protected IEnumDataTypeDefinition ActiveEnumDataTypeDefinition =>
            DataTypeDefinition is IUnionDataTypeDefinition ? this.GetGlobalSelectedDataTypeDefinitionAttribute().SelectedDataTypeDefinition as IEnumDataTypeDefinition : DataTypeDefinition as IEnumDataTypeDefinition;

        /// <summary>
        /// Also announces HasErrors, because HasErrors combines this flag with HasExternalError; an
        /// unchanged assignment raises nothing.
        /// </summary>
        protected bool HasInternalErrors
        {
            get => _hasInternalErrors;
            private set
            {
                if (_hasInternalErrors == value)
                {
                    return;
                }

                _hasInternalErrors = value;
                OnPropertyChanged(nameof(HasInternalErrors));
                OnPropertyChanged(nameof(HasErrors));
            }
        }

        /// <summary>
        /// Also announces HasWarnings, because HasWarnings combines this flag with
        /// HasExternalWarning; an unchanged assignment raises nothing.
        /// </summary>
        protected bool HasInternalWarnings
        {
            get => _hasInternalWarnings;
            private set
            {
                if (_hasInternalWarnings == value)
                {
                    return;
                }

                _hasInternalWarnings = value;
                OnPropertyChanged(nameof(HasInternalWarnings));
                OnPropertyChanged(nameof(HasWarnings));
            }
        }

        #endregion

        #region Public Properties

        public abstract Guid DataModelId { get; }
        public abstract Type ValueType { get; }
        public abstract IDataTypeDefinition DataTypeDefinition { get; }

        /// <summary>Gets or sets the selected data type definition if <see cref="DataTypeDefinition" />
        /// is <see cref="IUnionDataTypeDefinition" />.
        /// </summary>
        public abstract IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        public abstract LocalizedString Name { get; }
        public abstract LocalizedString ShortName { get; }
        public abstract LocalizedString Description { get; }

        /// <summary>
        /// Changed only through the private setter: BindableValueText sets it to true, and
        /// ApplyValueToBindableValueText and a failed apply with DataState.Ok set it back to false.
        /// </summary>
        public bool BindableValueTextChanged
        {
            get => _bindableValueTextChanged;
            private set
            {
                if (value == _bindableValueTextChanged)
                {
                    return;
                }

                _bindableValueTextChanged = value;
                OnPropertyChanged(nameof(BindableValueTextChanged));
            }
        }

        /// <summary>
        /// Gets the value as full bindable value text. The shorted bindable value text version <see cref="BindableValueText"/> is always the bindable value text edited in the  edit-textbox.
        /// </summary>
        public string FullBindableValueText
        {
            get => _fullBindableValueText;
            private set
            {
                if (_fullBindableValueText == value)
                {
                    return;
                }

                _fullBindableValueText = value;
                // Validation runs before this property's own change event, so handlers of that
                // event already see updated Errors, Warnings and flags.
                Validate();

                OnPropertyChanged(nameof(FullBindableValueText));
            }
        }

        /// <summary>
        /// By default a value the user cannot write is not validated; derived classes may override
        /// this to validate anyway or to skip more cases.
        /// </summary>
        protected virtual bool IsValidationDisabled => !IsUserWritable;

        public IEnumerable IllegalPossibilities => _illegalPossibilities;
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        public object ObjectDefault => Default;
        public object ObjectMaximum => Maximum;
        public object ObjectMinimum => Minimum;
        /// <summary>
        /// Untyped access to Value. A null is applied only when TType is a Nullable&lt;T&gt;, where
        /// it becomes default. Any other value is applied only when its runtime type is assignable
        /// to TType, so a mismatched value, or null for other types, is dropped without an error.
        /// </summary>
        public object ObjectValue
        {
            get => Value;
            set
            {
                if (value == null && Nullable.GetUnderlyingType(typeof(TType)) != null)
                {
                    Value = default;
                    return;
                }

                if (typeof(TType).GetTypeInfo().IsAssignableFrom(value?.GetType().GetTypeInfo()))
                {
                    Value = (TType)value;
                }
            }
        }

        /// <summary>
        /// These return null while the matching Exists flag is false, so a caller can tell an unset
        /// additional limit from a stored zero.
        /// </summary>
        public object ObjectAdditionalMinimum => AdditionalMinimumExists ? AdditionalMinimum : null;
        public object ObjectAdditionalMaximum => AdditionalMaximumExists ? AdditionalMaximum : null;
        public object ObjectAdditionalDefault => AdditionalDefaultExists ? AdditionalDefault : null;


        /// <summary>
        /// Gets the MaximumIsDataTypeMaximum. Compare <see cref="Maximum"/> with <see cref="IDataTypeKnowledge{TType}.GetTypeMaximumValue"/>.
        /// </summary>
        public bool MaximumIsDataTypeMaximum
        {
            get
            {
                // A null Maximum counts as the type maximum. For enum definitions the type maximum
                // is computed from LegalPossibilities, otherwise Knowledge computes it from the
                // type alone.
                if (Maximum != null)
                {
                    return Equals(Maximum,
                        ActiveEnumDataTypeDefinition != null
                            ? Knowledge.GetTypeMaximumValue(LegalPossibilities)
                            : Knowledge.GetTypeMaximumValue(null));
                }

                return true;
            }
        }

        /// <summary>
        /// Gets the MinimumIsDataTypeMinimum. Compare <see cref="Minimum"/> with <see cref="IDataTypeKnowledge{TType}.GetTypeMinimumValue"/>.
        /// </summary>
        public bool MinimumIsDataTypeMinimum
        {
            get
            {
                // Same rule as MaximumIsDataTypeMaximum: a null Minimum counts as the type
                // minimum, and enum definitions take it from LegalPossibilities.
                if (Minimum != null)
                {
                    return Equals(Minimum,
                        ActiveEnumDataTypeDefinition != null
                            ? Knowledge.GetTypeMinimumValue(LegalPossibilities)
                            : Knowledge.GetTypeMinimumValue(null));
                }

                return true;
            }
        }

        public bool HasExternalWarning => ExternalWarning != null;
        /// <summary>
        /// Raises Warnings, HasWarnings and HasExternalWarning on every assignment, without
        /// comparing with the previous value.
        /// </summary>
        public IssueCause ExternalWarning
        {
            get => _externalWarning;
            set
            {
                _externalWarning = value;
                OnPropertyChanged("Warnings");
                OnPropertyChanged("HasWarnings");
                OnPropertyChanged(nameof(HasExternalWarning));
            }
        }

        public bool HasExternalError => ExternalError != null;
        /// <summary>
        /// Raises Errors, HasErrors and HasExternalError on every assignment, without comparing
        /// with the previous value.
        /// </summary>
        public IssueCause ExternalError
        {
            get => _externalError;
            set
            {
                _externalError = value;
                OnPropertyChanged("Errors");
                OnPropertyChanged("HasErrors");
                OnPropertyChanged(nameof(HasExternalError));
            }
        }


        /// <summary>
        /// Builds a new list on each read: the parse errors from the last validation first, then
        /// ExternalError when one is set.
        /// </summary>
        public virtual IEnumerable<IssueCause> Errors
        {
            get
            {
                var errors = new List<IssueCause>();
                errors.AddRange(ParseErrors);
                if (HasExternalError && ExternalError != null)
                {
                    errors.Add(ExternalError);
                }

                return errors;
            }
        }

        /// <summary>
        /// Builds a new list on each read: the parse warnings from the last validation first, then
        /// ExternalWarning when one is set.
        /// </summary>
        public virtual IEnumerable<IssueCause> Warnings
        {
            get
            {
                var warnings = new List<IssueCause>();
                warnings.AddRange(ParseWarnings);
                if (HasExternalWarning && ExternalWarning != null)
                {
                    warnings.Add(ExternalWarning);
                }

                return warnings;
            }
        }

        public bool IsEditedByUser
        {
            get => _isEditedByUser;
            set
            {
                if (_isEditedByUser == value)
                {
                    return;
                }

                _isEditedByUser = value;
                OnPropertyChanged(nameof(IsEditedByUser));
            }
        }

        /// <summary>
        /// Formatted by Knowledge on each read; OnPropertyChanged announces it whenever ObjectValue
        /// changes.
        /// </summary>
        public string ValueInHexText => Knowledge.ValueToHexString(Value);

        /// <summary>
        ///     Gets the default value as string.
        /// </summary>
        /// <value>
        ///     The default value as string.
        /// </value>
        public string DefaultText => ValueToString(Default, true);

        /// <summary>
        ///     Gets the maximum value as string.
        /// </summary>
        /// <value>
        ///     The maximum value as string.
        /// </value>
        public string MaximumText => ValueToString(Maximum, true);

        /// <summary>
        ///     Gets the minimum value as string.
        /// </summary>
        /// <value>
        ///     The minimum value as string.
        /// </value>
        public string MinimumText => ValueToString(Minimum, true);

        public string AdditionalDefaultText => ValueToString(AdditionalDefault, true);
        public string AdditionalMaximumText => ValueToString(AdditionalMaximum, true);
        public string AdditionalMinimumText => ValueToString(AdditionalMinimum, true);

        /// <summary>
        /// Setting the short text marks it as changed and copies it into FullBindableValueText,
        /// whose setter runs validation. Typed text is therefore validated at once but reaches
        /// Value only through ApplyBindableValueTextToValue.
        /// </summary>
        public string BindableValueText
        {
            get => _bindableValueText;
            set
            {
                if (_bindableValueText == value)
                {
                    return;
                }

                _bindableValueText = value;
                BindableValueTextChanged = true;
                FullBindableValueText = value;
                OnPropertyChanged(nameof(BindableValueText));
            }
        }

        /// <summary>
        /// Precedence: the override set by SetUnitOverride, then the special case below, then the
        /// selected unit's symbol. The result is null when no unit is selected.
        /// </summary>
        public virtual string Unit
        {
            get
            {
                if (_unitOverride != null)
                {
                    return _unitOverride;
                }

                // With a unit whose default symbol is m and a long or ulong value type, the symbol
                // shown is mm instead.
                if (SelectedPhysicalUnitDefinition?.Symbol.DefaultValue == "m")
                {
                    if (ValueType == typeof(long) || ValueType == typeof(ulong))
                    {
                        return "mm";
                    }
                }

                return SelectedPhysicalUnitDefinition?.Symbol.Value;
            }
        }

        /// <summary>
        /// Internal flags come from validation and external ones from ExternalError and
        /// ExternalWarning; either side alone makes these true.
        /// </summary>
        public virtual bool HasErrors => HasInternalErrors || HasExternalError;

        public virtual bool HasWarnings => HasInternalWarnings || HasExternalWarning;

        public IPhysicalUnitDefinition SelectedPhysicalUnitDefinition
        {
            get => _selectedPhysicalUnitDefinition;
            protected set
            {
                if (Equals(_selectedPhysicalUnitDefinition, value))
                {
                    return;
                }

                // Limits, defaults and additional values depend on the unit, so every derived
                // property is announced and validation repeats against the new unit. This setter
                // does not convert Value; SetSelectedPhysicalUnitDefinitionWithCalculation
                // converts it before calling here.
                _selectedPhysicalUnitDefinition = value;
                OnPropertyChanged(nameof(SelectedPhysicalUnitDefinition));
                OnPropertyChanged(nameof(Unit));
                OnPropertyChanged(nameof(Maximum));
                OnPropertyChanged(nameof(Default));
                OnPropertyChanged(nameof(Minimum));
                OnPropertyChanged(nameof(ObjectMaximum));
                OnPropertyChanged(nameof(ObjectDefault));
                OnPropertyChanged(nameof(ObjectMinimum));
                OnPropertyChanged(nameof(MaximumText));
                OnPropertyChanged(nameof(DefaultText));
                OnPropertyChanged(nameof(MinimumText));
                OnPropertyChanged(nameof(AdditionalDefault));
                OnPropertyChanged(nameof(AdditionalMinimum));
                OnPropertyChanged(nameof(AdditionalMaximum));
                OnPropertyChanged(nameof(ObjectAdditionalDefault));
                OnPropertyChanged(nameof(ObjectAdditionalMinimum));
                OnPropertyChanged(nameof(ObjectAdditionalMaximum));
                OnPropertyChanged(nameof(AdditionalDefaultText));
                OnPropertyChanged(nameof(AdditionalMinimumText));
                OnPropertyChanged(nameof(AdditionalMaximumText));
                Validate();
            }
        }

        public IPhysicalUnitDefinition AdditionalExtremaPhysicalUnitDefinition
        {
            get => _additionalExtremaPhysicalUnitDefinition;
            private set
            {
                // There is no equality check here: every assignment announces the additional-value
                // properties and validates.
                _additionalExtremaPhysicalUnitDefinition = value;
                OnPropertyChanged(nameof(AdditionalExtremaPhysicalUnitDefinition));
                OnPropertyChanged(nameof(AdditionalDefault));
                OnPropertyChanged(nameof(AdditionalMinimum));
                OnPropertyChanged(nameof(AdditionalMaximum));
                OnPropertyChanged(nameof(ObjectAdditionalDefault));
                OnPropertyChanged(nameof(ObjectAdditionalMinimum));
                OnPropertyChanged(nameof(ObjectAdditionalMaximum));
                OnPropertyChanged(nameof(AdditionalDefaultText));
                OnPropertyChanged(nameof(AdditionalMinimumText));
                OnPropertyChanged(nameof(AdditionalMaximumText));
                Validate();
            }
        }

        public IUnitConverter UnitConverter
        {
            get => _unitConverter;
            set
            {
                // An equal converter is ignored. Otherwise all unit-dependent properties are
                // announced and validation repeats, because formatted limits and conversions use
                // the converter.
                if (Equals(_unitConverter, value))
                {
                    return;
                }

                var oldUnitConverter = _unitConverter;
                _unitConverter = value;
                OnPropertyChanged(nameof(UnitConverter));
                OnPropertyChanged(nameof(Maximum));
                OnPropertyChanged(nameof(Default));
                OnPropertyChanged(nameof(Minimum));
                OnPropertyChanged(nameof(ObjectMaximum));
                OnPropertyChanged(nameof(ObjectDefault));
                OnPropertyChanged(nameof(ObjectMinimum));
                OnPropertyChanged(nameof(MaximumText));
                OnPropertyChanged(nameof(DefaultText));
                OnPropertyChanged(nameof(MinimumText));
                OnPropertyChanged(nameof(AdditionalDefault));
                OnPropertyChanged(nameof(AdditionalMinimum));
                OnPropertyChanged(nameof(AdditionalMaximum));
                OnPropertyChanged(nameof(ObjectAdditionalDefault));
                OnPropertyChanged(nameof(ObjectAdditionalMinimum));
                OnPropertyChanged(nameof(ObjectAdditionalMaximum));
                OnPropertyChanged(nameof(AdditionalDefaultText));
                OnPropertyChanged(nameof(AdditionalMinimumText));
                OnPropertyChanged(nameof(AdditionalMaximumText));
                Validate();

                // Only the first assignment of a converter reformats the texts from Value, because
                // text formatting depends on the converter; replacing one converter with another
                // does not reformat.
                if (oldUnitConverter == null && _unitConverter != null)
                {
                    UnitConverterInitialized();
                }
            }
        }

        public virtual TType Value
        {
            get => _value;
            set
            {
                // Equals compares boxed values; for reference types such as byte arrays this is
                // reference equality, so a new array with equal content counts as a change.
                if (Equals(_value, value))
                {
                    if (!_valueIsInApply)
                    {
                        IsEditedByUser = false;
                    }

                    return;
                }

                // Locking the instance serialises changed assignments. Inside, the texts are
                // reformatted before the change events, so handlers of Value already see a
                // matching BindableValueText.
                lock (this)
                {
                    _valueIsInApply = true;
                    var oldValue = _value;
                    _value = value;
                    ApplyValueToBindableValueText();
                    OnPropertyChanged(nameof(Value));
                    OnPropertyChanged(nameof(ObjectValue));
                    OnValueChanged(oldValue, value);
                    _valueIsInApply = false;
                }

                IsEditedByUser = false;
            }
        }

        public bool AdditionalMaximumExists
        {
            get => _additionalMaximumExists;
            private set
            {
                // No equality check; ObjectAdditionalMaximum is announced too because it returns
                // null while this flag is false.
                _additionalMaximumExists = value;
                OnPropertyChanged(nameof(AdditionalMaximumExists));
                OnPropertyChanged(nameof(AdditionalMaximum));
                OnPropertyChanged(nameof(ObjectAdditionalMaximum));
            }
        }

        public bool AdditionalMinimumExists
        {
            get => _additionalMinimumExists;
            private set
            {
                // No equality check; ObjectAdditionalMinimum is announced too because it returns
                // null while this flag is false.
                _additionalMinimumExists = value;
                OnPropertyChanged(nameof(AdditionalMinimumExists));
                OnPropertyChanged(nameof(AdditionalMinimum));
                OnPropertyChanged(nameof(ObjectAdditionalMinimum));
            }
        }

        public bool AdditionalDefaultExists
        {
            get => _additionalDefaultExists;
            private set
            {
                // No equality check; ObjectAdditionalDefault is announced too because it returns
                // null while this flag is false.
                _additionalDefaultExists = value;
                OnPropertyChanged(nameof(AdditionalDefaultExists));
                OnPropertyChanged(nameof(AdditionalDefault));
                OnPropertyChanged(nameof(ObjectAdditionalDefault));
            }
        }

        public TType AdditionalMaximum
        {
            get
            {
                // The stored field is returned unchanged when either unit is missing, when both
                // units share the same default symbol or when no converter is set; otherwise it is
                // converted from the extrema unit to the selected unit.
                if (AdditionalExtremaPhysicalUnitDefinition == null || SelectedPhysicalUnitDefinition == null)
                {
                    return _additionalMaximum;
                }

                if (AdditionalExtremaPhysicalUnitDefinition.Symbol.DefaultValue == SelectedPhysicalUnitDefinition.Symbol.DefaultValue)
                {
                    return _additionalMaximum;
                }

                return UnitConverter != null
                    ? ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, AdditionalExtremaPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, _additionalMaximum)
                    : _additionalMaximum;
            }
        }

        public TType AdditionalMinimum
        {
            get
            {
                // Same conversion rule as AdditionalMaximum, applied to the stored additional
                // minimum.
                if (AdditionalExtremaPhysicalUnitDefinition == null || SelectedPhysicalUnitDefinition == null)
                {
                    return _additionalMinimum;
                }

                if (AdditionalExtremaPhysicalUnitDefinition.Symbol.DefaultValue == SelectedPhysicalUnitDefinition.Symbol.DefaultValue)
                {
                    return _additionalMinimum;
                }

                return UnitConverter != null
                    ? ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, AdditionalExtremaPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, _additionalMinimum)
                    : _additionalMinimum;
            }
        }

        public TType AdditionalDefault
        {
            get
            {
                // Same conversion rule as AdditionalMaximum, applied to the stored additional
                // default.
                if (AdditionalExtremaPhysicalUnitDefinition == null || SelectedPhysicalUnitDefinition == null)
                {
                    return _additionalDefault;
                }

                if (AdditionalExtremaPhysicalUnitDefinition.Symbol.DefaultValue == SelectedPhysicalUnitDefinition.Symbol.DefaultValue)
                {
                    return _additionalDefault;
                }

                return UnitConverter != null
                    ? ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, AdditionalExtremaPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, _additionalDefault)
                    : _additionalDefault;
            }
        }

        public IEnumerable LegalPossibilities
        {
            get
            {
                // Removes illegal entries from the container list but keeps the current value even
                // when it is marked illegal. Example: container 1, 2, 3 with 2 illegal gives 1, 2,
                // 3 while Value is 2 and 1, 3 while Value is 1. Null when the container returns
                // null.
                var containerLegalPossibilities = GetContainerLegalPossibilities();
                return containerLegalPossibilities?.Cast<object>()
                    .Where(x => !IllegalPossibilities.Cast<object>().Contains(x) || Equals(x, ObjectValue))
                    .ToList();
            }
        }

        public IEnumerable AllPossibilities => GetContainerAllPossibilities();

        #endregion

        #region ctor

        /// <summary>
        /// Only stores the additional attributes; every other definition value comes from the
        /// derived overrides.
        /// </summary>
        protected ParameterValueBase(IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes)
        {
            AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitionAttributes;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Switches the unit and keeps the physical quantity. The value is read in the old unit,
        /// converted and written back while the old unit is still selected, because SetAs
        /// interprets its argument in the selected unit and converts nothing. Then the derived hook
        /// runs, the unit is set, which announces and validates, and the text is reformatted before
        /// the applied event.
        /// </summary>
        public void SetSelectedPhysicalUnitDefinitionWithCalculation(IPhysicalUnitDefinition newSelectedPhysicalUnitDefinition)
        {
            if (Equals(SelectedPhysicalUnitDefinition, newSelectedPhysicalUnitDefinition))
            {
                return;
            }

            var oldSelectedPhysicalUnitDefinition = SelectedPhysicalUnitDefinition;

            // Without an old or a new unit there is nothing to convert between, so Value keeps its
            // number.
            if (oldSelectedPhysicalUnitDefinition != null && newSelectedPhysicalUnitDefinition != null)
            {
                SetAs(ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, oldSelectedPhysicalUnitDefinition, newSelectedPhysicalUnitDefinition, GetAs<TType>()));
            }

            // Runs after Value is converted and before the unit is switched, so the hook sees the
            // new value while SelectedPhysicalUnitDefinition still holds the old unit.
            ApplySelectedPhysicalUnitDefinitionWithCalculation(oldSelectedPhysicalUnitDefinition, newSelectedPhysicalUnitDefinition);

            SelectedPhysicalUnitDefinition = newSelectedPhysicalUnitDefinition;
            // IMPORTANT: Order of operations!
            // 1. Force apply value if nessessary
            // 2. apply OnBindableValueTextIsApplied AFTER
            // this creates a consistent order of events
            ApplyValueToBindableValueText();
            OnBindableValueTextIsApplied();
        }

        /// <summary>
        ///     Applications the selected physical unit definition with calculation. This allows inheriting classes to add their
        ///     own implementation specifics. Setters of <see cref="Default"/>, <see cref="Minimum"/> and <see cref="Maximum"/> will be called automaticly.
        /// </summary>
        private protected virtual void ApplySelectedPhysicalUnitDefinitionWithCalculation(IPhysicalUnitDefinition oldSelectedPhysicalUnitDefinition, IPhysicalUnitDefinition newSelectedPhysicalUnitDefinition)
        {
        }

        /// <summary>
        /// Changes only the unit label: Value keeps its number, so a value of 5 in the old unit
        /// reads as 5 in the new unit.
        /// </summary>
        public void SetSelectedPhysicalUnitDefinitionWithOutCalculation(IPhysicalUnitDefinition newSelectedPhysicalUnitDefinition)
        {
            if (Equals(SelectedPhysicalUnitDefinition, newSelectedPhysicalUnitDefinition))
            {
                return;
            }

            // ReSharper disable once ExplicitCallerInfoArgument
            SelectedPhysicalUnitDefinition = newSelectedPhysicalUnitDefinition;
            ApplyValueToBindableValueText();
            OnBindableValueTextIsApplied();
        }
        /// <summary>
        /// Applies the state to <see cref="AdditionalExtremaPhysicalUnitDefinition"/> with conversion.
        /// </summary>
        /// <param name="newAdditionalExtremaPhysicalUnitDefinition">The new additional extrema physical unit definition.</param>
        public void SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(IPhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition)
        {
            // Kept to convert the stored additional values from it once the new unit is in place.
            var oldAdditionalExtremaPhysicalUnitDefinition = AdditionalExtremaPhysicalUnitDefinition;

            //Order of setting is important. First set unit if this would be set after conversion setter of additional values would change additional values!
            // ReSharper disable once ExplicitCallerInfoArgument
            AdditionalExtremaPhysicalUnitDefinition = newAdditionalExtremaPhysicalUnitDefinition;

            // If either the old or the new unit is missing, the stored numbers are kept and only
            // the unit changes.
            if (oldAdditionalExtremaPhysicalUnitDefinition == null
                || newAdditionalExtremaPhysicalUnitDefinition == null)
            {
                return;
            }

            // GetAdditionalDefaultAs<TType>() now uses the new unit as both source and target, so
            // it returns the raw field, still in the old unit; ConvertToOtherUnit then carries it
            // from the old unit to the new one.
            _additionalDefault = ConvertToOtherUnit(
                UnitConverter,
                PhysicalQuantityDefinition,
                oldAdditionalExtremaPhysicalUnitDefinition,
                AdditionalExtremaPhysicalUnitDefinition,
                GetAdditionalDefaultAs<TType>());

            OnPropertyChanged(nameof(AdditionalDefault));
            OnPropertyChanged(nameof(ObjectAdditionalDefault));

            _additionalMinimum = ConvertToOtherUnit(
                UnitConverter,
                PhysicalQuantityDefinition,
                oldAdditionalExtremaPhysicalUnitDefinition,
                AdditionalExtremaPhysicalUnitDefinition,
                GetAdditionalMinimumAs<TType>());

            OnPropertyChanged(nameof(AdditionalMinimum));
            OnPropertyChanged(nameof(ObjectAdditionalMinimum));

            _additionalMaximum = ConvertToOtherUnit(
                UnitConverter,
                PhysicalQuantityDefinition,
                oldAdditionalExtremaPhysicalUnitDefinition,
                AdditionalExtremaPhysicalUnitDefinition,
                GetAdditionalMaximumAs<TType>());

            OnPropertyChanged(nameof(AdditionalMaximum));
            OnPropertyChanged(nameof(ObjectAdditionalMaximum));
            Validate();
        }

        /// <summary>
        /// Applies the state to <see cref="AdditionalExtremaPhysicalUnitDefinition"/> without conversion.
        /// </summary>
        /// <param name="newAdditionalExtremaPhysicalUnitDefinition">The new additional extrema physical unit definition.</param>
        public void SetAdditionalExtremaPhysicalUnitDefinitionWithOutCalculation(IPhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition)
        {
            // ReSharper disable once ExplicitCallerInfoArgument
            AdditionalExtremaPhysicalUnitDefinition = newAdditionalExtremaPhysicalUnitDefinition;
        }


        /// <summary>
        ///     Converts the given value to a shortened text. Converted with string format.
        ///     This converter handles the different ways of converting the object value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="exponentialAllowed">if set to <c>true</c> value can be converted to exponential notation.</param>
        /// <returns></returns>
        public string ObjectValueToString(object value, bool exponentialAllowed)
        {
            // A null value yields null text.
            if (value == null)
                return null;

            // For enum parameters an integer argument is an index: it is looked up among
            // LegalPossibilities and the entry's default-language name is returned, or null when
            // no legal entry has that index. Example: value 2 returns the name of the entry whose
            // Index is 2.
            if (typeof(TType) == typeof(EnumEntry))
            {
                if (value is byte valueByte)
                {
                    return LegalPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == valueByte)?.Name.DefaultValue;
                }

                if (value is sbyte valueSbyte)
                {
                    return LegalPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == valueSbyte)?.Name.DefaultValue;
                }

                if (value is short valueShort)
                {
                    return LegalPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == valueShort)?.Name.DefaultValue;
                }

                if (value is ushort valueUshort)
                {
                    return LegalPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == valueUshort)?.Name.DefaultValue;
                }

                if (value is int valueInt)
                {
                    return LegalPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == valueInt)?.Name.DefaultValue;
                }

                if (value is uint valueUint)
                {
                    return LegalPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == valueUint)?.Name.DefaultValue;
                }

                if (value is long valueLong)
                {
                    return LegalPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == valueLong)?.Name.DefaultValue;
                }

                if (value is ulong valueUlong)
                {
                    return LegalPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == valueUlong)?.Name.DefaultValue;
                }
            }

            // A value already of TType is formatted directly; anything else is converted by
            // Calculator first and yields null text when that conversion fails.
            if (value is TType typedValue)
            {
                return ValueToString(typedValue, exponentialAllowed);
            }

            var (item1, item2) = Calculator.ConvertTo<TType>(value);
            // Byte arrays are fitted to exactly ByteCount bytes: longer input keeps its leading
            // bytes and shorter input is padded with zeros. Example: with ByteCount 4 a 6-byte
            // array keeps bytes 0 to 3, and a 2-byte array becomes those two bytes followed by two
            // zeros.
            if (typeof(TType) == typeof(byte[]))
            {
                var resizeArray = (byte[])(object)item1;
                if (resizeArray.Length > DataTypeDefinition.ByteCount)
                {
                    resizeArray = resizeArray.Take((int)DataTypeDefinition.ByteCount).ToArray();
                }

                var byteArray = new byte[(int)DataTypeDefinition.ByteCount];
                resizeArray.CopyTo(byteArray, 0);
                item1 = (TType)(object)byteArray;
            }

            return item2 ? ValueToString(item1, exponentialAllowed) : null;
        }

        #endregion

        /// <summary>
        /// The explicit ApplyValueToBindableValueText also reformats the texts when Minimum equals
        /// the current Value, where the Value setter returns early; the applied event is raised
        /// last.
        /// </summary>
        public void SetValueToMinimum(bool isEditedByUser = false)
        {
            IsEditedByUser = isEditedByUser;
            Value = Minimum;
            ApplyValueToBindableValueText();
            OnBindableValueTextIsApplied();
        }

        /// <summary>
        /// Same sequence as SetValueToMinimum, with the type's Maximum as the new value.
        /// </summary>
        public void SetValueToMaximum(bool isEditedByUser = false)
        {
            IsEditedByUser = isEditedByUser;
            Value = Maximum;
            ApplyValueToBindableValueText();
            OnBindableValueTextIsApplied();
        }
        
        /// <summary>
        /// Same sequence as SetValueToMinimum, with Default as the new value.
        /// </summary>
        public void ResetValueToDefault(bool isEditedByUser = false)
        {
            IsEditedByUser = isEditedByUser;
            Value = Default;
            ApplyValueToBindableValueText();
            OnBindableValueTextIsApplied();
        }

        /// <summary>
        /// Uses the converting getter, so the additional minimum is taken in the selected unit
        /// before it becomes Value.
        /// </summary>
        public void SetValueToAdditionalMinimum(bool isEditedByUser = false)
        {
            IsEditedByUser = isEditedByUser;
            Value = AdditionalMinimum;
            ApplyValueToBindableValueText();
            OnBindableValueTextIsApplied();
        }

        /// <summary>
        /// Uses the converting getter, so the additional maximum is taken in the selected unit
        /// before it becomes Value.
        /// </summary>
        public void SetValueToAdditionalMaximum(bool isEditedByUser = false)
        {
            IsEditedByUser = isEditedByUser;
            Value = AdditionalMaximum;
            ApplyValueToBindableValueText();
            OnBindableValueTextIsApplied();
        }

        /// <summary>
        /// Uses the converting getter, so the additional default is taken in the selected unit
        /// before it becomes Value.
        /// </summary>
        public void ResetValueToAdditionalDefault(bool isEditedByUser = false)
        {
            IsEditedByUser = isEditedByUser;
            Value = AdditionalDefault;
            ApplyValueToBindableValueText();
            OnBindableValueTextIsApplied();
        }

        /// <summary>
        /// Converts a value of type <see cref="TValue"/> from a <see cref="IPhysicalUnitDefinition"/> to <see cref="IPhysicalUnitDefinition"/> Needs to be overridden in inherited classes, because there is the range vale is needed.
        /// If <see cref="oldPhysicalUnitDefinition"/> or <see cref="newPhysicalUnitDefinition"/> is null the value <see cref="oldValue"/> is returned unchanged
        /// and if the <see cref="oldPhysicalUnitDefinition"/> and <see cref="newPhysicalUnitDefinition"/> are equal <see cref="oldValue"/> is returned unchanged.
        /// </summary>
        /// <typeparam name="TValue">the type of the value array.</typeparam>
        /// <param name="unitConverter"></param>
        /// <param name="physicalQuantity"></param>
        /// <param name="oldPhysicalUnitDefinition"> The physical unit of the old array.</param>
        /// <param name="newPhysicalUnitDefinition">The physical unit of the new array.</param>
        /// <param name="oldValue">The old array.</param>
        /// <returns> Returns the <see cref="oldValue"/> converted to <see cref="newPhysicalUnitDefinition"/>.</returns>
        public TValue ConvertToOtherUnit<TValue>(IUnitConverter unitConverter, IPhysicalQuantityDefinition physicalQuantity, IPhysicalUnitDefinition oldPhysicalUnitDefinition, IPhysicalUnitDefinition newPhysicalUnitDefinition, TValue oldValue)
        {
            // A missing converter also returns the value unchanged. The converter receives this
            // parameter's data type definition and additional attributes along with both units.
            return oldPhysicalUnitDefinition == null
                   || newPhysicalUnitDefinition == null ||
                   oldPhysicalUnitDefinition.Equals(newPhysicalUnitDefinition) ||
                   unitConverter == null
                ? oldValue
                : unitConverter.ConvertValueToOtherUnit(oldPhysicalUnitDefinition, newPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes, oldValue);
        }

        /// <summary>
        /// gets the actual <see cref="Value"/> as a bit String, where the string is filled with zero to so every the group of four bits are ordered properly.
        /// </summary>
        /// <returns>the value as bitString</returns> 
        public string GetObjectValueAsBitString()
        {
            var byteOffSet = 0;

            // byteOffSet holds a bit count, 8, 16, 32 or 64 depending on the value type; types
            // that match none of these checks return the bindable text unchanged.
            if (ValueType == typeof(byte) || ValueType == typeof(sbyte))
            {
                byteOffSet = 8;
            }

            if (ValueType == typeof(short) || ValueType == typeof(ushort))
            {
                byteOffSet = 16;
            }

            if (ValueType == typeof(int) || ValueType == typeof(uint))
            {
                byteOffSet = 32;
            }

            if (ValueType == typeof(long) || ValueType == typeof(ulong))
            {
                byteOffSet = 64;
            }

            if (byteOffSet == 0)
            {
                return BindableValueText;
            }

            var totalStringLength = 0;
            // The value is widened to long, so a negative value has 64 one-bits; the Substring
            // below keeps only the last width bits. Example: sbyte -1 gives 64 ones, cut to
            // 11111111 and shown as 1111 1111.
            var currentValueAsBitString = Convert.ToString(GetAs<long>(), 2);

            const int groupSize = 4;

            var byteLength = 0;

            // Rounds the width up to a multiple of four; for the four widths above it equals the
            // width itself.
            while (byteLength < byteOffSet)
            {
                totalStringLength += groupSize;
                byteLength += groupSize;
            }

            var paddedBitString = currentValueAsBitString.PadLeft(totalStringLength, '0');
            var charArray = paddedBitString.Substring(paddedBitString.Length - totalStringLength).ToCharArray();
            var bitStringWithSpaces = string.Empty;
            // Inserts a space before each group of four after the first. Example: byte 5 is 101,
            // padded to 00000101 and returned as 0000 0101.
            for (var index = 0; index < totalStringLength; index++)
            {
                if (index % groupSize == 0 && index != 0)
                {
                    bitStringWithSpaces += ' ' + charArray[index].ToString();
                }
                else
                {
                    bitStringWithSpaces += charArray[index].ToString();
                }
            }

            return bitStringWithSpaces;
        }

        /// <summary>
        /// Gets the raw value text. The rawValueText is without unit and not shifted.
        /// </summary>
        public string GetRawValueText()
        {
            // Converts the current edit text back using the selected unit, the definition and the
            // converter. Enum entries are passed only when the definition itself is an enum, not a
            // union that selects one.
            return Knowledge.BindableValueTextToRawValueText(BindableValueText, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes, (DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries);
        }

        /// <summary>
        /// Set the value given rawValueText. The rawValueText is without unit and not shifted.
        /// </summary>
        public void SetRawValueText(string rawValueText)
        {
            var enumEntries = (DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries;
            // Writes through BindableValueText, so the text is validated at once but Value changes
            // only when the text is applied.
            BindableValueText = Knowledge.RawValueTextToBindableValueText(rawValueText, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes, enumEntries);
        }

        /// <summary>
        /// Called inside the Value setter's lock after the change events, only when the value
        /// actually changed.
        /// </summary>
        protected virtual void OnValueChanged(TType oldValue, TType value)
        {
        }

        #region Validation

        private TType GetValueInUnit<TValue>(TValue commonValue, IPhysicalUnitDefinition commonValueUnit)
        {
            // The common value is cast to TType through object, so it must already be of TType.
            // When it carries a unit it is converted from that unit to the selected one.
            return commonValueUnit != null
                ? ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, commonValueUnit, SelectedPhysicalUnitDefinition, (TType)(object)commonValue)
                : (TType)(object)commonValue;
        }

        /// <summary>
        /// Validates this instance and raises the change events 'Errors' and 'Warnings'.
        /// </summary>
        protected void Validate()
        {
            // The events for Errors and Warnings follow every check, even when nothing changed, so
            // bindings re-read both lists.
            CheckBindableValueForContainingErrorsAndWarnings();

            OnPropertyChanged(nameof(Errors));
            OnPropertyChanged(nameof(Warnings));
        }

        private (bool HasRegexErrors, bool HasRegexWarnings) CheckBindableValueForRegexValidation(string bindableValueText)
        {
            var hasRegexErrors = false;
            var hasRegexWarnings = false;


            // Regex issues are removed first, so a text that now matches every regex drops its old
            // messages.
            ParseErrors.RemoveAll(x => Equals(x?.IssueCauseKey, "CheckRegexError"));
            ParseWarnings.RemoveAll(x => Equals(x?.IssueCauseKey, "CheckRegexWarning"));

            // The length check is for string values only: MaxStringLength 8 and a 10-character
            // text add ValueForMaxCharactersError, at most once. A null text or a null limit skips
            // it.
            if (ValueType == typeof(string))
            {
                var bindableValueTextLength = bindableValueText?.Length;
                var maxLength = MaxStringLength;
                if (bindableValueTextLength > maxLength && bindableValueTextLength.HasValue && maxLength.HasValue)
                {
                    if (!ParseErrors.Any(x => Equals(x, IssueCause.ValueForMaxCharactersError)))
                    {
                        ParseErrors.Add(IssueCause.ValueForMaxCharactersError);
                        hasRegexErrors = true;
                    }
                }
            }

            var regexErrorMessage = string.Empty;
            foreach (var regex in ErrorRegexes)
            {
                // A null text passes every regex. Messages of all failing regexes are joined, each
                // after a line break, into one issue.
                if (bindableValueText != null && !regex.Regex.Match(bindableValueText).Success)
                {
                    regexErrorMessage += Environment.NewLine + regex.MessageText;
                    hasRegexErrors = true;
                }
            }

            if (!string.IsNullOrWhiteSpace(regexErrorMessage))
            {
                ParseErrors.Add(new IssueCause("CheckRegexError", regexErrorMessage));
            }

            var regexWarningMessage = string.Empty;
            foreach (var regex in WarningRegexes)
            {
                if (bindableValueText != null && !regex.Regex.Match(bindableValueText).Success)
                {
                    regexWarningMessage += Environment.NewLine + regex.MessageText;
                    hasRegexWarnings = true;
                }
            }

            if (!string.IsNullOrWhiteSpace(regexWarningMessage))
            {
                ParseWarnings.Add(new IssueCause("CheckRegexWarning", regexWarningMessage));
            }

            return (hasRegexErrors, hasRegexWarnings);
        }

        /// <summary>
        /// Resolution order: enum entry conversions, string formatting, byte arrays, then unit
        /// conversion followed by a Calculator cast. The success flag of the final cast is
        /// discarded, so the caller gets Calculator's value either way.
        /// </summary>
        private TTarget GetAsHelper<TTarget>(IPhysicalUnitDefinition targetDefinition, IPhysicalUnitDefinition inputValueDefinition, TType inputValue)
        {
            if (GetEnumEntryAs(out TTarget enumEntryValue, inputValue))
            {
                return enumEntryValue;
            }

            if (GetAsString(out TTarget stringValue, inputValue, inputValueDefinition))
            {
                return stringValue;
            }

            if (typeof(TTarget) == typeof(byte[]))
            {
                if (inputValue is string value)
                {
                    // The parameter's encoding is used when one is defined and UTF-8 otherwise.
                    // When MaxStringLength is set the bytes are resized to that many.
                    var encoding = this.GetEncoding() ?? Encoding.UTF8;
                    var valuesOfTypeByteArray = encoding.GetBytes(value);
                    if (MaxStringLength != null)
                    {
                        valuesOfTypeByteArray = valuesOfTypeByteArray.ResizeArray((uint)MaxStringLength);
                    }

                    return (TTarget)(object)valuesOfTypeByteArray;
                }

                // Non-string sources are cast to a byte array and resized to the definition's
                // ByteCount.
                var (item1, _) = Calculator.ConvertTo<TType, TTarget>(inputValue);
                return (TTarget)(object)((byte[])(object)item1)?.ResizeArray(DataTypeDefinition.ByteCount);

            }

            // Unit conversion happens in TType before the cast, so the number is scaled in the
            // parameter's own type and only then turned into TTarget.
            var typedValue = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, inputValueDefinition, targetDefinition, inputValue);

            (TTarget convertedValue, bool _) = Calculator.ConvertTo<TType, TTarget>(typedValue);
            return convertedValue;
        }

        private bool GetAsString<TTarget>(out TTarget valueToString, TType value, IPhysicalUnitDefinition physicalUnitDefinition = null)
        {
            // Formats at full value and without exponent form, in the given unit or in the
            // selected unit when none is given.
            if (typeof(TTarget) == typeof(string))
            {
                if (physicalUnitDefinition == null)
                {
                    physicalUnitDefinition = SelectedPhysicalUnitDefinition;
                }

                valueToString = (TTarget)(object)Knowledge?.ValueToString(value, UnitConverter, physicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes, false, true);
                return true;
            }

            valueToString = default;
            return false;
        }

        private bool GetEnumEntryAs<TTarget>(out TTarget target, TType value)
        {
            // Maps an enum entry's index onto bool, numeric, string, EnumEntry and byte array
            // targets; bool is true for any non-zero index and string gives the default-language
            // name. For other targets or a non-enum value it returns false.
            if (value is EnumEntry enumEntryValue)
            {
                var enumEntryIndex = enumEntryValue.Index;
                if (typeof(TTarget) == typeof(bool))
                {
                    target = (TTarget)(object)(enumEntryIndex != 0);
                    return true;
                }

                if (typeof(TTarget) == typeof(byte))
                {
                    target = (TTarget)(object)(byte)enumEntryIndex;
                    return true;
                }

                if (typeof(TTarget) == typeof(sbyte))
                {
                    target = (TTarget)(object)(sbyte)enumEntryIndex;
                    return true;
                }

                if (typeof(TTarget) == typeof(int))
                {
                    target = (TTarget)(object)(int)enumEntryIndex;
                    return true;
                }

                if (typeof(TTarget) == typeof(uint))
                {
                    target = (TTarget)(object)(uint)enumEntryIndex;
                    return true;
                }

                if (typeof(TTarget) == typeof(long))
                {
                    target = (TTarget)(object)(long)enumEntryIndex;
                    return true;
                }

                if (typeof(TTarget) == typeof(ulong))
                {
                    target = (TTarget)(object)(ulong)enumEntryIndex;
                    return true;
                }

                if (typeof(TTarget) == typeof(short))
                {
                    target = (TTarget)(object)(short)enumEntryIndex;
                    return true;
                }

                if (typeof(TTarget) == typeof(ushort))
                {
                    target = (TTarget)(object)(ushort)enumEntryIndex;
                    return true;
                }

                if (typeof(TTarget) == typeof(float))
                {
                    target = (TTarget)(object)(float)enumEntryIndex;
                    return true;
                }

                if (typeof(TTarget) == typeof(double))
                {
                    target = (TTarget)(object)(double)enumEntryIndex;
                    return true;
                }

                if (typeof(TTarget) == typeof(string))
                {
                    target = (TTarget)(object)enumEntryValue.Name.DefaultValue;
                    return true;
                }

                if (typeof(TTarget) == typeof(EnumEntry))
                {
                    target = (TTarget)(object)value;
                    return true;
                }

                // The index bytes are fitted to ByteCount. For a negative index the bytes beyond
                // its own length are set to 0xFF so the value stays negative. Example: -2 gives
                // one byte 0xFE, and with ByteCount 4 the last three bytes become 0xFF.
                if (typeof(TTarget) == typeof(byte[]))
                {
                    var valueByteArray = enumEntryIndex.ToByteArray();
                    var byteArraySize = valueByteArray.Length;
                    valueByteArray = valueByteArray.ResizeArray(DataTypeDefinition.ByteCount);
                    if (enumEntryIndex.Sign < 0)
                    {
                        for (int i = byteArraySize; i < valueByteArray.Length; i++)
                        {
                            valueByteArray[i] = byte.MaxValue;
                        }
                    }

                    target = (TTarget)(object)valueByteArray;
                    return true;
                }
            }

            target = default;
            return false;
        }

        private TType GetStringAs(object value, ref bool returnValue)
        {
            // Null is treated as empty text before parsing.
            if (value == null)
            {
                value = string.Empty;
            }

            // Byte arrays are decoded up to the first zero byte and the rest is ignored, so a
            // four-byte buffer with zero in its third byte decodes only its first two bytes.
            if (value is byte[] valueOfTypeByteArray)
            {
                var encoding = this.GetEncoding() ?? Encoding.UTF8;
                valueOfTypeByteArray = valueOfTypeByteArray.TakeWhile(x => x != 0).ToArray();
                return (TType)(object)encoding.GetString(valueOfTypeByteArray);
            }

            // Other values are parsed from their ToString text, starting from the current Value,
            // and the parse result is reported through returnValue.
            var theValue = Value;
            returnValue = Knowledge.TryParse(value.ToString(), ref theValue, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes, (DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries);
            return theValue;
        }

        /// <summary>
        /// Gets value as enum entry.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="returnValue"></param>
        /// <returns></returns>
        private TType GetAsEnumEntry(object value, ref bool returnValue)
        {
            // Starts from the type default so an unmatched input still returns something. Lookups
            // use AllPossibilities, not LegalPossibilities, so entries marked illegal can still be
            // converted.
            var theValue = Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition);
            if (ValueType == typeof(EnumEntry))
            {
                try
                {
                    // bool maps false to index 0 and true to index 1.
                    if (value is bool)
                    {
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == ((bool)value ? 1 : 0));
                    }
                    else if (value is byte)
                    {
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == (byte)value);
                    }
                    else if (value is sbyte)
                    {
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == (sbyte)value);
                    }
                    else if (value is int)
                    {
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == (int)value);
                    }
                    else if (value is uint)
                    {
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == (uint)value);
                    }
                    else if (value is long)
                    {
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == (long)value);
                    }
                    else if (value is ulong)
                    {
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == (ulong)value);
                    }
                    else if (value is short)
                    {
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == (short)value);
                    }
                    else if (value is ushort)
                    {
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => x.Index == (ushort)value);
                    }
                    else if (value is float)
                    {
                        // Floats and doubles match an index only when the difference is below
                        // Epsilon, so 2.0 matches index 2 while 2.5 matches no entry.
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => Math.Abs((float)x.Index - (float)value) < float.Epsilon);
                    }
                    else if (value is double)
                    {
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => Math.Abs((double)x.Index - (double)value) < double.Epsilon);
                    }
                    else if (value is EnumEntry enumEntryValue)
                    {
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => Equals(x?.Index, enumEntryValue.Index));
                    }
                    else if (value is byte[] valueOfTypeByteArray)
                    {
                        // Unsigned definitions get a trailing zero byte so BigInteger, which reads
                        // little-endian two's complement, does not take a set top bit as a sign.
                        // Example: the single byte 0xFF becomes index 255, not -1.
                        if (!DataTypeDefinition.IsSigned)
                        {
                            valueOfTypeByteArray = valueOfTypeByteArray.Append<byte>(0).ToArray();
                        }

                        var indexToCompare = new BigInteger(valueOfTypeByteArray);
                        theValue = (TType)(object)AllPossibilities?.Cast<EnumEntry>().FirstOrDefault(x => Equals(x?.Index, indexToCompare));
                    }
                }
                catch (Exception)
                {
                    // Any failure during conversion or lookup marks the result as failed instead
                    // of passing the exception on.
                    returnValue = false;
                }
            }

            // No matching entry leaves null, which is also reported as failure.
            if (theValue == null)
            {
                returnValue = false;
            }

            return theValue;
        }

        public uint GetDecimalPointShift()
        {
            // Zero when no converter is set; otherwise the converter decides for the selected
            // unit, definition and attributes.
            return UnitConverter?.GetPointShiftingFor(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) ?? 0u;
        }
        private TTarget GetAsWithOffsetHelper<TTarget>(IPhysicalUnitDefinition targetPhysicalUnitDefinition, IPhysicalUnitDefinition inputValuePhysicalUnitDefinition, TType inputValue)
        {
            // Enum and string targets return before any point shift, so only numeric results are
            // divided below.
            if (GetEnumEntryAs(out TTarget enumEntryValue, inputValue))
            {
                return enumEntryValue;
            }

            if (GetAsString(out TTarget stringValue, inputValue, inputValuePhysicalUnitDefinition))
            {
                return stringValue;
            }

            var valueWithOffset = inputValue;
            // Unit conversion needs both units. With either one missing, the target unit is
            // cleared as well, so the point shift below is computed for no unit.
            if (targetPhysicalUnitDefinition != null && inputValuePhysicalUnitDefinition != null)
            {
                valueWithOffset = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, inputValuePhysicalUnitDefinition, targetPhysicalUnitDefinition, inputValue);
            }
            else
            {
                targetPhysicalUnitDefinition = null;
            }

            var pointShift = DataModelCommonValueKnowledge.GetPointShifting(UnitConverter, targetPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes);
            // The result is divided by 10 to the power of the shift. Example: raw value 1234 with
            // shift 2 gives 12.34 as double, and an int target truncates that to 12.
            var shiftedValue = Math.Pow(10, pointShift);

            //Target Type is Double
            if (typeof(TTarget) == typeof(double))
            {
                return (TTarget)(object)(Calculator.ConvertTo<TType, double>(valueWithOffset).Item1 / shiftedValue);
            }

            //Target Type is Float
            if (typeof(TTarget) == typeof(float))
            {
                return (TTarget)(object)(float)(Calculator.ConvertTo<TType, float>(valueWithOffset).Item1 / shiftedValue);
            }

            //Target Type is byte
            if (typeof(TTarget) == typeof(byte))
            {
                // Integer targets are read as long or ulong by signedness, divided as double, then
                // cast, which truncates toward zero.
                return (TTarget)(object)(byte)(Calculator.ConvertTo<TType, ulong>(valueWithOffset).Item1 / shiftedValue);
            }

            //Target Type is sbyte
            if (typeof(TTarget) == typeof(sbyte))
            {
                return (TTarget)(object)(sbyte)(Calculator.ConvertTo<TType, long>(valueWithOffset).Item1 / shiftedValue);
            }

            //Target Type is short
            if (typeof(TTarget) == typeof(short))
            {
                return (TTarget)(object)(short)(Calculator.ConvertTo<TType, long>(valueWithOffset).Item1 / shiftedValue);
            }

            //Target Type is ushort
            if (typeof(TTarget) == typeof(ushort))
            {
                return (TTarget)(object)(ushort)(Calculator.ConvertTo<TType, ulong>(valueWithOffset).Item1 / shiftedValue);
            }

            //Target Type is int
            if (typeof(TTarget) == typeof(int))
            {
                return (TTarget)(object)(int)(Calculator.ConvertTo<TType, long>(valueWithOffset).Item1 / shiftedValue);
            }

            //Target Type is uint
            if (typeof(TTarget) == typeof(uint))
            {
                return (TTarget)(object)(uint)(Calculator.ConvertTo<TType, ulong>(valueWithOffset).Item1 / shiftedValue);
            }

            //Target Type is long
            if (typeof(TTarget) == typeof(long))
            {
                return (TTarget)(object)(long)(Calculator.ConvertTo<TType, long>(valueWithOffset).Item1 / shiftedValue);
            }

            //Target Type is ulong
            if (typeof(TTarget) == typeof(ulong))
            {
                return (TTarget)(object)(ulong)(Calculator.ConvertTo<TType, ulong>(valueWithOffset).Item1 / shiftedValue);
            }

            // Other targets, such as bool or byte arrays, are cast without any shift.
            return Calculator.ConvertTo<TType, TTarget>(valueWithOffset).Item1;
        }

        /// <summary>
        /// Inverse of the offset read: the input is multiplied by 10 to the power of its unit's
        /// point shift, cast to TType, then converted to the target unit when both units are given.
        /// Example: 12.5 with shift 1 becomes 125. Enum and string parameters skip the shift and
        /// use the enum lookup or text parsing.
        /// </summary>
        private protected TType SetAsWithOffsetHelper<TValue>(TValue value, IPhysicalUnitDefinition valueDefinition, IPhysicalUnitDefinition targetDefinition, ref bool returnValue)
        {
            TType valueAsTType;

            if (typeof(TType) == typeof(EnumEntry))
            {
                valueAsTType = GetAsEnumEntry(value, ref returnValue);
            }
            else if (typeof(TType) == typeof(string))
            {
                valueAsTType = GetStringAs(value, ref returnValue);
            }
            else
            {
                var pointShift = 0u;
                // Without a unit for the input the shift stays 0, so the factor below is 1.
                if (valueDefinition != null)
                {
                    pointShift = DataModelCommonValueKnowledge.GetPointShifting(UnitConverter, valueDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes);
                }

                var shiftedValue = Math.Pow(10, pointShift);

                //Value Type is double
                if (value is double)
                {
                    var (item1, item2) = Calculator.ConvertTo<double, TType>((double)(object)value * shiftedValue);
                    if (valueDefinition == null || targetDefinition == null)
                    {
                        valueAsTType = item1;
                    }
                    else
                    {
                        valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                    }

                    returnValue = item2;
                }
                //Value Type is float
                else if (value is float)
                {
                    var (item1, item2) = Calculator.ConvertTo<float, TType>((float)((float)(object)value * shiftedValue));
                    if (valueDefinition == null || targetDefinition == null)
                    {
                        valueAsTType = item1;
                    }
                    else
                    {
                        valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                    }

                    returnValue = item2;
                }
                //Value Type is byte
                else if (value is byte)
                {
                    // Integer inputs are multiplied as double and cast back to ulong or long, so a
                    // fractional product is truncated before Calculator converts it to TType.
                    var (item1, item2) = Calculator.ConvertTo<ulong, TType>((ulong)((byte)(object)value * shiftedValue));
                    if (valueDefinition == null || targetDefinition == null)
                    {
                        valueAsTType = item1;
                    }
                    else
                    {
                        valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                    }

                    returnValue = item2;
                }
                //Value Type is sbyte
                else if (value is sbyte)
                {
                    var (item1, item2) = Calculator.ConvertTo<long, TType>((long)((sbyte)(object)value * shiftedValue));
                    if (valueDefinition == null || targetDefinition == null)
                    {
                        valueAsTType = item1;
                    }
                    else
                    {
                        valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                    }

                    returnValue = item2;
                }
                //Value Type is short
                else if (value is short)
                {
                    var (item1, item2) = Calculator.ConvertTo<long, TType>((long)((short)(object)value * shiftedValue));
                    if (valueDefinition == null || targetDefinition == null)
                    {
                        valueAsTType = item1;
                    }
                    else
                    {
                        valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                    }

                    returnValue = item2;
                }
                //Value Type is ushort
                else if (value is ushort)
                {
                    var (item1, item2) = Calculator.ConvertTo<ulong, TType>((ulong)((ushort)(object)value * shiftedValue));
                    if (valueDefinition == null || targetDefinition == null)
                    {
                        valueAsTType = item1;
                    }
                    else
                    {
                        valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                    }

                    returnValue = item2;
                }
                //Value Type is int
                else if (value is int)
                {
                    var (item1, item2) = Calculator.ConvertTo<long, TType>((long)((int)(object)value * shiftedValue));
                    if (valueDefinition == null || targetDefinition == null)
                    {
                        valueAsTType = item1;
                    }
                    else
                    {
                        valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                    }

                    returnValue = item2;
                }
                //Value Type is uint
                else if (value is uint)
                {
                    var (item1, item2) = Calculator.ConvertTo<ulong, TType>((ulong)((uint)(object)value * shiftedValue));
                    if (valueDefinition == null || targetDefinition == null)
                    {
                        valueAsTType = item1;
                    }
                    else
                    {
                        valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                    }

                    returnValue = item2;
                }
                //Value Type is long
                else if (value is long)
                {
                    var (item1, item2) = Calculator.ConvertTo<long, TType>((long)((long)(object)value * shiftedValue));
                    if (valueDefinition == null || targetDefinition == null)
                    {
                        valueAsTType = item1;
                    }
                    else
                    {
                        valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                    }

                    returnValue = item2;
                }
                //Value Type is ulong
                else if (value is ulong)
                {
                    var (item1, item2) = Calculator.ConvertTo<ulong, TType>((ulong)((ulong)(object)value * shiftedValue));
                    if (valueDefinition == null || targetDefinition == null)
                    {
                        valueAsTType = item1;
                    }
                    else
                    {
                        valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                    }

                    returnValue = item2;
                }
                else
                {
                    // Input types not handled above are cast by Calculator without any shift.
                    var (item1, item2) = Calculator.ConvertTo<TValue, TType>(value);
                    if (valueDefinition == null || targetDefinition == null)
                    {
                        valueAsTType = item1;
                    }
                    else
                    {
                        valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                    }

                    returnValue = item2;
                }
            }

            return valueAsTType;
        }

        /// <summary>
        /// Converts a value of any type to TType without point shift. Order: enum lookup, text
        /// parsing when either side is a string, byte arrays fitted to ByteCount, then Calculator
        /// casts by primitive type, each followed by conversion from valueDefinition to
        /// targetDefinition. The ref flag reports conversion success.
        /// </summary>
        private protected TType SetAsHelper<TValue>(TValue value, IPhysicalUnitDefinition valueDefinition, IPhysicalUnitDefinition targetDefinition, ref bool returnValue)
        {
            TType valueAsTType;

            if (typeof(TType) == typeof(EnumEntry))
            {
                valueAsTType = GetAsEnumEntry(value, ref returnValue);
            }
            else if (typeof(TValue) == typeof(string) || typeof(TType) == typeof(string))
            {
                valueAsTType = GetStringAs(value, ref returnValue);
            }
            else if (typeof(TType) == typeof(byte[]))
            {
                // Same fitting as in ObjectValueToString: truncated or zero-padded to exactly
                // ByteCount bytes.
                var (item1, item2) = Calculator.ConvertTo<byte[]>(value);
                var resizeArray = item1;
                if (resizeArray.Length > DataTypeDefinition.ByteCount)
                {
                    resizeArray = resizeArray.Take((int)DataTypeDefinition.ByteCount).ToArray();
                }

                var byteArray = new byte[(int)DataTypeDefinition.ByteCount];
                resizeArray.CopyTo(byteArray, 0);
                valueAsTType = (TType)(object)byteArray;
                returnValue = item2;
            }
            else if ((value as bool?).HasValue)
            {
                // "value as bool?" is non-null only when the generic value is a bool at runtime,
                // so each branch picks the matching primitive without knowing TValue at compile
                // time.
                var (item1, item2) = Calculator.ConvertTo<bool, TType>(((bool?)(object)value).Value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            else if ((value as byte?).HasValue)
            {
                var (item1, item2) = Calculator.ConvertTo<byte, TType>(((byte?)(object)value).Value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            else if ((value as sbyte?).HasValue)
            {
                var (item1, item2) = Calculator.ConvertTo<sbyte, TType>(((sbyte?)(object)value).Value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            else if ((value as short?).HasValue)
            {
                var (item1, item2) = Calculator.ConvertTo<short, TType>(((short?)(object)value).Value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            else if ((value as ushort?).HasValue)
            {
                var (item1, item2) = Calculator.ConvertTo<ushort, TType>(((ushort?)(object)value).Value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            else if ((value as int?).HasValue)
            {
                var (item1, item2) = Calculator.ConvertTo<int, TType>(((int?)(object)value).Value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            else if ((value as uint?).HasValue)
            {
                var (item1, item2) = Calculator.ConvertTo<uint, TType>(((uint?)(object)value).Value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            else if ((value as long?).HasValue)
            {
                var (item1, item2) = Calculator.ConvertTo<long, TType>(((long?)(object)value).Value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            else if ((value as ulong?).HasValue)
            {
                var (item1, item2) = Calculator.ConvertTo<ulong, TType>(((ulong?)(object)value).Value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            else if ((value as float?).HasValue)
            {
                var (item1, item2) = Calculator.ConvertTo<float, TType>(((float?)(object)value).Value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            else if ((value as double?).HasValue)
            {
                var (item1, item2) = Calculator.ConvertTo<double, TType>(((double?)(object)value).Value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            else
            {
                // Types not matched above are cast by Calculator from TValue directly and then
                // unit converted.
                var (item1, item2) = Calculator.ConvertTo<TValue, TType>(value);
                valueAsTType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueDefinition, targetDefinition, item1);
                returnValue = item2;
            }
            return valueAsTType;
        }
        #endregion

        #region Unit and Validation

        public void SetUnitOverride(string unitOverride)
        {
            // The override takes effect in Unit at once; the selected unit and all conversions
            // stay as they are.
            _unitOverride = unitOverride;
            OnPropertyChanged(nameof(Unit));
        }

        public void ResetUnitOverride()
        {
            _unitOverride = null;
            OnPropertyChanged(nameof(Unit));
        }

        private void UnitConverterInitialized()
        {
            // Called only from the UnitConverter setter when a first converter arrives.
            ApplyValueToBindableValueText();
        }

        private bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes);
        }

        protected virtual bool TryParse(string text, ref TType returnValue)
        {
            // Parses against AllPossibilities, so text naming an entry marked illegal still
            // parses; a null Knowledge counts as a failed parse.
            var parseResult = Knowledge?.TryParse(text, ref returnValue, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes, AllPossibilities);
            return parseResult != null && parseResult.Value;
        }

        protected virtual string ValueToString(TType value, bool exponentialAllowed, bool getFullValue = false)
        {
            // getFullValue selects the full-precision text over the shortened one; validation uses
            // the full form to compare with limits.
            return Knowledge?.ValueToString(value, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes, exponentialAllowed, getFullValue);
        }

        private string ClearText(string value)
        {
            return Knowledge?.ClearText(value, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes);
        }

        /// <summary>
        /// After the base notification, a change of ObjectValue, or an all-properties notification
        /// with a null or empty name, also announces ValueInHexText and LegalPossibilities, since
        /// both depend on the value. Those two names do not meet the condition, so the recursion
        /// stops after one level.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (string.IsNullOrEmpty(propertyName) || propertyName == nameof(ObjectValue))
            {
                OnPropertyChanged(nameof(ValueInHexText));
                OnPropertyChanged(nameof(LegalPossibilities));
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Validates the full text in a fixed order and stops at the first blocking case: disabled
        /// validation, empty text, illegal signs, an invalid enum entry or unparsable enum text.
        /// Otherwise it collects possibility warnings, list, limit and parse checks for numbers,
        /// regex checks for strings and the derived hook, then sets both internal flags.
        /// </summary>
        private void CheckBindableValueForContainingErrorsAndWarnings()
        {
            var hasErrors = false;
            var hasWarnings = false;

            // Implementation of source is costly. Therefore access once and save pointer.
            var currentCultureInfo = CommonValueKnowledge.GetCleanCurrentCultureInfo();

            // The full text is read, not the short one, so limits are compared at full precision.
            var bindableValueText = FullBindableValueText;

            // Brace yourself! No conditionals following. Just the
            // repeated cleanup of fixed errors warnings.
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueIsEmptyError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueIllegalSignsError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueForMinimumError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueForMaximumError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueForParseError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueForMaxCharactersError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueForIllegalEnumItemError));

            ParseWarnings.RemoveAll(x => Equals(x, IssueCause.ValueForMinimumWarning));
            ParseWarnings.RemoveAll(x => Equals(x, IssueCause.ValueForMaximumWarning));
            ParseWarnings.RemoveAll(x => Equals(x?.IssueCauseKey, "PossibilityWarning"));
            ParseWarnings.RemoveAll(x => Equals(x?.IssueCauseKey, "NoTextPossibilityWarning"));
            ParseErrors.RemoveAll(x => Equals(x?.IssueCauseKey, "CheckRegexError"));
            ParseWarnings.RemoveAll(x => Equals(x?.IssueCauseKey, "CheckRegexWarning"));

            // With validation disabled the issues removed above stay removed and both internal
            // flags become false.
            if (IsValidationDisabled)
            {
                HasInternalErrors = hasErrors;
                HasInternalWarnings = hasWarnings;
                ConflictingWarningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();
                return;
            }

            // Empty or whitespace text is an error unless the value type allows it, which by
            // default means a string Value. When it is allowed, only the derived hook still runs.
            var hasNoSign = HasNoSign(bindableValueText);
            if (hasNoSign && !IsEmptyBindableValueTextAllowed())
            {
                ParseErrors.Add(IssueCause.ValueIsEmptyError);
                hasErrors = true;
                HasInternalErrors = hasErrors;
                HasInternalWarnings = hasWarnings;
                ConflictingWarningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();
                return;
            }

            if (hasNoSign)
            {
                var (hasEmptyImplErrors, hasEmptyImplWarnings) = CheckBindableValueForImplementationSpecifics(bindableValueText);
                HasInternalErrors = hasErrors || hasEmptyImplErrors;
                HasInternalWarnings = hasWarnings || hasEmptyImplWarnings;
                ConflictingWarningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();
                return;
            }

            // Illegal signs in the cleared text end validation with an error. For float and double
            // a NaN Value suppresses that error, but validation still ends here.
            var hasIllegalSign = HasIllegalSign(ClearText(bindableValueText));
            if (hasIllegalSign && Value is float)
            {
                if (!float.NaN.Equals(Value))
                {
                    ParseErrors.Add(IssueCause.ValueIllegalSignsError);
                    hasErrors = true;
                }

                HasInternalErrors = hasErrors;
                HasInternalWarnings = hasWarnings;
                ConflictingWarningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();
                return;
            }

            if (hasIllegalSign && Value is double)
            {
                if (!double.NaN.Equals(Value))
                {
                    ParseErrors.Add(IssueCause.ValueIllegalSignsError);
                    hasErrors = true;
                }

                HasInternalErrors = hasErrors;
                HasInternalWarnings = hasWarnings;
                ConflictingWarningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();
                return;
            }

            if (hasIllegalSign)
            {
                ParseErrors.Add(IssueCause.ValueIllegalSignsError);
                hasErrors = true;
                HasInternalErrors = hasErrors;
                HasInternalWarnings = hasWarnings;
                ConflictingWarningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();
                return;
            }

            // An enum value whose index is not among LegalPossibilities, or that has no list at
            // all, is an error; so is text that is empty or does not parse.
            if (Value is EnumEntry enumEntry)
            {
                if (LegalPossibilities?.Cast<EnumEntry>().All(x => x.Index != enumEntry.Index) ?? true)
                {
                    ParseErrors.Add(IssueCause.ValueForIllegalEnumItemError);
                    hasErrors = true;
                    HasInternalErrors = hasErrors;
                    HasInternalWarnings = hasWarnings;
                    ConflictingWarningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();
                    return;
                }

                var parsedValue = default(TType);
                if (string.IsNullOrWhiteSpace(bindableValueText) || !TryParse(ClearText(bindableValueText), ref parsedValue))
                {
                    ParseErrors.Add(IssueCause.ValueForParseError);
                    hasErrors = true;
                    HasInternalErrors = hasErrors;
                    HasInternalWarnings = hasWarnings;
                    ConflictingWarningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();
                    return;
                }
            }

            if (Value is EnumEntry)
            {
                // A warning possibility conflicts when its value, or for enum entries its
                // default-language name, equals the short BindableValueText. The messages of all
                // conflicts are joined into one PossibilityWarning.
                ConflictingWarningPossibilities = WarningPossibilities
                    .Where(x => x.Item1 is EnumEntry possibilityEntry
                        ? Equals(possibilityEntry.Name.DefaultValue, BindableValueText)
                        : Equals(x.Item1.ToString(), BindableValueText))
                    .ToList();

                if (ConflictingWarningPossibilities.Any())
                {
                    var possibilityMessage = string.Empty;
                    foreach (var conflictingPossibility in ConflictingWarningPossibilities)
                    {
                        possibilityMessage += Environment.NewLine + conflictingPossibility?.Item3?.MessageText;
                    }

                    ParseWarnings.Add(new IssueCause("PossibilityWarning", string.Format(Localization.Localization.LocalizedTexts.ParameterValueBasePossibilityWarning, possibilityMessage)));
                    hasWarnings = true;
                }
            }
            else if (Value is string)
            {
                // For strings the possibility value's ToString text is compared with the short
                // text, with the same joined PossibilityWarning.
                ConflictingWarningPossibilities = WarningPossibilities
                    .Where(x => Equals(x.Item1.ToString(), BindableValueText))
                    .ToList();

                if (ConflictingWarningPossibilities.Any())
                {
                    var possibilityMessage = string.Empty;
                    foreach (var conflictingPossibility in ConflictingWarningPossibilities)
                    {
                        possibilityMessage += Environment.NewLine + conflictingPossibility?.Item3?.MessageText;
                    }

                    ParseWarnings.Add(new IssueCause("PossibilityWarning", string.Format(Localization.Localization.LocalizedTexts.ParameterValueBasePossibilityWarning, possibilityMessage)));
                    hasWarnings = true;
                }
            }
            else
            {
                ConflictingWarningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();
            }

            // Numeric checks. When a possibility list exists, the cleared text must equal the full
            // text of one entry, otherwise ValueForIllegalEnumItemError ends validation; a null
            // list skips this step.
            if (Value is byte || Value is sbyte || Value is short || Value is ushort || Value is int || Value is uint || Value is long || Value is ulong || Value is float || Value is double)
            {
                if (LegalPossibilities?.Cast<TType>().All(x => !Equals(ValueToString(x, false, true), ClearText(bindableValueText))) ?? false)
                {
                    ParseErrors.Add(IssueCause.ValueForIllegalEnumItemError);
                    hasErrors = true;
                    HasInternalErrors = hasErrors;
                    HasInternalWarnings = hasWarnings;
                    ConflictingWarningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();
                    return;
                }

                // Limits are checked against the text and, while the text is unchanged, also
                // against the formatted Value, so a stored value outside the limits is reported
                // even when its text was never typed.
                var valueText = ClearText(ValueToString(Value, false, true));

                if (HasTextNumberSmallerThanMinimum(ClearText(bindableValueText), Minimum) || !BindableValueTextChanged && HasTextNumberSmallerThanMinimum(valueText, Minimum))
                {
                    ParseErrors.Add(IssueCause.ValueForMinimumError);
                    hasErrors = true;
                }

                if (HasTextNumberBiggerThanMaximum(ClearText(bindableValueText), Maximum) || !BindableValueTextChanged && HasTextNumberBiggerThanMaximum(valueText, Maximum))
                {
                    ParseErrors.Add(IssueCause.ValueForMaximumError);
                    hasErrors = true;
                }

                // Additional limits only add warnings and are checked only when they exist.
                if (AdditionalMinimumExists)
                {
                    if (HasTextNumberSmallerThanMinimum(ClearText(bindableValueText), AdditionalMinimum) || !BindableValueTextChanged && HasTextNumberSmallerThanMinimum(valueText, AdditionalMinimum))
                    {
                        ParseWarnings.Add(IssueCause.ValueForMinimumWarning);
                        hasWarnings = true;
                    }
                }

                if (AdditionalMaximumExists)
                {
                    if (HasTextNumberBiggerThanMaximum(ClearText(bindableValueText), AdditionalMaximum) || !BindableValueTextChanged && HasTextNumberBiggerThanMaximum(valueText, AdditionalMaximum))
                    {
                        ParseWarnings.Add(IssueCause.ValueForMaximumWarning);
                        hasWarnings = true;
                    }
                }

                // A lone negative sign of the current culture, a text without any digit or a text
                // that does not parse is a parse error.
                if ((!string.IsNullOrWhiteSpace(bindableValueText) && Equals(bindableValueText.Trim(), currentCultureInfo.NumberFormat.NegativeSign))
                    || HasParseProblem(ClearText(bindableValueText)))
                {
                    ParseErrors.Add(IssueCause.ValueForParseError);
                    hasErrors = true;
                }
            }

            if (Value is string)
            {
                // Regex and length checks apply to string values only and run after the
                // possibility warnings.
                var (hasRegexErrors, hasRegexWarnings) = CheckBindableValueForRegexValidation(bindableValueText);
                hasErrors |= hasRegexErrors;
                hasWarnings |= hasRegexWarnings;
            }

            // The derived hook runs last and its results are combined with the base results by OR.
            var (hasImplErrors, hasImplWarnings) = CheckBindableValueForImplementationSpecifics(bindableValueText);

            HasInternalErrors = hasErrors || hasImplErrors;
            HasInternalWarnings = hasWarnings || hasImplWarnings;
        }

        /// <summary>
        /// Signless means the text is not empty, containing numbers and plus/minus letters.
        /// So the other checks are mostly a subset of this check. Inheritendent classes may override
        /// this behavior by returning false;
        /// </summary>
        protected virtual bool IsEmptyBindableValueTextAllowed()
        {
            // A null string Value does not count as a string here, so empty text is then an error.
            return Value is string;
        }

        /// <summary>
        /// CheckImplementationSpecifics. Checks the input for exceptions in the implementing classes.
        /// </summary>
        /// <returns></returns>
        protected virtual (bool HasErrors, bool HasWarnings) CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            // The base implementation reports no issues.
            return (false, false);
        }

        /// <summary>
        /// Reformats both texts from Value and clears BindableValueTextChanged. The short text is
        /// set first and copied into the full text; the full text is then replaced by its
        /// full-precision form, so validation can run for each assignment and the last run sees the
        /// full text.
        /// </summary>
        protected void ApplyValueToBindableValueText()
        {
            // ReSharper disable once ExplicitCallerInfoArgument
            BindableValueText = ValueToString(Value, false);
            FullBindableValueText = ValueToString(Value, false, true);

            // The short-text setter marked the text as changed; it now mirrors Value again, so the
            // flag is cleared.
            BindableValueTextChanged = false;
        }

        /// <summary>
        /// Checks whether the bindableValueText is smaller than the given minimum.
        /// </summary>
        /// <param name="bindableValueText"></param>
        /// <param name="minimum"></param>
        /// <returns></returns>
        private bool HasTextNumberSmallerThanMinimum(string bindableValueText, TType minimum)
        {
            // Empty text is never below a limit. The limit is formatted at full precision and
            // cleared like the text, so both are compared in the same form.
            if (string.IsNullOrEmpty(bindableValueText))
            {
                return false;
            }

            var minimumText = ClearText(ValueToString(minimum, false, true));

            return ParameterValueBaseHelper.HasTextNumberSmallerThanMinimumText(bindableValueText, minimumText);
        }

        /// <summary>
        /// Same comparison as HasTextNumberSmallerThanMinimum against the maximum; empty text is
        /// never above a limit.
        /// </summary>
        public bool HasTextNumberBiggerThanMaximum(string bindableValueText, TType maximum)
        {
            if (string.IsNullOrEmpty(bindableValueText))
            {
                return false;
            }

            var maximumText = ClearText(ValueToString(maximum, false, true));
            return ParameterValueBaseHelper.HasTextNumberBiggerThanMaximumText(bindableValueText, maximumText);
        }

        private bool HasParseProblem(string bindableValueText)
        {
            // A null text is a parse problem.
            if (bindableValueText == null)
            {
                return true;
            }

            var noDigitPresent = !Regex.IsMatch(bindableValueText, "\\d");
            var theValue = Value;
            // Parses into a copy of Value so the stored value stays untouched; a text with no
            // digit fails even when parsing succeeds.
            var hasParseProblem = !TryParse(bindableValueText, ref theValue);


            return noDigitPresent || hasParseProblem;
        }
        private bool HasNoSign(string bindableValueText)
        {
            // Whitespace-only text counts as empty, the same as null or an empty string.
            return string.IsNullOrWhiteSpace(bindableValueText);
        }

        /// <summary>
        ///     This event is emitted, whenever the BindableValue is actually applied to the value BindableValue.
        /// </summary>
        protected internal void OnBindableValueTextIsApplied()
        {
            // Raised after both texts mirror Value, at the end of each apply path.
            BindableValueTextIsApplied?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Search

        /// <summary>
        /// A null search text matches every parameter. Otherwise the wildcard pattern is tried
        /// case-insensitively on the short or full name, the address, the full name and the
        /// bindable text, then as a number, and finally through the derived SearchText.
        /// </summary>
        public bool ContainsText(string searchText, bool useFullNameSearch = false)
        {
            if (searchText == null)
            {
                return true;
            }

            var searchRegex = new Regex(SearchHelper.WildcardToRegex(searchText), RegexOptions.IgnoreCase);

            var secondaryText = useFullNameSearch ? Name.Value : ShortName.Value;

            if (secondaryText != null && searchRegex.IsMatch(secondaryText))
            {
                return true;
            }

            //There is no dependency in dataModel. So we search directly.
            var addresstext = AddressString;
            if (addresstext != null && searchRegex.IsMatch(addresstext))
            {
                return true;
            }

            //Search in name.
            var nameText = Name.Value;

            if (nameText != null && searchRegex.IsMatch(nameText))
            {
                return true;
            }

            //Search string type.
            if (DataTypeDefinition?.GetSpecialTypeFormat() != SpecialTypeFormat.Boolean)
            {
                // Values with a boolean special format skip the text match; a null text is matched
                // as empty.
                var bindableValueText = BindableValueText ?? string.Empty;
                if (searchRegex.IsMatch(bindableValueText))
                {
                    return true;
                }

            }

            // Search for value;
            if (Value == null)
            {
                // A null Value ends the search before the numeric compare and the derived
                // SearchText.
                return false;
            }

            //Building CurrentNumberFormatInfo and Value as double. 
            var currentCultureInfo = CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo();
            // The search text is parsed as a double and matches when it lies within 0.0001 of the
            // offset-adjusted value. Example: value 1234 with point shift 2 matches a search for
            // 12.34.
            var valueShifted = GetAsWithOffset<double>();
            var searchValue = 0d;

            //Making Number Compare
            if (DataTypeKnowledgeFactory.GetKnowledge<double>().TryParse(searchText, ref searchValue, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes, LegalPossibilities, currentCultureInfo)
                && (Math.Abs(valueShifted - searchValue) < 0.0001))
            {
                return true;
            }

            return SearchText(searchText, searchRegex);
        }


        /// <summary>
        /// Derived classes supply the raw possibility lists; LegalPossibilities filters the first
        /// one, and SearchText is the last step of ContainsText.
        /// </summary>
        protected abstract IEnumerable GetContainerLegalPossibilities();
        protected abstract IEnumerable GetContainerAllPossibilities();
        protected abstract bool SearchText(string searchText, Regex regex);

        #endregion
        /// <summary>
        /// Converts the given value to TType as the setters do, numeric values from
        /// valueUnitDefinition, or the selected unit when none is given, to the selected unit, and
        /// stores it once. The return value reports conversion success, also when the entry was
        /// already present.
        /// </summary>
        public bool AddIllegalPossibility<TValue>(TValue possibility, IPhysicalUnitDefinition valueUnitDefinition = null)
        {
            TType possibilityAsType;
            var isOk = true;

            if (typeof(TType) == typeof(EnumEntry))
            {
                possibilityAsType = GetAsEnumEntry(possibility, ref isOk);
            }
            else if (typeof(TType) == typeof(string))
            {
                possibilityAsType = GetStringAs(possibility, ref isOk);
            }
            else if (typeof(TType) == typeof(byte[]))
            {
                var (item1, item2) = Calculator.ConvertTo<TValue, TType>(possibility);
                var resizeArray = (byte[])(object)item1;
                if (resizeArray.Length > DataTypeDefinition.ByteCount)
                {
                    resizeArray = resizeArray.Take((int)DataTypeDefinition.ByteCount).ToArray();
                }

                var byteArray = new byte[(int)DataTypeDefinition.ByteCount];
                resizeArray.CopyTo(byteArray, 0);
                possibilityAsType = (TType)(object)byteArray;
                isOk = item2;
            }
            else
            {
                var (item1, item2) = Calculator.ConvertTo<TValue, TType>(possibility);
                possibilityAsType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueUnitDefinition ?? SelectedPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, item1);
                isOk = item2;
            }

            // Contains uses default equality; a repeat returns without announcing
            // LegalPossibilities.
            if (_illegalPossibilities.Contains(possibilityAsType))
            {
                return isOk;
            }

            _illegalPossibilities.Add(possibilityAsType);

            OnPropertyChanged(nameof(LegalPossibilities));
            return isOk;
        }

        /// <summary>
        /// Converts the same way as AddIllegalPossibility, so the same input finds the entry that
        /// was stored for it.
        /// </summary>
        public bool RemoveIllegalPossibility<TValue>(TValue possibility, IPhysicalUnitDefinition valueUnitDefinition = null)
        {
            TType possibilityAsType;
            var isOk = true;

            if (typeof(TType) == typeof(EnumEntry))
            {
                possibilityAsType = GetAsEnumEntry(possibility, ref isOk);
            }
            else if (typeof(TType) == typeof(string))
            {
                possibilityAsType = GetStringAs(possibility, ref isOk);
            }
            else if (typeof(TType) == typeof(byte[]))
            {
                var (item1, item2) = Calculator.ConvertTo<TValue, TType>(possibility);
                var resizeArray = (byte[])(object)item1;
                if (resizeArray.Length > DataTypeDefinition.ByteCount)
                {
                    resizeArray = resizeArray.Take((int)DataTypeDefinition.ByteCount).ToArray();
                }

                var byteArray = new byte[(int)DataTypeDefinition.ByteCount];
                resizeArray.CopyTo(byteArray, 0);
                possibilityAsType = (TType)(object)byteArray;
                isOk = item2;
            }
            else
            {
                var (item1, item2) = Calculator.ConvertTo<TValue, TType>(possibility);
                possibilityAsType = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, valueUnitDefinition ?? SelectedPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, item1);
                isOk = item2;
            }

            if (!_illegalPossibilities.Contains(possibilityAsType))
            {
                return isOk;
            }

            _illegalPossibilities.Remove(possibilityAsType);

            OnPropertyChanged(nameof(LegalPossibilities));
            return isOk;
        }

        public void RemoveAllIllegalPossibilities()
        {
            // Announces LegalPossibilities even when the list was already empty.
            _illegalPossibilities.Clear();
            OnPropertyChanged(nameof(LegalPossibilities));
        }

        public bool UpdateCommonValues(object owner, IReadOnlyCollection<(object value, LocalizedString valueDescription, IPhysicalUnitDefinition bindableValueUnit)> list)
        {
            // Enum parameters do not take common values and return false at once.
            if (typeof(TType) == typeof(EnumEntry))
            {
                return false;
            }

            // A null owner or a null or empty list changes nothing and returns false.
            if (owner == null || list?.Any() != true)
            {
                return false;
            }

            bool anyUpdates = false;
            bool isDuplicate = false;

            lock (_commonValuesLock)
            {
                // The owner's old entries go first, so the repeat check below finds only repeats
                // inside the new list.
                _commonValues.RemoveAll(x => Equals(x.commonValueOwner, owner));
                foreach (var (commonValue, descriptionValue, physicalUnitDefinition) in list)
                {
                    var newCommonValue = CreateCommonValue(owner, (commonValue, descriptionValue, physicalUnitDefinition));

                    // On a repeated value the loop stops and the method returns false. Entries
                    // added before it stay, and the change events are still raised.
                    if (_commonValues?.Any(x => x.commonValueOwner == newCommonValue.commonValueOwner && Equals(x.commonValue, newCommonValue.commonValue)) == true)
                    {
                        // Common Value is already added.
                        isDuplicate = true;
                        break;
                    }

                    _commonValues?.Add(newCommonValue);
                    anyUpdates = true;
                }
            }

            // The three common-value properties are announced even when the loop stopped at a
            // repeat.
            OnPropertyChanged(nameof(CommonValues));
            OnPropertyChanged(nameof(HasCommonBindableValues));
            OnPropertyChanged(nameof(CommonBindableValues));
            // True only when at least one entry was added and no repeat was met.
            return anyUpdates && !isDuplicate;
        }

        /// <summary>
        /// Creates the common value from a commonValue tuple by converting it into this parameter.
        /// </summary>
        /// <param name="owner">the Owner of the common value</param>
        /// <param name="valueTuple">the valueTuple cosisting of <see cref="commonValue"/>, the <see cref="descriptionValue"/> witch is the Name and physicalUnitDefinition witch is used as Unit.</param>
        /// <returns></returns>
        private (object commonValueOwner, TType commonValue, LocalizedString descriptionValue) CreateCommonValue(object owner, (object commonValue, LocalizedString descriptionValue, IPhysicalUnitDefinition physicalUnitDefinition) valueTuple)
        {
            if (valueTuple.GetType() == typeof(TType))
            {
                var commonValue = GetValueInUnit(valueTuple.commonValue, valueTuple.physicalUnitDefinition);
                return (owner, commonValue, valueTuple.descriptionValue);
            }

            // The value is cast to TType by Calculator; on failure the default tuple is returned,
            // with a null owner and description. On success it is converted from its own unit into
            // the selected unit.
            var (item1, item2) = Calculator.ConvertTo<TType>(valueTuple.commonValue);
            if (!item2)
            {
                return default;
            }

            var theValue = GetValueInUnit(item1, valueTuple.physicalUnitDefinition);
            return (owner, theValue, valueTuple.descriptionValue);
        }
        public bool RemoveCommonValues(object owner)
        {
            bool valueRemoved;
            lock (_commonValuesLock)
            {
                // The events are raised only when the owner had at least one entry.
                valueRemoved = _commonValues.Any(x => Equals(x.commonValueOwner, owner));
                _commonValues.RemoveAll(x => Equals(x.commonValueOwner, owner));
            }

            if (valueRemoved)
            {
                OnPropertyChanged(nameof(CommonValues));
                OnPropertyChanged(nameof(HasCommonBindableValues));
                OnPropertyChanged(nameof(CommonBindableValues));
            }

            return valueRemoved;
        }
        public void AddErrorRegex(IValidationRegex validationRegex)
        {
            // A null list or a regex already present is ignored; adding a new one revalidates.
            if (ErrorRegexes?.Contains(validationRegex) != false)
            {
                return;
            }

            ErrorRegexes?.Add(validationRegex);
            Validate();
        }

        public void RemoveErrorRegex(string keyText)
        {
            // Removes every regex with that key and revalidates, even when none matched.
            ErrorRegexes?.RemoveAll(x => x.KeyText == keyText);
            Validate();
        }

        public void AddWarningRegex(IValidationRegex validationRegex)
        {
            // Adds only when the list exists and does not already contain the regex, then
            // revalidates.
            if (WarningRegexes?.Contains(validationRegex) == false)
            {
                WarningRegexes?.Add(validationRegex);
                Validate();
            }
        }

        public void RemoveWarningRegex(string keyText)
        {
            // Removes every warning regex with that key and revalidates, even when none matched.
            WarningRegexes?.RemoveAll(x => x.KeyText == keyText);
            Validate();
        }
    

        /// <summary>
        /// A TType argument is compared directly by Knowledge. A primitive is compared after
        /// converting Value into that primitive type, and a string is parsed against
        /// AllPossibilities and compared as TType. Anything else, including null, is not
        /// equivalent. Example: for a double parameter holding 3.0, an int 3 is compared with
        /// GetAs&lt;int&gt;() of the value.
        /// </summary>
        public bool IsValueEquivalentTo(object equivalentValue)
        {
            if (equivalentValue is TType value)
            {
                return Knowledge.AreValuesEqual(Value, value);
            }

            if (equivalentValue is bool valueOfTypeBool)
            {
                return IsValueEquivalentTo(valueOfTypeBool);
            }

            if (equivalentValue is byte valueOfTypeByte)
            {
                return IsValueEquivalentTo(valueOfTypeByte);
            }

            if (equivalentValue is sbyte valueOfTypeSByte)
            {
                return IsValueEquivalentTo(valueOfTypeSByte);
            }

            if (equivalentValue is short valueOfTypeShort)
            {
                return IsValueEquivalentTo(valueOfTypeShort);
            }

            if (equivalentValue is ushort valueOfTypeUShort)
            {
                return IsValueEquivalentTo(valueOfTypeUShort);
            }

            if (equivalentValue is int valueOfTypeInt)
            {
                return IsValueEquivalentTo(valueOfTypeInt);
            }

            if (equivalentValue is uint valueOfTypeUInt)
            {
                return IsValueEquivalentTo(valueOfTypeUInt);
            }

            if (equivalentValue is long valueOfTypeLong)
            {
                return IsValueEquivalentTo(valueOfTypeLong);
            }

            if (equivalentValue is ulong valueOfTypeULong)
            {
                return IsValueEquivalentTo(valueOfTypeULong);
            }

            if (equivalentValue is float valueOfTypeFloat)
            {
                return IsValueEquivalentTo(valueOfTypeFloat);
            }

            if (equivalentValue is double valueOfTypeDouble)
            {
                return IsValueEquivalentTo(valueOfTypeDouble);
            }

            if (equivalentValue is string valueOfTypeString)
            {
                var comparableValue = default(TType);
                if (Knowledge.TryParse(valueOfTypeString, ref comparableValue, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes, AllPossibilities))
                {
                    return Knowledge.AreValuesEqual(Value, comparableValue);
                }
            }

            return false;
        }

        private bool IsValueEquivalentTo<TValue>(TValue equivalentValue)
        {
            // The generic overload wins for these calls because it matches the argument type
            // exactly; Value is converted in the selected unit.
            var bindableValueOfValue = GetAs<TValue>();
            return DataTypeKnowledgeFactory.GetKnowledge<TValue>().AreValuesEqual(equivalentValue, bindableValueOfValue);
        }

        /// <summary>
        ///     Applies the BindableValueText value to
        ///     <see cref="Value" /> or does not apply it. This depends on
        ///     validation. The value is the value of the type as string, whereas Value is the
        ///     native value of the implementing class.
        /// </summary>
        /// <param name="dataState"></param>
        /// <param name="doNotChangeIsEditedByUser"></param>
        /// <returns></returns>
        public virtual bool ApplyBindableValueTextToValue(DataState dataState, bool doNotChangeIsEditedByUser = false)
        {
            // Nothing is applied while either text is null.
            if (FullBindableValueText == null || BindableValueText == null)
            {
                return false;
            }

            // Both texts are cleared before use; the full text is parsed and the cleared short
            // text becomes the new edit text.
            var fullBindableValueText = ClearText(FullBindableValueText);

            var bindableValueText = ClearText(BindableValueText);

            var theValue = Value;

            // On success Value is assigned and both texts are reformatted from it, so the box
            // shows the formatted form of the parsed value before the applied event and a final
            // validation.
            if (TryParse(fullBindableValueText, ref theValue))
            {
                if (!doNotChangeIsEditedByUser)
                {
                    IsEditedByUser = true;
                }

                BindableValueText = bindableValueText;
                Value = theValue;

                ApplyValueToBindableValueText();

                OnBindableValueTextIsApplied();
                Validate();

                return true;
            }

            // On a failed parse the texts are reset from Value only when dataState is Ok; with
            // other states the invalid text stays in place. False is returned in both cases.
            if (Equals(dataState, DataState.Ok))
            {
                ApplyValueToBindableValueText();
                BindableValueTextChanged = false;

                OnBindableValueTextIsApplied();
                Validate();
            }

            return false;
        }

        #region Get as

        /// <summary>
        /// Gets the value of TTarget using the current Value as source.
        /// </summary>
        /// <typeparam name="TTarget">The type of the value that is requested</typeparam>
        /// <returns>The value of type <see cref="TTarget"/> or default for bool, byte, sbyte, short, ushort, int, uint, long, ulong, float, string.</returns>
        public TTarget GetAs<TTarget>()
        {
            // Reads Value in the selected unit.
            return GetAs<TTarget>(SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Gets the value of TTarget using the current Value as source but with a different unit.
        /// </summary>
        /// <typeparam name="TTarget">The type of the value that is requested</typeparam>
        /// <param name="targetUnitDefinition">The target unit that the value should be converted to.</param>
        /// <returns></returns>
        public TTarget GetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            // The source value is taken in the selected unit, so passing another target unit
            // converts it.
            return GetAsHelper<TTarget>(targetUnitDefinition, SelectedPhysicalUnitDefinition, Value);
        }

        /// <summary>
        /// Sets the value using a different type.
        /// </summary>
        /// <typeparam name="TValue">The type of the value that should be taken as new value.</typeparam>
        /// <param name="value">The value that should be taken as new value.</param>
        /// <returns></returns>
        public bool SetAs<TValue>(TValue value)
        {
            // Interprets the argument in the selected unit, so no unit conversion happens.
            return SetAs(value, SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Sets the value using a different type and the unit the value is given in.
        /// </summary>
        /// <typeparam name="TValue">The type of the value that should be taken as new value.</typeparam>
        /// <param name="value">The value that should be taken as new value.</param>
        /// <param name="valueUnitDefinition">The unit of the given value.</param>
        /// <returns></returns>
        public bool SetAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            var isOk = true;
            // Value is assigned even when the conversion fails; only the return value reports that
            // failure.
            var valueAsTType = SetAsHelper(value, valueUnitDefinition, SelectedPhysicalUnitDefinition, ref isOk);
            Value = valueAsTType;
            return isOk;
        }

        /// <summary> Sets Parameter as value of the fetched <see cref="calculable"/>.</summary>
        /// <param name="calculable">The calculable whose value should be taken.</param>
        /// <returns>True if successful. False if value could not be retrieved from calculable.</returns>
        public bool SetValueOf(ICalculable calculable)
        {
            // A null calculable fails. A calculable of the same non-enum value type has its object
            // value copied directly. Otherwise the value is converted by type: enums by index,
            // strings by parsing, byte arrays fitted to ByteCount, object-typed values to the
            // selected union type, others by Calculator. Value changes only on success.
            if (calculable == null)
            { return false; }

            if (ValueType == calculable.ValueType && ValueType != typeof(EnumEntry))
            {
                ObjectValue = calculable.ObjectValue;
                return true;
            }

            TType convertedValue;
            var isOk = true;

            if (ValueType == typeof(EnumEntry))
            {
                convertedValue = GetAsEnumEntry(calculable.ObjectValue, ref isOk);
            }
            else if (ValueType == typeof(string))
            {
                convertedValue = GetStringAs(calculable.ObjectValue, ref isOk);
            }
            else if (ValueType == typeof(byte[]))
            {
                var (item1, item2) = Calculator.ConvertTo<TType>(calculable.ObjectValue);
                var resizeArray = (byte[])(object)item1;
                if (resizeArray.Length > DataTypeDefinition.ByteCount)
                {
                    resizeArray = resizeArray.Take((int)DataTypeDefinition.ByteCount).ToArray();
                }

                var byteArray = new byte[(int)DataTypeDefinition.ByteCount];
                resizeArray.CopyTo(byteArray, 0);
                convertedValue = (TType)(object)byteArray;
                isOk = item2;
            }
            else if (ValueType == typeof(object))
            {
                var (item1, item2) = Calculator.ConvertTo(SelectedUnionDataTypeDefinition.Type, calculable.ObjectValue);
                convertedValue = (TType)item1;
                isOk = item2;
            }
            else
            {
                var (item1, item2) = Calculator.ConvertTo(ValueType, calculable.ObjectValue);
                convertedValue = (TType)item1;
                isOk = item2;
            }

            if (isOk)
                ObjectValue = convertedValue;

            return isOk;
        }

        public bool SetAdditionalMinimumToValueOf(ICalculable calculable)
        {
            if (calculable == null)
            { return false; }

            // Reads the source through its own GetAs in its own type and stores the number as the
            // additional minimum in the extrema unit, without converting between the two units.
            // Source types not listed return false.
            if (calculable.ValueType == typeof(bool))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<bool>());
            }

            if (calculable.ValueType == typeof(byte))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<byte>());
            }

            if (calculable.ValueType == typeof(sbyte))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<sbyte>());
            }

            if (calculable.ValueType == typeof(short))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<short>());
            }

            if (calculable.ValueType == typeof(ushort))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<ushort>());
            }

            if (calculable.ValueType == typeof(int))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<int>());
            }

            if (calculable.ValueType == typeof(uint))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<uint>());
            }

            if (calculable.ValueType == typeof(long))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<long>());
            }

            if (calculable.ValueType == typeof(ulong))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<ulong>());
            }

            if (calculable.ValueType == typeof(double))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<double>());
            }

            if (calculable.ValueType == typeof(float))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<float>());
            }

            if (calculable.ValueType == typeof(EnumEntry))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<EnumEntry>());
            }

            if (calculable.ValueType == typeof(string))
            {
                return SetAdditionalMinimumAs(calculable.GetAs<string>());
            }

            return false;
        }

        public bool SetAdditionalMaximumToValueOf(ICalculable calculable)
        {
            if (calculable == null)
            { return false; }

            // Same dispatch as SetAdditionalMinimumToValueOf, storing the number as the additional
            // maximum without unit conversion.
            if (calculable.ValueType == typeof(bool))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<bool>());
            }

            if (calculable.ValueType == typeof(byte))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<byte>());
            }

            if (calculable.ValueType == typeof(sbyte))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<sbyte>());
            }

            if (calculable.ValueType == typeof(short))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<short>());
            }

            if (calculable.ValueType == typeof(ushort))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<ushort>());
            }

            if (calculable.ValueType == typeof(int))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<int>());
            }

            if (calculable.ValueType == typeof(uint))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<uint>());
            }

            if (calculable.ValueType == typeof(long))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<long>());
            }

            if (calculable.ValueType == typeof(ulong))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<ulong>());
            }

            if (calculable.ValueType == typeof(double))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<double>());
            }

            if (calculable.ValueType == typeof(float))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<float>());
            }

            if (calculable.ValueType == typeof(EnumEntry))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<EnumEntry>());
            }

            if (calculable.ValueType == typeof(string))
            {
                return SetAdditionalMaximumAs(calculable.GetAs<string>());
            }

            return false;
        }

        #endregion
        #region Get as with Offset

        public TTarget GetAsWithOffset<TTarget>()
        {
            // Reads Value in the selected unit, divided by that unit's point shift.
            return GetAsWithOffset<TTarget>(SelectedPhysicalUnitDefinition);
        }

        public TTarget GetAsWithOffset<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            return GetAsWithOffsetHelper<TTarget>(targetUnitDefinition, SelectedPhysicalUnitDefinition, Value);
        }

        public bool SetAsWithOffset<TValue>(TValue value)
        {
            return SetAsWithOffset(value, SelectedPhysicalUnitDefinition);
        }

        public bool SetAsWithOffset<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            var isOk = true;

            TType valueAsTType;
            // Enum and string parameters skip the shift. Other values are multiplied by the point
            // shift of the given unit and converted to the selected unit, then stored through
            // SetAs. A failed conversion returns false and leaves Value unchanged.
            if (typeof(TType) == typeof(EnumEntry))
            {
                valueAsTType = GetAsEnumEntry(value, ref isOk);
            }
            else if (typeof(TType) == typeof(string))
            {
                valueAsTType = GetStringAs(value, ref isOk);
            }
            else
            {
                valueAsTType = SetAsWithOffsetHelper(value, valueUnitDefinition, SelectedPhysicalUnitDefinition, ref isOk);
            }

            if (!isOk)
            {
                return false;
            }

            return SetAs(valueAsTType);
        }
        #endregion

        #region Get Default and Limits as ...
        public TTarget GetDefaultAs<TTarget>()
        {
            // Limits and the default are read in the selected unit; the overloads further below
            // take a target unit.
            return GetDefaultAs<TTarget>(SelectedPhysicalUnitDefinition);
        }

        public TTarget GetMinimumAs<TTarget>()
        {
            return GetMinimumAs<TTarget>(SelectedPhysicalUnitDefinition);
        }

        public TTarget GetMaximumAs<TTarget>()
        {
            return GetMaximumAs<TTarget>(SelectedPhysicalUnitDefinition);
        }
        #endregion

        #region Get Default and Limits with Offset

        public TTarget GetDefaultWithOffsetAs<TTarget>()
        {
            // Limits and the default are read in the selected unit and divided by its point shift.
            return GetDefaultWithOffsetAs<TTarget>(SelectedPhysicalUnitDefinition);
        }

        public TTarget GetMinimumWithOffsetAs<TTarget>()
        {
            return GetMinimumWithOffsetAs<TTarget>(SelectedPhysicalUnitDefinition);
        }

        public TTarget GetMaximumWithOffsetAs<TTarget>()
        {
            return GetMaximumWithOffsetAs<TTarget>(SelectedPhysicalUnitDefinition);
        }
        #endregion

        #region Get Default and Limits as ... with specified unit definition

        public TTarget GetDefaultAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            // Default, Minimum and Maximum are passed with the selected unit as their source unit
            // and converted to the target unit when it differs.
            return GetAsHelper<TTarget>(targetUnitDefinition, SelectedPhysicalUnitDefinition, Default);
        }

        public TTarget GetMinimumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            return GetAsHelper<TTarget>(targetUnitDefinition, SelectedPhysicalUnitDefinition, Minimum);
        }

        public TTarget GetMaximumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            return GetAsHelper<TTarget>(targetUnitDefinition, SelectedPhysicalUnitDefinition, Maximum);
        }
        #endregion

        #region Get Default and Limits with Offset with specified unit definition

        public TTarget GetDefaultWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            // Same source unit as GetDefaultAs, followed by the point shift division of the target
            // unit.
            return GetAsWithOffsetHelper<TTarget>(targetUnitDefinition, SelectedPhysicalUnitDefinition, Default);
        }

        public TTarget GetMinimumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            return GetAsWithOffsetHelper<TTarget>(targetUnitDefinition, SelectedPhysicalUnitDefinition, Minimum);
        }

        public TTarget GetMaximumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            return GetAsWithOffsetHelper<TTarget>(targetUnitDefinition, SelectedPhysicalUnitDefinition, Maximum);
        }
        #endregion

        #region Get/Set AdditionalMinimum as/with Offset

        public TTarget GetAdditionalMinimumAs<TTarget>()
        {
            // Additional values are read from the raw field with the extrema unit as source, not
            // through the converting public getter.
            return GetAdditionalMinimumAs<TTarget>(AdditionalExtremaPhysicalUnitDefinition);
        }

        public TTarget GetAdditionalMinimumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            return GetAsHelper<TTarget>(targetUnitDefinition, AdditionalExtremaPhysicalUnitDefinition, _additionalMinimum);
        }

        public bool SetAdditionalMinimumAs<TValue>(TValue value)
        {
            return SetAdditionalMinimumAs(value, AdditionalExtremaPhysicalUnitDefinition);
        }

        public bool SetAdditionalMinimumAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            // valueUnitDefinition is the argument's unit; the value is converted into the extrema
            // unit before storing.
            var isOk = false;

            var valueAsTType = SetAsHelper(value, valueUnitDefinition, AdditionalExtremaPhysicalUnitDefinition, ref isOk);
            // An equal value that already exists returns true without events or validation.
            if (Equals(_additionalMinimum, valueAsTType) && AdditionalMinimumExists)
            {
                return true;
            }

            _additionalMinimum = valueAsTType;
            // The Exists flag takes the result flag from the conversion, then validation updates
            // the warnings against the new limit.
            AdditionalMinimumExists = isOk;
            Validate();
            return isOk;

        }

        #endregion

        #region Get/Set AdditionalMaximum as/with Offset

        public TTarget GetAdditionalMaximumAs<TTarget>()
        {
            return GetAdditionalMaximumAs<TTarget>(AdditionalExtremaPhysicalUnitDefinition);
        }

        public TTarget GetAdditionalMaximumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            return GetAsHelper<TTarget>(targetUnitDefinition, AdditionalExtremaPhysicalUnitDefinition, _additionalMaximum);
        }

        public bool SetAdditionalMaximumAs<TValue>(TValue value)
        {
            return SetAdditionalMaximumAs(value, AdditionalExtremaPhysicalUnitDefinition);
        }

        public bool SetAdditionalMaximumAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            var isOk = false;

            // Same storing rule as SetAdditionalMinimumAs: converted into the extrema unit, the
            // Exists flag set from the conversion result, then validation.
            var valueAsTType = SetAsHelper(value, valueUnitDefinition, AdditionalExtremaPhysicalUnitDefinition, ref isOk);
            if (Equals(_additionalMaximum, valueAsTType) && AdditionalMaximumExists)
            {
                return true;
            }

            _additionalMaximum = valueAsTType;
            AdditionalMaximumExists = isOk;
            Validate();
            return isOk;
        }

        #endregion

        #region Get/Set AdditionalDefault as/with Offset

        public TTarget GetAdditionalDefaultAs<TTarget>()
        {
            return GetAdditionalDefaultAs<TTarget>(AdditionalExtremaPhysicalUnitDefinition);
        }

        public TTarget GetAdditionalDefaultAs<TTarget>(IPhysicalUnitDefinition targetDefinition)
        {
            return GetAsHelper<TTarget>(targetDefinition, AdditionalExtremaPhysicalUnitDefinition, _additionalDefault);
        }

        public bool SetAdditionalDefaultAs<TValue>(TValue value)
        {
            return SetAdditionalDefaultAs(value, AdditionalExtremaPhysicalUnitDefinition);
        }

        public bool SetAdditionalDefaultAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            var isOk = true;

            // Same storing rule as SetAdditionalMinimumAs, for the additional default.
            var valueAsTType = SetAsHelper(value, valueUnitDefinition, AdditionalExtremaPhysicalUnitDefinition, ref isOk);

            if (Equals(_additionalDefault, valueAsTType) && AdditionalDefaultExists)
            {
                return true;
            }

            _additionalDefault = valueAsTType;
            AdditionalDefaultExists = isOk;
            Validate();

            return isOk;
        }

        public bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value)
        {
            return SetAdditionalDefaultWithOffsetAs(value, AdditionalExtremaPhysicalUnitDefinition);
        }

        public bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            var isOk = true;

            // Scales by the point shift of the given unit and converts into the extrema unit
            // first, then stores through SetAdditionalDefaultAs, which converts nothing further.
            var valueAsTType = SetAsWithOffsetHelper(value, valueUnitDefinition, AdditionalExtremaPhysicalUnitDefinition, ref isOk);
            if (!isOk)
            {
                return false;
            }

            return SetAdditionalDefaultAs(valueAsTType);
        }

        public bool SetAdditionalDefaultToValueOf(ICalculable calculable)
        {
            if (calculable == null)
            { return false; }

            // Reads the source through its own GetAs in its own type and stores the number as the
            // additional default without unit conversion; types not listed return false.
            if (calculable.ValueType == typeof(bool))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<bool>());
            }

            if (calculable.ValueType == typeof(byte))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<byte>());
            }

            if (calculable.ValueType == typeof(sbyte))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<sbyte>());
            }

            if (calculable.ValueType == typeof(short))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<short>());
            }

            if (calculable.ValueType == typeof(ushort))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<ushort>());
            }

            if (calculable.ValueType == typeof(int))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<int>());
            }

            if (calculable.ValueType == typeof(uint))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<uint>());
            }

            if (calculable.ValueType == typeof(long))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<long>());
            }

            if (calculable.ValueType == typeof(ulong))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<ulong>());
            }

            if (calculable.ValueType == typeof(double))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<double>());
            }

            if (calculable.ValueType == typeof(float))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<float>());
            }

            if (calculable.ValueType == typeof(EnumEntry))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<EnumEntry>());
            }

            if (calculable.ValueType == typeof(string))
            {
                return SetAdditionalDefaultAs(calculable.GetAs<string>());
            }

            return false;
        }

        public bool SetAdditionalDefaultOf(IHasAdditionalDefault hasAdditionalDefault)
        {
            // A null source, or one without an additional default, fails before anything is read.
            if (hasAdditionalDefault == null) { return false; }
            if (!hasAdditionalDefault.AdditionalDefaultExists) { return false; }

            // The source's value type decides the type requested from GetAdditionalDefaultAs; the
            // number is stored here without unit conversion.
            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(bool))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<bool>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(byte))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<byte>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(sbyte))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<sbyte>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(short))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<short>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(ushort))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<ushort>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(int))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<int>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(uint))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<uint>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(long))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<long>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(ulong))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<ulong>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(double))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<double>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(float))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<float>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(EnumEntry))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<EnumEntry>());
            }

            if (((ICalculable)hasAdditionalDefault).ValueType == typeof(string))
            {
                return SetAdditionalDefaultAs(hasAdditionalDefault.GetAdditionalDefaultAs<string>());
            }

            return false;

        }

        public bool SetAdditionalMinimumWithOffsetAs<TValue>(TValue value)
        {
            var isOk = true;

            // The extrema unit serves both for the shift and as the conversion target, so only the
            // point shift applies.
            var valueAsTType = SetAsWithOffsetHelper(value, AdditionalExtremaPhysicalUnitDefinition, AdditionalExtremaPhysicalUnitDefinition, ref isOk);
            if (!isOk)
            {
                return false;
            }

            return SetAdditionalMinimumAs(valueAsTType);
        }

        public bool SetAdditionalMaximumWithOffsetAs<TValue>(TValue value)
        {
            var isOk = true;

            // Same as SetAdditionalMinimumWithOffsetAs, storing through SetAdditionalMaximumAs.
            var valueAsTType = SetAsWithOffsetHelper(value, AdditionalExtremaPhysicalUnitDefinition, AdditionalExtremaPhysicalUnitDefinition, ref isOk);
            if (!isOk)
            {
                return false;
            }

            return SetAdditionalMaximumAs(valueAsTType);
        }

        public void RemoveAdditionalDefault()
        {
            // Resets the field to the type default for the current possibilities and clears the
            // flag, so ObjectAdditionalDefault returns null and no warning is raised for it.
            _additionalDefault = Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition);
            AdditionalDefaultExists = false;
            OnPropertyChanged(nameof(AdditionalDefault));
            OnPropertyChanged(nameof(ObjectAdditionalDefault));
            Validate();
        }

        public void RemoveAdditionalMinimum()
        {
            // Resets the field to the type default and clears the flag, so the additional minimum
            // no longer raises warnings.
            _additionalMinimum = Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition);
            AdditionalMinimumExists = false;
            OnPropertyChanged(nameof(AdditionalMinimum));
            OnPropertyChanged(nameof(ObjectAdditionalMinimum));
            Validate();
        }

        public void RemoveAdditionalMaximum()
        {
            // Resets the field to the type default and clears the flag, so the additional maximum
            // no longer raises warnings.
            _additionalMaximum = Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition);
            AdditionalMaximumExists = false;
            OnPropertyChanged(nameof(AdditionalMaximum));
            OnPropertyChanged(nameof(ObjectAdditionalMaximum));
            Validate();
        }
        #endregion

        #region Get AdditionalMinimum/Maximum/Default as/with Offset with specified unit definition

        public TTarget GetAdditionalDefaultWithOffsetAs<TTarget>()
        {
            // These overloads read from the extrema unit into itself, so only the point shift
            // division applies.
            return GetAdditionalDefaultWithOffsetAs<TTarget>(AdditionalExtremaPhysicalUnitDefinition);
        }

        public TTarget GetAdditionalMaximumWithOffsetAs<TTarget>()
        {
            return GetAdditionalMaximumWithOffsetAs<TTarget>(AdditionalExtremaPhysicalUnitDefinition);
        }

        public TTarget GetAdditionalMinimumWithOffsetAs<TTarget>()
        {
            return GetAdditionalMinimumWithOffsetAs<TTarget>(AdditionalExtremaPhysicalUnitDefinition);
        }

        public TTarget GetAdditionalDefaultWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            // The raw field is read with the extrema unit as source, converted to the target unit
            // when both are set, then divided by the target unit's point shift.
            return GetAsWithOffsetHelper<TTarget>(targetUnitDefinition, AdditionalExtremaPhysicalUnitDefinition, _additionalDefault);
        }

        public TTarget GetAdditionalMaximumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            return GetAsWithOffsetHelper<TTarget>(targetUnitDefinition, AdditionalExtremaPhysicalUnitDefinition, _additionalMaximum);
        }

        public TTarget GetAdditionalMinimumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            return GetAsWithOffsetHelper<TTarget>(targetUnitDefinition, AdditionalExtremaPhysicalUnitDefinition, _additionalMinimum);
        }
        #endregion

        #region Warnings/Possibilities

        public bool AddWarningPossibility(object illegalValue, object owner, IAdditionalAction additionalAction)
        {
            // A null value or owner is refused with false.
            if (_warningPossibilities == null || owner == null || illegalValue == null)
            {
                return false;
            }

            lock (_warningPossibilitiesLock)
            {
                // An entry is a repeat when the value is equal and owner and action are the same
                // references.
                if (_warningPossibilities.Any(x => Equals(x.Item1, illegalValue) && x.Item2 == owner && x.Item3 == additionalAction))
                {
                    //Possibilitie shall not be added more than once.
                    return false;
                }

                _warningPossibilities?.Add(new Tuple<object, object, IAdditionalAction>(illegalValue, owner, additionalAction));
            }
            // Validation runs after the add, so a new possibility that matches the current text
            // raises its warning at once.
            OnPropertyChanged(nameof(WarningPossibilities));
            Validate();
            return true;
        }

        public IEnumerable<Tuple<object, object, IAdditionalAction>> WarningPossibilities
        {
            get
            {
                lock (_warningPossibilitiesLock)
                {
                    // Wraps the live list without copying: later additions show through, but
                    // RemoveWarningPossibility swaps in a new list that earlier wrappers do not
                    // see.
                    return new System.Collections.ObjectModel.ReadOnlyCollection<Tuple<object, object, IAdditionalAction>>(_warningPossibilities);
                }
            }
        }

        /// <summary>
        /// Removes/Clears all entries from <see cref="WarningPossibilities"/> which are owned by <see cref="owner"/>.
        /// </summary>
        /// <param name="owner">The Owner of the <see cref="WarningPossibilities"/></param>
        /// <returns></returns>
        public bool RemoveWarningPossibility(object owner)
        {
            var hasChanged = false;

            lock (_warningPossibilitiesLock)
            {
                if (_warningPossibilities != null && _warningPossibilities.Any())
                {
                    // Removes the owner's entries by building a new list. The change event and
                    // validation follow even when nothing was removed, and the result reports
                    // whether any entry belonged to the owner.
                    hasChanged = _warningPossibilities.Any(x => Equals(x.Item2, owner));

                    _warningPossibilities = _warningPossibilities.Where(x => !Equals(x.Item2, owner)).ToList();
                }
            }

            OnPropertyChanged(nameof(WarningPossibilities));
            Validate();

            return hasChanged;
        }

        public IEnumerable<Tuple<object, object, IAdditionalAction>> ConflictingWarningPossibilities
        {
            get => _conflictingWarningPossibilities;
            private set
            {
                // A sequence equal to the current one raises no event; null on either side counts
                // as a change.
                if (_conflictingWarningPossibilities != null && value != null &&
                    _conflictingWarningPossibilities.SequenceEqual(value))
                {
                    return;
                }

                _conflictingWarningPossibilities = value;
                OnPropertyChanged(nameof(ConflictingWarningPossibilities));
            }
        }

        public bool AddAdditionalAction(object owner, IAdditionalAction additionalAction)
        {
            // A null owner or action is refused; a repeat of the same owner and action references
            // also returns false, and a successful add announces and validates.
            if (_additionalActions == null || owner == null || additionalAction == null)
            {
                return false;
            }

            lock (_additionalActionsLock)
            {
                if (_additionalActions.Any(x => x.Item1 == owner && x.Item2 == additionalAction))
                {
                    //Action shall not be added more than once.
                    return false;
                }

                _additionalActions?.Add(new Tuple<object, IAdditionalAction>(owner, additionalAction));
            }
            OnPropertyChanged(nameof(AdditionalActions));
            Validate();
            return true;
        }

        /// <summary>
        /// Removes/Clears all entries from <see cref="AdditionalActions"/> which are owned by <see cref="owner"/>.
        /// </summary>
        /// <param name="owner">The Owner of the <see cref="AdditionalActions"/></param>
        /// <returns></returns>
        public bool RemoveAdditionalAction(object owner)
        {
            var hasChanged = false;

            lock (_additionalActionsLock)
            {
                if (_additionalActions != null && _additionalActions.Any())
                {
                    // Removes the owner's actions by building a new list. The change event and
                    // validation follow in every case, and the result reports whether any entry
                    // belonged to the owner.
                    hasChanged = _additionalActions.Any(x => Equals(x.Item1, owner));

                    _additionalActions = _additionalActions.Where(x => !Equals(x.Item1, owner)).ToList();
                }
            }

            OnPropertyChanged(nameof(AdditionalActions));
            Validate();

            return hasChanged;
        }

        public IEnumerable<Tuple<object, IAdditionalAction>> AdditionalActions
        {
            get
            {
                lock (_additionalActionsLock)
                {
                    // Wraps the live list without copying, with the same caveat as
                    // WarningPossibilities about the list replaced on removal.
                    return new System.Collections.ObjectModel.ReadOnlyCollection<Tuple<object, IAdditionalAction>>(_additionalActions);
                }
            }
        }

        #endregion
    

        /// <summary>
        /// Gets a value indicating whether there are any common bindable values.
        /// Bindable values can be common values at first <see cref="CommonValues"/> or
        /// values from a container (e.g. array, enum for which all valid valued entries are displayed).
        /// </summary>
        public bool HasCommonBindableValues
        {
            get
            {
                lock (_commonValuesLock)
                {
                    // True when any of three sources has an entry, checked in this order under the
                    // lock: stored common values, valid numeric values, then value alias
                    // definitions.
                    var commonValues = _commonValues;
                    if (commonValues != null && commonValues.Any())
                    {
                        return true;
                    }

                    var validNumericValues = this.GetValidNumericValues();
                    if (validNumericValues != null && validNumericValues.Any())
                    {
                        return true;
                    }

                    var valueAliasDefinitions = this.GetValueAliasDefinitions();
                    if (valueAliasDefinitions != null && valueAliasDefinitions.Any())
                    {
                        return true;
                    }
                    return false;
                }
            }
        }

        public IEnumerable<TType> CommonValues
        {
            get
            {
                IEnumerable<TType> result;
                lock (_commonValuesLock)
                {
                    // Concatenates, in this order, the stored common values, the valid numeric
                    // values cast to TType, and the value alias values converted through
                    // CreateCommonValue into the selected unit. Duplicates across sources are
                    // kept.
                    var sortedCommonValueList = new List<TType>();
                    if (_commonValues != null)
                    {
                        sortedCommonValueList.AddRange(_commonValues.Select(x => x.commonValue));
                    }
                    var validNumericValues = this.GetValidNumericValues()?.Cast<TType>();
                    if (validNumericValues != null)
                    {
                        sortedCommonValueList.AddRange(validNumericValues);
                    }

                    var valueAliasDefinitions = this.GetValueAliasDefinitions();

                    if (valueAliasDefinitions != null)
                    {
                        var tupleValues = valueAliasDefinitions
                            .Select(x => ((object)x.Value, x.Name, x.PhysicalUnitDefinition))
                            .ToList();

                        sortedCommonValueList.AddRange(tupleValues.Select(x => CreateCommonValue(this, x).commonValue));
                    }

                    result = sortedCommonValueList;
                }

                return result;
            }
        }

        public IEnumerable<(object value, string bindableValueText, LocalizedString valueDescription)> CommonBindableValues
        {
            get
            {
                lock (_commonValuesLock)
                {
                    // Same three sources as CommonValues, each paired with its short text from
                    // ValueToString and a description; valid numeric values carry a null
                    // description.
                    var ausgabe = new List<(object Value, string ValueText, LocalizedString Name)>();
                    var sortedCommonValueList = _commonValues?.Select(x => ((object)x.commonValue, ValueText: ValueToString(x.commonValue, false), x.descriptionValue)).ToArray();
                    if (sortedCommonValueList != null)
                    {
                        ausgabe.AddRange(sortedCommonValueList);
                    }
                    var validNumericValues = this.GetValidNumericValues()?.Cast<TType>().Select(x => ((object)x, ValueToString(x, false), (LocalizedString)null)).ToArray();
                    if (validNumericValues != null)
                    {
                        ausgabe.AddRange(validNumericValues);
                    }
                    var valueAliasDefinitions = this.GetValueAliasDefinitions();

                    if (valueAliasDefinitions != null)
                    {
                        foreach (var valueAliasDefinition in valueAliasDefinitions)
                        {
                            var tupleValue = ((object)valueAliasDefinition.Value, valueAliasDefinition.Name, valueAliasDefinition.PhysicalUnitDefinition);
                            var commonValue = CreateCommonValue(this, tupleValue);
                            ausgabe.Add((commonValue.commonValue, ValueToString(commonValue.commonValue, false), commonValue.descriptionValue));

                        }
                    }

                    return ausgabe;
                }
            }
        }

        public Color OverlayIconColor
        {
            get => _overlayIconColor;
            set
            {
                // Each overlay setter raises its change only when the new value differs from the
                // stored one.
                if (value.Equals(_overlayIconColor))
                {
                    return;
                }

                _overlayIconColor = value;
                OnPropertyChanged(nameof(OverlayIconColor));
            }
        }

        public string OverlayIconKey
        {
            get => _overlayIconKey;
            set
            {
                if (value == _overlayIconKey)
                {
                    return;
                }

                _overlayIconKey = value;
                OnPropertyChanged(nameof(OverlayIconKey));
            }
        }

        public string OverlayIconInfoText
        {
            get => _overlayIconInfoText;
            set
            {
                if (value == _overlayIconInfoText)
                {
                    return;
                }

                _overlayIconInfoText = value;
                OnPropertyChanged(nameof(OverlayIconInfoText));
            }
        }
    }
}
