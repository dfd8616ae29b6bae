/*
 * A mutable pair of string key and value, attached to a trace configuration profile as extra
 * information.
 */
namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles
{
    public struct TraceConfigurationAdditionalInformation
    {
        public TraceConfigurationAdditionalInformation(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }
        public string Value { get; set; }
    }
}
