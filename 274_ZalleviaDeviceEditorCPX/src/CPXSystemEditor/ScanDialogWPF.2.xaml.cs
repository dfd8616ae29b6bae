using Zallevia.CPX.CI;
using Zallevia.CPX.Control;
using Zallevia.CPX.Topology.Communication;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using _3S.CoDeSys.DeviceObject;
using Zallevia.DeviceEditorCPX.Resources;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    /// <summary>
    /// Interaction logic for ScanDialogWPF.xaml
    /// </summary>
    public partial class ScanDialogWPF : UserControl
    {
        #region Attributes

        private CPX.Control.CPXSystem system;

        /// <summary>
        /// Deviceobject.
        /// </summary>
        private IDeviceObject deviceObject;

        /// <summary>
        /// The CI connection.
        /// </summary>
        private ServiceCIConnection CIConnection;

        #endregion

        #region Constructor

        public ScanDialogWPF()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Starts Scanning
        /// </summary>
        public void ScanCPXSystem(bool applyScanInstantly)
        {
            lblNotYetScanned.Visibility = Visibility.Hidden;
            overlay.Visibility = Visibility.Visible;
            lblNoConnection.Visibility = Visibility.Collapsed;
            btnStartScan.IsEnabled = false;
            btnApply.IsEnabled = false;

            system.Modules.Clear();

            //Set conenction to communicator
            if (CIConnection.Connect()) //Connects to a CPX-System at OPCServer interface
            {
                var communicator = new CPX.Control.Communicator(system.IniParser, this.CIConnection);
                communicator.ErrorMessageEvent += communicator_ErrorMessageEvent;
                communicator.ScanCPXSystem(this.system);

                foreach (ModuleInstance moduleInstance in this.system.Modules)
                {
                    communicator.ReadModuleParameters(this.system.Modules.IndexOf(moduleInstance), moduleInstance);
                    communicator.ScanCIModules(this.system.Modules.IndexOf(moduleInstance), moduleInstance);
                    communicator.UpdateConditionCounter(this.system.Modules.IndexOf(moduleInstance), moduleInstance);
                }

                this.CIConnection.Disconnect(); //Disconnects from a CPX-System at OPCServer interface
                btnApply.IsEnabled = true;

                //Read system parameters
                communicator.ReadSystemSettings(this.system.SystemSettings);
                communicator.UpdateDiagnosis(system);



                //Update view
                if (applyScanInstantly)
                {
                    btnApply_Click(null, null);
                }
            }
            else
            {
                lblNoConnection.Visibility = Visibility.Visible;
            }

            btnStartScan.IsEnabled = true;
            overlay.Visibility = Visibility.Hidden;
        }

        public void SetEnvironment(CPX.Control.CPXSystem system, ServiceCIConnection CIConnection, IDeviceObject deviceObject)
        {
            this.system = system;
            CPX.Control.ViewModel.SystemViewGraphicViewModel sysViewGraphicModel = new CPX.Control.ViewModel.SystemViewGraphicViewModel(system);
            sysViewGraphicModel.ShowZoomSlider = true;
            sysViewGraphicModel.IsReadOnly = true;
            systemViewGraphic.DataContext = sysViewGraphicModel;
            systemViewText.DataContext = new CPX.Control.ViewModel.SystemViewTextViewModel(system)
            {
                ShowDiagnosisColumn = false,
                ShowInputsColumn = false,
                ShowOutputsColumn = false
            };
            this.CIConnection = CIConnection;
            this.deviceObject = deviceObject;
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Handles the Click event of the btnStartScan control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnStartScan_Click(object sender, RoutedEventArgs e)
        {
            ScanCPXSystem(false);
        }

        /// <summary>
        /// Handles the ErrorMessageEvent event of the communicator control.
        /// </summary>
        /// <param name="message">Message to display.</param>
        private void communicator_ErrorMessageEvent(string message)
        {
            Messages.CPXMessage.PostMessage(_3S.CoDeSys.Core.Messages.Severity.Error, message);
        }

        /// <summary>
        /// Handles the Click event of the btnApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            // remove all existing devices
            AP_Tools.RemoveDevices(Constants.MODULE_TYPE_DEVICE, deviceObject);

            // create new modules
            foreach (ModuleInstance moduleInstance in this.system.Modules)
            {
                AP_Tools.AddDevice(deviceObject, moduleInstance);
            }
        }

        #endregion
    }
}
