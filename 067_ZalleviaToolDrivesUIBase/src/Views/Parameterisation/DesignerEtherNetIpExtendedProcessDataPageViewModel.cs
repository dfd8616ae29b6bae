/*
 * Provides an internal EtherNetIpExtendedProcessDataPageViewModel subclass whose six overrides are
 * settable auto-properties with no initial value. They cover the mapped byte and object counts for
 * sent and received data, plus two enable-state wrappers.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;


namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Because these are plain auto-properties, their setters only store the value and raise no
    /// change notification of their own.
    /// </summary>
    internal class DesignerEtherNetIpExtendedProcessDataPageViewModel : EtherNetIpExtendedProcessDataPageViewModel
    {
        /// <inheritdoc />
        public override ToolParameterWrapper SentDataNumberOfMappedBytesToolParameterWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ReceivedDataNumberOfMappedBytesToolParameterWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper SentDataNumberOfMappedObjectsToolParameterWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ReceivedDataNumberOfMappedObjectsToolParameterWrapper{ get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper IsEpdEnabledToolParameterWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper EnableExtendedProcessDataToolParameterWrapper { get; set; }
    }
}
