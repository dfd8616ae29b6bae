/*
 * Points the shared compare dialog at this device's parameters: the device name comes from address
 * P0_902_0_0 and the active user unit from P1_1150_0_0, both taken from the device-description
 * address table.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.Dialogs.ViewModels
{
    /// <inheritdoc />
    public class CmmtAsCompareDialogPageViewModel : CompareDialogPageViewModel
    {
        /// <inheritdoc />
        protected override ParameterAddress DeviceNameParameterAddress
        {
            get { return ParameterAddresses.P0_902_0_0; }
        }

        /// <inheritdoc />
        protected override ParameterAddress ActiveUserUnitParameterAddress
        {
            get { return ParameterAddresses.P1_1150_0_0; }
        }
    }
}
