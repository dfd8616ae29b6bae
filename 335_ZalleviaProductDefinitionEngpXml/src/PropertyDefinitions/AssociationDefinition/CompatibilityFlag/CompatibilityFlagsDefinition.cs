using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag
{
    // The association interpreters of every schema version create it, Zallevia.ProductDefinition.Merge.EngpXmlHandling
    // merges it.
    internal sealed class CompatibilityFlagsDefinition : AssociationDefinition, ICompatibilityFlagsDefinition
    {
        public CompatibilityFlagsDefinition(uint id, IEnumerable<ICompatibilityFlag> compatibilityFlags)
            : base(id, CompatibilityFlagsDescriptionInterpreterBase.AssociationName)
        {
            CompatibilityFlags = compatibilityFlags?.ToList() ?? new List<ICompatibilityFlag>();
        }

        /// <summary>The flags of the device, each with its data type and value.</summary>
        public IEnumerable<ICompatibilityFlag> CompatibilityFlags { get; }

        /// <summary>Two associations are the same when they have the same kind (name) and id.</summary>
        public override bool Equals(IPropertyDefinition other) => base.Equals(other) && (other as CompatibilityFlagsDefinition)?.Id == Id;

        public override bool Equals(object obj) => Equals(obj as IPropertyDefinition);

        public override int GetHashCode() => base.GetHashCode() ^ (int)Id;
    }
}
