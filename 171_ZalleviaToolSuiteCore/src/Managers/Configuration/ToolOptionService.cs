/*
 * Holds the named options of one tool, along with its groups, localization, warnings, guid and
 * version. It is built either from a stored JSON object or from a plugin's specification text, and
 * both paths run InitializeV1. That method parses the JSON and forwards each option's change event
 * through this service's own ToolOptionEffectivelyChanged. Merge copies saved values into a
 * freshly parsed instance, ToJson writes the state back, and Validate asks the warning manager to
 * evaluate the current values. Validation is switched off while parsing or merging and restored
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.ExpressionEngine;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public class ToolOptionService
    {
        /// <summary>
        /// Keyed by option name; replaced as a whole at the end of InitializeV1.
        /// </summary>
        private Dictionary<string, ToolOption> _options = new Dictionary<string, ToolOption>();
        private bool _isValidationEnabled = true;
        private IEnumerable<ToolOptionGroup> _groups;
        private Version _version;

        /// <summary>
        /// Used for stored entries, whose guid and version come only from the "toolClass" and
        /// "version" properties. An entry without them keeps Guid.Empty or a null version.
        /// </summary>
        public ToolOptionService(JObject src)
        {
            // Default is V1
            InitializeV1(src);
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ToolOptionService()
        {
        }
        
        public event EventHandler<ToolOptionChangedEventArgs> ToolOptionEffectivelyChanged;

        public IEnumerable<ToolOptionGroup> Groups => _groups;

        public Managers.JsonLocalisation.LocalizationManager LocalizationManager { get; private set; }
        public ToolOptionWarningManager WarningManager { get; private set; }

        public Guid ToolGuid { get; private set; }
        
        private void InitializeV1(JObject src)
        {
            try
            {
                // Validate returns early while this is false, so setting up options triggers no
                // warning evaluation; the finally restores it even when parsing throws.
                _isValidationEnabled = false;

                LocalizationManager = Managers.JsonLocalisation.LocalizationManager.FromJson(src["localization"]);
                WarningManager = new ToolOptionWarningManager(this, src["warnings"]);
                if (src.ContainsKey("groups"))
                {
                    _groups = src["groups"].OfType<JObject>().Select(jo => new ToolOptionGroup(this, jo)).ToArray();
                }

                // A missing "options" property makes OfType throw, so every source must contain an
                // options array.
                var opts = src["options"].OfType<JObject>().Select(jo => new ToolOption(this, jo)).ToArray();
                foreach (var toolOption in opts)
                {
                    toolOption.ToolOptionEffectivelyChanged += ToolOptionEffectivelyChangedHandler;
                }

                if (src.ContainsKey("toolClass"))
                {
                    ToolGuid = new Guid((string) src["toolClass"]);
                }

                if (src.ContainsKey("version"))
                {
                    _version = new Version((string)src["version"]);
                }

                // ToDictionary throws on duplicate option names, which aborts the whole
                // construction.
                _options = opts.ToDictionary(opt => opt.Name);
            }
            finally
            {
                _isValidationEnabled = true;    
            }
        }

        /// <summary>
        /// Used to configure Plugins.
        /// </summary>
        public ToolOptionService(string toolOptionsSpecification, int toolOptionsSpecificationFormatVersion, Version toolVersion, Guid toolGuid)
        {
            if (toolGuid == Guid.Empty)
            {
                throw new ArgumentException(nameof(toolGuid));
            }

            if (toolVersion == null)
            {
                throw new ArgumentNullException(nameof(toolVersion));
            }

            // Format versions 1 and 2 are parsed identically, and any other number throws
            // NotSupportedException. The guid and version arguments overwrite whatever
            // InitializeV1 read from the JSON.
            if ((toolOptionsSpecificationFormatVersion == 1) || (toolOptionsSpecificationFormatVersion == 2))
            {
                var src = JObject.Parse(toolOptionsSpecification);

                InitializeV1(src);
                ToolGuid = toolGuid;
                _version = toolVersion;

                return;
            }

            throw new NotSupportedException(
                $"The ToolOption Specification Format Version {toolOptionsSpecificationFormatVersion} is not supported.");
        }
        
        #region ToolOption Methods
        /// <summary>
        /// Returns true, if this option service handles the option with the given name.
        /// </summary>
        public bool HasOption(string optionName)
        {
            return _options.ContainsKey(optionName);
        }

        /// <summary>
        /// Tries to exctrat e the value of the option with the given name. Returns false, if this option service does not handle the option with the given name,
        /// or if the value of the option cannot be assigned to the given value type.
        /// </summary>
        public bool TryGetOptionValue<TValue>(string optionName, out TValue optionValue)
        {
            if (_options.TryGetValue(optionName, out var option))
            {
                var optionValueObject = option.GetValue();
                try
                {
                    // This is an unboxing cast, so a value-type option must be read as exactly its
                    // stored type. For example, an int option read as long or decimal throws, and
                    // the empty catch turns that into false, as it does a null value read as a
                    // value type.
                    optionValue = (TValue) optionValueObject;
                    return true;
                }
                catch { }
            }

            optionValue = default(TValue);
            return false;
        }

        /// <summary>
        /// Tries to set the value of the option with the given name. Returns false, if this option service does not handle the option with the given name.
        /// </summary>
        public bool TrySetOptionValue<TValue>(string optionName, TValue value)
        {
            if (_options.TryGetValue(optionName, out var option))
            {
                option.SetValue(value);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown name; HasOption or TryGetOptionValue avoid
        /// that.
        /// </summary>
        public ToolOption GetOption(string optionName)
        {
            return _options[optionName];
        }

        public IEnumerable<ToolOption> GetOptions()
        {
            return _options.Values;
        }
        #endregion

        /// <summary>
        /// Triggers the evaluation of the warnings.
        /// </summary>
        public void Validate()
        {
            if (!_isValidationEnabled)
            {
                return;
            }

            WarningManager.Validate(_options.Values);
        }

        /// <summary>
        /// Creates and returns the IToolOptionService representation of this Tool.
        /// </summary>
        public ToolOptionToolService CreateToolService()
        {
            return new ToolOptionToolService(this);
        }

        /// <summary>
        /// The options array is always written, each option through its own ToJson with the display
        /// flag. The version, guid, localization and warning sections appear only when their flags
        /// are set.
        /// </summary>
        public JObject ToJson(bool includeVersionInfo, bool includeToolGuid, bool includeDisplayParameters, bool includeLocalizationDictionary, bool includeWarnings)
        {
            var properties = new List<JProperty>();

            if (includeVersionInfo)
            {
                properties.Add(new JProperty("version", _version.ToString()));
            }

            if (includeToolGuid)
            {
                properties.Add(new JProperty("toolClass", ToolGuid));
            }

            properties.Add(new JProperty("options", 
                new JArray(_options.Values.Select(opt => opt.ToJson(includeDisplayParameters)))));

            if (includeLocalizationDictionary)
            {
                properties.Add(new JProperty("localization", LocalizationManager.ToJson()));
            }

            if (includeWarnings)
            {
                properties.Add(new JProperty("warnings", WarningManager.ToJson()));
            }

            return new JObject(properties);
        }

        /// <summary>
        /// Copies values only for options present in both instances with the same name and an equal
        /// type. Options found only in the stored copy are ignored, options found only here keep
        /// their defaults, and a different guid makes the call do nothing. Validation is off while
        /// copying, so intermediate states raise no warnings.
        /// </summary>
        internal void Merge(ToolOptionService localOptions)
        {
            if (ToolGuid != localOptions.ToolGuid)
            {
                return;
            }

            try
            {
                _isValidationEnabled = false;

                foreach (var localOption in localOptions._options)
                {
                    if (_options.ContainsKey(localOption.Key) &&
                        localOption.Value.Name == _options[localOption.Key].Name &&
                        localOption.Value.OptionType.Equals(_options[localOption.Key].OptionType))
                    {
                        _options[localOption.Key].SetValue(localOption.Value.GetValue());
                    }
                }
            }
            finally
            {
                _isValidationEnabled = true;
            }
        }

        /// <summary>
        /// Re-raises option changes with this service as sender, so one subscription covers every
        /// option of the tool.
        /// </summary>
        private void ToolOptionEffectivelyChangedHandler(object sender, ToolOptionChangedEventArgs e)
        {
            ToolOptionEffectivelyChanged?.Invoke(this, e);
        }
    }
}
