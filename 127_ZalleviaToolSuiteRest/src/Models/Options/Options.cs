/*
 * Holds the proxy mode, culture and default project path for JSON output. The constructor resolves
 * an internal proxy mode from either the enum argument or the setMode text, and CurrentMode turns
 * that mode back into text.
 */
using Newtonsoft.Json;
using System.Globalization;

namespace Zallevia.ToolSuite.Rest.Models.Options
{
    public class Options
    {
        private readonly ProxyMode _mode;

        public Options(ProxyMode mode, CultureInfo culture, string defaultProjectPath, string setMode)
        {
            SetMode = setMode;
            // A blank setMode uses the mode argument. Otherwise only the exact, case-sensitive
            // texts None, Auto and System are recognized, and any other text leaves _mode at its
            // default, Auto, the first enum member. For example, setMode auto in lower case gives
            // CurrentMode Auto, while SetMode keeps auto.
            if (string.IsNullOrWhiteSpace(setMode))
            {
                _mode = mode;
            }
            if (!string.IsNullOrWhiteSpace(setMode))
            {
                switch (setMode)
                {
                    case "None":
                        _mode = ProxyMode.None;
                        break;
                    case "Auto":
                        _mode = ProxyMode.Auto;
                        break;
                    case "System":
                        _mode = ProxyMode.System;
                        break;
                }
            }
            Culture = culture;
            DefaultProjectPath = defaultProjectPath;
        }

        [JsonProperty("ProxyMode")]
        public string SetMode { get; }

        [JsonIgnore]
        public string CurrentMode
        {
            get
            {
                // UserDefined breaks out of the switch and yields null, while a value outside the
                // enum yields undefined.
                switch (_mode)
                {
                    case ProxyMode.Auto:
                        return "Auto";
                    case ProxyMode.None:
                        return "None";
                    case ProxyMode.System:
                        return "System";
                    case ProxyMode.UserDefined:
                        break;
                    default:
                        return "undefined";
                }
                return null;
            }
        }

        [JsonProperty("Culture")]
        public CultureInfo Culture { get; }

        [JsonProperty("DefaultProjectPath")]
        public string DefaultProjectPath { get; }

        public enum ProxyMode
        {
            Auto,
            None,
            System,
            UserDefined
        }
    }
}
