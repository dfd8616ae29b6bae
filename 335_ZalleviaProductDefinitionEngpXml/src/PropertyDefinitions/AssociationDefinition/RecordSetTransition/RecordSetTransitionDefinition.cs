/*
 * Immutable record set transition definition bound to one enum entry, with a flag for showing a
 * time parameter and optional association parameter and parameter address selector lists. A single
 * constructor sets everything at once. Equality and hash code depend only on EnumEntry, so Id, the
 * flag and the lists play no part when instances are compared or used as keys.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition
{
    [SuppressMessage("Design", "CA1852:Seal internal types")]
    internal class RecordSetTransitionDefinition : ObservableBase, IRecordSetTransitionDefinition
    {
        public RecordSetTransitionDefinition(uint id, IEnumDataTypeDefinition enumDataTypeDefinition, EnumEntry enumEntry, bool showTimeParameter,
            IEnumerable<IAssociationParameterDefinition> associationParameterDefinitions,
            IEnumerable<IParameterAddressSelectorDefinition> parameterAddressSelectorDefinitions)
        {
            Id = id;
            EnumDataTypeDefinition = enumDataTypeDefinition;
            EnumEntry = enumEntry;
            ShowTimeParameter = showTimeParameter;
            // ToList copies each sequence into a new list so later changes to the source are not
            // seen; null input stays null.
            AssociationParameterDefinitions = associationParameterDefinitions?.ToList();
            ParameterAddressSelectorDefinitions = parameterAddressSelectorDefinitions?.ToList();
        }

        public uint Id { get; }

        public IEnumDataTypeDefinition EnumDataTypeDefinition { get; }

        public EnumEntry EnumEntry { get; }

        public bool ShowTimeParameter { get; }

        public IEnumerable<IAssociationParameterDefinition> AssociationParameterDefinitions { get; }

        public IEnumerable<IParameterAddressSelectorDefinition> ParameterAddressSelectorDefinitions { get; }

        public bool Equals(IPropertyDefinition other)
        {
            // Resolves to the static object.Equals, which handles null on either side; an other
            // that isn't an IRecordSetTransitionDefinition contributes null.
            return Equals(EnumEntry, (other as IRecordSetTransitionDefinition)?.EnumEntry);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(EnumEntry);
        }
    }
}
