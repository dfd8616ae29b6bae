/*
 * Gives any enum value a display name from its DisplayAttribute, or its ToString text when the
 * member has no such attribute.
 */
namespace Zallevia.Cloud.Interfaces.Extensions
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Reflection;

    public static class EnumExtensions
    {
        /// <summary>
        /// The value must be a declared member, because First throws when GetMember finds no member
        /// named by ToString.
        /// </summary>
        public static String DisplayName(this Enum enumValue) =>
            (enumValue.GetType().GetMember(enumValue.ToString()).First().GetCustomAttribute<DisplayAttribute>() != null) ?
            enumValue.GetType().GetMember(enumValue.ToString()).First().GetCustomAttribute<DisplayAttribute>().GetName() : enumValue.ToString();
    }
}
