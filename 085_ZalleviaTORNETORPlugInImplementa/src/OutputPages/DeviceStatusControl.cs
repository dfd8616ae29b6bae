/*
 * Wraps a DeviceStateUserControl as a device status panel. The constructor fills it with four LEDs
 * on the left and two value panels on the right. InitSP sets their labels and deactivation
 * variable and subscribes to the enable event, and CleanupSP unsubscribes. LinkOnlineAxisIndex
 * binds every item to device and plugin variables. Acknowledge, control-toggle and enable changes
 * from the inner control each go out as a named command through ServiceProvider.SendCommand.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using LedColorType = Zallevia.EditorSDK.Forms.LedColorType;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    public class DeviceStatusControl : OnlineAxisUserControl
    {
        private LedStateListItem _operationEnabledLed;
        private LedStateListItem _stopLed;
        private LedStateListItem _readyLed;
        private LedStateListItem _motionCompleteLed;
        private ValuePanelStateListItem _operationModeItem;
        private ValuePanelStateListItem _statusCodeItem;
        protected DeviceStateUserControl deviceStateUserControl;
        private System.ComponentModel.IContainer components = null;

        public DeviceStatusControl()
        {
            InitializeComponent();
            // This uses the runtime type name, so a derived class gets its own help file name. The
            // designer sets Name to a different string ("DrivesDeviceStateUserControl").
            deviceStateUserControl.HelpFile = GetType().Name;
            // These must run in the constructor because InitSP and LinkOnlineAxisIndex dereference
            // the item fields they create.
            SetupLEDs();
            SetupStates();
        }

        protected override void InitSP()
        {
            base.InitSP();
            deviceStateUserControl.WarningLEDVisible = true;
            _operationEnabledLed.LabelTranslationKey = Translations.ReleaseLed.ID;
            _stopLed.LabelTranslationKey = Translations.StopLed.ID;
            _readyLed.LabelTranslationKey = Translations.ReadyLed.ID;
            _motionCompleteLed.LabelTranslationKey = Translations.MotionCompleteLed.ID;
            _operationModeItem.LabelTranslationKey = Translations.RunModeLabel.ID;
            // Both value panels share the same deactivation variable,
            // Params.Drives.Device.Status.Offline.
            _operationModeItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            _statusCodeItem.LabelTranslationKey = Translations.StatusLabel.ID;
            _statusCodeItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            // The handler is removed in CleanupSP, so repeated InitSP/CleanupSP pairs do not stack
            // handlers.
            deviceStateUserControl.ControllerEnabledChanged += DeviceStateUserControlControllerEnabledChanged;
        }

        protected override void CleanupSP()
        {
            deviceStateUserControl.ControllerEnabledChanged -= DeviceStateUserControlControllerEnabledChanged;
            base.CleanupSP();
        }

        protected override void LinkOnlineAxisIndex()
        {
            base.LinkOnlineAxisIndex();
            // Every binding here uses the fixed index 0 of MultiDevice or MultiPlugin, except
            // TORNETORControlEnabledVar, which uses Params.Drives.Device.Status.Online.
            deviceStateUserControl.TORNETORControlVar = Params.Drives.MultiDevice[0].Status.TORNETORControl;
            deviceStateUserControl.TORNETORControlEnabledVar = Params.Drives.Device.Status.Online;
            deviceStateUserControl.ControllerEnabledVar = Params.Drives.MultiPlugin[0].Configuration.EnableOperationDesired;
            deviceStateUserControl.ErrorVar = Params.Drives.MultiDevice[0].Status.Error;
            deviceStateUserControl.WarningVar = Params.Drives.MultiDevice[0].Status.Warning;
            deviceStateUserControl.ErrorTextVar = Params.Drives.MultiDevice[0].Status.ErrorDescription;
            deviceStateUserControl.WarningTextVar = Params.Drives.MultiDevice[0].Status.WarningDescription;
            // The LEDs take variable names as FullName strings, while the value panels and the
            // device control take the variable objects themselves.
            _operationEnabledLed.LEDOnOffVarName = Params.Drives.MultiDevice[0].Status.EnableOperation.FullName;
            _stopLed.LEDOnOffVarName = Params.Drives.MultiDevice[0].Status.Stop.FullName;
            _readyLed.LEDOnOffVarName = Params.Drives.MultiDevice[0].Status.Ready.FullName;
            _motionCompleteLed.LEDOnOffVarName = Params.Drives.MultiDevice[0].Status.MotionComplete.FullName;
            _operationModeItem.ValueVarLink = Params.Drives.MultiDevice[0].Status.ModeOfOperationIndex;
            _statusCodeItem.ValueVarLink = Params.Drives.MultiDevice[0].Data.StatusCode;
        }

        /// <summary>
        /// This handler and the next are attached in InitializeComponent, not InitSP, and both send
        /// their command with null arguments.
        /// </summary>
        private void DeviceStateUserControlButtonAcknowledgeClicked()
        {
            ServiceProvider.SendCommand("AcknowledgeErrorCommand", null);
        }

        private void DeviceStateUserControlTornetorControlChangeRequested()
        {
            ServiceProvider.SendCommand("ToggleTornetorControl", null);
        }

        /// <summary>
        /// This forwards the inner control's enable toggle to OnControllerEnabledChanged, which
        /// turns it into a command.
        /// </summary>
        private void DeviceStateUserControlControllerEnabledChanged(bool controllerEnabled)
        {
            OnControllerEnabledChanged(controllerEnabled);
        }
        private void SetupLEDs()
        {
            // The operation-enabled and stop LEDs are red, and the ready and motion-complete LEDs
            // are green. Each LED gets a help bookmark and goes into the left column in this
            // order.
            _operationEnabledLed = new LedStateListItem {LEDColor = LedColorType.Red};
            _operationEnabledLed.HelpInfo.Bookmark = "LEDOperationEnabled";
            deviceStateUserControl.AddStateLeft(_operationEnabledLed);
            _stopLed = new LedStateListItem {LEDColor = LedColorType.Red};
            _stopLed.HelpInfo.Bookmark = "LEDStop";
            deviceStateUserControl.AddStateLeft(_stopLed);
            _readyLed = new LedStateListItem {LEDColor = LedColorType.Green};
            _readyLed.HelpInfo.Bookmark = "LEDReady";
            deviceStateUserControl.AddStateLeft(_readyLed);
            _motionCompleteLed = new LedStateListItem {LEDColor = LedColorType.Green};
            _motionCompleteLed.HelpInfo.Bookmark = "LEDMotionComplete";
            deviceStateUserControl.AddStateLeft(_motionCompleteLed);
        }

        private void SetupStates()
        {
            _operationModeItem = new ValuePanelStateListItem
                                 {EnumBinding = true, ValueTextAlign = HorizontalAlignment.Left};
            _operationModeItem.HelpInfo.Bookmark = "OperationMode";
            deviceStateUserControl.AddStateRight(_operationModeItem);
            // The status code uses the same format string for display and editing, so the edited
            // text matches the shown text.
            _statusCodeItem = new ValuePanelStateListItem
                              {
                                  ValueTextAlign = HorizontalAlignment.Left,
                                  DisplayFormat = {FormatString = "CX4"},
                                  EditFormat = {FormatString = "CX4"}
                              };
            _statusCodeItem.HelpInfo.Bookmark = "StatusCode";
            deviceStateUserControl.AddStateRight(_statusCodeItem);
        }

        private void OnControllerEnabledChanged(bool enableDesired)
        {
            // For example, true sends "EnableOperation" and false sends "DisableOperation", both
            // with CommandEventArgs(0).
            ServiceProvider.SendCommand(enableDesired ? "EnableOperation" : "DisableOperation",
                                        new CommandEventArgs(0));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.deviceStateUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DeviceStateUserControl();
            this.SuspendLayout();
            // 
            // deviceStateUserControl
            // 
            this.deviceStateUserControl.Command = null;
            this.deviceStateUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceStateUserControl.LinkedVar = null;
            this.deviceStateUserControl.Location = new System.Drawing.Point(0, 0);
            this.deviceStateUserControl.Name = "deviceStateUserControl";
            this.deviceStateUserControl.Size = new System.Drawing.Size(376, 216);
            this.deviceStateUserControl.TabIndex = 0;
            this.deviceStateUserControl.ButtonAcknowledgeClicked += new System.Windows.Forms.MethodInvoker(this.DeviceStateUserControlButtonAcknowledgeClicked);
            this.deviceStateUserControl.TORNETORControlChangeRequested += new System.Windows.Forms.MethodInvoker(this.DeviceStateUserControlTornetorControlChangeRequested);
            // 
            // DeviceStatusControl
            // 
            this.Controls.Add(this.deviceStateUserControl);
            this.Name = "DrivesDeviceStateUserControl";
            this.Size = new System.Drawing.Size(376, 216);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
