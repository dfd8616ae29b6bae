/*
 * Merges several tool group definitions into one. Id comes from the leading definition that the
 * base class picks, and Name merges every definition's name. Conflict detection reports nothing,
 * and equality and hashing use Id only. ToString shows the name followed by the Id in brackets.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition
{
    internal class MergedToolGroupDefinition : MergedPropertyDefinition, IToolGroupDefinition
    {
        #region - Προοπτική └¦ new -

        public MergedToolGroupDefinition(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions) : base(mergeablePropertyDefinitions)
        {
            // Every entry must be a tool group definition, because the as cast yields null
            // otherwise and reading Name below throws.
            var propertyDefinitions = PropertyDefinitions.ToList().Select(x => x.PropertyDefinition as IToolGroupDefinition).ToList();

            var leadingToolGroupDefinition = (IToolGroupDefinition)LeadingDefinition;

            Id = leadingToolGroupDefinition.Id;

            Name = MergeLocalizedString(propertyDefinitions.Select(x => x.Name));
        }

        #endregion - Προοπτική └¦ new -

        #region - Προοπτική └¦ override -

        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            // Reports no conflict for any input, whatever names the definitions carry.
            return false;
        }

        #endregion - Προοπτική └¦ override -

        #region - Προοπτική └¦ public -

        public uint Id { get; }
        public LocalizedString Name { get; }

        public override bool Equals(IPropertyDefinition other)
        {
            return Id == (other as IToolGroupDefinition)?.Id;
        }

        public override bool Equals(object obj)
        {
            // Anything that is not an IPropertyDefinition becomes null here. The Id comparison
            // then returns false, because a uint never equals null.
            return Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode()
        {
            // Only Id is hashed, matching Equals, so definitions with equal Ids share a hash.
            return HashCode.Combine(Id);
        }

        public override string ToString()
        {
            // For Id 7 and a name whose Value is "Drills", this gives "Drills (7)".
            return $"{Name.Value} ({Id})";
        }

        #endregion - Προοπτική └¦ public -
    }
}
