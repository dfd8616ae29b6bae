/*
 * Adds two abstract tool parameter wrappers to the extended process data page base; EtherNet/IP
 * subclasses must supply and store both.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    public abstract class EtherNetIpExtendedProcessDataPageViewModel : ExtendedProcessDataPageViewModel
    {
        #region Properties

        public abstract ToolParameterWrapper IsEpdEnabledToolParameterWrapper { get; set; }
        public abstract ToolParameterWrapper EnableExtendedProcessDataToolParameterWrapper { get; set; }

        #endregion Properties
    }
}
