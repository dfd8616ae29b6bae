/*
 * Holds one key-value string pair inside a configuration's item list.
 */
namespace Zallevia.Cloud.Interfaces
{
    public struct ConfigurationItem
    {
        public string Key;
        public string Value;
    }
}
