/*
 * Lets the user type electric and pneumatic order codes and previews the CPXSystem they describe.
 * SetEnvironment must run first: it stores the system and device object and binds read-only
 * graphic and text views to that system. Each change of either code parses both codes together. On
 * success the system's modules are replaced, and on failure they are cleared and the text turns
 * red. Bindings are then told that every property changed. Apply replaces the device's module
 * children with one device per module now in the system.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CPX.Control;
using Zallevia.CPX.Control.OrderCode;
using Zallevia.CPX.Control.View;
using Zallevia.CPX.Control.ViewModel;
using Zallevia.CPX.IniParser;
using Zallevia.ThemeLoader;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
   /// <summary>
   /// Interaction logic for OrderCodeDialogWPF.xaml
   /// </summary>
   public partial class OrderCodeDialogWPF : UserControl, INotifyPropertyChanged
   {
      private CPXSystem system;
      private IDeviceObject deviceObject;

      public event PropertyChangedEventHandler PropertyChanged;

      public OrderCodeDialogWPF()
      {
         ThemeLoaderService.LoadZalleviaThemeDlls(this, InitializeComponent);
         ValidationColor = new SolidColorBrush(Colors.Black);
         // The control is its own binding source for the order codes, CodeIsValid and
         // ValidationColor.
         DataContext = this;
      }

      public void SetEnvironment(CPXSystem system, IDeviceObject deviceObject)
      {
         this.system = system;
         SystemViewGraphicViewModel systemViewGraphicViewModel = new SystemViewGraphicViewModel(system)
         {
            ShowZoomSlider = true,
            IsReadOnly = true
         };

         systemViewGraphic.DataContext = systemViewGraphicViewModel;

         // The text view hides its diagnosis, input and output columns because the order code
         // preview has no device data.
         systemViewText.DataContext = new SystemViewTextViewModel(system)
         {
            ShowDiagnosisColumn = false,
            ShowInputsColumn = false,
            ShowOutputsColumn = false
         };
         this.deviceObject = deviceObject;

      }

      private void btnApply_Click(object sender, RoutedEventArgs e)
      {
         // Existing children of the device module type are removed before adding, so applying
         // twice does not duplicate modules.
         AP_Tools.RemoveDevices(Constants.MODULE_TYPE_DEVICE, deviceObject);
         foreach (ModuleInstance instance in system.Modules)
         {
            AP_Tools.AddDevice(deviceObject, instance);
         }
      }

      private string _ElectricOrderCode = "";
      public string ElectricOrderCode
      {
         get
         {
            return _ElectricOrderCode;
         }
         set
         {
            // Setting the same text again does not trigger another parse.
            if (_ElectricOrderCode != value)
            {
               _ElectricOrderCode = value;
               validateOrderCode();
            }
         }
      }

      private string _PneumaticOrderCode = "";
      public string PneumaticOrderCode
      {
         get
         {
            return _PneumaticOrderCode;
         }
         set
         {
            if (_PneumaticOrderCode != value)
            {
               _PneumaticOrderCode = value;
               validateOrderCode();
            }
         }
      }

      public bool CodeIsValid { get; set; }

      public SolidColorBrush ValidationColor { get; set; }

      /// <summary>
      /// Both codes are parsed together on every change. A failed parse leaves the system with no
      /// modules, so Apply would then remove the children and add none.
      /// </summary>
      private void validateOrderCode()
      {
         List<CPXIniModule> list = null;
         ModuleInstanceFactory factory = new ModuleInstanceFactory(system);
         try
         {
            list = new Ordercode(system.IniParser).Parse(ElectricOrderCode, PneumaticOrderCode);
            
            ValidationColor = new SolidColorBrush(Colors.Black);
            system.Modules.Clear();
            // Each parsed INI module becomes one module instance, added in the order the parser
            // returned.
            system.Modules.Add(list.Select(x => factory.CreateInstance(x)));
            CodeIsValid = true;
         }
         catch
         {
            system.Modules.Clear();
            ValidationColor = new SolidColorBrush(Colors.Red);
            CodeIsValid = false;
         }

         if (PropertyChanged != null)
         {
            // A null property name tells WPF bindings that all properties changed, which refreshes
            // ValidationColor and CodeIsValid. Those two properties raise no notification of their
            // own.
            PropertyChanged(this, new PropertyChangedEventArgs(null));
         }
      }
   }
}
