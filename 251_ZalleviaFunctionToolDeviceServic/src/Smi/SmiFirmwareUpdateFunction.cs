/*
 * Updates an IO-Link device's firmware over SMI from an .iolfw package. CheckFirmwareAsync reads a
 * value from the device and compares it, along with the device's VendorId, against metadata that
 * an IolfwReader pulls from the package. The shorter UpdateFirmwareAsync overloads forward to the
 * full one. The full overload connects if needed, runs the check, extracts the blob entry named in
 * that metadata from the package zip, and streams it to the device on port _index. Package
 * metadata is cached in _adapterInfo after the first read, so later checks and updates reuse it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.FirmwareAdapter;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Common.Contract.Log;
using Zallevia.Firmware.Adapter.IOLFW;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;
using Zallevia.Smi.Net;
using Zallevia.FunctionTool.DeviceServices.Properties;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.DeviceServices.Smi
{
    public class SmiFirmwareUpdateFunction : SmiFunction, IFirmwareUpdate4
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("SmiFirmwareUpdateFunction");
        private readonly Manager _manager;
        private readonly IOLinkDevice _device;
        private readonly int _index;
        private readonly string _name;

        private IFirmwareReader _iolfwReader;
        /// <summary>
        /// Filled by GetFirmwareAdapterInfo only when CheckFirmwareAsync finds it null. Later
        /// checks reuse it without reading the stream again.
        /// </summary>
        private AdapterFirmwareInfo _adapterInfo;

        private KeyValuePair<string, string>[] _headers;

        public SmiFirmwareUpdateFunction(IOLinkDevice device, string gatewayAddress, string ioMasterAddress, int index)
            : base(gatewayAddress, ioMasterAddress)
        {
            _device = device;
            _index = index;
            _name = "Update Firmware";
            _manager = new Manager();
            // Manager initialization runs on the thread pool and is not awaited, so the
            // constructor returns before it completes.
            Task.Run(() => { _manager.Initialize(null); });
        }

        public KeyValuePair<string, string>[] Headers
        {
            get
            {
                return _headers;
            }
            set
            {
                _headers = value;
            }
        }

        public bool CanExecute
        {
            get
            {
                return true;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public event EventHandler CanExecuteChanged;

        public Task UpdateFirmwareAsync(Stream firmware, IProgress<int> progress)
        {
            // Uses an empty name, the SingleDevice flag and, through the next overload, an empty
            // password.
            return this.UpdateFirmwareAsync(firmware, "", FirmwareUpdateFlags.SingleDevice, progress);
        }

        public async Task<string> GetFirmwareVersionAsync()
        {
            return await this.GetDeviceInformationAsync(_index, 0x17);
        }

        public async Task<bool> CheckFirmwareAsync(Stream firmware, IProgress<int> progress)
        {
            var deviceId = await this.GetDeviceInformationAsync(_index, 0x43BE);
            if (_adapterInfo == null)
            {
                GetFirmwareAdapterInfo(firmware, "");
            }
            // For example, HardwareIdKeys "12,34" splits into "12" and "34", so a device value of
            // "34" passes. Entries are compared exactly, without trimming spaces. The VendorId
            // entry must also equal _device.VendorId by string Equals.
            var key = _adapterInfo.Metadata.Entries["HardwareIdKeys"].GetMetadata();
            return _adapterInfo.Metadata.Entries["VendorId"].GetMetadata().Equals(_device.VendorId) && key.Split(',').Contains(deviceId);
        }

        public string[] GetFileExtensions()
        {
            // Lists the extension both without and with its leading dot.
            return new[] { "iolfw", ".iolfw" };
        }

        public async Task UpdateFirmwareAsync(Stream firmware, string name, string password, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
        {
            // Set to true only when this call opened the connection. The finally block then closes
            // only what this call opened and leaves an existing connection alone.
            Boolean disconnect = false;
            if (!this.IsConnected)
            {
                await this.ConnectAsync(default);
                disconnect = this.IsConnected;
            }
            if (await CheckFirmwareAsync(firmware, progress))
            {
                // progress must be non-null because it is reported directly: 10 after the check
                // and 100 after a successful transfer.
                progress.Report(10);

                // leaveOpen is true, so disposing the archive does not dispose the caller's
                // firmware stream.
                using (var archive = new ZipArchive(firmware, ZipArchiveMode.Read, true))
                {
                    var blobName = _adapterInfo.Metadata.Entries["BlobFileName"].GetMetadata();
                    // Matches ZipArchiveEntry.Name, which is the file name without its folder
                    // path, case-sensitively. The first match wins.
                    var blobEntry = archive.Entries.FirstOrDefault(e => e.Name.Equals(blobName));
                    if (blobEntry == null)
                    {
                        throw new InvalidDataException("Blob not found in archive");
                    }

                    var device = new SmiFirmwareTransfer(this.Connection, this.GetDeviceAddress((byte)_index));
                    try
                    {
                        using (var blobStream = blobEntry.Open())
                        {
                            using (var ms = new SegmentedMemoryStream())
                            {
                                blobStream.CopyTo(ms);
                                // Rewinds after the copy so the transfer reads the buffered blob
                                // from its start rather than from its end.
                                ms.Position = 0;

                                if (await device.TransferFirmwareAndActivation(ms, password, 3, progress, default) == false)
                                {
                                    throw new Exception(Resources.DeviceServices_FirmwareTransferFailed);
                                }

                                progress.Report(100);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Error(e.Message);
                        // Every failure in the transfer, including the failed-transfer exception
                        // above, is logged and rethrown as a plain Exception carrying only the
                        // message.
                        throw new Exception(e.Message);
                    }
                    finally
                    {
                        if (disconnect)
                        {
                            await DisconnectAsync();
                        }
                    }
                }
            }
            else
            {
                // Reached when the vendor or hardware ID does not match. The message is formatted
                // with the device's name.
                throw new Exception(string.Format(Resources.DeviceServices_InvalidFirmware, _device.Name));
            }
        }

        public Task UpdateFirmwareAsync(Stream firmware, string name, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
        {
            return this.UpdateFirmwareAsync(firmware, name, "", updateFlags, progress);
        }

        private void GetFirmwareAdapterInfo(Stream stream, string name)
        {
            var availableReaders = _manager.GetMatchingFirmwareReaders();
            // Takes the first reader that is an IolfwReader. If there is none, both fields end up
            // null.
            _iolfwReader = availableReaders.FirstOrDefault(r => r is IolfwReader);

            // Only Item1 of the reader's result is kept as the adapter info.
            _adapterInfo = _iolfwReader?.Read(stream, name).Item1;
        }
    }

}
