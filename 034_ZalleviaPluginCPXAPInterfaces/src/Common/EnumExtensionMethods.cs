/*
 * Returns the text of an enum value's DescriptionAttribute, falling back to the value's name when
 * there is none, and returns null for null input.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    public static class EnumExtensionMethods
    {
        public static string GetDescription(this Enum genericEnum)
        {
            // A combined flags value such as "A, B" matches no member, so its name string is
            // returned.
            var memInfo = genericEnum?.GetType().GetMember(genericEnum.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                var attributes = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attributes.Any())
                    return ((DescriptionAttribute)attributes[0]).Description;
            }

            return genericEnum?.ToString();
        }
    }
}
