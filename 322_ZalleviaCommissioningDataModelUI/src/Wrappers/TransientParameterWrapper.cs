/*
 * Adapts a transient parameter to the parameter wrapper contract and, unlike the other transient
 * wrappers, decides fieldbus configuration status through an external sources resolver handed in
 * with it. The constructor rejects a null parameter, keeps it typed as TransientParameter, and
 * builds the grouping header from its component address. Each of the three configuration-parameter
 * getters asks the resolver only when the parameter is flagged as configuration for external
 * sources, passing its source keys. Results are computed on every read, not cached. Addresses,
 * data type text and grouped external mappings are likewise read from the parameter on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.UI.WPF.Controls;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    [System.Diagnostics.DebuggerDisplay("<TransientParameterWrapper> {Address}, {Name}: ObjectValue = {ObjectValue}")]
    public class TransientParameterWrapper : ParameterValueBaseWrapper
    {
        private readonly IExternalSourcesResolver _externalSourcesResolver;

        public TransientParameterWrapper(ITransientParameter container, IExternalSourcesResolver externalSourcesResolver) : base(container)
        {
            TransientParameter = container ?? throw new ArgumentNullException(nameof(container));
            // May be null; the configuration-parameter getters then report false.
            _externalSourcesResolver = externalSourcesResolver;
            Header = new ComponentAddressListGroupingControlHeader(container.ComponentAddress);
        }

        public ITransientParameter TransientParameter { get; }

        public override uint? MaxStringLength => Container?.MaxStringLength;

        /// <summary>
        /// Null when there is no data type definition; Name is dereferenced without a null check,
        /// so a definition with a null Name throws.
        /// </summary>
        public override string DataTypeText => DataTypeDefinition?.Name.DefaultValue;

        public override bool IsDisabled => false;

        public override bool HasExternalMapping => ExternalMappings?.Any() ?? false;
        public override IEnumerable<IGrouping<string, ITechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings
            => Container?.GetTechnologyTypeSpecificMappingDefinitions()?.GroupBy(x => x.TechnologyKey);

        public override bool IsProfinetConfigurationParameter
        {
            get
            {
                bool isProfinetConfigurationParameter = false;
                // A null Container or a null flag counts as not configured, so the resolver is not
                // called; for example, a flag of true with a null resolver gives false through the
                // ?? fallback.
                if (((ITransientParameter)Container)?.IsConfigurationForExternalSources == true)
                {
                    isProfinetConfigurationParameter = _externalSourcesResolver?.ResolveExternalSourceContainsProfinet(((ITransientParameter)Container)?.ConfigurationForExternalSourceKeys) ?? false;
                }
                return isProfinetConfigurationParameter;
            }
        }

        public override bool IsEtherCatConfigurationParameter
        {
            get
            {
                bool isEtherCatConfigurationParameter = false;
                // Same gating as the Profinet check, but asks whether the keys contain EtherCat.
                if (((ITransientParameter)Container)?.IsConfigurationForExternalSources == true)
                {
                    isEtherCatConfigurationParameter = _externalSourcesResolver?.ResolveExternalSourceContainsEtherCat(((ITransientParameter)Container)?.ConfigurationForExternalSourceKeys) ?? false;
                }
                return isEtherCatConfigurationParameter;
            }
        }
        public override bool IsEthernetIpConfigurationParameter
        {
            get
            {
                bool isEthernetIpConfigurationParameter = false;
                // Same gating again, this time for EthernetIp keys.
                if (((ITransientParameter)Container)?.IsConfigurationForExternalSources == true)
                {
                    isEthernetIpConfigurationParameter = _externalSourcesResolver?.ResolveExternalSourceContainsEthernetIp(((ITransientParameter)Container)?.ConfigurationForExternalSourceKeys) ?? false;
                }
                return isEthernetIpConfigurationParameter;
            }
        }

        public override Zallevia.ProductDefinition.Interfaces.Addresses.IComponentAddress ComponentAddress => TransientParameter?.ComponentAddress;

        /// <summary>
        /// Takes the first element of the tuple returned by GetArrayDefinition, calling it on every
        /// read.
        /// </summary>
        public override Zallevia.ProductDefinition.Interfaces.Addresses.IParameterArrayAddress ParameterArrayAddress => TransientParameter?.GetArrayDefinition().Item1;

        public override Zallevia.ProductDefinition.Interfaces.Addresses.IAddress Address   
            => TransientParameter?.ParameterAddress;

        public override IListGroupingControlHeader Header { get; }

        /// <summary>
        /// Empty, so container changes do not re-raise notifications for the resolver-based or
        /// address values.
        /// </summary>
        protected override void OnContainerPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }
    }
}
