/*
 * Shows controller details on a drive page: read-only firmware and hardware versions, network
 * addresses, the interface type, name and watchdog timeout, and a controller picture. The
 * constructor binds each panel to a global variable name, translation key and help bookmark, and
 * loads the picture from an embedded resource. When a service provider is attached, InitSP
 * subscribes to changes of the controller-interface variable and applies its current state at
 * once. CleanupSP removes that subscription. Each change enables or disables the interface name
 * and watchdog panels.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    public partial class ParameterPanel : DrivesMainPage
    {
        #region Private members

        /// <summary>
        /// The designer code creates and lays out these controls, and the constructor then adds
        /// bindings, keys and help data to them.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOnline;
        private ValuePanel valuePanelFirmwareVersion;
        private ValuePanel valuePanelHardwareVersion;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxNetwork;
        private IndexedPictureBox controllerPictureBox;
        private ValuePanel valuePanelGatewayAddress;
        private ValuePanel valuePanelSubnetMask;
        private ValuePanel valuePanelIpAddress;
        private ComboPanel comboPanelControlInterface;
        private ValuePanel valuePanelInterfaceName;
        private ValuePanel valuePanelWatchdogTimeout;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxInterface;
        private ValuePanel valuePanelInterfaceType;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because every later line here dereferences controls
        /// it creates.
        /// </summary>
        public ParameterPanel()
        {
            // This call is required by the Windows form designer.
            InitializeComponent();

            // attach translation keys
            groupBoxOnline.TransKey = "Parameters_OnlineInformation";
            valuePanelFirmwareVersion.LabelTranslationKey = "Configuration_FirmwareVersion";
            valuePanelHardwareVersion.LabelTranslationKey = "Configuration_HardwareVersion";
            valuePanelGatewayAddress.LabelTranslationKey = "Configuration_GatewayAddress";
            valuePanelSubnetMask.LabelTranslationKey = "Configuration_Subnetmask";
            valuePanelIpAddress.LabelTranslationKey = "Configuration_IpAddress";
            groupBoxNetwork.TransKey = "Parameters_NetworkConfiguration";
            valuePanelInterfaceName.LabelTranslationKey = "Configuration_InterfaceName";
            valuePanelWatchdogTimeout.LabelTranslationKey = "Configuration_WatchdogTimeout";
            groupBoxInterface.TransKey = "Parameters_Interface";
            valuePanelInterfaceType.LabelTranslationKey = "Configuration_InterfaceType";

            // assign variables
            valuePanelFirmwareVersion.ValueVar = Constants.Params.Runtime.DeviceData.FirmwareVersion.Fullname;
            // Each panel is bound by the full name of a global variable, passed as a string.
            valuePanelHardwareVersion.ValueVar = Constants.Params.Runtime.DeviceData.HardwareVersion.Fullname;
            valuePanelGatewayAddress.ValueVar = Constants.Params.Cmxr.Configuration.CpuParameters.GatewayAddress.Fullname;
            valuePanelSubnetMask.ValueVar = Constants.Params.Cmxr.Configuration.CpuParameters.SubnetMask.Fullname;
            valuePanelIpAddress.ValueVar = Constants.Params.Cmxr.Configuration.CpuParameters.IpAddress.Fullname;
            valuePanelInterfaceName.ValueVar = Constants.Params.Cmxr.Configuration.CpuParameters.InterfaceName.Fullname;
            valuePanelWatchdogTimeout.ValueVar = Constants.Params.Cmxr.Configuration.CpuParameters.WatchdogTimeout.Fullname;
            valuePanelInterfaceType.ValueVar = Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname;

            // assign help file info
            valuePanelFirmwareVersion.HelpInfo.Bookmark = "Configuration_FirmwareVersion";
            valuePanelHardwareVersion.HelpInfo.Bookmark = "Configuration_HardwareVersion";
            // The picture box uses its own control name as its bookmark. Each value panel reuses
            // its label translation key instead.
            controllerPictureBox.HelpInfo.Bookmark = controllerPictureBox.Name;
            valuePanelGatewayAddress.HelpInfo.Bookmark = "Configuration_GatewayAddress";
            valuePanelSubnetMask.HelpInfo.Bookmark = "Configuration_Subnetmask";
            valuePanelIpAddress.HelpInfo.Bookmark = "Configuration_IpAddress";
            valuePanelInterfaceName.HelpInfo.Bookmark = "Configuration_InterfaceName";
            valuePanelWatchdogTimeout.HelpInfo.Bookmark = "Configuration_WatchdogTimeout";
            valuePanelInterfaceType.HelpInfo.Bookmark = "Configuration_InterfaceType";

            // define help file
            HelpInfo.HelpFile = GetType().Name;

            // init image
            controllerPictureBox.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cmxr.bmp"));
            
            // set units
            valuePanelWatchdogTimeout.UnitType = "Time";
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Managed objects are released only when disposing is true: the image loaded in the
        /// constructor and the designer container. base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                controllerPictureBox.Image.Dispose();
                if (null != this.components)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Overriden methods

        /// <summary>
        /// The handler is attached before the first update, so later changes are tracked. The
        /// immediate call makes the enabled state match the current value rather than the designer
        /// default, where both panels start enabled.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            this.ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname].ValueChanged += this.ControllerInterface_ValueChanged;
            this.UpdateInterfaceSettingsState();
        }

        /// <summary>
        /// Removes the handler before base.CleanupSP, mirroring InitSP, so the global variable's
        /// event no longer references this panel. The same variable name must be used here and in
        /// InitSP.
        /// </summary>
        protected override void CleanupSP()
        {
            this.ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname].ValueChanged -= this.ControllerInterface_ValueChanged;
            base.CleanupSP();
        }

        public override bool IsValid()
        {
            // Page validity is delegated entirely to the CPU parameter group's check against the
            // current service provider.
            return Constants.Params.Cmxr.Configuration.CpuParameters.IsValid(this.ServiceProvider);
        }


        #endregion

        #region Private methods

        void ControllerInterface_ValueChanged(object sender, EventArgs e)
        {
            // Runs on every change of the controller-interface variable and re-evaluates which
            // interface fields are editable.
            this.UpdateInterfaceSettingsState();
        }

        private void UpdateInterfaceSettingsState()
        {
            // For example, a value of StandAlone gives true and disables both panels, while any
            // other value enables them. The interface type panel itself is not touched here.
            Boolean isStandAloneMode = (Constants.Params.Cmxr.Configuration.ControllerInterface.GetValue(this.ServiceProvider) == Constants.Enums.ControllerInterface.StandAlone);
            this.valuePanelInterfaceName.Enabled = !isStandAloneMode;
            this.valuePanelWatchdogTimeout.Enabled = !isStandAloneMode;
        }

        #endregion
    }
}
