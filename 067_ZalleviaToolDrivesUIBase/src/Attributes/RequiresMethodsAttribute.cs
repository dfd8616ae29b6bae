using System;
using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.UIBase.Attributes
{
    /// <summary>
    /// If this attribute is not set or no value in the list of possible values matches the current parameter value, then the model method will be ignored respectively a true will be returned.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiresMethodsAttribute : Attribute
    {
        /// <summary>
        /// Constructor for RequiresMethodsAttribute
        /// </summary>
        /// <param name="type">set the <see cref="RequiresMethodsAttributeType"/> of commanded values</param>
        /// <param name="values">array of commanded values - see <see cref="Values"/></param>
        public RequiresMethodsAttribute(RequiresMethodsAttributeType type, params string[] values)
        {
            // The values are stored as passed, and with none the array is empty. They are matched
            // as strings, so renaming an enum constant requires updating the names listed here.
            Type = type;
            Values = values;
        }

        /// <summary>
        /// The commanded order of the <see cref="Values"/>
        /// </summary>
        public RequiresMethodsAttributeType Type { get; }

        /// <summary>
        /// String representations of the commanded values. If e.g. the attribute is used for a enum property, just enter the names of the enum constants.
        /// </summary>
        public string[] Values { get; }
    }
}
