/*
 * XAML markup extension that, when evaluated, supplies the member names of the enum type given in
 * markup as a string array.
 */
using System;
using System.Windows.Markup;

namespace Zallevia.Tool.Drives.UIBase.Extensions
{
    public class EnumValuesExtension : MarkupExtension
    {
        private readonly Type _enumType;
        public EnumValuesExtension(Type enumType)
        {
            _enumType = enumType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Enum.GetNames throws if the stored type is null or not an enum, so markup naming a
            // wrong type fails here.
            return Enum.GetNames(_enumType);
        }
    }
}
