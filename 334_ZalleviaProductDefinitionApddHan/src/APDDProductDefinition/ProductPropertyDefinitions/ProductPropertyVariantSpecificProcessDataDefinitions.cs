/*
 * Provides the process data definitions of the currently selected variant, built lazily by a
 * factory delegate and cached per variant. The selected variant comes from
 * ProductPropertyVariantSpecificBase. LoadPropertyDefinitionsForVariant, overridden from the base,
 * only calls GetProcessDataDefinitions to fill the cache for that variant. This class takes no
 * lock, and SelectedVariantDefinition is read again at each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions
{
    using Commissioning.Common.Extensions;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
    using ProductProperties;

    internal class ProductPropertyVariantSpecificProcessDataDefinitions  : ProductPropertyVariantSpecificBase, IProductPropertyVariantSpecificProcessDataDefinitions
    {
        private readonly Func<IVariantDefinition, IEnumerable<IProcessDataDefinition>> _createProcessDataDefinitions;
        private readonly Dictionary<IVariantDefinition, IReadOnlyList<IProcessDataDefinition>> _processData;

        public ProductPropertyVariantSpecificProcessDataDefinitions(Func<IVariantDefinition, IEnumerable<IProcessDataDefinition>> createProcessDataDefinitions)
        {
            _createProcessDataDefinitions = createProcessDataDefinitions ?? throw new ArgumentNullException(nameof(createProcessDataDefinitions));
            _processData = new Dictionary<IVariantDefinition, IReadOnlyList<IProcessDataDefinition>>();
        }

        public IReadOnlyList<IProcessDataDefinition> GetProcessDataDefinitions()
        {
            if(SelectedVariantDefinition == null)
            {
                // With no variant selected, returns a new empty list each time, which is not
                // cached.
                return Enumerable.Empty<IProcessDataDefinition>().ToList();
            }

            var processData = _processData.GetValueOrDefault(SelectedVariantDefinition);
            if (processData == null)
            {
                // The factory runs at most once per variant as long as it returns a list; a null
                // result is returned uncached, so the next call tries again.
                processData = _createProcessDataDefinitions?
                    .Invoke(SelectedVariantDefinition)?.ToList();

                if (processData != null)
                {
                    _processData.Add(SelectedVariantDefinition, processData);
                }
            }
            return processData ;
        }

        protected override void LoadPropertyDefinitionsForVariant()
        {
            GetProcessDataDefinitions();
        }
    }
}
