/*
 * Wraps a dynamic-parameter-creator appendix parameter for the parameter list views, taking its
 * address, component address and writability from the wrapped parameter. It gives fixed answers
 * for the rest: no string length limit, no external mappings, no fieldbus configuration role and
 * no parameter array address. It also does nothing when the container raises a property change.
 */
using System.ComponentModel;
using System.Diagnostics;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.UI.WPF.Controls;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    [DebuggerDisplay("<DynamicParameterCreatorAppendixParameterWrapper> {Address}, {Name}: ObjectValue = {ObjectValue}")]
    public class DynamicParameterCreatorAppendixParameterWrapper : ParameterValueBaseWrapper
    {
        public IDynamicParameterCreatorAppendixParameter DynamicParameterCreatorAppendixParameter { get; }


        /// <summary>
        /// The same object goes to the base and is kept here under its own type, and the header
        /// groups the row by its component address.
        /// </summary>
        public DynamicParameterCreatorAppendixParameterWrapper(IDynamicParameterCreatorAppendixParameter container) : base(container)
        {
            DynamicParameterCreatorAppendixParameter = container;
            Header = new ComponentAddressListGroupingControlHeader(DynamicParameterCreatorAppendixParameter.ComponentAddress);
        }

        public override ValueContainerType ValueContainerType => ValueContainerType.DynamicParameterCreator;

        public override uint? MaxStringLength => null;

        /// <summary>
        /// The row is disabled exactly when the wrapped parameter is not writable.
        /// </summary>
        public override bool IsDisabled => !DynamicParameterCreatorAppendixParameter.IsWritable;
        public override bool HasExternalMapping => false;

        /// <summary>
        /// Null rather than an empty sequence, alongside HasExternalMapping being false.
        /// </summary>
        public override IEnumerable<IGrouping<string, ITechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings => null;

        public override bool IsProfinetConfigurationParameter => false;
        public override bool IsEtherCatConfigurationParameter => false; 
        public override bool IsEthernetIpConfigurationParameter => false;

        /// <summary>
        /// Left empty, so property changes on the container raise no notifications from this
        /// override.
        /// </summary>
        protected override void OnContainerPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            
        }

        public override IListGroupingControlHeader Header { get; }

        public override IComponentAddress ComponentAddress => DynamicParameterCreatorAppendixParameter.ComponentAddress;
        public override IParameterArrayAddress ParameterArrayAddress => null;
        public override IAddress Address => DynamicParameterCreatorAppendixParameter.ParameterBaseAddress;
    }
}
