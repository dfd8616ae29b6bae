using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Protocol.NFSNetscan;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.NFSNetscan
{
    /// <summary>
    /// Scan handler of the NFS Netscan protocol (245): searches on every active adapter, reports each answer whose
    /// hardware type a registered device type knows, and sends identification and network settings to a found device.
    /// </summary>
    public class ScanHandler : ScanHandlerBase
    {
        private readonly MultiScanner multiScanner;

        public ScanHandler() : base("NFSNetscan", 0)
        {
            DeviceTypeFactory = new DeviceTypeFactory(this, this);
            Initialize();

            multiScanner = new MultiScanner();
            multiScanner.DeviceScanned += OnNativeDeviceScanned;
            multiScanner.ScanFinished += OnScanFinished;
        }

        /// <summary>
        /// Time to live of the search and update datagrams: the "Ttl" setting when it is registered, else 1 (local network).
        /// </summary>
        private static short Ttl
        {
            get { return Settings.Contains("Ttl") ? (short)Settings.Get("Ttl").GetIntValue() : (short)1; }
        }

        public override bool InProgress
        {
            get { return multiScanner.Scanning; }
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
            // The timeout is given in seconds, the search takes milliseconds.
            multiScanner.Scan(timeout * 1000, Ttl);
        }

        public override void Stop()
        {
            base.Stop();
            multiScanner.Cancel();
        }

        public override void Identify(ScanInformationVar scanInformationVar, int mode)
        {
            base.Identify(scanInformationVar, mode);
            OnCommand(new CommandEventArgs(Commands.Identify, true, false));

            var device = ((NetInformationVar)scanInformationVar).Device;
            if (device != null)
            {
                // mode 2 switches the indication off, 0 (default) and 1 switch it on.
                if (mode == 2)
                    device.DeactivateIdentification();
                else
                    device.ActivateIdentification();
            }

            OnCommand(new CommandEventArgs(Commands.Identify, false, device != null));
        }

        public override void UpdateNetWorkProperties(ScanInformationVar scanInfoVar, int timeout, bool reboot = true)
        {
            OnCommand(new CommandEventArgs(Commands.UpdateNetWorkProperties, true, false));

            var netInfoVar = (NetInformationVar)scanInfoVar;
            bool ok = false;
            string error = null;
            if (netInfoVar.Device == null || netInfoVar.IpConfiguration == null)
                error = ServiceProvider.TransTable.Translate("Update caused an error", netInfoVar.DeviceName);
            else
            {
                try
                {
                    ok = netInfoVar.Device.UpdateNetworkProperties(netInfoVar.IpConfiguration, timeout, Ttl);
                    if (!ok)
                        error = ServiceProvider.TransTable.Translate("The device did not answer in appropriate time!");
                }
                catch (BroadcastMessageException exc)
                {
                    error = ServiceProvider.TransTable.Translate("DeviceUpdateNotSuccessfull") + "\r\n" + exc.Message;
                }
            }

            if (!Silent)
            {
                if (ok)
                    DisplayMessage(ServiceProvider.TransTable.Translate(reboot ? "DeviceUpdateSuccessfullWithReboot" : "DeviceUpdateSuccessfull"), MsgBoxIcon.Information);
                else
                    DisplayMessage(error, MsgBoxIcon.Error);
            }

            OnCommand(new CommandEventArgs(Commands.UpdateNetWorkProperties, false, ok));
        }

        public override void Dispose()
        {
            multiScanner.DeviceScanned -= OnNativeDeviceScanned;
            multiScanner.ScanFinished -= OnScanFinished;
            multiScanner.Cancel();
        }

        private void OnNativeDeviceScanned(NfsNetscanDevice device)
        {
            // The device type is found by the hardware type id of the answer; devices no registered type knows are left out.
            IDeviceType deviceType = null;
            foreach (var registered in DeviceTypeFactory.GetDeviceTypes())
                if (registered.HardwareTypeId == device.HardwareTypeId.ToString(CultureInfo.InvariantCulture))
                    deviceType = registered;
            if (deviceType == null || deviceType.IsReserved)
                return;

            var info = new NetInformationVar(device, deviceType) { ProtocolName = ProtocolName };
            info.DeviceTypeAttached = deviceType.GetDeviceTypeVariant(info);
            info.PartNumber = deviceType.GetPartNumber(info);
            info.DeviceTypeDisplayName = deviceType.GetDeviceTypeDisplayName(info.HardwareTypeId);
            OnDeviceScanned(new ScannedDeviceEventArgs(info));
        }

        private void OnScanFinished(object sender, EventArgs e)
        {
            OnCommand(new CommandEventArgs(Commands.Scan, false, true));
        }

        private Image LoadImage(string name)
        {
            var stream = Assembly.GetAssembly(GetType()).GetManifestResourceStream("Zallevia.Scan.NFSNetscan.EmbeddedResources." + name + ".png");
            return stream != null ? Image.FromStream(stream) : new Bitmap(16, 16);
        }
    }
}
