using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Zallevia.Data;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Command;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.CommandLayer;
using Zallevia.Scan.Protocol.Multicast.Packet.SBOx;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.SBOxMulticast
{
    /// <summary>
    /// Scan handler of the SBOx devices over the multicast protocol (159, "SBOX" header): the scan asks all devices for
    /// their net information (upload), the network settings are written back with a directed download (with reboot
    /// when asked). The requests go to the multicast group, or by UDP to the address of the setting "SBOx.ScanAddress"
    /// when it is set (e.g. the device stand-in on 127.0.0.1).
    /// </summary>
    public class ScanHandler : ScanHandlerBase
    {
        /// <summary>
        /// Setting with the address the requests go to instead of the multicast group (empty = multicast).
        /// </summary>
        public const string ScanAddressSetting = "SBOx.ScanAddress";

        private readonly Dictionary<string, NetInformationVar> scannedDevices = new Dictionary<string, NetInformationVar>();
        private SBOxRequest scanCommand;

        static ScanHandler()
        {
            if (!Settings.Contains(ScanAddressSetting))
                Settings.Add(new Setting(ScanAddressSetting, typeof(string)) { DefaultValue = string.Empty });
        }

        public ScanHandler() : base("SBOxMulticast", 0)
        {
            DeviceTypeFactory = new DeviceTypeFactory(this, this);
            Initialize();
        }

        private static string ScanAddress
        {
            get
            {
                string address = Settings.Get(ScanAddressSetting).GetStringValue();
                return string.IsNullOrEmpty(address) ? null : address;
            }
        }

        public override bool InProgress
        {
            get { return scanCommand != null && scanCommand.State == CommandState.Busy; }
        }

        public override List<IFeature> Features
        {
            get
            {
                var features = new List<IFeature>();
                features.Add(new ScanHandlerFeature(ServiceProvider, LoadImage("ScanEnabled"), LoadImage("ScanDisabled"), this));
                return features;
            }
        }

        public override Type GetSupportedScanInformation()
        {
            return typeof(NetInformationVar);
        }

        public override void Scan(int timeout)
        {
            if (!Enable)
                return;

            Messages.Clear();
            base.Scan(timeout);
            lock (scannedDevices)
                scannedDevices.Clear();

            // One broadcast; every device answers with its net information until the timeout (seconds) is over.
            var command = new SBOxRequest(this, ProtocolDefinitions.Command.UploadNetInformation, null, null) { Timeout = timeout * 1000, Retry = 1 };
            command.Finished += (sender, e) => OnCommand(new CommandEventArgs(Commands.Scan, false, true));
            scanCommand = command;
            command.Execute();
        }

        public override void Stop()
        {
            base.Stop();
            var command = scanCommand;
            if (command != null)
                command.Stop();
        }

        public override void Reboot(ScanInformationVar scanInformationVar)
        {
            base.Reboot(scanInformationVar);
            var command = new SBOxRequest(this, ProtocolDefinitions.Command.ReBoot, (NetInformationVar)scanInformationVar, null) { Timeout = CommunicationTimeout > 0 ? CommunicationTimeout : 5000, Retry = 3 };
            command.Finished += (sender, e) => OnCommand(new CommandEventArgs(Commands.Reboot, false, e.State == CommandState.Successfull));
            OnCommand(new CommandEventArgs(Commands.Reboot, true, false));
            command.Execute();
        }

        /// <summary>
        /// Sends the net information of the variable (changed by UpdateIP / the network dialog) and the password to the device.
        /// </summary>
        public override void UpdateNetWorkProperties(ScanInformationVar scanInfoVar, int timeout, bool reboot = true)
        {
            var netInfoVar = (NetInformationVar)scanInfoVar;
            OnCommand(new CommandEventArgs(Commands.UpdateNetWorkProperties, true, false));
            if (netInfoVar.UpDownLoadNetInformation == null)
            {
                if (!Silent)
                    DisplayMessage(ServiceProvider.TransTable.Translate("Update caused an error", netInfoVar.DeviceName), MsgBoxIcon.Stop);
                OnCommand(new CommandEventArgs(Commands.UpdateNetWorkProperties, false, false));
                return;
            }

            // record + password char[16] (wire layout of the password not given by the code)
            var data = new MemoryStream();
            var record = netInfoVar.UpDownLoadNetInformation.ToArray();
            data.Write(record, 0, record.Length);
            var password = new byte[16];
            var text = Encoding.ASCII.GetBytes(netInfoVar.Password ?? string.Empty);
            Array.Copy(text, password, Math.Min(text.Length, password.Length - 1));
            data.Write(password, 0, password.Length);

            var protocolCommand = reboot ? ProtocolDefinitions.Command.DownloadNetInformationWithReboot : ProtocolDefinitions.Command.DownloadNetInformation;
            var command = new SBOxRequest(this, protocolCommand, netInfoVar, data.ToArray()) { Timeout = timeout * 1000, Retry = 1 };
            command.Finished += (sender, e) =>
            {
                bool ok = e.State == CommandState.Successfull;
                if (!Silent)
                {
                    if (ok)
                        DisplayMessage(ServiceProvider.TransTable.Translate(reboot ? "DeviceUpdateSuccessfullWithAutomaticReboot" : "DeviceUpdateSuccessfull"), MsgBoxIcon.Information);
                    else if (e.State == CommandState.ErrorResponse)
                        DisplayMessage(ServiceProvider.TransTable.Translate("Cannot update the device data!"), MsgBoxIcon.Stop);
                    else
                        DisplayMessage(ServiceProvider.TransTable.Translate("The device did not answer in appropriate time!"), MsgBoxIcon.Stop);
                }
                OnCommand(new CommandEventArgs(Commands.UpdateNetWorkProperties, false, ok));
            };
            command.Execute();
        }

        public override void Dispose()
        {
            SBOxCommand.DisposeCommands();
        }

        /// <summary>
        /// A device answered the scan: the device type is the one of its application type; each device is reported once per scan.
        /// </summary>
        private void OnNetInformation(CommandData commandData)
        {
            var netInformation = UpDownLoadNetInformation.Parse(commandData.Data);
            if (netInformation == null)
                return;

            IDeviceType deviceType = null;
            foreach (var registered in DeviceTypeFactory.GetDeviceTypes())
                if (registered.HardwareTypeId == netInformation.NetInformation.ApplicationType.ToString(CultureInfo.InvariantCulture))
                    deviceType = registered;
            if (deviceType == null || deviceType.IsReserved)
                return;

            var info = new NetInformationVar(commandData.Header.Clone(), netInformation, deviceType) { ProtocolName = ProtocolName };
            info.DeviceTypeAttached = deviceType.GetDeviceTypeVariant(info);
            lock (scannedDevices)
            {
                if (scannedDevices.ContainsKey(commandData.Header.UniqueDeviceIdentifier))
                    return;
                scannedDevices.Add(commandData.Header.UniqueDeviceIdentifier, info);
            }
            info.LocalBoundAdapter = commandData.IPAddressBounded;
            info.PartNumber = deviceType.GetPartNumber(info);
            info.DeviceTypeDisplayName = deviceType.GetDeviceTypeDisplayName(info.ApplicationType);
            OnDeviceScanned(new ScannedDeviceEventArgs(info));
        }

        private Image LoadImage(string name)
        {
            var stream = Assembly.GetAssembly(GetType()).GetManifestResourceStream("Zallevia.Scan.SBOxMulticast.EmbeddedResources." + name + ".png");
            return stream != null ? Image.FromStream(stream) : new Bitmap(16, 16);
        }

        /// <summary>
        /// One SBOx request: broadcast (no device) or directed to the device's MAC; answers of the upload go to the scan.
        /// </summary>
        private class SBOxRequest : SBOxCommand
        {
            private readonly ScanHandler scanHandler;

            public SBOxRequest(ScanHandler scanHandler, ProtocolDefinitions.Command command, NetInformationVar device, byte[] data)
                : base((int)command, 0)
            {
                this.scanHandler = scanHandler;
                SendHeader = device == null
                    ? new Header(0u, new byte[16], Cmd, Version)
                    : new Header(device.HardwareTypeId, device.DestinationId, Cmd, Version);
                if (data != null)
                    SendData = new ArrayDataReader(data);
            }

            protected override void PrepareExecute()
            {
                PrePrepareExecute(ExecutionProtocol.Udp, ScanAddress, false);
                TTL = Settings.Contains("Ttl") ? Settings.Get("Ttl").GetIntValue() : 1;
                base.PrepareExecute();
            }

            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);
                if (Cmd == (int)ProtocolDefinitions.Command.UploadNetInformation)
                    scanHandler.OnNetInformation(commandData);
            }
        }
    }
}
