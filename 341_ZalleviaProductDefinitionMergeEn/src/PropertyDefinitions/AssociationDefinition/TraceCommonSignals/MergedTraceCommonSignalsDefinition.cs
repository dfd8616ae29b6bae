/*
 * Merges trace common signals definitions from several sources into one. The category text id
 * comes from the leading definition, while the category name is merged across all sources and the
 * data ids are pooled.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.TraceCommonSignals;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Merge.Interfaces;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.TraceCommonSignals
{
	internal class MergedTraceCommonSignalsDefinition : MergedAssociationDefinition, ITraceCommonSignalsDefinition
	{
		public MergedTraceCommonSignalsDefinition(IEnumerable<MergeablePropertyDefinition> propertyDefinitions) : base(propertyDefinitions)
		{
			// Every source definition is read through the trace common signals interface so that
			// its category name and data ids can be merged.
			var castedDefinitions = PropertyDefinitions.Select(x => x.PropertyDefinition as ITraceCommonSignalsDefinition).ToList();

			var leadingDefinition = (ITraceCommonSignalsDefinition) LeadingDefinition;

			CategoryNameId = leadingDefinition.CategoryNameId;
			CategoryName = MergeLocalizedString(castedDefinitions.Select(x => x.CategoryName));

			// Data ids from all sources are joined, duplicates dropped and sorted ascending; for
			// example {3, 1} and {1, 2} give {1, 2, 3}.
			DataIds = castedDefinitions.SelectMany(x => x.DataIds).Distinct().OrderBy(x => x).ToList();
		}

		public uint CategoryNameId { get; }
		public LocalizedString CategoryName { get; }
		public IEnumerable<uint> DataIds { get; }

		/// <summary>
		/// Returns false for any input, so differing sources of this definition are never reported
		/// as a conflict.
		/// </summary>
		protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
		{
			return false;
		}
	}
}
