// The base of the drives value containers (060 ConfigValueContainer, InternalConfigValueContainer,
// MethodVarValueContainer, DefinitionlessReadOnlyValueContainer, BasicParameterValue; 062 tool parameters and tool values;
// 064 association variables; 067 method variables): a typed value shown as text in the selected unit, the text checked
// and applied back, limits, additional limits and common values, unit and decimal-point conversion through the data type
// knowledge and the user unit converter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase
{
    public abstract class ParameterValueBase<TType> : IParameterValueBase<TType>
    {
        private readonly List<Tuple<object, object, IAdditionalAction>> _warningPossibilities = new List<Tuple<object, object, IAdditionalAction>>();
        private readonly List<Tuple<object, IAdditionalAction>> _additionalActions = new List<Tuple<object, IAdditionalAction>>();
        private readonly List<Tuple<object, TType>> _commonValues = new List<Tuple<object, TType>>();
        private IDataTypeKnowledge<TType> _knowledge;
        private string _bindableValueText;
        private bool _isEditedByUser;
        private PhysicalUnitDefinition _selectedPhysicalUnitDefinition;
        private PhysicalUnitDefinition _additionalExtremaPhysicalUnitDefinition;
        private IUserUnitConverter _userUnitConverter;
        private string _unitOverride;
        private TType _additionalMinimum;
        private TType _additionalMaximum;
        private TType _additionalDefault;
        private bool _additionalMinimumExists;
        private bool _additionalMaximumExists;
        private bool _additionalDefaultExists;
        private string _externalWarning;
        private string _externalError;
        private bool _hasExternalWarning;
        private bool _hasExternalError;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Keys of the errors found in the bound text (e.g. "ParameterValueBaseStringTooManyCharacters").</summary>
        protected List<string> ParseErrors { get; } = new List<string>();

        /// <summary>Keys of the warnings found in the bound text.</summary>
        protected List<string> ParseWarnings { get; } = new List<string>();

        public IDataTypeKnowledge<TType> Knowledge => _knowledge ?? (_knowledge = DataTypeKnowledgeFactory.GetKnowledge<TType>());

        #region Members the containers give

        public abstract Type ValueType { get; }
        public abstract object ObjectDefault { get; }
        public abstract object ObjectMinimum { get; }
        public abstract object ObjectMaximum { get; }
        public abstract uint? MaxStringLength { get; }
        public abstract object ObjectValue { get; set; }
        public abstract IEnumerable LegalPossibilities { get; }
        public abstract IDataTypeDefinition DataTypeDefinition { get; }
        public abstract IPhysicalQuantity PhysicalQuantity { get; }
        public abstract PhysicalUnitDefinition ExtremaPhysicalUnitDefinition { get; }
        public abstract string AddressString { get; }
        public abstract string Name { get; }
        public abstract string ShortName { get; }
        public abstract string Description { get; }
        public abstract bool IsReadable { get; }
        public abstract bool IsWriteable { get; }
        public abstract bool IsUserReadable { get; }
        public abstract bool IsUserWriteable { get; }
        public abstract TType Value { get; set; }
        public abstract TType Default { get; }
        public abstract TType Maximum { get; }
        public abstract TType Minimum { get; }

        public abstract void SetNameOverride(string nameOverride);
        public abstract void SetDescriptionOverride(string descriptionOverride);
        public abstract void ResetNameOverride();
        public abstract void ResetDescriptionOverride();

        protected abstract bool HasIllegalSign(string text);
        protected abstract bool TryParse(string text, ref TType returnValue);
        protected abstract string ValueToString(TType value, bool exponentialAllowed, bool getFullValue = false);
        protected abstract string ClearText(string value);

        /// <summary>Checks of the bound text that only the container knows; returns (has warnings, has invalid characters).</summary>
        protected abstract Tuple<bool, bool> CheckBindableValueForImplementationSpecifics(string bindableValueText);

        /// <summary>Called when a user unit converter has been handed in.</summary>
        protected abstract void UserUnitConverterInitialised();

        #endregion

        #region Texts

        public string BindableValueText
        {
            get => _bindableValueText;
            set
            {
                if (_bindableValueText == value)
                    return;
                _bindableValueText = value;
                CheckBindableValueText();
                OnPropertyChanged(nameof(BindableValueText));
            }
        }

        public virtual string ValueTextInHex => Knowledge.ValueToHexString(Value);

        public string ValueInHexText => ValueTextInHex;

        public string DefaultText => ValueToString(Default, true);

        public string MaximumText => ValueToString(Maximum, true);

        public string MinimumText => ValueToString(Minimum, true);

        public string AdditionalDefaultText => AdditionalDefaultExists ? ValueToString(AdditionalDefault, true) : string.Empty;

        public string AdditionalMaximumText => AdditionalMaximumExists ? ValueToString(AdditionalMaximum, true) : string.Empty;

        public string AdditionalMinimumText => AdditionalMinimumExists ? ValueToString(AdditionalMinimum, true) : string.Empty;

        public virtual string Unit
        {
            get
            {
                if (_unitOverride != null)
                    return _unitOverride;
                return SelectedPhysicalUnitDefinition?.Symbol ?? string.Empty;
            }
        }

        public uint DecimalOffsetDigets => Knowledge.GetSeparatorPlace(SelectedPhysicalUnitDefinition);

        public string ObjectValueToString(object value, bool exponentialAllowed)
        {
            if (value is TType typed)
                return ValueToString(typed, exponentialAllowed);
            if (value == null)
                return string.Empty;
            var converted = Calculator.ConvertTo<TType>(value);
            return converted.Value ? ValueToString(converted.Key, exponentialAllowed) : value.ToString();
        }

        public string GetObjectValueAsBitString()
        {
            var hex = ValueTextInHex ?? string.Empty;
            return string.Join(" ", hex.Select(c => Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0')));
        }

        /// <summary>Shows the value as text in the selected unit and clears the findings of the last text.</summary>
        protected void ApplyValueToBindableValueText()
        {
            _bindableValueText = ValueToString(Value, false);
            ParseErrors.Clear();
            ParseWarnings.Clear();
            OnPropertyChanged(nameof(BindableValueText));
            OnPropertyChanged(nameof(HasErrors));
            OnPropertyChanged(nameof(HasWarnings));
            OnPropertyChanged(nameof(Errors));
            OnPropertyChanged(nameof(Warnings));
        }

        /// <summary>
        /// Parses the bound text and takes it as the value when it holds no error.
        /// </summary>
        public virtual bool ApplyBindableValueTextToValue(DataState dataState = default, bool dontChangeIsEditedByUser = false)
        {
            CheckBindableValueText();
            if (ParseErrors.Any())
                return false;
            var parsed = ParseTarget();
            if (!TryParse(ClearText(_bindableValueText ?? string.Empty), ref parsed))
                return false;
            Value = parsed;
            if (!dontChangeIsEditedByUser)
                IsEditedByUser = true;
            ApplyValueToBindableValueText();
            return true;
        }

        /// <summary>Checks the bound text again (after a limit or a possibility changed).</summary>
        protected void Validate() => CheckBindableValueText();

        private void CheckBindableValueText()
        {
            ParseErrors.Clear();
            ParseWarnings.Clear();
            var text = _bindableValueText ?? string.Empty;
            var specifics = CheckBindableValueForImplementationSpecifics(text);
            if (specifics.Item2)
                ParseErrors.Add("ParameterValueBaseIllegalSign");
            if (ValueType != typeof(string) && ValueType != typeof(EnumEntry))
            {
                if (HasIllegalSign(text))
                {
                    AddOnce(ParseErrors, "ParameterValueBaseIllegalSign");
                }
                else
                {
                    var parsed = ParseTarget();
                    if (!TryParse(ClearText(text), ref parsed))
                    {
                        AddOnce(ParseErrors, "ParameterValueBaseParseError");
                    }
                    else
                    {
                        if (Compare(parsed, Minimum) < 0)
                            AddOnce(ParseErrors, "ParameterValueBaseSmallerThanMinimum");
                        if (Compare(parsed, Maximum) > 0)
                            AddOnce(ParseErrors, "ParameterValueBaseBiggerThanMaximum");
                        if (AdditionalMinimumExists && Compare(parsed, AdditionalMinimum) < 0)
                            AddOnce(ParseWarnings, "ParameterValueBaseSmallerThanAdditionalMinimum");
                        if (AdditionalMaximumExists && Compare(parsed, AdditionalMaximum) > 0)
                            AddOnce(ParseWarnings, "ParameterValueBaseBiggerThanAdditionalMaximum");
                        if (_warningPossibilities.Any(w => Equals(w.Item1, parsed)))
                            AddOnce(ParseWarnings, "ParameterValueBaseWarningPossibility");
                    }
                }
            }
            OnPropertyChanged(nameof(HasErrors));
            OnPropertyChanged(nameof(HasWarnings));
            OnPropertyChanged(nameof(Errors));
            OnPropertyChanged(nameof(Warnings));
        }

        // The knowledge fills a dictionary head in place (its key), so a parse starts from a copy of the value.
        private TType ParseTarget() => Value is IToolCloneable cloneable ? (TType)cloneable.CloneObject() : default(TType);

        private static void AddOnce(List<string> list, string key)
        {
            if (!list.Contains(key))
                list.Add(key);
        }

        private static int Compare(TType left, TType right)
        {
            if (left is IComparable comparable && right != null)
            {
                try
                {
                    return comparable.CompareTo(right);
                }
                catch (ArgumentException)
                {
                    return 0;
                }
            }
            return 0;
        }

        #endregion

        #region State

        public bool IsEditedByUser
        {
            get => _isEditedByUser;
            set
            {
                if (_isEditedByUser == value)
                    return;
                _isEditedByUser = value;
                OnPropertyChanged(nameof(IsEditedByUser));
            }
        }

        public virtual IEnumerable Warnings => HasExternalWarning ? ParseWarnings.Concat(new[] { ExternalWarning }).ToList() : ParseWarnings.ToList();

        public virtual IEnumerable Errors => HasExternalError ? ParseErrors.Concat(new[] { ExternalError }).ToList() : ParseErrors.ToList();

        public virtual bool HasWarnings => ParseWarnings.Any() || HasExternalWarning;

        public virtual bool HasErrors => ParseErrors.Any() || HasExternalError;

        public bool HasExternalWarning
        {
            get => _hasExternalWarning;
            set
            {
                _hasExternalWarning = value;
                OnPropertyChanged(nameof(HasExternalWarning));
                OnPropertyChanged(nameof(HasWarnings));
            }
        }

        public string ExternalWarning
        {
            get => _externalWarning;
            set
            {
                _externalWarning = value;
                OnPropertyChanged(nameof(ExternalWarning));
            }
        }

        public bool HasExternalError
        {
            get => _hasExternalError;
            set
            {
                _hasExternalError = value;
                OnPropertyChanged(nameof(HasExternalError));
                OnPropertyChanged(nameof(HasErrors));
            }
        }

        public string ExternalError
        {
            get => _externalError;
            set
            {
                _externalError = value;
                OnPropertyChanged(nameof(ExternalError));
            }
        }

        #endregion

        #region Units

        public PhysicalUnitDefinition SelectedPhysicalUnitDefinition
        {
            get => _selectedPhysicalUnitDefinition;
            protected set
            {
                _selectedPhysicalUnitDefinition = value;
                OnPropertyChanged(nameof(SelectedPhysicalUnitDefinition));
                OnPropertyChanged(nameof(Unit));
            }
        }

        public PhysicalUnitDefinition AdditionalExtremaPhysicalUnitDefinition => _additionalExtremaPhysicalUnitDefinition ?? SelectedPhysicalUnitDefinition;

        public IUserUnitConverter UserUnitConverter
        {
            get => _userUnitConverter;
            set
            {
                _userUnitConverter = value;
                OnPropertyChanged(nameof(UserUnitConverter));
                if (value != null)
                    UserUnitConverterInitialised();
            }
        }

        public void SetSelectedPhysicalUnitDefinitionWithCalculation(PhysicalUnitDefinition newSelectedPhysicalUnitDefinition)
        {
            var old = SelectedPhysicalUnitDefinition;
            if (old != null && newSelectedPhysicalUnitDefinition != null && old.Id != newSelectedPhysicalUnitDefinition.Id)
                Value = ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, old, newSelectedPhysicalUnitDefinition, Value);
            SelectedPhysicalUnitDefinition = newSelectedPhysicalUnitDefinition;
            ApplyValueToBindableValueText();
            RaiseLimitTexts();
        }

        public void SetSelectedPhysicalUnitDefinitionWithOutCalculation(PhysicalUnitDefinition newSelectedPhysicalUnitDefinition)
        {
            SelectedPhysicalUnitDefinition = newSelectedPhysicalUnitDefinition;
            ApplyValueToBindableValueText();
            RaiseLimitTexts();
        }

        public void SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(PhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition)
        {
            var old = AdditionalExtremaPhysicalUnitDefinition;
            if (old != null && newAdditionalExtremaPhysicalUnitDefinition != null && old.Id != newAdditionalExtremaPhysicalUnitDefinition.Id)
            {
                if (_additionalMinimumExists)
                    _additionalMinimum = ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, old, newAdditionalExtremaPhysicalUnitDefinition, _additionalMinimum);
                if (_additionalMaximumExists)
                    _additionalMaximum = ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, old, newAdditionalExtremaPhysicalUnitDefinition, _additionalMaximum);
                if (_additionalDefaultExists)
                    _additionalDefault = ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, old, newAdditionalExtremaPhysicalUnitDefinition, _additionalDefault);
            }
            _additionalExtremaPhysicalUnitDefinition = newAdditionalExtremaPhysicalUnitDefinition;
            RaiseLimitTexts();
        }

        public void SetAdditionalExtremaPhysicalUnitDefinitionWithOutCalculation(PhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition)
        {
            _additionalExtremaPhysicalUnitDefinition = newAdditionalExtremaPhysicalUnitDefinition;
            RaiseLimitTexts();
        }

        /// <summary>
        /// Converts a value of a position, velocity, acceleration or jerk quantity between two user units; other
        /// quantities, missing units or a missing converter leave the value as it is.
        /// </summary>
        public TValue ConvertToOtherUnit<TValue>(IUserUnitConverter userUnitConverter, IPhysicalQuantity physicalQuantity,
            PhysicalUnitDefinition oldPhysicalUnitDefinition, PhysicalUnitDefinition newPhysicalUnitDefinition, TValue oldvalue)
        {
            if (userUnitConverter == null || physicalQuantity == null || oldPhysicalUnitDefinition == null || newPhysicalUnitDefinition == null
                || oldPhysicalUnitDefinition.Id == newPhysicalUnitDefinition.Id)
                return oldvalue;
            if (!TryGetUserUnit(userUnitConverter, oldPhysicalUnitDefinition, out var source)
                || !TryGetUserUnit(userUnitConverter, newPhysicalUnitDefinition, out var target))
                return oldvalue;
            var asFloat = Calculator.ConvertTo<TValue, float>(oldvalue);
            if (!asFloat.Value)
                return oldvalue;
            var result = 0f;
            var symbol = (physicalQuantity.XmlSymbol ?? string.Empty).ToLowerInvariant();
            var quantity = (physicalQuantity.XmlName ?? string.Empty).ToLowerInvariant();
            bool converted;
            if (symbol == "j" || quantity.Contains("jerk"))
                converted = userUnitConverter.ConvertUnitJ(source, target, asFloat.Key, ref result);
            else if (symbol == "a" || quantity.Contains("acceleration"))
                converted = userUnitConverter.ConvertUnitA(source, target, asFloat.Key, ref result);
            else if (symbol == "v" || quantity.Contains("velocity") || quantity.Contains("speed"))
                converted = userUnitConverter.ConvertUnitV(source, target, asFloat.Key, ref result);
            else if (symbol == "x" || quantity.Contains("position") || quantity.Contains("length") || quantity.Contains("distance"))
                converted = userUnitConverter.ConvertUnitX(source, target, asFloat.Key, ref result);
            else
                return oldvalue;
            if (!converted)
                return oldvalue;
            var back = Calculator.ConvertTo<float, TValue>(result);
            return back.Value ? back.Key : oldvalue;
        }

        /// <summary>The user unit of a physical unit: by its symbol, else by the converter's unit id table.</summary>
        private static bool TryGetUserUnit(IUserUnitConverter userUnitConverter, PhysicalUnitDefinition unit, out UserUnit userUnit)
        {
            if (Zallevia.Tool.Drives.CommonLibBase.UserUnitConverter.TryGetUserUnitFromSymbol(unit.XmlSymbol, out userUnit))
                return true;
            var id = 0;
            if (!userUnitConverter.GetUserUnitFromPhysicalUnit((int)unit.Id, ref id))
                return false;
            userUnit = (UserUnit)id;
            return true;
        }

        public void SetUnitOverride(string unitOverride)
        {
            _unitOverride = unitOverride;
            OnPropertyChanged(nameof(Unit));
        }

        public void ResetUnitOverride()
        {
            _unitOverride = null;
            OnPropertyChanged(nameof(Unit));
        }

        /// <summary>Asks the data model, through the dictionary head this value holds, for the entry with the key text.</summary>
        public void AddDictionaryItemForDictionaryListHeads(string appendix)
        {
            if (ObjectValue is IDictionaryListHead head)
                head.NewDictionaryValueRequestedContainer.InvokeEvent(this, DictionaryListEventArgs(head, appendix));
        }

        public void RemoveDictionaryItemForDictionaryListHeads(string appendix)
        {
            if (ObjectValue is IDictionaryListHead head)
                head.RemoveDictionaryValueRequestedContainer.InvokeEvent(this, DictionaryListEventArgs(head, appendix));
        }

        private static DictionaryListNewEventArgs DictionaryListEventArgs(IDictionaryListHead head, string keyText)
            => head.IsInternal
                ? new DictionaryListNewEventArgs(head.InternalKeyParameterInfo, keyText, head.InternalValueParameterInfo)
                : new DictionaryListNewEventArgs(head.KeyParameterInfo, keyText, head.ValueParameterInfo);

        public void AddDictionaryItemForDictionaryListHeads() => AddDictionaryItemForDictionaryListHeads(string.Empty);

        public void RemoveDictionaryItemForDictionaryListHeads() => RemoveDictionaryItemForDictionaryListHeads(string.Empty);

        #endregion

        #region Values in other types and units

        // The calculator converts numbers only: a value already of the asked type (a user name, ...) is handed on as it is.
        public TTarget GetAs<TTarget>() => Value is TTarget same ? same : Calculator.ConvertTo<TType, TTarget>(Value).Key;

        public TTarget GetAs<TTarget>(PhysicalUnitDefinition targetDefinition)
            => Calculator.ConvertTo<TType, TTarget>(ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, SelectedPhysicalUnitDefinition, targetDefinition, Value)).Key;

        public bool SetAs<TValue>(TValue value)
        {
            var converted = value is TType same ? new KeyValuePair<TType, bool>(same, true) : Calculator.ConvertTo<TValue, TType>(value);
            if (!converted.Value && Value is EnumEntry current)
            {
                // The converter makes no enum entry: a number (the logic's user role, ...) stands for the entry of that index.
                var index = Calculator.ConvertTo<TValue, int>(value);
                var entry = index.Value ? current.Possibilities?.FirstOrDefault(e => e.Index == index.Key) : null;
                if (entry != null)
                    converted = new KeyValuePair<TType, bool>((TType)(object)entry, true);
            }
            if (!converted.Value)
                return false;
            Value = converted.Key;
            ApplyValueToBindableValueText();
            return true;
        }

        public bool SetAs<TValue>(TValue value, PhysicalUnitDefinition valueDefinition)
            => SetAs(ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, valueDefinition, SelectedPhysicalUnitDefinition, value));

        public TTarget GetAsWithOffset<TTarget>() => GetAsWithOffset<TTarget>(SelectedPhysicalUnitDefinition);

        /// <summary>The stored number divided by 10^(decimal places of the unit): 1234 with two places is 12.34.</summary>
        public TTarget GetAsWithOffset<TTarget>(PhysicalUnitDefinition targetDefinition)
            => ShiftDown<TType, TTarget>(ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, SelectedPhysicalUnitDefinition, targetDefinition, Value), targetDefinition);

        public bool SetAsWithOffset<TValue>(TValue value) => SetAsWithOffset(value, SelectedPhysicalUnitDefinition);

        /// <summary>The reverse of GetAsWithOffset: 12.34 with two places is stored as 1234.</summary>
        public bool SetAsWithOffset<TValue>(TValue value, PhysicalUnitDefinition valueDefinition)
        {
            if (!ShiftUp(value, valueDefinition, out var shifted))
                return false;
            return SetAs(ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, valueDefinition, SelectedPhysicalUnitDefinition, shifted));
        }

        public bool SetValueOf(ICalculatable calculatable)
        {
            if (calculatable == null)
                return false;
            var converted = Calculator.ConvertTo<TType>(calculatable.ObjectValue);
            if (!converted.Value)
                return false;
            Value = converted.Key;
            ApplyValueToBindableValueText();
            return true;
        }

        private TTarget ShiftDown<TSource, TTarget>(TSource value, PhysicalUnitDefinition unit)
        {
            var places = Knowledge.GetSeparatorPlace(unit);
            if (places == 0 || typeof(TTarget) == typeof(string) || typeof(TTarget) == typeof(EnumEntry))
                return Calculator.ConvertTo<TSource, TTarget>(value).Key;
            var asDouble = Calculator.ConvertTo<TSource, double>(value);
            return Calculator.ConvertTo<double, TTarget>(asDouble.Key / Math.Pow(10, places)).Key;
        }

        private bool ShiftUp<TValue>(TValue value, PhysicalUnitDefinition unit, out TType shifted)
        {
            var places = Knowledge.GetSeparatorPlace(unit);
            if (places == 0 || typeof(TValue) == typeof(string) || typeof(TValue) == typeof(EnumEntry))
            {
                var plain = Calculator.ConvertTo<TValue, TType>(value);
                shifted = plain.Key;
                return plain.Value;
            }
            var asDouble = Calculator.ConvertTo<TValue, double>(value);
            var result = Calculator.ConvertTo<double, TType>(Math.Round(asDouble.Key * Math.Pow(10, places)));
            shifted = result.Key;
            return asDouble.Value && result.Value;
        }

        #endregion

        #region Limits and defaults

        public void SetValueToMinimum(bool isEditedByUser = false) => SetValueFromLimit(Minimum, isEditedByUser);

        public void SetValueToMaximum(bool isEditedByUser = false) => SetValueFromLimit(Maximum, isEditedByUser);

        public void ResetValueToDefault(bool isEditedByUser = false) => SetValueFromLimit(Default, isEditedByUser);

        public void SetValueToAdditionalMinimum(bool isEditedByUser = false)
        {
            if (AdditionalMinimumExists)
                SetValueFromLimit(AdditionalMinimum, isEditedByUser);
        }

        public void SetValueToAdditionalMaximum(bool isEditedByUser = false)
        {
            if (AdditionalMaximumExists)
                SetValueFromLimit(AdditionalMaximum, isEditedByUser);
        }

        public void ResetValueToAdditionalDefault(bool isEditedByUser = false)
        {
            if (AdditionalDefaultExists)
                SetValueFromLimit(AdditionalDefault, isEditedByUser);
        }

        private void SetValueFromLimit(TType value, bool isEditedByUser)
        {
            Value = value;
            IsEditedByUser = isEditedByUser;
            ApplyValueToBindableValueText();
        }

        public bool AdditionalMaximumExists => _additionalMaximumExists;

        public bool AdditionalMinimumExists => _additionalMinimumExists;

        public bool AdditionalDefaultExists => _additionalDefaultExists;

        public TType AdditionalMaximum => _additionalMaximumExists ? ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, AdditionalExtremaPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, _additionalMaximum) : Maximum;

        public TType AdditionalMinimum => _additionalMinimumExists ? ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, AdditionalExtremaPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, _additionalMinimum) : Minimum;

        public TType AdditionalDefault => _additionalDefaultExists ? ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, AdditionalExtremaPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, _additionalDefault) : Default;

        public object ObjectAdditionalMinimum => AdditionalMinimumExists ? (object)AdditionalMinimum : null;

        public object ObjectAdditionalMaximum => AdditionalMaximumExists ? (object)AdditionalMaximum : null;

        public object ObjectAdditionalDefault => AdditionalDefaultExists ? (object)AdditionalDefault : null;

        public TTarget GetAdditionalMinimumAs<TTarget>() => Calculator.ConvertTo<TType, TTarget>(AdditionalMinimum).Key;

        public TTarget GetAdditionalMaximumAs<TTarget>() => Calculator.ConvertTo<TType, TTarget>(AdditionalMaximum).Key;

        public TTarget GetAdditionalDefaultAs<TTarget>() => Calculator.ConvertTo<TType, TTarget>(AdditionalDefault).Key;

        public TTarget GetAdditionalMinimumWithOffsetAs<TTarget>() => ShiftDown<TType, TTarget>(AdditionalMinimum, SelectedPhysicalUnitDefinition);

        public TTarget GetAdditionalMaximumWithOffsetAs<TTarget>() => ShiftDown<TType, TTarget>(AdditionalMaximum, SelectedPhysicalUnitDefinition);

        public TTarget GetAdditionalDefaultWithOffsetAs<TTarget>() => ShiftDown<TType, TTarget>(AdditionalDefault, SelectedPhysicalUnitDefinition);

        public bool SetAdditionalMinimumAs<TTarget>(TTarget value)
        {
            var converted = Calculator.ConvertTo<TTarget, TType>(value);
            if (!converted.Value)
                return false;
            _additionalMinimum = converted.Key;
            _additionalMinimumExists = true;
            RaiseLimitTexts();
            return true;
        }

        public bool SetAdditionalMaximumAs<TTarget>(TTarget value)
        {
            var converted = Calculator.ConvertTo<TTarget, TType>(value);
            if (!converted.Value)
                return false;
            _additionalMaximum = converted.Key;
            _additionalMaximumExists = true;
            RaiseLimitTexts();
            return true;
        }

        public bool SetAdditionalDefaultAs<TTarget>(TTarget value)
        {
            var converted = Calculator.ConvertTo<TTarget, TType>(value);
            if (!converted.Value)
                return false;
            _additionalDefault = converted.Key;
            _additionalDefaultExists = true;
            RaiseLimitTexts();
            return true;
        }

        public bool SetAdditionalMinimumWithOffsetAs<TValue>(TValue value)
            => ShiftUp(value, AdditionalExtremaPhysicalUnitDefinition, out var shifted) && SetAdditionalMinimumAs(shifted);

        public bool SetAdditionalMaximumWithOffsetAs<TValue>(TValue value)
            => ShiftUp(value, AdditionalExtremaPhysicalUnitDefinition, out var shifted) && SetAdditionalMaximumAs(shifted);

        public bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value)
            => ShiftUp(value, AdditionalExtremaPhysicalUnitDefinition, out var shifted) && SetAdditionalDefaultAs(shifted);

        public bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value, PhysicalUnitDefinition valueDefinition)
            => ShiftUp(value, valueDefinition, out var shifted)
               && SetAdditionalDefaultAs(ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, valueDefinition, AdditionalExtremaPhysicalUnitDefinition, shifted));

        public bool SetAdditionalDefaultFromValueOf(ICalculatable calculatable)
            => calculatable != null && calculatable.ObjectValue != null && SetAdditionalDefaultAs(calculatable.ObjectValue is TType typed ? typed : Calculator.ConvertTo<TType>(calculatable.ObjectValue).Key);

        public bool SetAdditionalMinimumToValueOf(ICalculatable calculatable)
            => calculatable != null && calculatable.ObjectValue != null && SetAdditionalMinimumAs(calculatable.ObjectValue is TType typed ? typed : Calculator.ConvertTo<TType>(calculatable.ObjectValue).Key);

        public bool SetAdditionalMaximumToValueOf(ICalculatable calculatable)
            => calculatable != null && calculatable.ObjectValue != null && SetAdditionalMaximumAs(calculatable.ObjectValue is TType typed ? typed : Calculator.ConvertTo<TType>(calculatable.ObjectValue).Key);

        public bool SetAdditionalDefaultOf(IParameterValueBase parameterValueBase)
        {
            if (parameterValueBase == null || !parameterValueBase.AdditionalDefaultExists)
                return false;
            var converted = Calculator.ConvertTo<TType>(parameterValueBase.ObjectAdditionalDefault);
            return converted.Value && SetAdditionalDefaultAs(converted.Key);
        }

        public void RemoveAdditionalDefault()
        {
            _additionalDefaultExists = false;
            _additionalDefault = default(TType);
            RaiseLimitTexts();
        }

        public void RemoveAdditionalMinimum()
        {
            _additionalMinimumExists = false;
            _additionalMinimum = default(TType);
            RaiseLimitTexts();
        }

        public void RemoveAdditionalMaximum()
        {
            _additionalMaximumExists = false;
            _additionalMaximum = default(TType);
            RaiseLimitTexts();
        }

        private void RaiseLimitTexts()
        {
            OnPropertyChanged(nameof(DefaultText));
            OnPropertyChanged(nameof(MinimumText));
            OnPropertyChanged(nameof(MaximumText));
            OnPropertyChanged(nameof(AdditionalDefaultText));
            OnPropertyChanged(nameof(AdditionalMinimumText));
            OnPropertyChanged(nameof(AdditionalMaximumText));
            OnPropertyChanged(nameof(AdditionalDefaultExists));
            OnPropertyChanged(nameof(AdditionalMinimumExists));
            OnPropertyChanged(nameof(AdditionalMaximumExists));
        }

        #endregion

        #region Warning possibilities, actions and common values

        public IEnumerable<Tuple<object, object, IAdditionalAction>> WarningPossibilities => _warningPossibilities.ToList();

        /// <summary>Warning possibilities whose value is the current value.</summary>
        public IEnumerable<Tuple<object, object, IAdditionalAction>> ConflictingWarningPossibilities
            => _warningPossibilities.Where(w => Equals(w.Item1, Value) || Equals(w.Item1, ObjectValue)).ToList();

        public IEnumerable<Tuple<object, IAdditionalAction>> AdditionalActions => _additionalActions.ToList();

        public bool AddWarningPossibility(object illegalValue, object caller, IAdditionalAction additionAction)
        {
            if (_warningPossibilities.Any(w => Equals(w.Item1, illegalValue) && ReferenceEquals(w.Item2, caller)))
                return false;
            _warningPossibilities.Add(Tuple.Create(illegalValue, caller, additionAction));
            OnPropertyChanged(nameof(WarningPossibilities));
            OnPropertyChanged(nameof(ConflictingWarningPossibilities));
            return true;
        }

        public bool RemoveWarningPossibility(object caller)
        {
            var removed = _warningPossibilities.RemoveAll(w => ReferenceEquals(w.Item2, caller)) > 0;
            if (removed)
            {
                OnPropertyChanged(nameof(WarningPossibilities));
                OnPropertyChanged(nameof(ConflictingWarningPossibilities));
            }
            return removed;
        }

        public bool AddAdditionalAction(object caller, IAdditionalAction additionAction)
        {
            if (_additionalActions.Any(a => ReferenceEquals(a.Item1, caller)))
                return false;
            _additionalActions.Add(Tuple.Create(caller, additionAction));
            OnPropertyChanged(nameof(AdditionalActions));
            return true;
        }

        public bool RemoveAdditionalAction(object caller)
        {
            var removed = _additionalActions.RemoveAll(a => ReferenceEquals(a.Item1, caller)) > 0;
            if (removed)
                OnPropertyChanged(nameof(AdditionalActions));
            return removed;
        }

        public IEnumerable<TType> CommonValues => _commonValues.Select(c => c.Item2).Distinct().ToList();

        public bool HasCommonBindableValues => _commonValues.Any();

        public IEnumerable<KeyValuePair<object, string>> CommonBindableValues
            => CommonValues.Select(v => new KeyValuePair<object, string>(v, ValueToString(v, false))).ToList();

        public bool AddCommonValue<TValue>(TValue commonValue, object caller, PhysicalUnitDefinition commonValueUnit = null)
        {
            var inUnit = commonValueUnit == null ? commonValue : ConvertToOtherUnit(UserUnitConverter, PhysicalQuantity, commonValueUnit, SelectedPhysicalUnitDefinition, commonValue);
            var converted = Calculator.ConvertTo<TValue, TType>(inUnit);
            if (!converted.Value)
                return false;
            _commonValues.Add(Tuple.Create(caller, converted.Key));
            OnPropertyChanged(nameof(CommonValues));
            OnPropertyChanged(nameof(CommonBindableValues));
            OnPropertyChanged(nameof(HasCommonBindableValues));
            return true;
        }

        public bool RemoveCommonValues(object caller)
        {
            var removed = _commonValues.RemoveAll(c => ReferenceEquals(c.Item1, caller)) > 0;
            if (removed)
            {
                OnPropertyChanged(nameof(CommonValues));
                OnPropertyChanged(nameof(CommonBindableValues));
                OnPropertyChanged(nameof(HasCommonBindableValues));
            }
            return removed;
        }

        #endregion

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
