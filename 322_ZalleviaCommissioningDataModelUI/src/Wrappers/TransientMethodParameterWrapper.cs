/*
 * Adapts a transient method parameter to the parameter wrapper contract and keeps a typed
 * reference to it next to the base Container. The constructor builds a list-grouping header from
 * the parameter's component address, and the address properties read the same parameter. External
 * mappings come from the container's technology-specific mapping definitions, grouped by
 * technology key. The wrapper is never disabled, is never a configuration parameter for any of the
 * three fieldbus kinds, and has no array address.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientMethodVarParameter;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.UI.WPF.Controls;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    [System.Diagnostics.DebuggerDisplay("<TransientMethodParameterWrapper> {Address}, {Name}: ObjectValue = {ObjectValue}")]
    public class TransientMethodParameterWrapper : ParameterValueBaseWrapper
    {
        public ITransientMethodParameter TransientMethodParameter { get; }

        public TransientMethodParameterWrapper(ITransientMethodParameter container) : base(container)
        {
            TransientMethodParameter = container;
            // Dereferences the parameter, so a null container throws NullReferenceException here.
            Header = new ComponentAddressListGroupingControlHeader(TransientMethodParameter.ComponentAddress);
        }

        public override uint? MaxStringLength => Container.MaxStringLength;

        public override bool IsDisabled => false;

        /// <summary>
        /// True once at least one technology group exists; the grouping is rebuilt on each access,
        /// and a null container or a null definition list gives false.
        /// </summary>
        public override bool HasExternalMapping => ExternalMappings?.Any() ?? false;

        public override IEnumerable<IGrouping<string, ITechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings
            => Container?.GetTechnologyTypeSpecificMappingDefinitions()?.GroupBy(x => x.TechnologyKey);

        public override bool IsProfinetConfigurationParameter => false;
        public override bool IsEtherCatConfigurationParameter => false;
        public override bool IsEthernetIpConfigurationParameter => false;

        protected override void OnContainerPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }

        public override IListGroupingControlHeader Header { get; }
        public override Zallevia.ProductDefinition.Interfaces.Addresses.IComponentAddress ComponentAddress => TransientMethodParameter.ComponentAddress;

        public override Zallevia.ProductDefinition.Interfaces.Addresses.IParameterArrayAddress ParameterArrayAddress => null;

        /// <summary>
        /// Uses the display address, not a parameter address, as the Address shown.
        /// </summary>
        public override Zallevia.ProductDefinition.Interfaces.Addresses.IAddress Address
            => TransientMethodParameter.DisplayParameterAddress;
    }
}
