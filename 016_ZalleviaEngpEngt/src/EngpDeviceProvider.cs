/*
 * Builds and caches one IEngpDevice per logic address path, and a semaphore lets only one caller
 * at a time look up or create a device. On a cache miss it starts from default capabilities and
 * then fills in real ones. Devices whose product key is LocalRootDeviceOnly are queried over ENGP
 * for version, buffer size and file service profile. Other devices take version and buffer size
 * from their ENGT device record. Only completed devices are cached, so a null return leaves the
 * next call free to try again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.AP;
using Zallevia.Engp.Workflows.FileOperations;
using Zallevia.Engp.Workflows.Sys;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engp.Engt
{
    using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;

    public class EngpDeviceProvider : IEngpDeviceProvider
    {
        private readonly GetBufferSizeWorkflow _getBufferSizeWorkflow;
        private readonly GetFileServiceTypeWorkflow _getFileServiceTypeWorkflow;
        /// <summary>
        /// Read and written only while _mutex is held.
        /// </summary>
        private readonly Dictionary<LogicAddressPath, EngpDevice> _engpDevices = new Dictionary<LogicAddressPath, EngpDevice>();
        private readonly SemaphoreSlim _mutex = new SemaphoreSlim(1, 1);
        private readonly LibEngpEngt _libEngpEngt;

        public EngpDeviceProvider(LibEngpEngt libEngpEngt)
        {
            _libEngpEngt = libEngpEngt;

            _getBufferSizeWorkflow = new GetBufferSizeWorkflow(_libEngpEngt.EngpPackageIdProvider);
            _getFileServiceTypeWorkflow = new GetFileServiceTypeWorkflow(_libEngpEngt.EngpPackageIdProvider);
        }

        public async Task<IEngpDevice> GetEngpDeviceAsync(LogicAddressPath addressPath,
            CancellationToken cancellationToken = default)
        {
            // The wait comes before the try, so a cancelled wait throws without releasing a
            // semaphore it never took.
            await _mutex.WaitAsync(cancellationToken);

            try
            {
                if (!_engpDevices.TryGetValue(addressPath, out var engpDevice))
                {
                    // The ENGT device record is fetched first because its product key, version and
                    // buffer size decide how the capabilities below are filled.
                    var engtDevice = _libEngpEngt.DeviceManager.GetDevice(addressPath);
                    var engpComChannel = new EngpDeviceComChannel(addressPath, _libEngpEngt.EngtComService);

                    // Default to engpDevice info of internal and test devices
                    var engpDeviceInfo = new EngpDeviceInfo
                    {
                        SupportedEngpVersion = new EngpVersion("BIN", 1, 1),
                        SupportedMethods = Enumerable.Range(1000, 99999).Select(i => (uint)i).ToArray(),
                        SupportedBufferSize = 100
                    };

                    // The device keeps this same EngpDeviceInfo instance, so the assignments below
                    // change what its capability properties return. The default method range
                    // yields 99999 ids, from 1000 through 100998.
                    engpDevice = new EngpDevice(engpComChannel, engpDeviceInfo);

                    if (engtDevice.ZalleviaProductKey == "LocalRootDeviceOnly")
                    {
                        // Repeats until GetBufferSize fails or reports the version the device is
                        // already set to. Each mismatch switches the device to the reported
                        // version and asks again.
                        while (true)
                        {
                            // Sys.GetBufferSize is required for every function of EngPOff in order to get
                            // device capabilities. Workflows handle this inherently
                            var getBufferSizeResult =
                                await _getBufferSizeWorkflow.ExecuteAsync(engpDevice, ct: cancellationToken);

                            if (getBufferSizeResult.Successful &&
                                getBufferSizeResult.Data.EngpVersion != engpDevice.SupportedEngpVersion)
                            {
                                // In ENGT requests FTM1 is always the Engp version of the client
                                // So when device does not support Engp version 1.1, repeat GetBufferSize request with 1.0 and use those capabilities
                                engpDevice.EngpDeviceInfo.SupportedEngpVersion = getBufferSizeResult.Data.EngpVersion;
                            }
                            else
                            {
                                if (!getBufferSizeResult.Successful)
                                {
                                    // Return null engp device to indicate need for retry
                                    return null;
                                }

                                engpDevice.EngpDeviceInfo.SupportedBufferSize = getBufferSizeResult.Data.BufferSize;
                                break;
                            }
                        }

                        // Retrieve supported file services
                        var fileServiceTypeResult =
                            await _getFileServiceTypeWorkflow.ExecuteAsync(engpDevice, ct: cancellationToken);

                        if (!fileServiceTypeResult.Successful)
                        {
                            // Return null engp device to indicate need for retry
                            return null;
                        }

                        // When no definition is found for the profile, the default method range
                        // stays unchanged.
                        var profileDef = ApProfileHelper.GetProfileDefinition((uint)fileServiceTypeResult.Data.FileServiceProfile);

                        if (profileDef != null)
                        {
                            // Add supported file services to default supported methods
                            var supportedFileServices = profileDef.SupportedMethods;
                            // AddRange appends the profile's methods after the existing ids
                            // without removing anything.
                            var supportedMethods = engpDevice.SupportedMethods.ToList();
                            supportedMethods.AddRange(supportedFileServices);
                            engpDevice.EngpDeviceInfo.SupportedMethods = supportedMethods.ToArray();
                        }
                    }
                    else
                    {
                        // A version string that does not parse throws FormatException out of this
                        // method, with nothing cached and the mutex released by the finally block.
                        if (EngpVersion.TryParse(engtDevice.EngpVersion, out var version))
                        {
                            engpDevice.EngpDeviceInfo.SupportedEngpVersion = version;
                        }
                        else
                        {
                            throw new FormatException($"Invalid version format '{engtDevice.EngpVersion}'");
                        }

                        engpDevice.EngpDeviceInfo.SupportedBufferSize = engtDevice.BufferSize;

                        // Treat all method ids as supported
                        engpDevice.EngpDeviceInfo.SupportedMethods = Enumerable.Range(1000, 99999).Select(i => (uint)i).ToArray();
                    }

                    // The earlier TryGetValue under the held mutex ensures this key is not already
                    // present, so Add does not throw here.
                    _engpDevices.Add(addressPath, engpDevice);
                }

                //Important! Set supported buffer size to minimum of internal maximum size and device buffer size
                if (engpDevice.SupportedBufferSize > _libEngpEngt.MaximumEngpFrameSize)
                {
                    // This also runs on cache hits, so the cap is applied on every call. For
                    // example, a device reporting 4096 with a maximum of 1024 is stored and
                    // returned as 1024.
                    engpDevice.EngpDeviceInfo.SupportedBufferSize = _libEngpEngt.MaximumEngpFrameSize;
                }

                return engpDevice;
            }
            finally
            {
                _mutex.Release();
            }
        }
    }
}
