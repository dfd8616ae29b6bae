/*
 * Runs a broadcast discovery scan over the WAY protocol. The constructor builds the device-type
 * factory, loads a persisted flag that turns packet capture off, creates the protocol object and
 * subscribes to its two events. Scan starts a broadcast with the timeout converted from seconds to
 * milliseconds. Each reply is matched against the registered device types, wrapped in a
 * WAYInformationVar and raised through OnDeviceScanned, and the protocol's finish event is turned
 * into the end of the Scan command. Dispose only detaches the two event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Zallevia.Common.Translation;
using Zallevia.Scan.Applications;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Protocol.WAY;
using Zallevia.Scan.WhereAreYou.Devices;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.WhereAreYou
{
    public class ScanHandler : ScanHandlerBase
    {
        /// <summary>
        /// This is the storage key of the persisted boolean that is passed to the protocol object
        /// to disable packet capture.
        /// </summary>
        private const string DisableWinPCap  = "DisableWinPCap";

        /// <summary>
        /// The value comes from the protocol object's own Scanning flag, not from any state kept in
        /// the base class.
        /// </summary>
        public override bool InProgress 
        { 
            get { return broadcastControl.Scanning; } 
        }

        /// <summary>
        /// Each read builds a new list and loads its images again from the assembly's embedded
        /// resources.
        /// </summary>
        public override List<IFeature> Features
        {
            get
            {
                List<IFeature> features = new List<IFeature>();

                // The text key depends on whether the capture library is installed, and the
                // initialization error reason is passed along as the feature's argument.
                features.Add(new Feature(ServiceProvider, broadcastControl.WinPCapInstalled ? "UsingWinPcap" : "NotUsingWinPcap", broadcastControl.WinPCapImage, new[] { broadcastControl.WinPCapInitializationErrorReason }, this));


                // A null version adds the "not possible" entry with the disabled image and no
                // argument. Otherwise CheckVersion chooses between the enabled image with "launch
                // possible" and the disabled image with "not possible with version".
                Version jaltanixVersion = global::Zallevia.Scan.Applications.JALTANIX.GetVersion();
                string stateImagePath = "Zallevia.Scan.EmbeddedResources.JALTANIX.Disabled.png";
                if (jaltanixVersion != null)
                {
                    string jaltanixFeatureText;
                    if (global::Zallevia.Scan.Applications.JALTANIX.CheckVersion(jaltanixVersion))
                    {
                        jaltanixFeatureText = "JALTANIXLaunchPossible";
                        stateImagePath = "Zallevia.Scan.EmbeddedResources.JALTANIX.Enabled.png";
                    }
                    else
                        jaltanixFeatureText = "JALTANIXLaunchNotPossibleWithVersion";
                    features.Add(new Feature(ServiceProvider, jaltanixFeatureText, Image.FromStream(Assembly.GetAssembly(GetType()).GetManifestResourceStream(stateImagePath)), new[] { string.Format("{0}.{1}.{2}", jaltanixVersion.Major, jaltanixVersion.Minor, jaltanixVersion.Revision) }, this));
                
                }
                else
                features.Add(new Feature(ServiceProvider, "JALTANIXLaunchNotPossible", Image.FromStream(Assembly.GetAssembly(GetType()).GetManifestResourceStream(stateImagePath)), this));

                // FMT follows the same three-way choice as JALTANIX: no version, accepted version,
                // or rejected version.
                Version fmtVersion = global::Zallevia.Scan.Applications.FMT.GetVersion();
                // This resets the path left over from the JALTANIX block, so FMT gets its own disabled
                // image by default.
                stateImagePath = "Zallevia.Scan.EmbeddedResources.FMT.Disabled.png";
                if (fmtVersion != null)
                {
                    string fmtFeatureText;
                    if (global::Zallevia.Scan.Applications.FMT.CheckVersion(fmtVersion))
                    {
                        fmtFeatureText = "FMTLaunchPossible";
                        stateImagePath = "Zallevia.Scan.EmbeddedResources.FMT.Enabled.png";
                    }
                    else
                        fmtFeatureText = "FMTLaunchNotPossibleWithVersion";
                    features.Add(new Feature(ServiceProvider, fmtFeatureText, Image.FromStream(Assembly.GetAssembly(GetType()).GetManifestResourceStream(stateImagePath)), new[] { string.Format("{0}.{1}.{2}", fmtVersion.Major, fmtVersion.Minor, fmtVersion.Revision) }, this));
                }
                else
                    features.Add(new Feature(ServiceProvider, "FMTLaunchNotPossible", Image.FromStream(Assembly.GetAssembly(GetType()).GetManifestResourceStream(stateImagePath)), this));
                

                // These two images are handed to ScanHandlerFeature, which receives both the
                // enabled and the disabled state image.
                Image scanEnabledImage = Image.FromStream(Assembly.GetAssembly(GetType()).GetManifestResourceStream("Zallevia.Scan.WhereAreYou.EmbeddedResources.ScanEnabled.png"));
                Image scanDiabledImage = Image.FromStream(Assembly.GetAssembly(GetType()).GetManifestResourceStream("Zallevia.Scan.WhereAreYou.EmbeddedResources.ScanDisabled.png"));

                features.Add(new ScanHandlerFeature(ServiceProvider,scanEnabledImage,scanDiabledImage, this));

                return features;
            }
        }

        /// <summary>
        /// DeviceTypeFactory is assigned before Initialize runs, and it is read again at the end
        /// for the snapshot of device types.
        /// </summary>
        public ScanHandler() : base("ZalleviaBroadcast", 1)
        {
            DeviceTypeFactory = new DeviceTypeFactory(this, this);
            
            Initialize();

            // The default is false, so packet capture stays enabled unless a stored value says
            // otherwise. The stored value is loaded before the protocol object is created, because
            // the flag is only passed to its constructor.
            Setting disableWinPCap = new Setting(DisableWinPCap, typeof(bool), true) { DefaultValue = false };
            disableWinPCap.Initialize();
            StorageManager.LoadValue(disableWinPCap);


            broadcastControl = new Zallevia.Scan.Protocol.WAY.WhereAreYou(disableWinPCap.GetBoolValue());
            broadcastControl.ScanFinished += BroadCastScanFinished;
            broadcastControl.DeviceScanned += OnNativeDeviceScanned;
            // The list is taken once here. Device types registered with the factory afterwards are
            // never tried against replies.
            registeredDeviceTypes = DeviceTypeFactory.GetDeviceTypes();
        }

        protected override void RegisterServiceProvider()
        {
            // Application types are registered before the base class registers the service
            // provider.
            RegisterApplicationTypes();
            base.RegisterServiceProvider();
        }

        private readonly Zallevia.Scan.Protocol.WAY.WhereAreYou          broadcastControl;

        private readonly List<IDeviceType>                            registeredDeviceTypes;

        /// <summary>
        /// When the handler is disabled, the method returns before the base call and before the
        /// messages are cleared. The timeout is given in seconds and is passed on in milliseconds,
        /// so 5 becomes 5000.
        /// </summary>
        public override void Scan(int timeout)
        {
            if(!Enable) return;
            base.Scan(timeout);
            Messages.Clear();
            broadcastControl.Scan(timeout * 1000);
        }

        public override void Stop()
        {
            // The base class is stopped first, then the broadcast.
            base.Stop();
            broadcastControl.StopScan();
        }

        public override Type GetSupportedScanInformation()
        {
            return typeof(WAYInformationVar);
        }


        /// <summary>
        /// The command start and end events bracket the address change. For the DHCP configuration,
        /// the address and mask are both sent as 0.0.0.0. The argument must be a WAYInformationVar,
        /// because its Hardware value selects the target device, and any other type throws
        /// InvalidCastException at the cast.
        /// </summary>
        public override void UpdateNetWorkProperties(ScanInformationVar scanInfoVar, int timeout, bool reboot = true)
        {
            OnCommand(new CommandEventArgs(Commands.UpdateNetWorkProperties, true, false));
            if (scanInfoVar.AddressType == IPUtils.IPAddressConfig.DHCPConfig)
            {
                scanInfoVar.Address   = "0.0.0.0";
                scanInfoVar.Subnetmask = "0.0.0.0";
            }

            broadcastControl.SetDeviceIPAddress(((WAYInformationVar)scanInfoVar).Hardware, scanInfoVar.Address, scanInfoVar.Subnetmask);
            DisplayMessage(((TranslationTable)ServiceProvider.TransTable).Translate("DeviceUpdateSuccessfullWithReboot"), MsgBoxIcon.Information); 
            OnCommand(new CommandEventArgs(Commands.UpdateNetWorkProperties, false, true));
        }  
        
        public override void Dispose()
        {
            // The method removes only the two handlers attached in the constructor.
            broadcastControl.ScanFinished  -= BroadCastScanFinished;
            broadcastControl.DeviceScanned -= OnNativeDeviceScanned;
        }

        /// <summary>
        /// Registered types are tried from the last to the first. A type that accepts the device
        /// but is reserved is skipped, and earlier types are then tried. If no type matches, no
        /// event is raised.
        /// </summary>
        private void OnNativeDeviceScanned(object sender, Zallevia.Scan.Protocol.WAY.ScannedDeviceEventArgs e)
        {
            for (int i = registeredDeviceTypes.Count - 1; i >= 0; i--)
            {
                IDeviceType deviceType = registeredDeviceTypes[i];
                if (!((DeviceBase)deviceType).IsDevice(e.Device)) continue;
                if (deviceType.IsReserved) continue;
                
                // The name is built from the MAC address with colons replaced, so
                // 00:0E:F0:01:02:03 gives WhereAreYouNetInfo00_0E_F0_01_02_03.
                var where = new WAYInformationVar(e.Device, (DeviceBase)(deviceType), string.Format("WhereAreYouNetInfo{0}", e.Device.MACAddress.Replace(":", "_"))) { ProtocolName = ProtocolName };

                where.DeviceTypeDisplayName = deviceType.GetDeviceTypeDisplayName(0);
                where.PartNumber = deviceType.GetPartNumber(where);

                // When no device address is selected, the comparison uses an empty string. In that
                // case a device is marked only if its Address is also empty.
                var ip = SelectedDeviceIPAddress != null ? SelectedDeviceIPAddress.ToString() : "";
                if (ip == where.Address) where.DeviceState += (int)ScanStatus.Selected;

                OnDeviceScanned(new ScannedDeviceEventArgs(where));

                // The method returns here, so each reply produces at most one scanned-device
                // event.
                return;
            }
        }

        private void BroadCastScanFinished(object sender, Zallevia.Scan.Protocol.WAY.ScanFinishedEventArgs e)
        {
            // Only the end of the Scan command is signalled here, with the flags false and true.
            OnCommand(new CommandEventArgs(Commands.Scan, false, true));
        }

        public delegate void ScanFinishedDelegate(object sender, Zallevia.Scan.Protocol.WAY.ScanFinishedEventArgs e);
    }
}
