using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace Zallevia.MyPS.HttpClient
{
	/// <summary>
	/// Maps enum values to the text shown for them, such as the method names GET, POST, PUT and
	/// DELETE.
	/// </summary>
	internal static class EnumExtensions
	{
		/// <summary>
		/// Provides the name to use when displaying this enum value,
		///  using the Display attribute's name if the attribute is present,
		///  or the value's name if no such attribute is present.
		/// </summary>
		public static string DisplayName( this System.Enum enumValue )
		{
			// Uses the first member whose name matches ToString(); a value that is not a defined
			// member (a combined or cast number) has no such member and First throws.
			if (enumValue.GetType().GetMember(enumValue.ToString()).First()
				     .GetCustomAttribute<DisplayAttribute>() is DisplayAttribute displayAttribute == true)
			{
				// GetName returns the Display Name, or its localized form when a resource type is
				// set on the attribute.
				return displayAttribute.GetName();
			}

			return enumValue.ToString();
		}
	}
}
