/*
 * Represents one configurable option read from a JObject. The name, optional group, type and
 * display settings are taken from it, and the "value" entry is parsed by the option type and sent
 * through SetValue, so a default that fails the type check makes construction throw. SetValue
 * type-checks the value, stores it, asks the owning ToolOptionService to Validate, then raises
 * ToolOptionEffectivelyChanged. ToJson writes the option back, and ToolOptionChangedEventArgs
 * carries the name, type and new value to handlers.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public class ToolOption: IToolOption
    {
        /// <summary>
        /// The log
        /// </summary>
        private static readonly Log Log = new Log(nameof(ToolOption));

        public EventHandler<ToolOptionChangedEventArgs> ToolOptionEffectivelyChanged;

        private readonly ToolOptionService _toolOptionService;

        private object _value;

        public ToolOption(ToolOptionService toolOptionService, JObject src)
        {
            _toolOptionService = toolOptionService;

            Name = src["name"].Value<string>();
            if (src.ContainsKey("group"))
            {
                GroupName = src["group"].Value<string>();
                // The title is localized once here, unlike Action and Description, and is null
                // when the service's Groups has no group of that name.
                GroupTitle = toolOptionService.Groups.FirstOrDefault(s => s.GroupName == GroupName)?.GroupTitle;
            }
            OptionType = new ToolOptionType(_toolOptionService, src["type"]);
            DisplaySettings = new ToolOptionDisplaySettings(_toolOptionService, src["display"], this.Name);

            // Test if default value conforms to option type
            SetValue(OptionType.ParseValue(src["value"]));
        }

        public string Name { get; }
        public string GroupName { get; }

        public ToolOptionType OptionType { get; }

        public ToolOptionDisplaySettings DisplaySettings { get; }
        public string Action => DisplaySettings.Action;
        public string Description => DisplaySettings.Description;
        public int Order => DisplaySettings.Order;
        public string GroupTitle { get; }

        public void SetValue(object value)
        {
            // Enum options need an int that names a member: with members [[0, "Off"], [1, "On"]],
            // 1 passes while 2 or "On" throws.
            if (OptionType.ToolOptionEnumType != null)
            {
                if (value is int valueInt)
                {
                    if (OptionType.ToolOptionEnumType.GetName(valueInt) == null)
                        throw new ConversionException(value, OptionType.ToolOptionEnumType.GetType());
                }
                else
                {
                    throw new ConversionException(value, typeof(int));
                }
            }
            else if (OptionType.Type != value.GetType())
            {
                // Non-enum types must match exactly, so a long is rejected where Type is int.
                throw new ConversionException(value, OptionType.Type);
            }

            _value = value;

            // The value is stored before Validate runs, so validation sees it. If Validate throws,
            // the value stays set and no event is raised.
            _toolOptionService.Validate();

            if (Log.IsDebugEnabled && ToolOptionEffectivelyChanged != null)
            {
                Log.Debug($"[{_toolOptionService.GetHashCode()}]{_toolOptionService.ToolGuid}: {this.Name} set to {_value}");
            }
            // Raised after every successful SetValue, even when the value is unchanged. No handler
            // can be attached yet during construction.
            ToolOptionEffectivelyChanged?.Invoke(this, new ToolOptionChangedEventArgs(this.Name, this.OptionType, _value));
        }

        public object GetValue()
        {
            return _value;
        }

        public JObject ToJson(bool includeDisplaySettings)
        {
            if (includeDisplaySettings)
            {
                return new JObject(
                    new JProperty("name", Name),
                    new JProperty("display", DisplaySettings.ToJson()),
                    new JProperty("type", OptionType.ToJson()),
                    new JProperty("value", OptionType.ConvertValueToJSon(GetValue())));
            }
            
            return new JObject(
                new JProperty("name", Name),
                new JProperty("type", OptionType.ToJson()),
                new JProperty("value", OptionType.ConvertValueToJSon(GetValue()))
            );
        }
    }

    public class ToolOptionChangedEventArgs : EventArgs
    {
        public string Name { get; }
        public ToolOptionType ToolOptionType { get; }
        public object NewValue { get; }

        public ToolOptionChangedEventArgs(string name, ToolOptionType optionType, object newValue)
        {
            Name = name;
            ToolOptionType = optionType;
            NewValue = newValue;
        }
    }
}
