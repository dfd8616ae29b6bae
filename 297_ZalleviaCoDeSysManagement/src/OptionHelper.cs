using System.ComponentModel;
using System.Drawing;
using _3S.CoDeSys.Core;

namespace Zallevia.CoDeSys.Management
{
    /// <summary>
    /// The font option of the add-ins, kept in the IDE's option storage under one key: the font
    /// (as its invariant text) and whether the default font is used.
    /// </summary>
    internal static class OptionHelper
    {
        private const string FontOptionKey = "Zallevia.CoDeSys.Management.FontOption";
        private const string FontValueName = "Font";
        private const string UseDefaultFontValueName = "UseDefaultFont";

        public static bool IsFontOptionKey(string stOptionKey)
        {
            return stOptionKey == FontOptionKey;
        }

        /// <summary>The stored font; null when none is stored.</summary>
        public static Font FontOption
        {
            get
            {
                string stFont = SystemInstances.OptionStorage.GetValue(FontOptionKey, FontValueName) as string;
                return string.IsNullOrEmpty(stFont) ? null : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(stFont);
            }
            set
            {
                string stFont = value == null ? null : TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(value);
                SystemInstances.OptionStorage.SetValue(FontOptionKey, FontValueName, stFont);
            }
        }

        /// <summary>True (the default) while no font of its own is chosen.</summary>
        public static bool UseDefaultFontOption
        {
            get
            {
                object value = SystemInstances.OptionStorage.GetValue(FontOptionKey, UseDefaultFontValueName);
                return value == null || (bool)value;
            }
            set { SystemInstances.OptionStorage.SetValue(FontOptionKey, UseDefaultFontValueName, value); }
        }
    }
}
