/*
 * Supplies the IOLink device scan list: a view model built on the shared sub-device scan list
 * base, given an IOLinkScan as its scan source and the IOLink devices resource as its title. It
 * also has a nested item type for each scanned device. Each item reports selection changes to its
 * parent list, counts as valid only when its device is not flagged IsNoRealIDevice, and matches a
 * filter against device name or type.
 */
using Zallevia.DeviceServices.Model;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Managers.Device;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
   public class IOLinkScanListViewModel : SubDeviceScanListViewModel<Device>
   {
      public IOLinkScanListViewModel(SystemInstances systemInstances,
                                     IFunctionViewModel previousFunctionViewModel,
                                     IScanFunctionHost functionHost) : base(Properties.Resources.Suite_IOLinkDevices,
                                                                            systemInstances,
                                                                            previousFunctionViewModel,
                                                                            functionHost,
                                                                            new IOLinkScan(systemInstances), true)
      {
      }

      public class IOLinkScannedDeviceItem : DeviceItemBase
      {
         private readonly SubDeviceScanListViewModel<Device> _parent;
         /// <summary>
         /// Keeps its own reference to the parent so the IsSelected setter can call
         /// UpdateCommandButtonSettings on it.
         /// </summary>
         public IOLinkScannedDeviceItem(Device device,
                                        IScanFunctionHost scanFunctionHost,
                                        SubDeviceScanListViewModel<Device> parent,
                                        SystemInstances systemInstances) : base(device, scanFunctionHost, parent, systemInstances)
         {
            _parent = parent;
         }

         public override bool IsSelected
         {
            get
            {
               return _isSelected;
            }
            set
            {
               // Only a real change raises the notification and refreshes the parent's command
               // buttons, so setting the same value twice does nothing.
               if (_isSelected != value)
               {
                  _isSelected = value;
                  OnPropertyChanged("IsSelected");
                  _parent.UpdateCommandButtonSettings();
               }
            }
         }
         public override bool IsValid => !Device.IsNoRealIDevice;

         public override bool Filter(string filter)
         {
            // Only the device side is lower-cased, so the match ignores case only when the filter
            // text is already lower-case; for example "abc" matches a device named "ABC-1", but
            // "ABC" does not.
            return Device.Name.ToLower().Contains(filter) || Device.DeviceType.ToLower().Contains(filter);
         }
      }
   }
}
