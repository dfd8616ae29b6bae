/*
 * Lets the user assign a catalog product to a CODESYS device wrapper from a fixed list instead of
 * a scan. The constructor fills the list from the catalog items it is given and turns scanning
 * off. Both scan methods finish at once, and HasScanResults is false. Confirming writes the
 * selected catalog item into the wrapper's ChosenProduct, or null when nothing is selected, and
 * then returns the host to the previous function view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.ComponentData;
using Zallevia.DeviceServices.Model;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.ViewModels.Exceptions;
using GongSolutions.Wpf.DragDrop.Utilities;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
   public class ScanCodesysScanListProductChooserViewModel : ScanlistViewModelBase<SuiteCatalogItem>
   {
      private readonly CodesysDeviceWrapper _device;

      public ScanCodesysScanListProductChooserViewModel(List<SuiteCatalogItem> catalogItems, CodesysDeviceWrapper device, SystemInstances systemInstances, IFunctionViewModel prev, IScanFunctionHost functionHost)
         : base(systemInstances, prev, functionHost)
      {
         _device = device;
         // Each catalog item becomes one row, in the order given; an empty list gives an empty
         // chooser.
         foreach (var catalogItem in catalogItems)
         {
            Devices.Add(new ScannedCatalogDeviceItem(catalogItem, functionHost, this, systemInstances));
         }

         // The rows come only from the catalog items passed in, so scanning is disabled.
         CanScan = false;
      }

      protected override bool Filter(object o)
      {
         // Objects that are not catalog rows never pass the filter.
         var device = o as ScannedCatalogDeviceItem;
         if (device != null)
         {
            // Only the item side is lower-cased, so CurrentfilterText must already be lower-case
            // for a case-insensitive match on part number or order code.
            if (device.Device.PartNumber.ToLower().Contains(CurrentfilterText) || device.Device.OrderCode.ToLower().Contains(CurrentfilterText))
            {
               return true;
            }
         }

         return false;
      }

      public override void AddSelectedDevicesToProject()
      {
         if (SelectedItem != null)
         {
            _device.ChosenProduct = SelectedItem.Device;
         }
         else
         {
            // With no selection, any product chosen earlier is cleared rather than kept.
            _device.ChosenProduct = null;
         }

         // When FunctionHost is null, the choice is still stored but no view switch happens.
         FunctionHost?.SetContent(PreviousFunctionViewModel, true);
      }

      /// <summary>
      /// There is nothing to scan, so an awaiting caller continues at once.
      /// </summary>
      public override Task ScanAsync()
      {
         return Task.CompletedTask;
      }

      public override Task ScanAsyncAfterReboot(ScanlistViewModel.DeviceItem device, int scanLengthSec)
      {
         return Task.CompletedTask;
      }

      public ICommand OkCommand { get; set; }
      public ICommand SkipCommand { get; set; }

      public string Text
      {
         // The device name fills placeholder {0} and the index fills {1}; Regex.Unescape then
         // turns escape sequences in the formatted text, such as \n, into real characters.
         get { return Regex.Unescape(string.Format(Properties.Resources.Suite_PleaseSelectTheCorrectTypeFromTheListBelow, _device.DeviceName, _device.Index)); }
      }

      protected override void IsActiveChanged()
      {
         base.IsActiveChanged();
         // The title is set only while the chooser is active and has a host.
         if (IsActive && FunctionHost != null)
         {
            CommandButtonSettings.Title = Properties.Resources.Suite_ScanChooseProduct;
         }
      }

      public class ScannedCatalogDeviceItem : DeviceItemBase
      {
         public ScannedCatalogDeviceItem(SuiteCatalogItem device, IScanFunctionHost scanFunctionHost, ScanCodesysScanListProductChooserViewModel parent, SystemInstances systemInstances)
            : base(device, scanFunctionHost, parent, systemInstances)
         {
         }

         protected override IEnumerable<ContextMenuItemBaseViewModel> BuildContextMenuItems()
         {
            // The only menu entry passes this row's catalog item to the host's AddDeviceToProject.
            yield return new ContextMenuItemBaseViewModel(Properties.Resources.Suite_ScanChooseProduct, 1, ScanFunctionHost.AddDeviceToProject, Device,
                                                          HomeAutomationIds.AddDeviceToProjectContextId);
         }
      }

      public override bool HasScanResults => false;
   }
}
