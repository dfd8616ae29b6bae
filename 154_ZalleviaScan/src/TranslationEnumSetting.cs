using System;
using Zallevia.EditorSDK;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan
{
    /// <summary>
    /// An enum setting whose value names are shown translated through the service provider's translation table.
    /// </summary>
    public class TranslationEnumSetting : Setting
    {
        public TranslationEnumSetting(IEditorServiceProvider serviceProvider, string key, Type type, string category, string subCategory,
            string description, bool persist)
            : base(key, type, category, subCategory, description, persist)
        {
            ServiceProvider = serviceProvider;
        }

        public IEditorServiceProvider ServiceProvider { get; private set; }

        /// <summary>The value as the enum's number.</summary>
        public int IntValue
        {
            get { return GetIntValue(); }
        }

        /// <summary>The translated name of an enum value of this setting's type.</summary>
        public string Translate(object enumValue)
        {
            string name = Enum.GetName(Type, enumValue) ?? Convert.ToString(enumValue);
            return ServiceProvider != null && ServiceProvider.TransTable != null ? ServiceProvider.TransTable.Translate(name) : name;
        }
    }
}
