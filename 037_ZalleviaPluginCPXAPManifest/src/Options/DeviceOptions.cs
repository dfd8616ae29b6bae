/*
 * Data classes that Json.NET serializes into the default-options JSON: a root with options,
 * warnings and localization lists, where each option carries a name, display texts, a type label
 * and a boolean value. JsonProperty attributes fix the lowercase JSON names, so renaming a C#
 * property leaves the output unchanged.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Manifest.Options
{
    public class DeviceOptions
    {
        /// <summary>
        /// Lists start empty rather than null, so they serialize as [] and callers can Add to them
        /// at once.
        /// </summary>
        public DeviceOptions()
        {
            Options = new List<Option>();
            Warnings=new List<Warning>();
            Localization = new List<Localization>();
        }

        [JsonProperty("options")]
        public List<Option> Options { get; set; }

        [JsonProperty("warnings")]
        public List<Warning> Warnings { get; set; }

        [JsonProperty("localization")]
        public List<Localization> Localization { get; set; }
    }

    public class Display
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("order")]
        public int Order { get; set; }
    }

    public class Localization
    {
        [JsonProperty("language")]
        public string Language { get; set; }

        [JsonProperty("keys")]
        public List<string[]> Keys { get; set; }
    }

    public class Option
    {

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("display")]
        public Display Display { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Value is a bool, so this class can only carry boolean option values.
        /// </summary>
        [JsonProperty("value")]
        public bool Value { get; set; }
    }

    public class Warning
    {
        [JsonProperty("warning")]
        public string WarningText { get; set; }

        [JsonProperty("condition")]
        public string Condition { get; set; }
    }
}
