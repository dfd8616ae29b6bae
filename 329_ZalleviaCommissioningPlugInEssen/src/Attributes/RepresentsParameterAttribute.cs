using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes
{
    /// <summary>
    /// Indicates that the attributed property represents a <see cref="Zallevia.Commissioning.DataModel.Interfaces.Parameters.IParameter"/> with the given <see cref="AddressString"/>.
    /// Each parameter needs a Value and HasValue overload with <see cref="string"/> as parameter, e.g. if you have a <see cref="Zallevia.Commissioning.DataModel.Interfaces.Parameters.Types.IEnumParameter"/> with
    /// int AccessLevel {get; set;} you need 2 additional overloads string AccessLevelValue {get; set;} and bool AccessLevelHasValue {get; set;}.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RepresentsParameterAttribute : Attribute
    {
        /// <summary>
        /// Creates a <see cref="RepresentsParameterAttribute"/> based on the given address.
        /// <param name="parameterAddressString">Address of the <see cref="Zallevia.Commissioning.DataModel.Interfaces.Parameters.IParameter"/>.</param>
        /// <param name="essentialType">The <see cref="EssentialType"/> which is required.</param>
        /// </summary>
        public RepresentsParameterAttribute(string parameterAddressString, EssentialType essentialType, string group = "")
        {
            // This overload always marks the address as direct.
            AttributeAddressType = RequiresMethodsAttributeType.DirectAddresses;
            AddressString = parameterAddressString;
            EssentialType = essentialType;
            // An empty string by default, so Group is never null unless a caller passes null.
            Group = group;
        }

        /// <summary>
        /// Creates a <see cref="RepresentsParameterAttribute"/>.
        /// <param name="attributeAddressType">The <see cref="RequiresMethodsAttributeType"/> to specify whether a <see cref="RequiresMethodsAttribute"/> is needed and which attribute for which parameter.</param>
        /// <param name="parameterAddressString">Address of the <see cref="Zallevia.Commissioning.DataModel.Interfaces.Parameters.IParameter"/>.</param>
        /// <param name="essentialType">The <see cref="EssentialType"/> which is required.</param>
        /// </summary>
        public RepresentsParameterAttribute(RequiresMethodsAttributeType attributeAddressType, string parameterAddressString, EssentialType essentialType, string group = "")
        {
            // Use this overload when the address is resolved through a RequiresMethodsAttribute
            // rather than given here.
            AttributeAddressType = attributeAddressType;
            AddressString = parameterAddressString;
            EssentialType = essentialType;
            Group = group;
        }

        /// <summary>
        /// Gets the <see cref="RequiresMethodsAttributeType"/> to specify whether the address is directly defined in this attribute
        /// or indirectly in a <see cref="RequiresMethodsAttribute"/>.
        /// </summary>
        public RequiresMethodsAttributeType AttributeAddressType { get; }

        /// <summary>
        /// Gets the value of the address of parameter which is needed for the needed attribute.
        /// </summary>
        public string AddressString { get; }

        /// <summary>
        /// Gets the <see cref="EssentialType"/> which is required.
        /// </summary>
        public EssentialType EssentialType { get; }

        /// <summary>
        /// Gets the name of the group which should be shown when the essentials are displayed (e.g. in Debug or Testmode).
        /// </summary>
        public string Group { get; }
    }
}
