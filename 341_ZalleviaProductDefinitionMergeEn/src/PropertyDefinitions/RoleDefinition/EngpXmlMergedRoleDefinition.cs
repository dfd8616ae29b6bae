/*
 * Builds one role definition out of several mergeable definitions of the same role. The base class
 * picks the leading definition, and the constructor copies its Id and merges every definition's
 * Name into one localized string. Equality and hashing use Id alone, so merged roles with equal
 * Ids are equal even when their names differ.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.RoleDefinition
{
    internal class EngpXmlMergedRoleDefinition : MergedRoleDefinition, IEngpXmlRoleDefinition
    {
        public EngpXmlMergedRoleDefinition(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions) : 
            base(mergeablePropertyDefinitions)
        {
            // The explicit cast throws if the leading definition is not a role definition, so only
            // role definitions may be passed in.
            var leadingPropertyDefinition = (IEngpXmlRoleDefinition) LeadingDefinition;
            Id = leadingPropertyDefinition.Id;

            // Every entry must be a role definition, because the as cast gives null otherwise and
            // reading Name below would throw.
            var propertyDefinitions = PropertyDefinitions.ToList().Select(x => x.PropertyDefinition as IEngpXmlRoleDefinition).ToList();

            Name = MergeLocalizedString(propertyDefinitions.Select(x => x.Name));
        }

        #region - Προοπτική └¦ IPropertyDefinition -

        public override bool Equals(IPropertyDefinition other)
        {
            // For null or a non-role argument the right side is null, and a uint never equals
            // null, so the result is false.
            return Id == (other as IEngpXmlRoleDefinition)?.Id;
        }

        public override bool Equals(object obj)
        {
            return obj is IEngpXmlRoleDefinition roleDefinition && Equals((IPropertyDefinition) roleDefinition);
        }
        
        public override int GetHashCode()
        {
            // Only Id is hashed, which keeps hashing consistent with both Equals overloads.
            return HashCode.Combine(Id);
        }

        #endregion - Προοπτική └¦ IPropertyDefinition -

        #region - Προοπτική └¦ IEngpXmlRoleDefinition -

        public uint Id { get; }

        public Commissioning.Common.Interfaces.Types.LocalizedString Name { get; }

        #endregion - Προοπτική └¦ IEngpXmlRoleDefinition -
    }
}
