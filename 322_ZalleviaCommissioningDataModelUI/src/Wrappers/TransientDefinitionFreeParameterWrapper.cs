/*
 * Adapts a transient parameter that has no definition to the parameter wrapper contract by
 * answering most members with fixed values: never disabled, no external mappings, and not a
 * Profinet, EtherCat or EthernetIp configuration parameter. Only MaxStringLength and Address read
 * from the wrapped container. Header, ComponentAddress and ParameterArrayAddress are get-only
 * auto-properties that nothing in this class assigns, so they stay null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientDefinitionFreeReadOnlyParameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientMethodVarParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.UI.WPF.Controls;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    [System.Diagnostics.DebuggerDisplay("<TransientDefinitionFreeParameterWrapper> {Address}, {Name}: ObjectValue = {ObjectValue}")]
    public class TransientDefinitionFreeParameterWrapper : ParameterValueBaseWrapper
    {
        public TransientDefinitionFreeParameterWrapper(ITransientDefinitionFreeParameter container) : base(container)
        {
        }

        public override uint? MaxStringLength => Container?.MaxStringLength;

        public override bool IsDisabled => false;

        public override bool HasExternalMapping => false;

        public override IEnumerable<IGrouping<string, ITechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings => null;

        public override bool IsProfinetConfigurationParameter => false;
        public override bool IsEtherCatConfigurationParameter => false;
        public override bool IsEthernetIpConfigurationParameter => false;

        /// <summary>
        /// Empty, so changes on the container do not make this class raise notifications for its
        /// derived values.
        /// </summary>
        protected override void OnContainerPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }

        public override IListGroupingControlHeader Header { get; }

        public override IComponentAddress ComponentAddress { get; }

        public override IParameterArrayAddress ParameterArrayAddress { get; }

        /// <summary>
        /// The cast expects Container to still be the ITransientDefinitionFreeParameter given to
        /// the constructor; any other type throws InvalidCastException, while a null Container
        /// yields null.
        /// </summary>
        public override IAddress Address => ((ITransientDefinitionFreeParameter)Container)?.ParameterAddress;
    }
}
