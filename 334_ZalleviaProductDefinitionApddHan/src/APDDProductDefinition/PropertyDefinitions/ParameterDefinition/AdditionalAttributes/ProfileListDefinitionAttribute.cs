/*
 * Attribute that carries a list of profile ids for a parameter definition.
 * ParameterDefinitionExtensions.GetProfileList reads it.
 */
using System.Collections.Generic;
using System.Text;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
    public class ProfileListDefinitionAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// The list reference is stored as given and may be null, so any later change the caller
        /// makes to a mutable list shows through ProfileList.
        /// </summary>
        public ProfileListDefinitionAttribute(IReadOnlyList<int> profileList)
        {
            ProfileList = profileList;
        }

        public IReadOnlyList<int> ProfileList { get; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine(nameof(ProfileListDefinitionAttribute));
            builder.AppendLine($"{nameof(ProfileList)} : {ProfileList}");

            return builder.ToString();
        }
    }
}
