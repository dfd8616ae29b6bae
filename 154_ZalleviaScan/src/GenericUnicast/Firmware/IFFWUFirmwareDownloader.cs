/*
 * Downloads firmware to one device, with SetScanHandler, SetDevice and SetFirmware supplying its
 * inputs. IsFirmwareCompatible returns an int code with an error text, and DownloadFirmware
 * returns a bool, while a progress event and LastError report what happened.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.GenericUnicast.Firmware.Data;

namespace Zallevia.Scan.GenericUnicast.Firmware
{
    public interface IFFWUFirmwareDownloader : IDisposable
    {
        event EventHandler<FirmwareHandler.FirmwareEventArgs> FirmwareDownloadProgressEventHandler;

        string LastError { get; }

        void SetScanHandler(IScanHandler scanHandler);

        void SetDevice(ScanInformationVar device);

        void SetFirmware(IFirmwareRoot firmware);

        Dictionary<string, object> GetDeviceInformation(string language);

        int IsFirmwareCompatible(out string error);

        bool DownloadFirmware();
    }
}
