/*
 * Wraps an IBasicParameterValue container as a parameter value wrapper that has no addresses, no
 * external mappings and no fieldbus configuration role, and is never disabled. Of the members
 * overridden here, only MaxStringLength reads the container. Property changes raised by the
 * container get no handling in this class.
 */
using System;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Wrappers
{
    [Obsolete("Please use TransientDefinitionFreeParameter instances instead.")]
    [System.Diagnostics.DebuggerDisplay("<BasicParameterValueWrapper> {Address}, {Name}: ObjectValue = {ObjectValue}")]
    public class BasicParameterValueWrapper : ParameterValueBaseWrapper
    {
        public BasicParameterValueWrapper(IBasicParameterValue container) : base(container)
        { }

        public override uint? MaxStringLength
        {
            get
            {
                // Yields null when Container is null and otherwise passes the container's value
                // through unchanged.
                return Container?.MaxStringLength;
            }
        }

        public override bool IsDisabled => false;
        public override bool HasExternalMapping => false;
        /// <summary>
        /// Returns null rather than an empty sequence, so callers that enumerate it must check for
        /// null first.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<System.Linq.IGrouping<string, Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes.ITechnologyTypeSpecificParameterMappingDefinition>>
            ExternalMappings => null;
        public override bool IsProfinetConfigurationParameter
            => false;

        public override bool IsEtherCatConfigurationParameter
            => false;

        public override bool IsEthernetIpConfigurationParameter
            => false;

        public override IComponentAddress ComponentAddress => null;

        public override IParameterArrayAddress ParameterArrayAddress => null;

        public override Zallevia.ProductDefinition.Interfaces.Addresses.IAddress Address => null;

        public override IListGroupingControlHeader Header { get; }

        /// <summary>
        /// The body is empty, so changes on the container cause no notification or refresh in this
        /// class.
        /// </summary>
        protected override void OnContainerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }
    }
}
