namespace Zallevia.ToolSuite.ViewModels.Backstage.DeviceOptions
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Zallevia.Common.Utilities;
    using Zallevia.ToolSuite.Core.Managers.Configuration;
    using Zallevia.ToolSuite.Core.Managers.Settings;
    using Zallevia.ToolSuite.Properties;

    /// <summary>
    /// Wraps one tool option for editing as text, parsing input back into the option's type and
    /// reporting failures through Error.
    /// </summary>
    public class DeviceOptionViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Example value shown when a decimal input cannot be converted.
        /// </summary>
        private const decimal TempDecimal = 12.34m;
        private readonly IToolOption _option;
        private readonly SettingsManager _settingsManager;
        private string _value;
        private string _warning;
        private string _error;
        
        /// <summary>
        /// Event must be present to work with attached property WatermarkExtensions.WatermarkText.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Creates the view-model object.
        /// </summary>
        /// <param name="option">underlying option like "Fieldbus Configuration".</param>
        public DeviceOptionViewModel(IToolOption option, SettingsManager settingsManager)
        {
            _option = option;
            _settingsManager = settingsManager;
            // The initial text uses the same language formatting that parsing expects, so an
            // unedited decimal round-trips. A null option value throws here.
            _value = ConvertToolOptionValueToString(_option.GetValue());
        }

        /// <summary>
        /// Gets or sets the value content.
        /// </summary>
        public string Value
        {
            get => _value;
            set
            {
                // The raw text is always kept, even when invalid, so the user's input is not
                // overwritten; the option is only updated on a successful parse.
                _value = value;

                if (TryConvertStringToOptionValue(value, out var val, out var message))
                {
                    _option.SetValue(val);
                    Error = null;
                }
                else
                {
                    Error = message;
                }

                // Raised after Error is set, so the error state is current when Value refreshes.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }

        /// <summary>
        /// Gets the option name.
        /// </summary>
        public string Name => _option.Name;

        /// <summary>
        /// Gets the option title.
        /// </summary>
        public string DisplayName => _option.Title;

        /// <summary>
        /// Gets the option action.
        /// </summary>
        public string DisplayAction => _option.Action;

        /// <summary>
        /// Gets the option description altering the underlying value.
        /// </summary>
        public string Description => _option.Description;

        /// <summary>
        /// Gets the option type and marks that editor is shown. If necessary this allows the editor to produce results of a certain type to be set back to the option.
        /// </summary>
        public Type OptionType => _option.OptionType.Type ?? _option.OptionType.ToolOptionEnumType.GetType();

        /// <summary>
        /// Gets the notification that takes over the notification from internal validation reporting in case is triggered.
        /// </summary>
        public string Notification => string.IsNullOrEmpty(Error) ? Warning : Error;

        /// <summary>
        /// Gets or sets the warning notification that can be used for warnings that are no errors. 
        /// Example: not all the values can be stored on the device, or small precision loss. Must raised OnPropertyChanged to be notified.
        /// <seealso cref="OnPropertyChanged(string)"/>.
        /// </summary>
        public string Warning
        {
            get => _warning;
            set
            {
                // Warnings are set from outside; Value never changes them, so a stale warning
                // stays until it is cleared.
                _warning = value;
                OnPropertyChanged(nameof(Warning));
                OnPropertyChanged(nameof(Notification));
                OnPropertyChanged(nameof(IsWarningTriggered));
            }
        }

        /// <summary>
        /// Gets or sets the value to indicate that a user may not confirm, because a error is present.
        /// </summary>
        public string Error
        {
            get => _error;
            set
            {
                _error = value;
                OnPropertyChanged(nameof(Error));
                OnPropertyChanged(nameof(IsErrorTriggered));
                OnPropertyChanged(nameof(Notification));
            }
        }

        /// <summary>
        /// Gets the value if warning is present and wasn't downgraded by a possible error. 
        /// </summary>
        public bool IsWarningTriggered => !IsErrorTriggered && !string.IsNullOrEmpty(Warning);

        /// <summary>
        /// Gets the value if error is present.
        /// </summary>
        public bool IsErrorTriggered => !string.IsNullOrEmpty(Error);

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Gather the localized Tool Option Enum members.
        /// </summary>
        public IEnumerable<KeyValuePair<string, int>> LocalizedConfigurationEnumInstances => _option.OptionType.ToolOptionEnumType.LocalizedMembers.Select(e => new KeyValuePair<string, int>(e.Name, e.Value));

        /// <summary>
        /// Tries the parse the <paramref name="str"/> to a certain <see cref="_option"/> value of the.
        /// </summary>
        /// <param name="str">the user input to set it to the option.</param>
        /// <param name="value">the value that fits into <see cref="_option"/>. Null if parsing did not succeeds.</param>
        /// <param name="message">message to display.</param>
        /// <returns>true if the newValue could be parsed, otherwise false.</returns>
        public bool TryConvertStringToOptionValue(string str, out object value, out string message)
        {
            message = null;
            value = null;
            bool success = false;

            Type type = _option.OptionType.Type;
            ToolOptionEnumType toolOptionEnumType = _option.OptionType.ToolOptionEnumType;

            try
            {
                if (toolOptionEnumType != null)
                {
                    // Enum options are typed as integer member values; text that is not an integer
                    // throws FormatException, which is caught below.
                    int intValue = int.Parse(str);

                    // An integer that matches no declared member is rejected, e.g. members 0 and 1
                    // reject "2".
                    if (_option.OptionType.ToolOptionEnumType.Members.All(ev => ev.Value != intValue))
                    {
                        success = false;
                        // The format receives only the type name, with no example value.
                        message = string.Format(Resources.Suite_FailedToConvertExample, toolOptionEnumType.GetType().Name);
                        return success;
                    }

                    success = true;
                    value = intValue;
                }
                // Parse according localization
                else if (type == typeof(decimal))
                {
                    // Parsing follows the user's language, e.g. "1,5" is 1.5 under German
                    // settings; thousands separators and exponents are rejected.
                    if (decimal.TryParse(str, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, _settingsManager.Language, out var decimalValue))
                    {
                        value = decimalValue;
                        success = true;
                    }
                    else
                    {
                        // The example shows 12.34 in the user's format so they can see the
                        // expected decimal separator.
                        message = string.Format(Resources.Suite_FailedToConvertExample, "decimal", TempDecimal.ToString(_settingsManager.Language));
                    }
                }
                else
                {
                    // e.g. int?
                    value = Convert.ChangeType(str, Nullable.GetUnderlyingType(type) ?? type);
                    // Convert.ChangeType uses the current culture, not the settings language.
                    success = true;
                }
            }
            catch (Exception)
            {
                // Every exception type is reported the same way, so the method returns false
                // with a message.
                success = false;
                // When there is no plain type, the name used is the runtime type of the enum
                // descriptor.
                message = string.Format(Resources.Suite_FailedToConvertWoExample, (type ?? toolOptionEnumType.GetType()).Name);
            }

            return success;
        }

        /// <summary>
        /// Converts a device option value to a string that should be displayed in the UI.
        /// </summary>
        /// <param name="value">The device option value.</param>
        /// <returns>The string that can be used to show the device option value.</returns>
        private string ConvertToolOptionValueToString(object value)
        {
            if (value is decimal number)
            {
                // Decimals are formatted with the settings language so they match how
                // TryConvertStringToOptionValue parses them.
                return number.ToString(_settingsManager.Language);
            }

            return value.ToString();
        }
    }
}
