/*
 * Declares a Setting subclass whose four constructors each pass their arguments unchanged to the
 * matching base constructor. It adds no members, so it behaves exactly like Setting.
 */
using Zallevia.Common;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.OptionSettings
{
    public class ReadOnlySetting : Setting
    {
        public ReadOnlySetting(string key, System.Type type) : base(key, type)
        {
        }

        public ReadOnlySetting(string key, System.Type type, bool persist) : base(key, type, persist)
        {
        }

        public ReadOnlySetting(string relativePath, string key, System.Type type, bool persist) : base(relativePath, key, type, persist)
        {
        }

        public ReadOnlySetting(string key, System.Type type, string category, string subCategory, string description, bool persist) : base(key, type, category, subCategory, description, persist)
        {
        }
    }
}
