using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.TraceCommonSignals
{
    // The association interpreters of every schema version create it, Zallevia.ProductDefinition.Merge.EngpXmlHandling
    // merges it.
    internal sealed class TraceCommonSignalsDefinition : AssociationDefinition, ITraceCommonSignalsDefinition
    {
        public TraceCommonSignalsDefinition(uint id, uint categoryNameId, LocalizedString categoryName, IEnumerable<uint> dataIds)
            : base(id, TraceSignalCommonListDescriptionInterpreterBase.AssociationName)
        {
            CategoryNameId = categoryNameId;
            CategoryName = categoryName;
            DataIds = dataIds?.ToList() ?? new List<uint>();
        }

        /// <summary>The id of the category name's text (translation key).</summary>
        public uint CategoryNameId { get; }

        /// <summary>The name of the signal category, with its translations.</summary>
        public LocalizedString CategoryName { get; }

        /// <summary>The data ids of the parameters offered as common trace signals.</summary>
        public IEnumerable<uint> DataIds { get; }

        /// <summary>Two associations are the same when they have the same kind (name) and id.</summary>
        public override bool Equals(IPropertyDefinition other) => base.Equals(other) && (other as TraceCommonSignalsDefinition)?.Id == Id;

        public override bool Equals(object obj) => Equals(obj as IPropertyDefinition);

        public override int GetHashCode() => base.GetHashCode() ^ (int)Id;
    }
}
