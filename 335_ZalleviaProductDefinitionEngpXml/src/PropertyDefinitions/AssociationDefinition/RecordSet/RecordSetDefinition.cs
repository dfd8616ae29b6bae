/*
 * Immutable record set definition tied to one entry of an enum data type, optionally carrying
 * either a method definition or lists of association parameter and parameter address selector
 * definitions. The two longer constructors chain to the basic one, so the id, enum type and entry
 * are always set while the unused extras stay null. Equality and hashing use only EnumEntry, so
 * two record sets for the same entry count as equal whatever their id or extras.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet
{
    [SuppressMessage("Design", "CA1852:Seal internal types")]
    internal class RecordSetDefinition : ObservableBase, IRecordSetDefinition
    {
        public RecordSetDefinition(uint id, IEnumDataTypeDefinition enumDataTypeDefinition, EnumEntry enumEntry)
        {
            Id = id;
            EnumDataTypeDefinition = enumDataTypeDefinition;
            EnumEntry = enumEntry;
        }

        public RecordSetDefinition(uint id, IEnumDataTypeDefinition enumDataTypeDefinition, EnumEntry enumEntry,
            IMethodDefinition methodDefinition) : this(id, enumDataTypeDefinition, enumEntry)
        {
            MethodDefinition = methodDefinition;
        }

        /// <summary>
        /// This overload alone fills the two parameter lists, and no constructor sets them together
        /// with MethodDefinition.
        /// </summary>
        public RecordSetDefinition(uint id, IEnumDataTypeDefinition enumDataTypeDefinition, EnumEntry enumEntry,
            IEnumerable<IAssociationParameterDefinition> associationParameterDefinitions,
            IEnumerable<IParameterAddressSelectorDefinition> parameterAddressSelectorDefinitions) : this(id, enumDataTypeDefinition, enumEntry)
        {
            // ToList builds a new list, so later changes to the caller's sequence don't show
            // through; a null argument leaves the property null rather than empty.
            AssociationParameterDefinitions = associationParameterDefinitions?.ToList();
            ParameterAddressSelectorDefinitions = parameterAddressSelectorDefinitions?.ToList();
        }

        public uint Id { get; }

        public IEnumDataTypeDefinition EnumDataTypeDefinition { get; }

        public EnumEntry EnumEntry { get; }

        public IMethodDefinition MethodDefinition { get; }

        public IEnumerable<IAssociationParameterDefinition> AssociationParameterDefinitions { get; }

        public IEnumerable<IParameterAddressSelectorDefinition> ParameterAddressSelectorDefinitions { get; }

        public bool Equals(IPropertyDefinition other)
        {
            // The two-argument call resolves to the static object.Equals, which copes with null on
            // either side and otherwise defers to EnumEntry's own Equals; an other that isn't an
            // IRecordSetDefinition supplies null.
            return Equals(EnumEntry, (other as IRecordSetDefinition)?.EnumEntry);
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
