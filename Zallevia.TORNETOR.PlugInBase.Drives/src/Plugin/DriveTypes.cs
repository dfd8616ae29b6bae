// The drive plug-ins of tornetor_a/b/c use these in the signatures they override and in their messages. DeviceError
// names the errors the plug-ins map their device error codes to (the names they use) and those they declare themselves.
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>Whether a synchronisation may go on.</summary>
    public enum SyncAccessResult
    {
        Unrestricted,
        Cancel
    }

}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Manager
{
    /// <summary>State of a failed communication call.</summary>
    public enum CommStatus
    {
        Error,
        TimeOut,
        CommunicationError,
        CommunicationTimeout
    }

    /// <summary>
    /// An error or warning of a drive, named by its translation key: the plug-ins map their device error codes to these and
    /// declare their own as new DeviceError("DeviceError.&lt;name&gt;"); Nothing: no error.
    /// </summary>
    public class DeviceError
    {
        public DeviceError(string key)
        {
            Key = key;
        }

        /// <summary>The translation key of the error's text.</summary>
        public string Key { get; private set; }

        /// <summary>The translation key of the error's text (the name the CMMX and CMAX use).</summary>
        public string TranslationKey
        {
            get { return Key; }
        }

        public override string ToString()
        {
            return Key;
        }

        public static readonly DeviceError Nothing = new DeviceError("DeviceError.Nothing");
        public static readonly DeviceError Arithmetic = new DeviceError("DeviceError.Arithmetic");
        public static readonly DeviceError CanBus = new DeviceError("DeviceError.CanBus");
        public static readonly DeviceError CanBusOffline = new DeviceError("DeviceError.CanBusOffline");
        public static readonly DeviceError CanInterpolator = new DeviceError("DeviceError.CanInterpolator");
        public static readonly DeviceError CanOpenCommunication = new DeviceError("DeviceError.CanOpenCommunication");
        public static readonly DeviceError CarrierMalfunction = new DeviceError("DeviceError.CarrierMalfunction");
        public static readonly DeviceError Checksum = new DeviceError("DeviceError.Checksum");
        public static readonly DeviceError CommandNotExecutable = new DeviceError("DeviceError.CommandNotExecutable");
        public static readonly DeviceError CommunicationErrorCI = new DeviceError("DeviceError.CommunicationErrorCI");
        public static readonly DeviceError CommunicationSincosRs485 = new DeviceError("DeviceError.CommunicationSincosRs485");
        public static readonly DeviceError CommutationPointInvalid = new DeviceError("DeviceError.CommutationPointInvalid");
        public static readonly DeviceError CommutationSearchPositionInvalid = new DeviceError("DeviceError.CommutationSearchPositionInvalid");
        public static readonly DeviceError CourseProgramInvalidBranch = new DeviceError("DeviceError.CourseProgramInvalidBranch");
        public static readonly DeviceError CourseProgramUnknownCommand = new DeviceError("DeviceError.CourseProgramUnknownCommand");
        public static readonly DeviceError Current = new DeviceError("DeviceError.Current");
        public static readonly DeviceError CurrentMeasuring = new DeviceError("DeviceError.CurrentMeasuring");
        public static readonly DeviceError DeviceNet = new DeviceError("DeviceError.DeviceNet");
        public static readonly DeviceError DeviceNetCommunication = new DeviceError("DeviceError.DeviceNetCommunication");
        public static readonly DeviceError DeviceNetInitialization = new DeviceError("DeviceError.DeviceNetInitialization");
        public static readonly DeviceError DeviceNetPiggy = new DeviceError("DeviceError.DeviceNetPiggy");
        public static readonly DeviceError DigitalPowerDown = new DeviceError("DeviceError.DigitalPowerDown");
        public static readonly DeviceError EarthConnection = new DeviceError("DeviceError.EarthConnection");
        public static readonly DeviceError EncoderSupply = new DeviceError("DeviceError.EncoderSupply");
        public static readonly DeviceError EnforceHomingRun = new DeviceError("DeviceError.EnforceHomingRun");
        public static readonly DeviceError FieldbusError = new DeviceError("DeviceError.FieldbusError");
        public static readonly DeviceError FieldbusHardwareError = new DeviceError("DeviceError.FieldbusHardwareError");
        public static readonly DeviceError FieldbusInterpolationTime = new DeviceError("DeviceError.FieldbusInterpolationTime");
        public static readonly DeviceError FieldbusNetManagement = new DeviceError("DeviceError.FieldbusNetManagement");
        public static readonly DeviceError FieldbusSendReceiveError = new DeviceError("DeviceError.FieldbusSendReceiveError");
        public static readonly DeviceError FieldbusWarning = new DeviceError("DeviceError.FieldbusWarning");
        public static readonly DeviceError Following = new DeviceError("DeviceError.Following");
        public static readonly DeviceError GeneralCanError = new DeviceError("DeviceError.GeneralCanError");
        public static readonly DeviceError Hardware = new DeviceError("DeviceError.Hardware");
        public static readonly DeviceError HardwareErrorMotor = new DeviceError("DeviceError.HardwareErrorMotor");
        public static readonly DeviceError Homing = new DeviceError("DeviceError.Homing");
        public static readonly DeviceError I2tController100 = new DeviceError("DeviceError.I2tController100");
        public static readonly DeviceError I2tMotor100 = new DeviceError("DeviceError.I2tMotor100");
        public static readonly DeviceError IdentificationFailed = new DeviceError("DeviceError.IdentificationFailed");
        public static readonly DeviceError IllegalInterrupt = new DeviceError("DeviceError.IllegalInterrupt");
        public static readonly DeviceError IllegalRecordNumber = new DeviceError("DeviceError.IllegalRecordNumber");
        public static readonly DeviceError Initialization = new DeviceError("DeviceError.Initialization");
        public static readonly DeviceError InternalSupply12V = new DeviceError("DeviceError.InternalSupply12V");
        public static readonly DeviceError InternalSupply24V = new DeviceError("DeviceError.InternalSupply24V");
        public static readonly DeviceError InternalSupply5V = new DeviceError("DeviceError.InternalSupply5V");
        public static readonly DeviceError InvalidPreSelection = new DeviceError("DeviceError.InvalidPreSelection");
        public static readonly DeviceError InvalidStrokeOnForceMode = new DeviceError("DeviceError.InvalidStrokeOnForceMode");
        public static readonly DeviceError LastDataNotSaved = new DeviceError("DeviceError.LastDataNotSaved");
        public static readonly DeviceError LastPositionNotSaved = new DeviceError("DeviceError.LastPositionNotSaved");
        public static readonly DeviceError LimitSwitchBoth = new DeviceError("DeviceError.LimitSwitchBoth");
        public static readonly DeviceError LimitSwitchNegative = new DeviceError("DeviceError.LimitSwitchNegative");
        public static readonly DeviceError LimitSwitchPositive = new DeviceError("DeviceError.LimitSwitchPositive");
        public static readonly DeviceError LoadingTimeLink = new DeviceError("DeviceError.LoadingTimeLink");
        public static readonly DeviceError MeasuringSystemLowVoltage = new DeviceError("DeviceError.MeasuringSystemLowVoltage");
        public static readonly DeviceError MeasuringSystemNoResponse = new DeviceError("DeviceError.MeasuringSystemNoResponse");
        public static readonly DeviceError MeasuringSystemTimeoutCAN = new DeviceError("DeviceError.MeasuringSystemTimeoutCAN");
        public static readonly DeviceError MemoryCardFull = new DeviceError("DeviceError.MemoryCardFull");
        public static readonly DeviceError MemoryCardInit = new DeviceError("DeviceError.MemoryCardInit");
        public static readonly DeviceError MemoryCardMissing = new DeviceError("DeviceError.MemoryCardMissing");
        public static readonly DeviceError MemoryCardParameterSet = new DeviceError("DeviceError.MemoryCardParameterSet");
        public static readonly DeviceError Motor = new DeviceError("DeviceError.Motor");
        public static readonly DeviceError MotorCircuitLowHighVoltage = new DeviceError("DeviceError.MotorCircuitLowHighVoltage");
        public static readonly DeviceError MotorIdentification = new DeviceError("DeviceError.MotorIdentification");
        public static readonly DeviceError MotorStop = new DeviceError("DeviceError.MotorStop");
        public static readonly DeviceError NoOperatingSystem = new DeviceError("DeviceError.NoOperatingSystem");
        public static readonly DeviceError NotConfiguredRecordNumber = new DeviceError("DeviceError.NotConfiguredRecordNumber");
        public static readonly DeviceError Operation = new DeviceError("DeviceError.Operation");
        public static readonly DeviceError OverCurrentIntermediateCircuit = new DeviceError("DeviceError.OverCurrentIntermediateCircuit");
        public static readonly DeviceError OverVoltageIntermediateCircuit = new DeviceError("DeviceError.OverVoltageIntermediateCircuit");
        public static readonly DeviceError Overheating = new DeviceError("DeviceError.Overheating");
        public static readonly DeviceError OverheatingController = new DeviceError("DeviceError.OverheatingController");
        public static readonly DeviceError OverheatingMotor = new DeviceError("DeviceError.OverheatingMotor");
        public static readonly DeviceError PhaseShortCircuit = new DeviceError("DeviceError.PhaseShortCircuit");
        public static readonly DeviceError PlausibilityDIN4 = new DeviceError("DeviceError.PlausibilityDIN4");
        public static readonly DeviceError PolarWheelAngleMonitoring = new DeviceError("DeviceError.PolarWheelAngleMonitoring");
        public static readonly DeviceError PositionOutOfRange = new DeviceError("DeviceError.PositionOutOfRange");
        public static readonly DeviceError PositionPlausibility = new DeviceError("DeviceError.PositionPlausibility");
        public static readonly DeviceError PositionPreComputation = new DeviceError("DeviceError.PositionPreComputation");
        public static readonly DeviceError PositionSet = new DeviceError("DeviceError.PositionSet");
        public static readonly DeviceError Positioning = new DeviceError("DeviceError.Positioning");
        public static readonly DeviceError PositioningFollowSwitch = new DeviceError("DeviceError.PositioningFollowSwitch");
        public static readonly DeviceError PositioningTimeout = new DeviceError("DeviceError.PositioningTimeout");
        public static readonly DeviceError PowerDown = new DeviceError("DeviceError.PowerDown");
        public static readonly DeviceError PowerSupplyOnControllerEnable = new DeviceError("DeviceError.PowerSupplyOnControllerEnable");
        public static readonly DeviceError ProfibusCommunication = new DeviceError("DeviceError.ProfibusCommunication");
        public static readonly DeviceError ProfibusInit = new DeviceError("DeviceError.ProfibusInit");
        public static readonly DeviceError ProfibusPiggy = new DeviceError("DeviceError.ProfibusPiggy");
        public static readonly DeviceError ProgramExecution = new DeviceError("DeviceError.ProgramExecution");
        public static readonly DeviceError Rs232Communication = new DeviceError("DeviceError.Rs232Communication");
        public static readonly DeviceError SSIOCommunicationMasterSlave = new DeviceError("DeviceError.SSIOCommunicationMasterSlave");
        public static readonly DeviceError SSIOCommunicationPartner = new DeviceError("DeviceError.SSIOCommunicationPartner");
        public static readonly DeviceError SWLimitsOutOfWorkingStroke = new DeviceError("DeviceError.SWLimitsOutOfWorkingStroke");
        public static readonly DeviceError SensorCableBroken = new DeviceError("DeviceError.SensorCableBroken");
        public static readonly DeviceError SoftwarelimitNegative = new DeviceError("DeviceError.SoftwarelimitNegative");
        public static readonly DeviceError SoftwarelimitPositive = new DeviceError("DeviceError.SoftwarelimitPositive");
        public static readonly DeviceError StackOverflow = new DeviceError("DeviceError.StackOverflow");
        public static readonly DeviceError TargetActualConfigUnequal = new DeviceError("DeviceError.TargetActualConfigUnequal");
        public static readonly DeviceError TargetPositionBehindSoftwarelimitNegative = new DeviceError("DeviceError.TargetPositionBehindSoftwarelimitNegative");
        public static readonly DeviceError TargetPositionBehindSoftwarelimitPositive = new DeviceError("DeviceError.TargetPositionBehindSoftwarelimitPositive");
        public static readonly DeviceError TemperatureMotor = new DeviceError("DeviceError.TemperatureMotor");
        public static readonly DeviceError TemperatureOutputStage = new DeviceError("DeviceError.TemperatureOutputStage");
        public static readonly DeviceError TemperaturePowerStage = new DeviceError("DeviceError.TemperaturePowerStage");
        public static readonly DeviceError TimeoutNodeGuarding = new DeviceError("DeviceError.TimeoutNodeGuarding");
        public static readonly DeviceError TimeoutQuickStop = new DeviceError("DeviceError.TimeoutQuickStop");
        public static readonly DeviceError TrackSignalSincos = new DeviceError("DeviceError.TrackSignalSincos");
        public static readonly DeviceError UnderVoltageIntermediateCircuit = new DeviceError("DeviceError.UnderVoltageIntermediateCircuit");
        public static readonly DeviceError UnexpectedState = new DeviceError("DeviceError.UnexpectedState");
        public static readonly DeviceError Unknown = new DeviceError("DeviceError.Unknown");
        public static readonly DeviceError UnknownError = new DeviceError("DeviceError.UnknownError");
        public static readonly DeviceError ValveLowVoltage = new DeviceError("DeviceError.ValveLowVoltage");
        public static readonly DeviceError ValveNoResponse = new DeviceError("DeviceError.ValveNoResponse");
        public static readonly DeviceError ValveOverheating = new DeviceError("DeviceError.ValveOverheating");
        public static readonly DeviceError ValveTimeoutCAN = new DeviceError("DeviceError.ValveTimeoutCAN");
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Communication
{
    /// <summary>The formatted history of communication calls.</summary>
    public class HistoryLogList : System.Collections.Generic.List<Zallevia.TORNETOR.PlugInBase.Drives.Manager.HistoryLog>
    {
    }

}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Password
{
    /// <summary>The password algorithm of a device (its implementers: the plug-ins' password algorithms).</summary>
    public interface IPassword
    {
        bool IsPasswordProtected();

        bool VerifyPassword(string passwordToCheck);

        bool ApplyNewPassword(string newPassword);

        bool ChangePassword(string oldPassword, string newPassword);
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces
{
    /// <summary>A page of the communication settings dialog (one interface: Ethernet, serial, ...).</summary>
    public interface ICommunicationSettingsControl
    {
        System.Drawing.Size Size { get; }

        System.Drawing.Point Location { get; set; }

        /// <summary>The control itself (placed in the dialog's page).</summary>
        System.Windows.Forms.Control Control { get; }

        /// <summary>The picture of the interface (null: none).</summary>
        System.Drawing.Image Image { get; }

        /// <summary>Whether the page's interface is the one in use (its page is shown first).</summary>
        bool HasActiveComPort { get; }

        /// <summary>Whether the settings entered can be taken.</summary>
        bool IsValid { get; }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls
{
    using System.Drawing;
    using System.Net;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;

    /// <summary>
    /// The Ethernet interface settings of the communication settings dialog: the device's address (most significant
    /// octet first) and port; the scan button asks the plug-in to look for devices on the network.
    /// </summary>
    public class EthernetInterfaceSettingsControl : UserControl, ICommunicationSettingsControl
    {

        System.Windows.Forms.Control ICommunicationSettingsControl.Control
        {
            get { return this; }
        }

        System.Drawing.Image ICommunicationSettingsControl.Image
        {
            get { return null; }
        }

        bool ICommunicationSettingsControl.HasActiveComPort
        {
            get { return false; }
        }

        bool ICommunicationSettingsControl.IsValid
        {
            get { return true; }
        }

        /// <summary>The user asked to scan the network for devices; the handler sets the address found.</summary>
        public class ScanEthernetEventArgs : EventArgs
        {
            public IPAddress IpAddress { get; set; }
        }

        private readonly TextBox textBoxIp = new TextBox { Location = new Point(90, 10), Width = 140 };
        private readonly TextBox textBoxPort = new TextBox { Location = new Point(90, 40), Width = 70 };
        private readonly Button buttonScan = new Button { Text = "Scan...", Location = new Point(240, 8), AutoSize = true, Visible = false };

        public EthernetInterfaceSettingsControl()
        {
            Text = "Ethernet";
            Size = new Size(340, 80);
            Controls.Add(new Label { Text = "IP address", Location = new Point(8, 13), AutoSize = true });
            Controls.Add(new Label { Text = "Port", Location = new Point(8, 43), AutoSize = true });
            Controls.Add(textBoxIp);
            Controls.Add(textBoxPort);
            Controls.Add(buttonScan);
            IPVariable = new UIntVar("IP");
            PortVariable = new IntVar("Port");
            IPVariable.ValueChanged += (sender, e) => textBoxIp.Text = ToAddress(IPVariable.Value).ToString();
            PortVariable.ValueChanged += (sender, e) => textBoxPort.Text = PortVariable.Value.ToString();
            textBoxIp.Validated += (sender, e) =>
            {
                IPAddress address;
                if (IPAddress.TryParse(textBoxIp.Text, out address)) IPVariable.Value = FromAddress(address);
            };
            textBoxPort.Validated += (sender, e) =>
            {
                int port;
                if (int.TryParse(textBoxPort.Text, out port)) PortVariable.Value = port;
            };
            buttonScan.Click += (sender, e) => Scan();
        }

        /// <summary>The address, most significant octet first (192.168.0.1 is 0xC0A80001).</summary>
        public UIntVar IPVariable { get; private set; }

        public IntVar PortVariable { get; private set; }

        /// <summary>Whether the scan button is offered.</summary>
        public bool ScanSupported
        {
            get { return buttonScan.Visible; }
            set { buttonScan.Visible = value; }
        }

        public event EventHandler<ScanEthernetEventArgs> ScanEthernet;

        /// <summary>Asks for a scan; an address the handler found becomes the setting.</summary>
        public void Scan()
        {
            var handler = ScanEthernet;
            if (handler == null) return;
            var e = new ScanEthernetEventArgs();
            handler(FindForm() ?? (IWin32Window)this, e);
            if (e.IpAddress != null) IPVariable.Value = FromAddress(e.IpAddress);
        }

        private static IPAddress ToAddress(uint value)
        {
            return new IPAddress(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
        }

        private static uint FromAddress(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls
{
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;

    /// <summary>The serial interface settings of the communication settings dialog: the port and the bit rate.</summary>
    public class SerialInterfaceSettingsControl : UserControl, ICommunicationSettingsControl
    {

        System.Windows.Forms.Control ICommunicationSettingsControl.Control
        {
            get { return this; }
        }

        System.Drawing.Image ICommunicationSettingsControl.Image
        {
            get { return null; }
        }

        bool ICommunicationSettingsControl.HasActiveComPort
        {
            get { return false; }
        }

        bool ICommunicationSettingsControl.IsValid
        {
            get { return true; }
        }

        private readonly ComboBox ports = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 8, Top = 8, Width = 160 };
        private readonly ComboBox bitrates = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 8, Top = 40, Width = 160 };

        public SerialInterfaceSettingsControl(string[] portNames)
        {
            ports.Items.AddRange(portNames ?? new string[0]);
            foreach (int rate in new[] { 9600, 19200, 38400, 57600, 115200 }) bitrates.Items.Add(rate);
            Controls.Add(ports);
            Controls.Add(bitrates);
        }

        public string SelectedComPort
        {
            get { return (string)ports.SelectedItem; }
            set { ports.SelectedItem = value; }
        }

        public int SelectedBitrate
        {
            get { return bitrates.SelectedItem != null ? (int)bitrates.SelectedItem : 0; }
            set { bitrates.SelectedItem = value; }
        }
    }
}
