using Zallevia.CPX.CodesysInterop;
using Zallevia.CPX.Control;
using Zallevia.CPX.Control.OrderCode;
using Zallevia.CPX.Control.View;
using Zallevia.CPX.Control.ViewModel;
using Zallevia.CPX.IniParser;
using _3S.CoDeSys.DeviceObject;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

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
        private string _ElectricOrderCode = "";
        private string _PneumaticOrderCode = "";

        public OrderCodeDialogWPF()
        {
            InitializeComponent();
            ValidationColor = new SolidColorBrush(Colors.Black);

            this.DataContext = this;
        }

        public void SetEnvironment(CPXSystem system, IDeviceObject deviceObject)
        {
            this.system = system;

            // SystemView.DataContext
            SystemViewGraphicViewModel vm = new SystemViewGraphicViewModel(system);
            vm.ShowZoomSlider = true;
            vm.IsReadOnly = true; // this is needed to suppress the error popup
            systemViewGraphic.DataContext = vm;
            // SystemViewText vm
            SystemViewTextViewModel vmText = new SystemViewTextViewModel(system);
            vmText.ShowDiagnosisColumn = false;
            vmText.ShowInputsColumn = false;
            vmText.ShowOutputsColumn = false;
            systemViewText.DataContext = vmText;


            this.deviceObject = deviceObject;
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            AP_Tools.RemoveDevices(Constants.MODULE_TYPE_DEVICE, this.deviceObject);
            // Insert all the new modules beginning from device bus coupler
            foreach (ModuleInstance module in this.system.Modules)
            {
                AP_Tools.AddDevice(deviceObject, module);
            }
        }

        #region properties

        public string ElectricOrderCode
        {
            get
            {
                return (_ElectricOrderCode);
            }
            set
            {
                if (_ElectricOrderCode != value)
                {
                    _ElectricOrderCode = value;
                    this.validateOrderCode();
                }
            }
        }

        public string PneumaticOrderCode
        {
            get
            {
                return (_PneumaticOrderCode);
            }
            set
            {
                if (_PneumaticOrderCode != value)
                {
                    _PneumaticOrderCode = value;
                    this.validateOrderCode();
                }
            }
        }

        public bool CodeIsValid { get; set; }

        public SolidColorBrush ValidationColor { get; set; }

        #endregion

        /// <summary>
        /// Order code of a CPX system can be composed out of the electric and the pneumatic part.
        /// This function validates the actual order code segments and when valid creates a corresponding module list.
        /// </summary>
        private void validateOrderCode()
        {
            List<CPXIniModule> iniModules = null;

            // create a new CPX factory instance.
            ModuleInstanceFactory factory = new ModuleInstanceFactory(this.system);

            try
            {
                Ordercode ordercode = new Ordercode(system.IniParser);
                iniModules = ordercode.Parse(ElectricOrderCode, PneumaticOrderCode);

                // if there is an exception in the upper block the 
                // module list will get not cleared and the modules will not get inserted
                this.ValidationColor = new SolidColorBrush(Colors.Black);
                this.system.Modules.Clear();
                this.system.Modules.Add(iniModules.Select(x => factory.CreateInstance(x)));
                this.CodeIsValid = true;
            }
            catch
            {
                // clear the module list too
                this.system.Modules.Clear();
                this.ValidationColor = new SolidColorBrush(Colors.Red);
                this.CodeIsValid = false;
            }

            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(null));
            }
        }
    }
}
