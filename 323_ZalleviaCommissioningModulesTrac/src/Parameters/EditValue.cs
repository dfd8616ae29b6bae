/*
 * Wraps a typed value with its name, description, default, limits, unit and writability, and keeps
 * two text forms of it in step for UI binding. BindableValueText is the displayed text and
 * FullBindableValueText is the full text that gets validated and parsed. Setting Value rebuilds
 * both texts. Setting BindableValueText copies the user text into FullBindableValueText, which
 * runs Validate, and marks the text as changed. ApplyBindableValueTextToValue then parses that
 * text back into Value. Validate rebuilds the error list and the HasInternalErrors flag and raises
 * change notifications, while SetAs and GetAs convert to and from other types.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.ValueHandling;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Parameters.Helpers;

namespace Zallevia.Commissioning.Modules.Trace.Parameters
{
    /// <summary>
    ///     EditValue, which enable to get, edit and show the values with additional informations
    /// </summary>
    public class EditValue<TType> : ObservableBase, IEditValue
    {
        /// <summary>
        /// Text shown to and edited by the user; ApplyBindableValueTextToValue writes the cleaned
        /// form back here.
        /// </summary>
        private string _bindableValueText;
        /// <summary>
        /// True while user-entered text has not yet been applied to Value. While it is false,
        /// Validate also checks the limits against Value's own text.
        /// </summary>
        private bool _bindableValueTextChanged;
        /// <summary>
        /// Full-precision text; every change to it runs Validate.
        /// </summary>
        private string _fullBindableValueText;
        private bool _hasInternalErrors;
        private bool _hasInternalWarnings;
        private TType _value;

        /// <summary>
        /// Validate removes only the issue causes it owns, so entries of other kinds put into this
        /// list survive revalidation.
        /// </summary>
        protected List<IssueCause> ParseErrors { get; } = new List<IssueCause>();

        protected List<IssueCause> ParseWarnings { get; } = new List<IssueCause>();

        public Type ValueType { get; } = typeof(TType);

        /// <summary>
        /// This constructor uses explicit limits, so HasMinimum and HasMaximum are true. The Value
        /// setter skips a value equal to the initial default field, so the explicit
        /// ApplyValueToBindableValueText call is what builds both texts when value equals
        /// default(TType).
        /// </summary>
        public EditValue(string name,
                         string description,
                         TType value,
                         bool isWritable,
                         TType defaultValue,
                         TType minimumValue,
                         TType maximumValue,
                         string unit = null)
        {
            Name = name;
            Description = description;
            Default = defaultValue;
            Minimum = minimumValue;
            Maximum = maximumValue;
            Unit = unit;
            HasMinimum = true;
            HasMaximum = true;
            IsWritable = isWritable;
            Value = value;
            ApplyValueToBindableValueText();
        }

        /// <summary>
        /// Limits come from the type's minimum and maximum helpers, and the flags set true by the
        /// chained constructor are reset to false. Validate still checks against these type limits,
        /// because it reads Minimum and Maximum regardless of the flags.
        /// </summary>
        public EditValue(string name,
                         string description,
                         TType value,
                         bool isWritable,
                         TType defaultValue,
                         string unit = null)
            : this(name,
                   description,
                   value,
                   isWritable,
                   defaultValue,
                   MinimumValueHelper.GetMinimumValueOf<TType>(),
                   MaximumValueHelper.GetMaximumValueOf<TType>(),
                   unit)
        {
            HasMinimum = false;
            HasMaximum = false;
        }

        // Attention : Maximum and minimum are set by total 
        public EditValue(string name, string description, bool isWritable, string unit = null)
            : this(name,
                   description,
                   DefaultValueHelper.GetDefaultValueOf<TType>(),
                   isWritable,
                   DefaultValueHelper.GetDefaultValueOf<TType>(),
                   unit)
        {
            // Both the initial value and the default come from DefaultValueHelper for TType. The
            // chained constructor has already cleared these flags.
            HasMinimum = false;
            HasMaximum = false;
        }

        public TType Default { get; }

        public TType Minimum { get; }

        public TType Maximum { get; }

        public TType Value
        {
            get => _value;
            // Setting an equal value does nothing. Otherwise both texts are rebuilt, which
            // revalidates, and both Value and ObjectValue notify.
            set
            {
                if (Equals(value, _value))
                    return;

                _value = value;
                ApplyValueToBindableValueText();

                OnPropertyChanged(nameof(Value));
                OnPropertyChanged(nameof(ObjectValue));
            }
        }

        /// <summary>
        /// Validate runs before the notification, so listeners see up-to-date error flags.
        /// </summary>
        private string FullBindableValueText
        {
            get => _fullBindableValueText;
            set
            {
                if (_fullBindableValueText == value)
                    return;

                _fullBindableValueText = value;
                Validate();
                OnPropertyChanged(nameof(FullBindableValueText));
            }
        }

        private bool BindableValueTextChanged
        {
            get => _bindableValueTextChanged;
            set
            {
                if (value == _bindableValueTextChanged)
                    return;

                _bindableValueTextChanged = value;
                OnPropertyChanged(nameof(BindableValueTextChanged));
            }
        }

        public bool HasInternalErrors
        {
            get => _hasInternalErrors;
            set
            {
                if (_hasInternalErrors == value)
                    return;

                _hasInternalErrors = value;
                OnPropertyChanged(nameof(HasInternalErrors));
                // HasErrors only mirrors this flag, so it has to be notified as well.
                OnPropertyChanged(nameof(HasErrors));
            }
        }

        public bool HasInternalWarnings
        {
            get => _hasInternalWarnings;
            set
            {
                if (_hasInternalWarnings == value)
                    return;

                _hasInternalWarnings = value;
                OnPropertyChanged(nameof(HasInternalWarnings));
                // HasWarnings only mirrors this flag, so it has to be notified as well.
                OnPropertyChanged(nameof(HasWarnings));
            }
        }

        public string Name { get; }

        public string Description { get; }

        public string DefaultText => ValueToBindableValueTextHelper.GetReducedValueTextOf(Default, null);

        public string MinimumText => ValueToBindableValueTextHelper.GetReducedValueTextOf(Minimum, null);

        public string MaximumText => ValueToBindableValueTextHelper.GetReducedValueTextOf(Maximum, null);

        public object ObjectDefault => Default;

        public object ObjectMinimum => Minimum;

        public object ObjectMaximum => Maximum;

        public bool HasMinimum { get; }

        public bool HasMaximum { get; }

        public object ObjectValue
        {
            get => Value;
            set
            {
                // Values of any other type are silently ignored. For example, a boxed int given to
                // EditValue<double> leaves Value unchanged, because a boxed int is not a double.
                if (value is TType objectValue)
                    Value = objectValue;
            }
        }

        public string BindableValueText
        {
            get => _bindableValueText;
            // Validate runs inside the FullBindableValueText assignment, before
            // BindableValueTextChanged becomes true, so that validation run sees the previous flag
            // value.
            set
            {
                if (value == _bindableValueText)
                    return;

                _bindableValueText = value;
                FullBindableValueText = value;
                BindableValueTextChanged = true;
                OnPropertyChanged(nameof(BindableValueText));
            }
        }

        public bool IsWritable { get; }

        public string Unit { get; }

        public bool HasErrors => HasInternalErrors;
        public bool HasWarnings => HasInternalWarnings;

        public IEnumerable<IssueCause> Errors => ParseErrors;

        public IEnumerable<IssueCause> Warnings => ParseWarnings;

        /// <summary>
        ///     Use <see cref="BindableValueText"/> to change <see cref="Value"/>
        /// </summary>
        public bool ApplyBindableValueTextToValue()
        {
            // Returns false without changes when either text is null or the full text does not
            // parse.
            if ((FullBindableValueText != null) && (BindableValueText != null))
            {
                var fullBindableValueText = ClearText(FullBindableValueText);
                var bindableValueText = ClearText(BindableValueText);

                // The current value is passed by ref so that TryParse can overwrite it with the
                // parsed result.
                var oldValue = Value;
                if (TryParseHelper.TryParse(fullBindableValueText, ref oldValue))
                {
                    // Writing the cleaned display text also overwrites FullBindableValueText with
                    // it. The ApplyValueToBindableValueText call that follows rebuilds both texts
                    // from the new Value, and it is needed because the Value setter does nothing
                    // when the parsed value is unchanged.
                    BindableValueText = bindableValueText;
                    Value = oldValue;
                    ApplyValueToBindableValueText();
                    // The flag is cleared before the final Validate so that the limit check also
                    // covers Value's own text.
                    BindableValueTextChanged = false;
                    Validate();

                    return true;
                }
            }

            return false;
        }

        public bool SetAs<T>(T value)
        {
            // Text input is parsed; on failure it returns false and Value keeps its old content.
            if (value is string textValue)
            {
                var tValue = default(TType);
                if (TryParseHelper.TryParse(textValue, ref tValue))
                {
                    Value = tValue;
                    return true;
                }

                return false;
            }

            // Other inputs go through Convert.ChangeType, which throws on incompatible types or
            // overflow. For example, SetAs(300) on EditValue<byte> throws OverflowException.
            Value = (TType) Convert.ChangeType(value, typeof(TType));
            return true;
        }

        public T GetAs<T>()
        {
            if (typeof(T) == typeof(string))
                return (T) (object) ValueToBindableValueTextHelper.GetRawValueTextOf(Value);

            // Bool means "differs from the type default": for an int value, 0 gives false and 5
            // gives true.
            if (typeof(T) == typeof(bool))
                return (T) (object) (!Equals(DefaultValueHelper.GetDefaultValueOf<TType>(), Value));

            // A string value cannot be converted to other types, so the default of T is returned.
            if (typeof(TType) == typeof(string))
                return DefaultValueHelper.GetDefaultValueOf<T>();

            return (T) Convert.ChangeType(Value, typeof(T));
        }

        /// <summary>
        /// Runs the checks in order and stops at the first one that decides the result: read-only,
        /// empty text, illegal characters, and then limits and parsing for numeric types. Each exit
        /// sets both flags and notifies the issue lists.
        /// </summary>
        private void Validate()
        {
            var hasError = false;
            var hasWarning = false;

            //CultureInfo has to be clean so no custom user defined CultureInfo is allowed
            //This is due to the fact, that this settings representation has to be 
            //independent from user interaction.
            var cultureInfo = CommonValueKnowledge.GetCleanCurrentCultureInfo();
            var fullBindableValueText = FullBindableValueText;

            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueIsEmptyError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueIllegalSignsError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueForMinimumError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueForMaximumError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueForParseError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueForMaxCharactersError));
            ParseErrors.RemoveAll(x => Equals(x, IssueCause.ValueForIllegalEnumItemError));

            ParseWarnings.RemoveAll(x => Equals(x, IssueCause.ValueForMinimumWarning));
            ParseWarnings.RemoveAll(x => Equals(x, IssueCause.ValueForMaximumWarning));
            // Warnings are matched here by their key text rather than by instance.
            ParseWarnings.RemoveAll(x => Equals(x?.IssueCauseKey, "PossibilityWarning"));

            // Read-only values keep no errors from these checks and are not inspected further.
            if (!IsWritable)
            {
                HasInternalErrors = hasError;
                HasInternalWarnings = hasWarning;
                NotifyIssueListsChanged();
                return;
            }

            // Null or whitespace-only text counts as empty and is an error unless TType is string.
            var sign = HasNoSign(fullBindableValueText);
            if (sign && !IsEmptyBindableValueTextAllowed())
            {
                ParseErrors.Add(IssueCause.ValueIsEmptyError);
                hasError = true;
                HasInternalErrors = hasError;
                HasInternalWarnings = hasWarning;
                NotifyIssueListsChanged();
                return;
            }

            // Empty text on a string value is accepted as it is.
            if (sign)
            {
                HasInternalErrors = hasError;
                HasInternalWarnings = hasWarning;
                NotifyIssueListsChanged();
                return;
            }

            var illegalSign = HasIllegalSign(ClearText(fullBindableValueText));
            // For float and double, a current NaN value excuses the illegal characters, so text
            // representing NaN does not raise an error.
            if (illegalSign && (Value is float))
            {
                if (!float.NaN.Equals(Value))
                {
                    ParseErrors.Add(IssueCause.ValueIllegalSignsError);
                    hasError = true;
                }

                HasInternalErrors = hasError;
                HasInternalWarnings = hasWarning;
                NotifyIssueListsChanged();
                return;
            }

            if (illegalSign && (Value is double))
            {
                if (!double.NaN.Equals(Value))
                {
                    ParseErrors.Add(IssueCause.ValueIllegalSignsError);
                    hasError = true;
                }

                HasInternalErrors = hasError;
                HasInternalWarnings = hasWarning;
                NotifyIssueListsChanged();
                return;
            }

            if (illegalSign)
            {
                ParseErrors.Add(IssueCause.ValueIllegalSignsError);
                hasError = true;
                HasInternalErrors = hasError;
                HasInternalWarnings = hasWarning;
                NotifyIssueListsChanged();
                return;
            }

            // Only these numeric types get limit and parse checks; bool, string and other types
            // end here without errors.
            if ((Value is byte) || (Value is sbyte) ||
                (Value is short) || (Value is ushort) ||
                (Value is int) || (Value is uint) ||
                (Value is long) || (Value is ulong) ||
                (Value is float) || (Value is double))
            {
                var valueFullText = ClearText(ValueToBindableValueTextHelper.GetFullValueTextOf(Value, null));
                // The entered text is always checked against the limits. While the text is
                // unchanged, Value's own full text is checked as well.
                if (HasTextNumberSmallerThanMinimum(ClearText(fullBindableValueText), Minimum) ||
                    (!BindableValueTextChanged && HasTextNumberSmallerThanMinimum(valueFullText, Minimum)))
                {
                    ParseErrors.Add(IssueCause.ValueForMinimumError);
                    hasError = true;
                }

                if (HasTextNumberBiggerThanMaximum(ClearText(fullBindableValueText), Maximum) ||
                    (!BindableValueTextChanged && HasTextNumberBiggerThanMaximum(valueFullText, Maximum)))
                {
                    ParseErrors.Add(IssueCause.ValueForMaximumError);
                    hasError = true;
                }

                // A lone negative sign such as "-" counts as a parse error, as does text with no
                // digits or text that TryParse rejects.
                if ((!string.IsNullOrWhiteSpace(fullBindableValueText) &&
                     Equals(fullBindableValueText.Trim(), cultureInfo.NumberFormat.NegativeSign)) ||
                    HasParseProblem(ClearText(fullBindableValueText)))
                {
                    ParseErrors.Add(IssueCause.ValueForParseError);
                    hasError = true;
                }
            }

            HasInternalErrors = hasError;
            HasInternalWarnings = hasWarning;

            OnPropertyChanged(nameof(ParseErrors));
            OnPropertyChanged(nameof(ParseWarnings));
            OnPropertyChanged(nameof(Errors));
            OnPropertyChanged(nameof(Warnings));
        }

        private void NotifyIssueListsChanged()
        {
            OnPropertyChanged(nameof(ParseErrors));
            OnPropertyChanged(nameof(ParseWarnings));
            OnPropertyChanged(nameof(Errors));
            OnPropertyChanged(nameof(Warnings));
        }

        private bool HasTextNumberSmallerThanMinimum(string bindableValueText, TType minimum)
        {
            // Empty text is never reported as below the limit. The limit is turned into cleaned
            // full text and compared digit by digit as strings, so no numeric conversion of the
            // entered text takes place.
            if (string.IsNullOrEmpty(bindableValueText))
                return false;

            var minimumString = ClearText(ValueToBindableValueTextHelper.GetFullValueTextOf(minimum, null));

            return BindableValueTextLimitsCompareHelper.HasTextNumberSmallerThanMinimumText(bindableValueText, minimumString);
        }

        private bool HasTextNumberBiggerThanMaximum(string bindableValueText, TType maximum)
        {
            // Empty text is never reported as above the limit. As with the minimum, the limit is
            // compared as cleaned text.
            if (string.IsNullOrEmpty(bindableValueText))
                return false;

            var maximumString = ClearText(ValueToBindableValueTextHelper.GetFullValueTextOf(maximum, null));

            return BindableValueTextLimitsCompareHelper.HasTextNumberBiggerThanMaximumText(bindableValueText, maximumString);
        }

        private bool HasIllegalSign(string text)
        {
            // Only float and double are checked against a culture number pattern. String text
            // never has illegal characters, and for other types only bool is checked here. Text in
            // integer types is caught later by HasParseProblem.
            if ((typeof(TType) == typeof(float)) || (typeof(TType) == typeof(double)))
                return CommonValueKnowledge.HasIllegalSignRegex(
                    text,
                    CommonValueKnowledge.GetNumberWithMinusAndSeparatorRegex(CultureInfo.CurrentCulture));

            if (typeof(TType) == typeof(string))
                return false;

            // Bool text must equal bool.TrueString or bool.FalseString exactly, so "true" in lower
            // case is illegal.
            return (typeof(TType) == typeof(bool)) && (text != bool.TrueString) && (text != bool.FalseString);
        }

        private string ClearText(string fullBindableValueText)
        {
            // Cleaning depends on the type: floating and integer types use their own culture-aware
            // cleaners, while string and bool text pass through unchanged.
            if ((typeof(TType) == typeof(float)) || (typeof(TType) == typeof(double)))
                return CommonValueKnowledge.ClearFloatingNumberText(fullBindableValueText, CultureInfo.CurrentCulture);

            if (typeof(TType) == typeof(string))
                return fullBindableValueText;

            if (typeof(TType) == typeof(bool))
                return fullBindableValueText;

            return CommonValueKnowledge.ClearIntegerNumberText(fullBindableValueText, CultureInfo.CurrentCulture);
        }

        private bool IsEmptyBindableValueTextAllowed()
        {
            return typeof(TType) == typeof(string);
        }

        private bool HasNoSign(string bindableValueText)
        {
            return string.IsNullOrWhiteSpace(bindableValueText);
        }

        private bool HasParseProblem(string bindableValueText)
        {
            // Null text always counts as a parse problem.
            if (bindableValueText == null)
                return true;

            var noNumbers = !Regex.IsMatch(bindableValueText, @"\d");
            // Parsing into a copy of Value keeps Validate from changing Value. Text without any
            // digit, such as ".", fails even if TryParse accepts it.
            var tValue = Value;
            var parseProblem = !TryParseHelper.TryParse(bindableValueText, ref tValue);

            return noNumbers || parseProblem;
        }

        private void ApplyValueToBindableValueText()
        {
            // Each assignment can trigger Validate through FullBindableValueText, the first one
            // through the BindableValueText setter, so one call may validate twice.
            BindableValueText =
                ValueToBindableValueTextHelper.GetBindableValueTextOf(Value, CultureInfo.CurrentCulture);
            FullBindableValueText =
                ValueToBindableValueTextHelper.GetFullValueTextOf(Value, CultureInfo.CurrentCulture);
        }
    }
}
