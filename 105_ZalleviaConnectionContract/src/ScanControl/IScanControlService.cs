using System;
using System.ComponentModel;

namespace Zallevia.Connection.Contract.ScanControl
{
    /// <summary>
    /// Controls the scan view.
    /// </summary>
    public interface IScanControlService : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Indicates whether the standard filter is used.
        /// </summary>
        bool UseStandardFilter { get; }

        /// <summary>
        /// Custom filter for scanned devices.
        /// </summary>
        /// <param name="scanDevice">Scanned device</param>
        /// <returns>True if the device passes the filter</returns>
        bool CustomFilter(IScanDevice scanDevice);

        /// <summary>
        /// Indicates whether the scan starts automatically.
        /// </summary>
        bool AutoScan { get; }

        /// <summary>
        /// Occurs when a scan is started.
        /// </summary>
        event EventHandler<StartScanEventArgs> StartScan;

        /// <summary>
        /// Called when a scanned device was selected.
        /// </summary>
        /// <param name="scanDevice">Scanned device</param>
        void ScanDeviceSelected(IScanDevice scanDevice);
    }
}
