using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.ToolSuite.Core.Managers.Configuration;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Options
{
    /// <summary>
    /// Contains the data for one tool option.
    /// </summary>
    public class ToolOptionViewModel : INotifyPropertyChanged
    {
        private readonly IToolOption _option;
        private readonly IToolOptionManager _toolOptionManager;
        private readonly ISettingsManager _settingsManager;
        private string _value;
        private string _warning;
        private string _error;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolOptionViewModel"/> class.
        /// </summary>
        /// <param name="option">The tool option.</param>
        /// <param name="systemInstances">The system instances.</param>
        public ToolOptionViewModel(IToolOption option, SystemInstances systemInstances)
        {
            _option = option;
            _settingsManager = systemInstances.SettingsManager;
            _toolOptionManager = systemInstances.ToolOptionManager;
            // The stored value is formatted with the current language, so decimals show the local
            // decimal separator.
            _value = ConvertToolOptionValueToString(_option.GetValue());
        }

        /// <summary>
        /// Gets or sets the current value of this option (the selected value of the enum).
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
        {
            get => _value;
            set
            {
                // The raw text is kept even when it cannot be converted, so the input box shows
                // what was typed next to the error.
                _value = value;
                object domainValue;
                string invalidValueMessage;
                if (TryConvertStringToOptionValue(value, out domainValue, out invalidValueMessage))
                {
                    // Only converted values reach the option and storage; on failure the old
                    // domain value stays.
                    _option.SetValue(domainValue);
                    _toolOptionManager.StoreConfiguration();
                    Error = null;
                }
                else
                {
                    Error = invalidValueMessage;
                }

                // Raised even when conversion fails, so the page-level handler also stores the
                // configuration then.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }

        /// <summary>
        /// Gets the group key name.
        /// As receiving event from the tool configuration, this is the internal option key.
        /// </summary>
        /// <value>
        /// The name of the group.
        /// </value>
        public string GroupName => _option.GroupName;

        /// <summary>
        /// Gets the (localized) title of the group.
        /// </summary>
        /// <value>
        /// The localized title of the group.
        /// </value>
        public string GroupTitle => _option.GroupTitle;
        
        /// <summary>
        /// Gets the name of the option.
        /// </summary>
        public string Name => _option.Name;

        /// <summary>
        ///     Gets the Action of the option.
        /// </summary>
        public string DisplayAction => _option.Action;

        /// <summary>
        /// Gets the Description of the option.
        /// </summary>
        public string Description => _option.Description;

        /// <summary>
        /// Gets the type of the visible tool option.
        /// </summary>
        public Type OptionType => _option.OptionType.Type ?? _option.OptionType.ToolOptionEnumType.GetType();
        
        /// <summary>
        /// The sort key for an option inside its group and in the flat option list.
        /// </summary>
        public int Order => _option.Order;

        /// <summary>
        /// Gets the notification string (either a warning, error or nothing).
        /// </summary>
        public string Notification => string.IsNullOrEmpty(Error) ? Warning : Error;

        /// <summary>
        /// Gets or sets the warning message. If this is not null or empty, the property <see cref="IsWarningTriggered"/> will return <c>true</c>.
        /// </summary>
        public string Warning
        {
            get => _warning;
            set
            {
                _warning = value;
                // Notification and IsWarningTriggered depend on Warning, so they are raised too.
                OnPropertyChanged(nameof(Warning));
                OnPropertyChanged(nameof(Notification));
                OnPropertyChanged(nameof(IsWarningTriggered));
            }
        }

        /// <summary>
        /// Gets or sets the error message. If this is not null or empty, the property <see cref="IsErrorTriggered"/> will return <c>true</c>.
        /// </summary>
        public string Error
        {
            get => _error;
            set
            {
                _error = value;
                OnPropertyChanged(nameof(Error));
                // An error takes precedence over a warning in Notification, so both derived
                // properties are raised.
                OnPropertyChanged(nameof(IsErrorTriggered));
                OnPropertyChanged(nameof(Notification));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a warning and no error, therefore we display a warning.
        /// </summary>
        public bool IsWarningTriggered => !IsErrorTriggered && !string.IsNullOrEmpty(Warning);

        /// <summary>
        /// Gets a value indicating whether this instance has an error (regardless if warning is present), therefore we display an error.
        /// </summary>
        public bool IsErrorTriggered => !string.IsNullOrEmpty(Error);

        /// <summary>
        /// Gets all possible values for the given enum type (e.g. 1, 2, 3 -> one, two, three).
        /// </summary>
        public IEnumerable<KeyValuePair<string, int>> LocalizedConfigurationEnumInstances
            => _option.OptionType.ToolOptionEnumType.LocalizedMembers.Select(e =>
                new KeyValuePair<string, int>(e.Name, e.Value));

        /// <summary>
        /// Converts a string to the correct configuration type and stores other states in the view model.
        /// </summary>
        /// <param name="str">The string from the input box.</param>
        /// <param name="value">Out parameter of the converted value.</param>
        /// <param name="message">Out parameter for a detailed message on what went wrong.</param>
        /// <returns>
        ///   <c>true</c> if the string can be converted to the correct format; <c>false</c> if any error occurred.
        /// </returns>
        public bool TryConvertStringToOptionValue(string str, out object value, out string message)
        {
            message = null;
            value = null;
            var success = false;

            var domainType = _option.OptionType.Type;
            var enumType = _option.OptionType.ToolOptionEnumType;

            try
            {
                if (enumType != null)
                {
                    // Enum options are entered as their integer value; text that is not a number
                    // throws a FormatException, handled below.
                    var intValue = int.Parse(str);

                    // The number must match a declared member exactly; a value that is not listed
                    // is rejected.
                    if (_option.OptionType.ToolOptionEnumType.Members.All(ev => ev.Value != intValue))
                    {
                        message = string.Format(Resources.Suite_FailedToConvertExample,
                            enumType.GetType().Name);
                        return success;
                    }

                    success = true;
                    value = intValue;
                }
                else if (domainType == typeof(decimal))
                {
                    var nfi = _settingsManager.Language;
                    // Exponent notation is not allowed, so "1e3" fails while "1234.5" or, with a
                    // comma culture, "1234,5" succeed.
                    var numberStyle = NumberStyles.Float & ~NumberStyles.AllowExponent;
                    if (decimal.TryParse(str, numberStyle, nfi, out var valueAsDecimal))
                    {
                        value = valueAsDecimal;
                        success = true;
                    }
                    else
                    {
                        message = String.Format(Resources.Suite_FailedToConvertExample, "decimal",
                            (12.34m).ToString(nfi));
                    }
                }
                else
                {
                    // Other types go through ChangeType with the current culture; a cast, format
                    // or overflow failure lands in the catch.
                    value = Convert.ChangeType(str, domainType);
                    success = true;
                }
            }
            catch (Exception)
            {
                // Every failure is reported the same way, so the method returns false with a
                // message.
                success = false;
                if (domainType != null || enumType != null)
                {
                    // The message names the target type without an example.
                    message = string.Format(Resources.Suite_FailedToConvertWoExample,
                        (domainType ?? enumType.GetType()).Name);
                }
            }

            return success;
        }

        private string ConvertToolOptionValueToString(object value)
        {
            if (value is decimal valueAsDecimal)
            {
                var formatProvider = _settingsManager.Language;
                return valueAsDecimal.ToString(formatProvider);
            }

            // Non-decimal values use their own ToString, so a null value throws here.
            return value.ToString();
        }

        /// <summary>
        /// Raises the <see cref="INotifyPropertyChanged.PropertyChanged" /> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
