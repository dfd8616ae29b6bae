/*
 * Wraps a transient process data parameter for display, switching off features of a regular
 * parameter wrapper. It imposes no string length limit, is never disabled, and has no external or
 * fieldbus mappings, no addresses and no header. An optional second wrapper is kept as
 * CurrentParameterWrapper. A parameter that is prepared but not forcable shows "--" instead of its
 * value. Container property changes are ignored.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.Plugin.IOLink.Localization;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels
{
    public class TransientProcessDataParameterWrapper : ParameterValueBaseWrapper
    {
        public TransientProcessDataParameterWrapper(ITransientProcessDataParameter parameter,
            TransientProcessDataParameterWrapper currentParameterWrapper = null) : base(parameter)
        {
            CurrentParameterWrapper = currentParameterWrapper;
        }

        public TransientProcessDataParameterWrapper CurrentParameterWrapper { get; }

        public override uint? MaxStringLength => null;
        public override bool IsDisabled => false;

        public override bool HasExternalMapping => false;

        public override IEnumerable<IGrouping<string, ITechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings
            => null;

        public override bool IsProfinetConfigurationParameter => false;
        public override bool IsEtherCatConfigurationParameter => false;
        public override bool IsEthernetIpConfigurationParameter => false;
        public override IComponentAddress ComponentAddress => null;

        public override IParameterArrayAddress ParameterArrayAddress => null;

        public override IAddress Address => null;
        public override IListGroupingControlHeader Header => null;

        /// <summary>
        /// True only for prepared, non-forcable parameters; e.g. IsPrepared true and IsForcable
        /// false gives true, while any forcable parameter gives false.
        /// </summary>
        public bool IsInactive => !ProcessDataParameter.IsForcable && ProcessDataParameter.IsPrepared;

        /// <summary>
        /// The as cast yields null when the container is not a transient process data parameter.
        /// </summary>
        private ITransientProcessDataParameter ProcessDataParameter => Container as ITransientProcessDataParameter;

        public override string BindableValueText
        {
            // Only reading is masked; a written value still goes to the base text.
            get => IsInactive ? "--" : base.BindableValueText;
            set => base.BindableValueText = value;
        }

        /// <summary>
        /// Empty override: container property changes trigger none of the base class handling.
        /// </summary>
        protected override void OnContainerPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }
    }
}
