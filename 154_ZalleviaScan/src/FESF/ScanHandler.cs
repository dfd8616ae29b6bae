using System;

namespace Zallevia.Scan.FESF
{
    /// <summary>
    /// Scan handler for the "FESF" provider; it acts as both the scan handler and the command
    /// manager for its device types.
    /// </summary>
    public class ScanHandler : ScanHandlerBase
    {
        /// <summary>
        /// Creates an instance of the <see cref="Zallevia.Scan.FESF.ScanHandler"/> class.
        /// </summary>
        public ScanHandler()
            : base("FESF", 0)
        {
            // The factory has to exist before Initialize runs.
            DeviceTypeFactory = new DeviceTypeFactory(this, this);
            Initialize();
        }

        /// <summary>
        /// Gets the <see cref="Zallevia.Scan.ScanInformationVar">ScanInformationVar</see> the <see cref="Zallevia.Scan.FESF.ScanHandler">ScanHandler</see> supports.
        /// </summary>
        /// <returns>The <see cref="Zallevia.Scan.ScanInformationVar">ScanInformationVar</see> the <see cref="Zallevia.Scan.FESF.ScanHandler">ScanHandler</see> supports.</returns>
        public override Type GetSupportedScanInformation()
        {
            return typeof(DeviceInformationVar);
        }

        /// <summary>
        /// Gets if a scan is in progress.
        /// </summary>
        /// <value><c>true</c> if a scan is in progress; <c>false</c> otherwise.</value>
        public override bool InProgress { get { return false; } }

        /// <summary>
        /// Starts a new scans to detect all reachable devices.
        /// </summary>
        /// <param name="timeout">Specifies the time in secondes a device will be removed automatically from the detected devices list, if inactive.</param>
        public override void Scan(int timeout)
        {
            // The base scan runs first, then a Scan command goes out to listeners.
            base.Scan(timeout);
            OnCommand(new CommandEventArgs(Commands.Scan, false, true));
        }

        #region ServiceProvider interface implementation

        public enum ServiceProviderCommand
        {
            ActionFirmwareDownload = 0
        }

        #endregion
    }
}
