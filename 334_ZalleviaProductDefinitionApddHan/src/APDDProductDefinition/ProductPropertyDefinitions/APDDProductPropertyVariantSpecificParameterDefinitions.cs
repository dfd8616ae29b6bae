/*
 * Provides the parameter definitions of the currently selected variant, built lazily by a factory
 * delegate and cached per variant. The selected variant comes from
 * ProductPropertyVariantSpecificBase. GetParameterDefinitions reads it, then returns the cached
 * list or runs the factory and stores the result. LoadPropertyDefinitionsForVariant, overridden
 * from the base, only calls that lookup so the cache is filled for the current variant.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions
{
    using Commissioning.Common.Extensions;
    using Zallevia.ProductDefinition.Interfaces.ProductProperties;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
    using ProductProperties;

    internal class APDDProductPropertyVariantSpecificParameterDefinitions : ProductPropertyVariantSpecificBase, IProductPropertyVariantSpecificParameterDefinitions
    {
        private readonly Func<IVariantDefinition, IEnumerable<IParameterDefinition>> _createParameterDefinitions;
        private readonly Dictionary<IVariantDefinition, IReadOnlyList<IParameterDefinition>> _parameters;
        /// <summary>
        /// Guards _parameters. Lookup, factory call and insert all run inside one lock, so
        /// concurrent callers for the same variant cannot both run the factory and then collide on
        /// Add.
        /// </summary>
        private readonly object _parametersLock = new object();

        public APDDProductPropertyVariantSpecificParameterDefinitions(Func<IVariantDefinition, IEnumerable<IParameterDefinition>> createParameterDefinitions)
        {
            _createParameterDefinitions = createParameterDefinitions ?? throw new ArgumentNullException(nameof(createParameterDefinitions));
            _parameters = new Dictionary<IVariantDefinition, IReadOnlyList<IParameterDefinition>>();
        }

        public IReadOnlyList<IParameterDefinition> GetParameterDefinitions()
        {
            // Read once into a local, so the whole call works with one variant even if the
            // selection changes meanwhile.
            var currentVariant = SelectedVariantDefinition;

            if (currentVariant == null)
            {
                // With no variant selected, returns a new empty list each time, which is not
                // cached.
                return Enumerable.Empty<IParameterDefinition>().ToList(); 
            }

            lock (_parametersLock)
            {
                var parameters = _parameters.GetValueOrDefault(currentVariant);
                if (parameters != null)
                {
                    return parameters;
                }

                // A null result from the factory is returned to the caller but not cached, so the
                // next call runs the factory again.
                parameters = _createParameterDefinitions?.Invoke(currentVariant)?.ToList();
                if (parameters != null)
                {
                    _parameters.Add(currentVariant, parameters);
                }

                return parameters;
            }
        }

        protected override void LoadPropertyDefinitionsForVariant()
        {
            GetParameterDefinitions();
        }
    }
}
