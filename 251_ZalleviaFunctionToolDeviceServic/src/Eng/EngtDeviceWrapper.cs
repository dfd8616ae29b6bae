/*
 * Wraps one scanned ENGT device as a generic Device and fills its name, type, connection strings
 * and extra information from EngP parameters read from the device. The constructor starts
 * InitAsync on the thread pool and exposes it as InitTask. The identity getters throw until that
 * task finishes, so callers must await InitTask first. Every parameter read or write opens a
 * connection through the supplied connect delegate and releases it in a finally block. Supported
 * profiles come from an APDD file in the repository or on the device and are cached per module
 * code in a static dictionary behind a static mutex; they decide whether the firmware functions
 * are added.
 */
using Zallevia.Common;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices;
using Zallevia.Engp.Factory;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.AP;
using Zallevia.Engp.Workflows.ParameterOperations;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.FunctionTool.DeviceServices.Smi;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    [DebuggerDisplay("{Name}({DeviceType.OrderCode})")]
    public class EngtDeviceWrapper : Device
    {
        public const string RepositoryName = "AP";
        private static readonly ILog _logger = LogManager.GetLogger(typeof(EngtDeviceWrapper));

        /// <summary>
        /// Called once per parameter read, parameter write or device APDD read, so each operation
        /// runs on its own connection.
        /// </summary>
        private readonly Func<Task<IResult<IIpConnection>>> _connectAsync;
        /// <summary>
        /// Receives the connection returned by _connectAsync and runs in the finally block of every
        /// operation that opened one.
        /// </summary>
        private readonly Func<IIpConnection, Task<IResult>> _disconnectAsync;
        private readonly EngtScanSession _session;
        private EngtDeviceTypeWrapper _deviceType;
        /// <summary>
        /// Set only as the last step of InitAsync, so it stays false if any earlier step throws.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Shared by every wrapper in the process and keyed by module code. Entries are only added,
        /// never removed, and failed lookups are not stored, so a later device with the same module
        /// code tries again.
        /// </summary>
        private static readonly Dictionary<uint, int[]> SupportedProfilesCache = new Dictionary<uint, int[]>();
        private static readonly MutexSlim SupportedProfilesMutex = new MutexSlim();

        public EngtDeviceWrapper(EngtScanSession session, EngtDevice engtDevice,
            Func<Task<IResult<IIpConnection>>> connectAsync = null,
            Func<IIpConnection, Task<IResult>> disconnectAsync = null,
            bool createAllDeviceFunctions = true)
        {
            _session = session;
            _connectAsync = connectAsync;
            _disconnectAsync = disconnectAsync;
            EngtDevice = engtDevice;
            // Init runs in the background, so the constructor returns before any parameter has
            // been read; exceptions from InitAsync surface only when InitTask is awaited.
            InitTask = Task.Run(() => InitAsync(createAllDeviceFunctions));
        }

        private async Task InitAsync(bool createAllDeviceFunctions)
        {
            // The gateway is always addressed on its ENGT port.
            LogicAddressPath =
                _session.LibEngpEngt.AddressResolver.GetLogicAddressPath(
                    new IPEndPoint(_session.EngtGateway.GetIpAddress(), ExtensionMethods.EngtPort), EngtDevice);

            // Every read and write below runs its workflow against this EngpDevice, so it must be
            // resolved before the parameter reads.
            EngpDevice = await _session.LibEngpEngt.EngpDeviceProvider.GetEngpDeviceAsync(LogicAddressPath);

            // Each read opens and closes its own connection, so these four reads make four
            // connect/disconnect cycles; a failed read returns (false, default) and the value is
            // treated as absent.
            var firmwareVersion = await ReadParameterAsync<string>(EngpParameters.FirmwareVersion);
            var moduleCodeResult = await ReadParameterAsync<ushort>(EngpParameters.ModuleCode);
            var hwRevision = await ReadParameterAsync<byte>(EngpParameters.HardwareRevision);
            var applicationTag = await ReadParameterAsync<string>(EngpParameters.ApplicationTag);

            // A missing or empty application tag falls back to the order code, so Name is never
            // empty unless the order code is.
            var deviceName = FilterName(applicationTag.Item1 ? applicationTag.Item2 : null);

            var moduleCode = moduleCodeResult.Item1 ? (uint?)moduleCodeResult.Item2 : null;
            if (moduleCode != null)
            {
                // Runs before the functions are added because it sets SupportsFirmwareUpdate.
                // Without a module code it is skipped and SupportsFirmwareUpdate keeps its default
                // of false.
                await ProcessModuleDataAsync(moduleCode.Value);
            }

            var engtGateway = _session.EngtGateway;
            var libEngtEngp = _session.LibEngpEngt;
            Name = deviceName;
            // For example, order code "ABC" and product key "K1" give "ABC(K1)".
            Type = EngtDevice.OrderCode + "(" + EngtDevice.ZalleviaProductKey + ")";
            ConnectionStrings = EngtDevice.GetConnectionStrings(engtGateway,
                    firmwareVersion.Item1 ? firmwareVersion.Item2 : null,
                    moduleCode,
                    hwRevision.Item1 ? (uint?)hwRevision.Item2 : null,
                    applicationTag.Item1 ? deviceName : null
                ).ToArray();

            SetAdditionalInformation("Partnumber", EngtDevice.ZalleviaPartNumberDevice.ToString());
            SetAdditionalInformation("ProductKey", EngtDevice.ZalleviaProductKey);
            // Joins the gateway's first connection string value and the device's first interface
            // address with a slash, so both lists must have at least one entry.
            SetAdditionalInformation("AddressId", $"{engtGateway.ConnectionStrings[0].Value}/{EngtDevice.Interfaces[0].TechAddress}");
            SetAdditionalInformation("IsEngtGateway", EngtDevice.IsEngtGateway.ToString());
            SetAdditionalInformation("EngpVersion", EngtDevice.EngpVersion);
            // Keeps only major and minor, so version 2.1.5 is shown as "2.1".
            SetAdditionalInformation("EngtVersion",
                string.Format("{0}.{1}", EngtDevice.EngtVersion.Major, EngtDevice.EngtVersion.Minor));
            SetAdditionalInformation("OrderCode", EngtDevice.OrderCode);
            SetAdditionalInformation("BufferSize", EngtDevice.BufferSize.ToString());

            // When false, only the enrich function and the SMI functions below are added.
            if (createAllDeviceFunctions)
            {
                if (SupportsFirmwareUpdate)
                {
                    AddDeviceFunction(new EngtFirmwareUpdateFunction(engtGateway, this, libEngtEngp));
                    AddDeviceFunction(new EngtFirmwareCheckFunction(this));
                }

                AddDeviceFunction(new EngtIdentifyFunction(this));

                // Renaming is offered only when the tag could be read. The write delegate and
                // FilterName let the function write the tag and apply the same empty-name
                // fallback.
                if (applicationTag.Item1)
                {
                    AddDeviceFunction(new EngtChangeCommunicationSettingsFunction(this,
                        (parameter, value, readBack) => WriteParameterAsync(parameter, value, readBack),
                        FilterName,
                        EngpParameters.ApplicationTag
                    ));
                }
            }
            AddDeviceFunction(new EngtEnrichDataSourceFunction(this));
            // Unlike the functions above, the SMI functions do not depend on
            // createAllDeviceFunctions; they are added when the part number text equals this
            // literal or the order code contains "IOL".
            if (EngtDevice.ZalleviaPartNumberDevice.ToString().Equals("8086604") || EngtDevice.OrderCode.Contains("IOL"))
            {
                var netAddress = engtGateway.ConnectionStrings[0].Value;
                var techAddress = EngtDevice.Interfaces[0].TechAddress;
                AddDeviceFunction(new SmiSubScanFunction(netAddress, techAddress));
                AddDeviceFunction(new SmiTopologyFunction(this, netAddress, techAddress));
            }
            _initialized = true;
        }

        private async Task ProcessModuleDataAsync(uint moduleCode)
        {
            // The identification string is the fixed value 1 in four hex digits, an underscore and
            // the module code in eight hex digits; module code 0x1A2B gives "0001_00001A2B".
            var deviceIdentification =
                new DeviceIdentification("APDevice",
                    $"{1:X4}_{moduleCode:X8}",
                    string.Empty);
            SetAdditionalInformation("DeviceIdentification", deviceIdentification.ToString());

            //Synchronization to avoid parallel Apdd downloads from device.
            //With multiple devices of the same type only the first one will download the Apdd, the rest
            //will use the cached supported profiles
            await SupportedProfilesMutex.RunAsync(async () =>
            {
                // A module code filled in by another device's variant list also counts as a hit,
                // so no APDD is loaded for it.
                if (!SupportedProfilesCache.TryGetValue(moduleCode, out var supportedProfiles))
                {
                    try
                    {
                        byte[] apdd = null;
                        var repository = await RepositoryHelper.GetRepositoryAsync(RepositoryName);
                        // A null repository leaves file null; when several files match, the one
                        // with the alphabetically first name is used.
                        var file = repository?.GetFiles(deviceIdentification)
                            .OrderBy(f => f.Name)
                            .FirstOrDefault();

                        if (file != null)
                        {
                            using (var stream = file.OpenRead())
                            using (var memoryStream = new MemoryStream())
                            {
                                stream.CopyTo(memoryStream);
                                apdd = memoryStream.ToArray();
                            }
                        }

                        // The device is asked only when no repository file supplied the APDD, and
                        // this happens inside the mutex.
                        apdd = apdd ?? await ReadApddFromDeviceAsync();

                        if (apdd != null)
                        {
                            var jObj = JObject.Parse(Encoding.UTF8.GetString(apdd));
                            // Reads Profiles.SupportedProfiles and skips null entries, so [31,
                            // null, 5] becomes {31, 5}. A non-integer entry makes the cast throw,
                            // and the catch below turns that into unknown profiles.
                            supportedProfiles = jObj["Profiles"]?["SupportedProfiles"]
                                ?.OfType<JValue>()
                                .Where(v => v.Value != null)
                                .Select(v => (int)(long)v.Value).ToArray();

                            if (supportedProfiles != null)
                            {
                                // Stored only when the profile list exists, so an APDD without it
                                // is treated like no APDD.
                                SupportedProfilesCache[moduleCode] = supportedProfiles;

                                // Every module code listed under Variants.VariantList gets the
                                // same profile array, so devices of those variants skip the
                                // download.
                                var otherModuleCodes = jObj["Variants"]?["VariantList"]
                                    ?.Select(token =>
                                        (token["VariantIdentification"]?["ModuleCode"] as JValue))
                                    .Where(v => v?.Value != null)
                                    .Select(v => (uint)(long)v.Value)
                                    .ToArray();

                                if (otherModuleCodes != null && otherModuleCodes.Length > 0)
                                {
                                    foreach (var otherModuleCode in otherModuleCodes)
                                    {
                                        SupportedProfilesCache[otherModuleCode] = supportedProfiles;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // ignore, the supported profiles can't be determined
                    }
                }

                // Unknown profiles count as support: when no cache entry exists and the lookup
                // failed, supportedProfiles is null and the result is true.
                SupportsFirmwareUpdate = supportedProfiles == null ||
                                         supportedProfiles.Contains(31); // Profile 31 = AP firmware download
            }, -1);
        }

        /// <summary>
        /// Returns null when the connection fails or the workflow reports failure; the connection
        /// is released even if the workflow throws.
        /// </summary>
        private async Task<byte[]> ReadApddFromDeviceAsync()
        {
            var connectResult = await _connectAsync();
            if (!connectResult.Successful)
            {
                return null;
            }

            try
            {
                var op = new ReadApddWorkflow(_session.LibEngpEngt.EngpPackageIdProvider);
                var result = await op.ExecuteAsync(EngpDevice);
                // The APDD bytes are returned only when the workflow succeeds; any failed result
                // gives null.
                return !result.Successful ? null : result.Data;
            }
            finally
            {
                await _disconnectAsync(connectResult.Data);
            }
        }

        /// <summary>
        /// Only null or empty names are replaced; a name of only spaces is kept.
        /// </summary>
        private string FilterName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return EngtDevice.OrderCode;
            }
            else
            {
                return name;
            }
        }

        public Task InitTask { get; }

        public EngtScanSession Session => _session;
        public EngtDevice EngtDevice { get; }
        public IEngpDevice EngpDevice { get; private set; }
        public LogicAddressPath LogicAddressPath { get; private set; }
        public bool SupportsFirmwareUpdate { get; private set; }

        public string FirmwareVersion
        {
            get
            {
                VerifyInitialized();
                // Reads the value stored under the "AppVersion" key of the first connection
                // string, which InitAsync filled from the firmware version read.
                return ConnectionStrings[0].Parameters.FirstOrDefault(pair => pair.Key.Equals("AppVersion")).Value;
            }
        }

        public uint? ModuleCode
        {
            get
            {
                VerifyInitialized();
                // The text is parsed with uint.TryParse, so "4660" gives 4660, while a missing
                // value or hex text such as "1A2B" gives null.
                return uint.TryParse(
                    ConnectionStrings[0].Parameters.FirstOrDefault(pair => pair.Key.Equals("ModuleCode")).Value,
                    out var moduleCode)
                    ? moduleCode
                    : (uint?)null;
            }
        }

        public uint? HardwareRevision
        {
            get
            {
                VerifyInitialized();
                return uint.TryParse(
                    ConnectionStrings[0].Parameters.FirstOrDefault(pair => pair.Key.Equals("HardwareRevision")).Value,
                    out var hwRevision)
                    ? hwRevision
                    : (uint?)null;
            }
        }

        public EngtDeviceTypeWrapper DeviceType
        {
            get
            {
                VerifyInitialized();
                // The device type is looked up from the session on first access and then kept for
                // later calls.
                return _deviceType ?? (_deviceType = _session.GetDeviceType(this));
            }
        }

        public string ProductKey
        {
            get
            {
                VerifyInitialized();
                // Returns the value InitAsync stored under "ProductKey" in the additional
                // information.
                return GetAdditionalInformationOrDefault("ProductKey");
            }
        }

        public string Partnumber
        {
            get
            {
                VerifyInitialized();
                return GetAdditionalInformationOrDefault("Partnumber");
            }
        }

        public string OrderCode
        {
            get
            {
                VerifyInitialized();
                return GetAdditionalInformationOrDefault("OrderCode");
            }
        }

        /// <summary>
        /// Has no VerifyInitialized check, so InitAsync can call it before initialization is done.
        /// Connection failure and workflow failure both return (false, default), and exceptions
        /// from the workflow propagate to the caller.
        /// </summary>
        public async Task<(bool, TValue)> ReadParameterAsync<TValue>(ParameterSpecification parameter,
            CancellationToken ct = default)
        {
            var connectResult = await _connectAsync();
            if (!connectResult.Successful)
            {
                _logger.ErrorFormat("Unable to connect to device {0}: {1}",
                    EngtDevice.OrderCode, connectResult.Message);
                return (false, default);
            }

            try
            {
                var op = new ReadParameterValueWorkflow<TValue>(_session.LibEngpEngt.EngpPackageIdProvider,
                    parameter.ParameterId, parameter.ParameterInstanceNo);
                var result = await op.ExecuteAsync(EngpDevice, ct: ct);

                if (result != null && result.Successful)
                {
                    return (true, result.Data);
                }
                else
                {
                    if (_logger.IsErrorEnabled)
                    {
                        // The null-conditional only covers a null result; the error code is logged
                        // together with the order code.
                        _logger.Error($"EngP error {result?.Error.Error} occurred for device {EngtDevice.OrderCode}");
                    }
                    return (false, default);
                }
            }
            finally
            {
                await _disconnectAsync(connectResult.Data);
            }
        }

        /// <summary>
        /// On success returns the read-back value when readBack is set, otherwise the value passed
        /// in; every failure, including an unsupported value type, returns false together with the
        /// original value.
        /// </summary>
        public async Task<(bool, TValue)> WriteParameterAsync<TValue>(ParameterSpecification parameter, TValue value, bool readBack,
            CancellationToken ct = default)
        {
            var connectResult = await _connectAsync();
            if (!connectResult.Successful)
            {
                _logger.ErrorFormat("Unable to connect to device {0}: {1}",
                    EngtDevice.OrderCode, connectResult.Message);
                return (false, value);
            }

            try
            {
                // GetBytes runs inside the try, so its ArgumentException for an unsupported type
                // is caught below and reported as a failed write.
                var op = new WriteParameterValueWorkflow(_session.LibEngpEngt.EngpPackageIdProvider,
                    parameter.ParameterId,
                    parameter.ParameterInstanceNo, GetBytes(value));
                var result = await op.ExecuteAsync(EngpDevice, ct: ct);
                if (result != null && result.Successful)
                {
                    if (readBack)
                    {
                        // The read-back uses the same parameter id and instance with TValue, so
                        // the caller sees the value the device now holds, which may differ from
                        // the one written.
                        var readOp = new ReadParameterValueWorkflow<TValue>(_session.LibEngpEngt.EngpPackageIdProvider,
                            parameter.ParameterId, parameter.ParameterInstanceNo);
                        var readResult = await readOp.ExecuteAsync(EngpDevice, ct: ct);
                        if (readResult != null && readResult.Successful)
                        {
                            return (true, readResult.Data);
                        }
                        else
                        {
                            _logger.ErrorFormat("EngP read-back failed error {0} occurred for device {1}",
                                readResult?.Error.Error, EngtDevice.OrderCode);
                            return (false, value);
                        }
                    }
                    else
                    {
                        return (true, value);
                    }
                }
                else
                {
                    _logger.ErrorFormat("Unable to connect to device {0}: {1}",
                        EngtDevice.OrderCode, connectResult.Message);
                    return (false, value);
                }
            }
            catch (Exception e)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.Error($"Exception occurred for device {EngtDevice.OrderCode}", e);
                }

                return (false, value);
            }
            finally
            {
                await _disconnectAsync(connectResult.Data);
            }
        }

        /// <summary>
        /// Numbers use BitConverter in the machine's byte order; on little-endian hardware ushort
        /// 0x1234 becomes {0x34, 0x12}. A bool becomes one byte, an sbyte is reinterpreted as its
        /// byte, and a string becomes UTF-8 bytes without a terminator.
        /// </summary>
        private static byte[] GetBytes(object value) =>
            value switch
            {
                bool boolValue => BitConverter.GetBytes(boolValue),
                byte byteValue => new[] { byteValue },
                sbyte sbyteValue => new[] { (byte)sbyteValue },
                short shortValue => BitConverter.GetBytes(shortValue),
                ushort ushortValue => BitConverter.GetBytes(ushortValue),
                int intValue => BitConverter.GetBytes(intValue),
                uint uintValue => BitConverter.GetBytes(uintValue),
                long longValue => BitConverter.GetBytes(longValue),
                ulong ulongValue => BitConverter.GetBytes(ulongValue),
                float floatValue => BitConverter.GetBytes(floatValue),
                double doubleValue => BitConverter.GetBytes(doubleValue),
                string stringValue => Encoding.UTF8.GetBytes(stringValue),
                _ => throw new ArgumentException($"Type {value.GetType()} not supported!")
            };

        /// <summary>
        /// Guards the identity getters, which rely on state set during InitAsync.
        /// </summary>
        private void VerifyInitialized()
        {
            if (!_initialized)
            {
                throw new InvalidOperationException("Init not finished yet!");
            }
        }
    }
}
