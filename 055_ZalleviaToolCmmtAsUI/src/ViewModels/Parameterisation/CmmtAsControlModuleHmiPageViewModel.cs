/*
 * Supplies the device description's P0_902_0_0 address, read on every access, as the project name
 * parameter for the control-module HMI page.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation.ControlModuleHmiPageViewModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsControlModuleHmiPageViewModel : ControlModuleHmiPageViewModel
    {
        protected override ParameterAddress ProjectNameParameterAddress
        {
            get { return DeviceDescription.ParameterAddresses.P0_902_0_0; }
        }
    }
}
