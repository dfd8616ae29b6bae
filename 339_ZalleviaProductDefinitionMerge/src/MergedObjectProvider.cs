/*
 * Resolves a definition object to the equal instance held by the product property sources given at
 * construction, returning null when there is none. Each GetMergedObject overload picks the one
 * source in ProductPropertyDefinitions that implements the matching interface and reads its
 * definitions into an ILookup keyed by the definitions themselves. Matching therefore relies on
 * each definition's Equals and GetHashCode. Lookups are built on first use and cached in fields.
 * Overloads that take a variant set SelectedVariantDefinition on a shared source before reading
 * it, and keep one lookup per variant.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;

namespace Zallevia.ProductDefinition.Merge
{
    /// <summary>
    /// Caches live as long as the instance and are held in plain fields and dictionaries with no
    /// locking. A lookup is only replaced where a method rebuilds it after a miss.
    /// </summary>
    public class MergedObjectProvider
    {
        /// <summary>
        /// One lookup per variant, keyed by the variant's own equality. An entry is added on the
        /// first request for that variant and is never rebuilt, even when a later request misses.
        /// </summary>
        private readonly IDictionary<IVariantDefinition, ILookup<IDiagnosisDefinition, IDiagnosisDefinition>>
            _diagnosisLookupForVariant =
                new Dictionary<IVariantDefinition, ILookup<IDiagnosisDefinition, IDiagnosisDefinition>>();

        private readonly IDictionary<IVariantDefinition, ILookup<IChannelDefinition, IChannelDefinition>>
            _channelLookupForVariant =
                new Dictionary<IVariantDefinition, ILookup<IChannelDefinition, IChannelDefinition>>();

        private readonly IDictionary<IVariantDefinition, ILookup<IMethodDefinition, IMethodDefinition>>
            _methodLookupForVariant =
                new Dictionary<IVariantDefinition, ILookup<IMethodDefinition, IMethodDefinition>>();

        private readonly IDictionary<IVariantDefinition, ILookup<IParameterDefinition, IParameterDefinition>>
            _parameterLookupForVariant =
                new Dictionary<IVariantDefinition, ILookup<IParameterDefinition, IParameterDefinition>>();

        /// <summary>
        /// These stay null until the first request without a variant for their kind. From then on
        /// they hold the definitions exactly as they were read at that moment.
        /// </summary>
        private ILookup<IAssociationDefinition, IAssociationDefinition> _associationLookup;
        private ILookup<IDataTypeDefinition, IDataTypeDefinition> _dataTypeLookup;
        private ILookup<IDiagnosisDefinition, IDiagnosisDefinition> _diagnosisLookup;
        private ILookup<IChannelDefinition, IChannelDefinition> _channelLookup;
        private ILookup<IMethodDefinition, IMethodDefinition> _methodLookup;
        private ILookup<IParameterDefinition, IParameterDefinition> _parameterLookup;
        private ILookup<IPhysicalQuantityDefinition, IPhysicalQuantityDefinition> _physicalQuantityLookup;
        private ILookup<IRoleDefinition, IRoleDefinition> _roleLookup;
        private ILookup<IVariantDefinition, IVariantDefinition> _variantLookup;
        /// <summary>
        /// Each overload expects exactly one element of its interface type here. Single() throws
        /// when there are none or several, except in the role overload, which uses
        /// SingleOrDefault().
        /// </summary>
        protected IReadOnlyList<IProductProperty> ProductPropertyDefinitions { get; }

        public MergedObjectProvider(IReadOnlyList<IProductProperty> productPropertyDefinitions)
        {
            ProductPropertyDefinitions = productPropertyDefinitions;
        }

        /// <summary>
        /// Builds the data type lookup on the first call. On a miss it rereads the source once, so
        /// a definition that joined the source after the cache was built can still be found. A
        /// second miss returns null.
        /// </summary>
        public IDataTypeDefinition GetMergedObject(IDataTypeDefinition dataTypeDefinition)
        {
            if (_dataTypeLookup == null)
            {
                _dataTypeLookup = ProductPropertyDefinitions.OfType<IProductPropertyDataTypeDefinitions>()
                    .Single().GetDataTypeDefinitions().ToLookup(x => x, x => x);
            }

            // The lookup indexer yields an empty group for an unknown key, so SingleOrDefault
            // gives null. It throws if two stored definitions compare equal to the argument.
            var dataTypeDefinition1 = _dataTypeLookup[dataTypeDefinition].SingleOrDefault();
            if (dataTypeDefinition1 == null)
            {
                // The rebuilt lookup replaces the cache for all later calls, not only for this
                // one.
                _dataTypeLookup = ProductPropertyDefinitions.OfType<IProductPropertyDataTypeDefinitions>()
                    .Single().GetDataTypeDefinitions().ToLookup(x => x, x => x);
                dataTypeDefinition1 = _dataTypeLookup[dataTypeDefinition].SingleOrDefault();
            }

            return dataTypeDefinition1;
        }

        /// <summary>
        /// Here the role source is optional. With no role source, or one that returns a null list,
        /// the lookup stays null and every call returns null.
        /// </summary>
        public IRoleDefinition GetMergedObject(IRoleDefinition roleDefinition)
        {
            if (_roleLookup == null)
            {
                // The null-conditional chain leaves _roleLookup null rather than throwing. Because
                // of that, this branch runs again on every call until a source appears.
                _roleLookup = ProductPropertyDefinitions.OfType<IProductPropertyRoleDefinitions>()
                    .SingleOrDefault()?.GetRoleDefinitions()?.ToLookup(x => x, x => x);
            }

            // When _roleLookup is null, the whole indexer and SingleOrDefault expression is
            // skipped and r is null. That in turn sends control into the rebuild below.
            var r = _roleLookup?[roleDefinition].SingleOrDefault();
            if (r == null)
            {
                _roleLookup = ProductPropertyDefinitions.OfType<IProductPropertyRoleDefinitions>()
                    .SingleOrDefault()?.GetRoleDefinitions()?.ToLookup(x => x, x => x);
                r = _roleLookup?[roleDefinition].SingleOrDefault();
            }

            return r;
        }

        /// <summary>
        /// Follows the same pattern as the data type overload: it builds the lookup lazily,
        /// rebuilds it once on a miss, and then returns the second result or null.
        /// </summary>
        public IPhysicalQuantityDefinition GetMergedObject(IPhysicalQuantityDefinition physicalQuantityDefinition)
        {
            if (_physicalQuantityLookup == null)
            {
                _physicalQuantityLookup = ProductPropertyDefinitions
                    .OfType<IProductPropertyPhysicalQuantityDefinitions>().Single()
                    .GetPhysicalQuantityDefinitions()
                    .ToLookup(x => x, x => x);
            }

            var physicalQuantityDefinition1 =
                _physicalQuantityLookup[physicalQuantityDefinition].SingleOrDefault();
            if (physicalQuantityDefinition1 == null)
            {
                _physicalQuantityLookup = ProductPropertyDefinitions
                    .OfType<IProductPropertyPhysicalQuantityDefinitions>().Single()
                    .GetPhysicalQuantityDefinitions()
                    .ToLookup(x => x, x => x);
                physicalQuantityDefinition1 =
                    _physicalQuantityLookup[physicalQuantityDefinition].SingleOrDefault();
            }

            return physicalQuantityDefinition1;
        }

        /// <summary>
        /// A null variant uses the general parameter source and its single cached lookup. Any other
        /// variant uses the variant-specific source and the per-variant cache.
        /// </summary>
        public IParameterDefinition GetMergedObject(IParameterDefinition parameterDefinition,
            IVariantDefinition variant = null)
        {
            if (variant == null)
            {
                if (_parameterLookup == null)
                {
                    _parameterLookup = ProductPropertyDefinitions.OfType<IProductPropertyParameterDefinitions>()
                        .Single().GetParameterDefinitions().ToLookup(x => x, x => x);
                }

                // This path never rebuilds the lookup on a miss, unlike data types, roles and
                // physical quantities.
                return _parameterLookup[parameterDefinition].SingleOrDefault();
            }
            else
            {
                // Only the first request for a given variant touches the source. For example,
                // asking twice for variant A and then once for B reads the source twice, once with
                // A selected and once with B.
                if (!_parameterLookupForVariant.ContainsKey(variant))
                {
                    var pe = ProductPropertyDefinitions.OfType<IProductPropertyVariantSpecificParameterDefinitions>()
                        .Single();
                    // The selection is assigned before GetParameterDefinitions is called, and
                    // ToLookup materializes the result at once. The cached lookup therefore
                    // reflects the source with this variant selected. The source keeps this
                    // selection after the method returns.
                    pe.SelectedVariantDefinition =
                        variant;
                    _parameterLookupForVariant.Add(variant,
                        pe.GetParameterDefinitions().ToLookup(x => x, x => x));
                }

                // A miss returns null without rereading the source for this variant.
                return _parameterLookupForVariant[variant][parameterDefinition].SingleOrDefault();
            }
        }

        /// <summary>
        /// Method definitions follow the same split as parameters: a general lookup for a null
        /// variant, or a per-variant lookup filled after selecting the variant on the shared
        /// source.
        /// </summary>
        public IMethodDefinition GetMergedObject(IMethodDefinition methodDefinition,
            IVariantDefinition variant =
                null)
        {
            if (variant == null)
            {
                if (_methodLookup == null)
                {
                    _methodLookup = ProductPropertyDefinitions.OfType<IProductPropertyMethodDefinitions>()
                        .Single().GetMethodDefinitions().ToLookup(x => x, x => x);
                }

                return _methodLookup[methodDefinition].SingleOrDefault();
            }
            else
            {
                if (!_methodLookupForVariant.ContainsKey(variant))
                {
                    // Single() throws here when no variant-specific method source is present, even
                    // if a general method source exists.
                    var pe = ProductPropertyDefinitions.OfType<IProductPropertyVariantSpecificMethodDefinitions>()
                        .Single();
                    pe.SelectedVariantDefinition =
                        variant;
                    _methodLookupForVariant.Add(variant, pe.GetMethodDefinitions().ToLookup(x => x,
                        x => x));
                }

                return _methodLookupForVariant[variant][methodDefinition].SingleOrDefault();
            }
        }

        /// <summary>
        /// Variant definitions have no per-variant split and no rebuild on a miss. A variant
        /// missing at first use returns null from then on.
        /// </summary>
        public IVariantDefinition GetMergedObject(IVariantDefinition variantDefinition)
        {
            if (_variantLookup == null)
            {
                _variantLookup = ProductPropertyDefinitions.OfType<IProductPropertyVariantDefinitions>()
                    .Single().GetVariantDefinitions().ToLookup(x => x, x => x);
            }

            return _variantLookup[variantDefinition].SingleOrDefault();
        }

        /// <summary>
        /// Diagnosis definitions use the same general or per-variant scheme as parameters and
        /// methods.
        /// </summary>
        public IDiagnosisDefinition GetMergedObject(IDiagnosisDefinition diagnosisDefinition,
            IVariantDefinition variant = null)
        {
            if (variant == null)
            {
                if (_diagnosisLookup == null)
                {
                    _diagnosisLookup = ProductPropertyDefinitions.OfType<IProductPropertyDiagnosisDefinitions>()
                        .Single().GetDiagnosisDefinitions().ToLookup(x => x, x => x);
                }

                return _diagnosisLookup[diagnosisDefinition].SingleOrDefault();
            }
            else
            {
                if (!_diagnosisLookupForVariant.ContainsKey(variant))
                {
                    var pe = ProductPropertyDefinitions.OfType<IProductPropertyVariantSpecificDiagnosisDefinitions>()
                        .Single();
                    // The selection must happen before GetDiagnosisDefinitions is read below, for
                    // the same reason as in the parameter overload.
                    pe.SelectedVariantDefinition =
                        variant;
                    _diagnosisLookupForVariant.Add(variant,
                        pe.GetDiagnosisDefinitions().ToLookup(x => x, x => x));
                }

                return _diagnosisLookupForVariant[variant][diagnosisDefinition].SingleOrDefault();
            }
        }

        /// <summary>
        /// Channel definitions use the same general or per-variant scheme, with separate general
        /// and per-variant caches.
        /// </summary>
        public IChannelDefinition GetMergedObject(IChannelDefinition channelDefinition,
            IVariantDefinition variant = null)
        {
            if (variant == null)
            {
                if (_channelLookup == null)
                {
                    _channelLookup = ProductPropertyDefinitions.OfType<IProductPropertyChannelDefinitions>().Single()
                        .GetChannelDefinitions().ToLookup(x => x, x => x);
                }

                return _channelLookup[channelDefinition].SingleOrDefault();
            }
            else
            {
                if (!_channelLookupForVariant.ContainsKey(variant))
                {
                    var pe = ProductPropertyDefinitions.OfType<IProductPropertyVariantSpecificChannelDefinitions>()
                        .Single();
                    // The variant is set on the shared channel source right before its definitions
                    // are materialized into this variant's lookup.
                    pe.SelectedVariantDefinition =
                        variant;
                    _channelLookupForVariant.Add(variant,
                        pe.GetChannelDefinitions().ToLookup(x => x, x => x));
                }

                return _channelLookupForVariant[variant][channelDefinition].SingleOrDefault();
            }
        }

        /// <summary>
        /// The association lookup is built once from the single association source. A miss returns
        /// null without a reread.
        /// </summary>
        public IAssociationDefinition GetMergedObject(IAssociationDefinition associationDefinition)
        {
            if (_associationLookup == null)
            {
                _associationLookup = ProductPropertyDefinitions.OfType<IProductPropertyAssociationDefinitions>()
                    .Single()
                    .GetAssociationDefinitions().ToLookup(x => x, x => x);
            }

            return _associationLookup[associationDefinition].SingleOrDefault();
        }
    }
}
