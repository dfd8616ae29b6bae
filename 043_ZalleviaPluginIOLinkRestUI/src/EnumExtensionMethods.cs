/*
 * Turns an enum value into display text: its member's Description attribute text if it has one,
 * otherwise its name; null stays null.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Plugin.IOLink.RestUI {
    public static class EnumExtensionMethods
	{
        public static string GetDescription(this Enum GenericEnum)
		{
			// Values that name no single member, such as combined flags or undefined numbers,
			// yield an empty array here and fall through to ToString.
			var memberInfo = GenericEnum?.GetType()
                                         .GetMember(GenericEnum.ToString());
			if (memberInfo != null && memberInfo.Length > 0)
			{
				var attributes = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (attributes.Any())
				{
					return ((DescriptionAttribute)attributes.ElementAt(0)).Description;
				}
			}

			return GenericEnum?.ToString();
		}
	}
}
