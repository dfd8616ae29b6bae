using System;
using System.Collections.Generic;
using System.Linq;

using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Interfaces
{
    /// <summary>
    /// Defines all required information for a <see cref="IProductDefinition"/> that should be merged by a product definition merger.
    /// </summary>
    public class MergeableProductDefinition
    {
        /// <summary>
        /// Keys are property types, each mapped to the priority that replaces DefaultPriority for
        /// instances of that type or a type derived from it.
        /// </summary>
        private readonly Dictionary<Type, uint> _priorityOverrides = new Dictionary<Type, uint>();

        /// <summary>
        /// Creates a new instance of the MergeableProductDefinition class.
        /// </summary>
        /// <param name="productDefinition">The product definition you want to merge.</param>
        /// <param name="defaultPriority">The default priority that should be used for all property merges.</param>
        public MergeableProductDefinition(IProductDefinition productDefinition, uint defaultPriority)
        {
            //Set property values.
            ProductDefinition = productDefinition;
            DefaultPriority = defaultPriority;
        }

        /// <summary>
        /// The <see cref="IProductDefinition"/> that should be merged.
        /// </summary>
        public IProductDefinition ProductDefinition { get; }

        /// <summary>
        /// The default priority this product definition should have on merging.
        /// </summary>
        public uint DefaultPriority { get; }

        /// <summary>
        /// Adds a priority override for <typeparamref name="TProductProperty"/> and derived types of it.
        /// </summary>
        /// <typeparam name="TProductProperty">The property definition type where the priority override should be added.</typeparam>
        /// <param name="priority">The value of the override.</param>
        public void AddPriorityOverride<TProductProperty>(uint priority) where TProductProperty : IProductProperty
        {
            var type = typeof(TProductProperty);
            // An override on IProductProperty itself would match every property and make the
            // default priority unreachable.
            if (type == typeof(IProductProperty))
            {
                throw new ArgumentException(string.Format("Only priorities for derived types of interface {0} are allowed.", typeof(IProductProperty)));
            }

            // Overrides must stay on unrelated branches of the property type hierarchy, so that at
            // most one override can match a given property and lookup order never matters. For
            // example, once an override exists for a property interface, adding one for its base
            // or a derived type throws.
            if (_priorityOverrides.Keys.Any(x => typeof(TProductProperty).IsAssignableFrom(x) || x.IsAssignableFrom(typeof(TProductProperty))))
            {
                throw new ArgumentException(string.Format("Priority already defined for derived or base type of {0}.", typeof(TProductProperty)));
            }

            _priorityOverrides.Add(type, priority);
        }

        /// <summary>
        /// Gets the priority of <paramref name="productPropertyDefinition"/>.
        /// </summary>
        /// <param name="productPropertyDefinition">The <see cref="IProductProperty"/> you want to get the priority for.</param>
        /// <returns>The priority of <paramref name="productPropertyDefinition"/>.</returns>
        public uint GetPriority(IProductProperty productPropertyDefinition)
        {
            if (productPropertyDefinition == null)
            {
                throw new ArgumentNullException(nameof(productPropertyDefinition));
            }

            // Because related types are rejected when overrides are added, the first key that
            // matches is the only one that can match.
            foreach (var keyValuePair in _priorityOverrides)
            {
                if (keyValuePair.Key.IsInstanceOfType(productPropertyDefinition))
                {
                    return keyValuePair.Value;
                }
            }

            // Reached when no override matches, including when no override has been added.
            return DefaultPriority;
        }
    }
}
