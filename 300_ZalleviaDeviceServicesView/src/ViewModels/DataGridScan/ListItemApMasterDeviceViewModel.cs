/*
 * Shows a scanned device as an expandable row in the device list; expanding it adds a bold warning
 * message to its inner rows.
 */
using System.Windows;
using Zallevia.Connection.Contract.Device;
using Zallevia.ToolManagement;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public class ListItemApMasterDeviceViewModel : ListItemDeviceViewModel
    {
        public ListItemApMasterDeviceViewModel(IDevice deviceDesc, ToolManager toolManager)
            : base(deviceDesc, toolManager)
        {
            IsExpandable = true;
        }

        protected override void OnExpanded()
        {
            base.OnExpanded();

            InnerItems.Add(new ListItemMessageViewModel { Message = "AP devices will appear here!", StatusIcon = _warnImage, FontWeight = FontWeights.Bold});
        }

        protected override void OnCollapsed()
        {
            base.OnCollapsed();
            // Clearing here removes the message added on expansion, so repeated expand and
            // collapse cycles don't stack copies of it.
            InnerItems.Clear();
        }
    }
}
