/*
 * Scan handler for the CIX family. It builds its device type factory with itself as both scan
 * handler and command manager, and names DeviceInformationVar as its result type. A scan raises a
 * Scan command after the base scan runs.
 */
using System;

namespace Zallevia.Scan.CIX
{
    public class ScanHandler : ScanHandlerBase
    {
        public enum ServiceProviderCommand
        {
            ActionFirmwareDownload
        }

        public ScanHandler() : base("CIX", 0)
        {
            // This is passed twice because the handler fills both the scan handler and command
            // manager roles.
            this.DeviceTypeFactory = new DeviceTypeFactory(this, this);
            Initialize();
        }

        public override Type GetSupportedScanInformation()
        {
            return typeof(DeviceInformationVar);
        }

        public override bool InProgress
        {
            get { return false; }
        }

        public override void Scan(int timeout)
        {
            base.Scan(timeout);
            OnCommand(new CommandEventArgs(Commands.Scan, false, true));
        }
    }
}
