/*
 * Exports the currently selected component graph to a stream through a native Rockwell export
 * wrapper. Each export gathers module, parameter and product-definition data services per device
 * address from every component's tool instance. It builds marshaled options and module
 * identifications from them and then runs the wrapper. The wrapper calls back into this class for
 * parameter values, raw product-definition data and log messages. A process-wide semaphore lets
 * only one export run at a time, and unmanaged strings allocated for the options are freed after
 * every run, whether it succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper;
using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell;
using Zallevia.Plugin.CPX_AP.Interfaces.Export;
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.Tool.Contract;
using Zallevia.Common.Contract.Log;
using IServiceProvider = Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider;

namespace Zallevia.Plugin.CPX_AP.Export
{
    public class RockwellExportService : IRockwellExportService, IDisposable
    {
        /// <summary>
        /// Logger for this service's own messages; messages coming from the native export through
        /// the logging callback go to the separate logger below.
        /// </summary>
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(RockwellExportService));
        private static readonly ILogAdapter FwLogger = LogInstances.Manager.GetLogger("FirmwareLibrary");

        /// <summary>
        /// Static, so it serializes exports across all instances. The per-device dictionaries and
        /// the unmanaged string list are rebuilt and freed by every export.
        /// </summary>
        private static readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        #region PrivateFields

        /// <summary>
        /// Every pointer returned by MarshalString is kept here so ReleaseUnmanagedMemory can free
        /// it once the native export has returned.
        /// </summary>
        private readonly List<IntPtr> _unmanagedMemory = new List<IntPtr>();

        /// <summary>
        /// The three dictionaries are keyed by device identification (the AP address) and are
        /// rebuilt from scratch at the start of each export. CreateModuleIdentifications expects
        /// every module key to also exist in the product-definition dictionary.
        /// </summary>
        private readonly Dictionary<ushort, IModuleDataService> _moduleServices =
            new Dictionary<ushort, IModuleDataService>();

        private readonly Dictionary<ushort, IParameterDataService> _parameterServices =
            new Dictionary<ushort, IParameterDataService>();

        private readonly Dictionary<ushort, IProductDefinitionDataService> _apddServices =
            new Dictionary<ushort, IProductDefinitionDataService>();

        private ILazyRequest<IComponentDataService> _componentDataService;
        private IRockwellExportWrapper _engWrapper;
        private Func<IHost, Guid, Task<ITool>> _localToolProvider;
        private ILazyRequest<IServiceProvider> _serviceProvider;

        #endregion PrivateFields

        /// <summary>
        /// Resolves the lazy request on each access, so the component data service is only obtained
        /// when an export first needs it.
        /// </summary>
        private IComponentDataService ComponentDataService => _componentDataService.Value;

        /// <summary>
        /// The library check only logs warnings, so construction continues even when the native
        /// DLLs are missing.
        /// </summary>
        public RockwellExportService(ILazyRequest<IServiceProvider> serviceProvider,
            ILazyRequest<IComponentDataService> componentDataService, Func<IHost, Guid, Task<ITool>> localToolProvider,
            IRockwellExportWrapperFactory wrapperFactory)
        {
            CheckLibrariesExist();

            _engWrapper = wrapperFactory.GetWrapper();
            _serviceProvider = serviceProvider;
            _componentDataService = componentDataService;
            _localToolProvider = localToolProvider;
        }

        private static void CheckLibrariesExist()
        {
            CheckLibraryExist("x64");
            CheckLibraryExist("x86");
        }

        /// <summary>
        /// Looks for FirmwareLibrary.dll in a subfolder named after the architecture, next to this
        /// assembly's location. Any failure, including a null directory, is logged as a warning and
        /// never thrown.
        /// </summary>
        private static void CheckLibraryExist(string architecture)
        {
            try
            {
                var directoryName = Path.GetDirectoryName(new Uri(typeof(RockwellExportService).Assembly.CodeBase).LocalPath);
                if (directoryName == null)
                {
                    Logger.Warn("Unable to get plugin directory");
                    return;
                }

                var fileToLoad = Path.Combine(directoryName, architecture, nameof(FirmwareLibrary) + ".dll");
                if (!File.Exists(fileToLoad))
                {
                    Logger.Warn("Dll file not found: " + fileToLoad);
                }
            }
            catch (Exception e)
            {
                Logger.Warn("Unexpected Error when trying to locate rockwell export dll.", e);
            }
        }

        /// <summary>
        /// FileMode.Create creates the file or truncates an existing one. The stream is disposed
        /// only after the awaited export has finished writing to it.
        /// </summary>
        public async Task<IResult> Export(string filePath, IRockwellOptions options)
        {
            using (Stream exportStream = new FileStream(filePath, FileMode.Create))
            {
                return await Export(exportStream, options);
            }
        }

        /// <summary>
        /// The order matters here. Data providers must be loaded before module identifications and
        /// callbacks are built, because both read the dictionaries. Any exception is logged and
        /// returned as the unexpected-error result rather than rethrown.
        /// </summary>
        public async Task<IResult> Export(Stream exportStream, IRockwellOptions options)
        {
            try
            {
                // The wait is inside the try, so the finally's Release pairs with it on every path
                // that completes the wait.
                await _semaphore.WaitAsync();
                Logger.Debug("Start Rockwell Export");

                await InitRockwellExportDataProviders();
                var rockwellExportOptions = CreateRockwellExportOptions(options);
                var moduleIdentifications = CreateModuleIdentifications();
                var pluginCallbacks = CreatePluginCallbacks();

                // The native call receives pointers from MarshalString, so these must stay
                // allocated until it returns. The finally below frees them only afterwards.
                return CreateResult(_engWrapper.RunRockwellExport(rockwellExportOptions, moduleIdentifications, pluginCallbacks, exportStream));
            }
            catch (Exception e)
            {
                Logger.Error("Unexpected Error", e);
                return CreateResult(RockwellExportTypes.RockwellExportUnexpectedError);
            }
            finally
            {
                // Runs on success and on failure, so marshaled strings never outlive a single
                // export.
                ReleaseUnmanagedMemory();
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Collects services from every component of the filtered graph rooted at the current
        /// component. A component whose tool instance or services fail is logged and skipped, so
        /// the export goes ahead with the remaining components.
        /// </summary>
        private async Task InitRockwellExportDataProviders()
        {
            ClearExportDataProviders();

            IEnumerable<IComponent> components = ComponentDataService.ComponentGraph.GetFilteredGraph(ComponentDataService.Component.Id).Components;

            foreach (var component in components)
            {
                Logger.Debug("Retrieving export data providers for component " + component.MainEngineeringComponent.Product.OrderCode);
                try
                {
                    // Two awaits are needed: one obtains the tool instance for the component, and
                    // the second requests its instance-data service factory.
                    var instanceServiceFactory = await (await _serviceProvider.Value.GetToolInstance(component.Id, _localToolProvider))
                        .GetServiceAsync<IInstanceDataServiceFactory>();

                    var moduleServices = instanceServiceFactory.GetModuleDataServices();
                    var parameterServices = instanceServiceFactory.GetParameterDataServices();
                    var productDefinitionServices = instanceServiceFactory.GetProductDefinitionDataServices();

                    Append(_moduleServices, moduleServices);
                    Append(_parameterServices, parameterServices);
                    Append(_apddServices, productDefinitionServices);
                }
                catch (Exception e)
                {
                    Logger.Error($"Exception creating export services for the component: {component.Name}", e);
                }
            }
        }

        private void ClearExportDataProviders()
        {
            _moduleServices.Clear();
            _parameterServices.Clear();
            _apddServices.Clear();
        }

        /// <summary>
        /// Adds items keyed by their device identification. If two components report the same
        /// identification, the first one added wins and later ones are silently ignored.
        /// </summary>
        private static void Append<T, K>(Dictionary<K, T> dest, IEnumerable<T> source) where T : IHasDeviceIdentification<K>
        {
            foreach (var item in source)
            {
                if (dest.ContainsKey(item.DeviceIdentification))
                {
                    continue;
                }

                dest.Add(item.DeviceIdentification, item);
            }
        }

        /// <summary>
        /// Maps managed options to the native struct. Strings become UTF-8 pointers, enums become
        /// ints, and booleans become the chars 1 or 0. A fixed assembly size that matches no known
        /// assembly type falls back to the default assembly id.
        /// </summary>
        private RockwellExportOptions CreateRockwellExportOptions(IRockwellOptions options)
        {
            var inputAssembly = GetAssembly(options.InputAssemblySize, options.DataTypeFixed, ChannelDirection.In);
            var outputAssembly = GetAssembly(options.OutputAssemblySize, options.DataTypeFixed, ChannelDirection.Out);

            return new RockwellExportOptions
            {
                Name = MarshalString(options.Name),
                AssemblyMode = (int)options.AssemblyMode,
                AssemblyModeFixedDataType = (int)options.DataTypeFixed,
                AssemblyModeFixedInputAssembly = inputAssembly?.Id ?? (int)AssemblyOptionExtended.DefaultAssembly,
                AssemblyModeFixedOutputAssembly = outputAssembly?.Id ?? (int)AssemblyOptionExtended.DefaultAssembly,
                DevicesUsageOption = (int)options.ConfigurationAssembly,
                SelectedModules = MarshalString(options.SelectedConfigurationModules),
                Diagnosis = (int)options.StatusAssembly,
                WebServerActive = (char)(options.WebServerEnable ? 1 : 0),
                WebServerWriteAccess = (char)(options.WebServerWriteAccess ? 1 : 0),
                SnmpEnabled = (char)(options.SnmpEnable ? 1 : 0),
                IpAddress = MarshalString(options.IpAddress)
            };
        }

        /// <summary>
        /// Picks the first known assembly type whose size, direction and fixed data type all match,
        /// or returns null when none does.
        /// </summary>
        private AssemblyType GetAssembly(int assemblySize, RockwellDatatypesFixed dataType, ChannelDirection direction)
        {
            return AssemblyType.Values().FirstOrDefault(x => (long)x.Size == assemblySize && x.Direction == direction &&
                                                             x.DataType == dataType);
        }

        /// <summary>
        /// A null string is passed as a null pointer. Otherwise the UTF-8 bytes are copied into a
        /// buffer one byte longer and ended with a zero byte. For example, "Ab" allocates 3 bytes:
        /// 'A', 'b', 0.
        /// </summary>
        private IntPtr MarshalString(string s)
        {
            if (s == null)
            {
                return IntPtr.Zero;
            }

            var utf8Bytes = Encoding.UTF8.GetBytes(s);

            var unmanagedMemory = Marshal.AllocHGlobal(utf8Bytes.Length + 1);
            // The pointer is recorded before the copy, so it is still freed if a later step
            // throws.
            _unmanagedMemory.Add(unmanagedMemory);
            Marshal.Copy(utf8Bytes, 0, unmanagedMemory, utf8Bytes.Length);
            Marshal.WriteByte(unmanagedMemory, utf8Bytes.Length, 0);

            return unmanagedMemory;
        }

        /// <summary>
        /// Builds one identification per module-service key, in dictionary key order. A key with no
        /// product-definition service throws KeyNotFoundException, which Export turns into the
        /// unexpected-error result.
        /// </summary>
        private ApModuleIdentification[] CreateModuleIdentifications()
        {
            var rockwellModules = new ApModuleIdentification[_moduleServices.Count];
            var i = 0;
            foreach (var apAddress in _moduleServices.Keys)
            {
                rockwellModules[i] =
                    CreateModuleIdentification(_moduleServices[apAddress], _apddServices[apAddress]);
                i++;
            }

            return rockwellModules;
        }

        /// <summary>
        /// Diagnostic channels are counted in both the input and the output totals, in both channel
        /// count and byte size. For example, 2 inputs, 1 output and 1 diag channel give 3 input
        /// channels and 2 output channels.
        /// </summary>
        private ApModuleIdentification CreateModuleIdentification(IModuleDataService moduleDataService, IProductDefinitionDataService productDefinitionDataService)
        {
            Logger.Debug($"Creating module identification for {moduleDataService.OrderCode}/{moduleDataService.PartNumber}");

            var channels = productDefinitionDataService.GetChannelData().ToList();

            IEnumerable<IChannelData> inputChannels = channels.Where(x => x.Direction == ChannelDirection.In);
            IEnumerable<IChannelData> outputChannels = channels.Where(x => x.Direction == ChannelDirection.Out);
            IEnumerable<IChannelData> diagChannels = channels.Where(x => x.Direction == ChannelDirection.Diag);

            return new ApModuleIdentification
            {
                ModuleCode = moduleDataService.ModuleCode,
                InputChannelCount = (ushort)(inputChannels.Count() + diagChannels.Count()),
                OutputChannelCount = (ushort)(outputChannels.Count() + diagChannels.Count()),
                InputSize = (ushort)(CalcChannelSize(inputChannels) + CalcChannelSize(diagChannels)),
                OutputSize = (ushort)(CalcChannelSize(outputChannels) + CalcChannelSize(diagChannels)),
                StartupParameterSize = moduleDataService.StartupParameterSize,
                OrderCode = moduleDataService.OrderCode,
                FieldBusSerialNumber = moduleDataService.FieldbusSerialNumber,
                ProductKey = moduleDataService.ProductKey,
                PartNumber = moduleDataService.PartNumber
            };
        }

        /// <summary>
        /// Sums channel bit widths and rounds up to bytes. For example, 1 + 1 + 1 + 16 = 19 bits,
        /// and 19 / 8 = 2.375, which rounds up to 3. The ushort cast wraps totals above 65535
        /// bytes.
        /// </summary>
        private ushort CalcChannelSize(IEnumerable<IChannelData> channels)
        {
            var fieldbusSize = 0m;
            foreach (var channel in channels)
            {
                fieldbusSize += channel.Bits;
            }

            return (ushort)Math.Ceiling(fieldbusSize / 8);
        }

        /// <summary>
        /// Method-group delegates bound to this instance, so the callbacks read the dictionaries
        /// filled for the current export.
        /// </summary>
        private PluginCallbacks CreatePluginCallbacks()
        {
            ApddRawDataCallback apddCb = ApddRawDataCallbackFunction;
            ParameterValueCallback parameterCb = ParameterValueCallbackFunction;
            LoggingCallback loggingCb = LoggingCallbackFunction;

            return new PluginCallbacks
            {
                ApddRawDataCallback = apddCb, ParameterValueCallback = parameterCb, LoggingCallback = loggingCb
            };
        }

        /// <summary>
        /// Called by native code to fill a buffer it owns with one parameter's bytes. Every failure
        /// becomes a result code instead of an exception. A missing service or parameter returns
        /// the general error. A value longer than bufferSize returns insufficient-buffer and leaves
        /// dataLength unchanged. For example, 6 bytes against a 4-byte buffer is refused.
        /// </summary>
        private int ParameterValueCallbackFunction(ushort apAddress, ushort parameterId, ushort parameterInstance, IntPtr data,
            ushort bufferSize, ref ushort dataLength)
        {
            try
            {
                if (!_moduleServices.TryGetValue(apAddress, out var moduleDataService))
                {
                    Logger.Warn(
                        $"Unable to retrieve moduleDataService when trying to get the parameter {parameterId}/{parameterInstance} for device {apAddress}.");
                    return ModuleResult.ModuleResultError;
                }

                if (!_parameterServices.TryGetValue(apAddress, out var parameterDataService))
                {
                    Logger.Warn(
                        $"Unable to retrieve parameterDataService when trying to get the parameter {parameterId}/{parameterInstance} for device {apAddress}.");
                    return ModuleResult.ModuleResultError;
                }

                IParameterData parameter = parameterDataService.GetParameter(parameterId, parameterInstance);
                if (parameter == null)
                {
                    Logger.Error($"Parameter {parameterId}/{parameterInstance} not found for module {moduleDataService.OrderCode}");
                    return ModuleResult.ModuleResultError;
                }
                var parameterData = parameter.Data;

                if (parameterData.Length > bufferSize)
                {
                    return ModuleResult.ModuleResultErrorInsufficientBuffer;
                }

                // dataLength is set before the copy, so if the copy throws, the caller still sees
                // the new length alongside the error result.
                dataLength = (ushort)parameterData.Length;
                Marshal.Copy(parameterData, 0, data, parameterData.Length);

                return ModuleResult.ModuleResultSuccess;
            }
            catch (Exception e)
            {
                Logger.Error($"Error when trying to get the parameter {parameterId}/{parameterInstance} for device {apAddress}.", e);
                return ModuleResult.ModuleResultError;
            }
        }

        private void ApddRawDataCallbackFunction(ushort moduleCode, IntPtr data, ref ushort dataLength)
        {
            // Maps the module code back to an AP address through the first module service with
            // that code. If no module matches, apAddress is null, the lookup below finds nothing,
            // and the zero-length branch is taken.
            ushort? apAddress = _moduleServices.Values.FirstOrDefault(s => s.ModuleCode == moduleCode)?.DeviceIdentification;
            var apddData = _apddServices.Values.FirstOrDefault(x => x.DeviceIdentification == apAddress)
                ?.GetProductDefinitionRawData();

            // Like the parameter callback, this one must not throw into native code; missing data
            // for a module code is logged and reported as a zero length.
            if (apddData == null || apddData.Length == 0)
            {
                Logger.Error("No APDD data found for module code " + moduleCode);
                dataLength = 0;
                return;
            }

            // Copies the whole raw data into the native buffer; no buffer size is passed to this
            // callback.
            Marshal.Copy(apddData, 0, data, apddData.Length);
            dataLength = (ushort)apddData.Length;
        }

        /// <summary>
        /// Forwards native log messages by level. Verbose and Debug both go to Debug, and any
        /// unrecognized level is logged as Info.
        /// </summary>
        private void LoggingCallbackFunction(int logLevel, string msg)
        {
            switch (logLevel)
            {
                default:
                    FwLogger.Info(msg);
                    break;
                case LoggingLevels.Error:
                    FwLogger.Error(msg);
                    break;
                case LoggingLevels.Warning:
                    FwLogger.Warn(msg);
                    break;
                case LoggingLevels.Info:
                    FwLogger.Info(msg);
                    break;
                case LoggingLevels.Debug:
                    FwLogger.Debug(msg);
                    break;
                case LoggingLevels.Verbose:
                    FwLogger.Debug(msg);
                    break;
            }
        }

        /// <summary>
        /// Success returns only a flag and message. Every failure also carries the raw native code
        /// in ResultCode, and codes with no specific text get the generic failure message.
        /// </summary>
        private static IResult CreateResult(int result)
        {
            switch (result)
            {
                case RockwellExportTypes.RockwellExportSuccessful:
                    return new RockwellExportResult
                    {
                        Successful = true,
                        Message = "Rockwell export successful."
                    };

                default:
                    string errorMessage;

                    switch (result)
                    {
                        case RockwellExportTypes.RockwellExportConfDataDoesNotFitConfAssembly:
                            errorMessage =
                                "Rockwell export failed. Configuration data does not fit into configuration assembly.";
                            break;

                        case RockwellExportTypes.RockwellExportTooManyMembers:
                            errorMessage =
                                "Rockwell export failed. Too many data type members (channels), only 511 members are allowed in Rockwell the environment.";
                            break;

                        case RockwellExportTypes.RockwellExportUnableToCreateRootNode:
                            errorMessage = "Rockwell export failed. Unable to create the root node.";
                            break;

                        case RockwellExportTypes.RockwellExportMemoryError:
                            errorMessage = "Rockwell export failed. Error allocating memory.";
                            break;

                        case RockwellExportTypes.RockwellExportDefaultError:
                            errorMessage = "Rockwell export failed. Unexpected error during execution of export.";
                            break;

                        case RockwellExportTypes.RockwellExportUnexpectedError:
                            errorMessage = "Rockwell export failed. Unexpected error during Rockwell export process.";
                            break;

                        case RockwellExportTypes.RockwellExportUnableToReadData:
                            errorMessage =
                                "Rockwell export failed. Unable to read data from buffer. The buffer was null, empty or whitespace.";
                            break;

                        case RockwellExportTypes.RockwellExportUnableToCreateFile:
                            errorMessage =
                                "Rockwell export failed. Unable to read data from buffer.";
                            break;

                        case RockwellExportTypes.RockwellExportTemplateNotInitialized:
                            errorMessage =
                                "Rockwell export failed. Buffer was not initialized by FirmwareLibrary.";
                            break;

                        case RockwellExportTypes.RockwellExportConfNameTooLong:
                            errorMessage =
                                "Rockwell export failed. Name longer than 20 characters.";
                            break;

                        case RockwellExportTypes.RockwellExportConfNameContainsLastUnderscore:
                            errorMessage =
                                "Rockwell export failed. Name ends with underscore.";
                            break;

                        case RockwellExportTypes.RockwellExportConfNameContainsDoubleUnderscore:
                            errorMessage =
                                "Rockwell export failed. Name contains multiple underscores in a row.";
                            break;

                        case RockwellExportTypes.RockwellExportConfNameContainsInvalidChars:
                            errorMessage =
                                "Rockwell export failed. Name contains invalid characters.";
                            break;

                        case RockwellExportTypes.RockwellExportFailedPayloadTooLarge:
                            errorMessage =
                                "Rockwell export failed. IO size is too large! Only 500 bytes of inputs / 496 bytes of outputs are allowed in Rockwell environment.";
                            break;

                        // Both values map to the same invalid-assembly message.
                        case -22:
                        case 305:
                            errorMessage =
                                "Rockwell export failed. Invalid input or output assembly.";
                            break;
                        default:
                            errorMessage = "Rockwell export failed.";
                            break;
                    }

                    return new RockwellExportResult
                    {
                        Successful = false,
                        Message = errorMessage,
                        ResultCode = result
                    };
            }
        }

        /// <summary>
        /// Frees every tracked pointer and empties the list, so a second call does nothing.
        /// </summary>
        private void ReleaseUnmanagedMemory()
        {
            if (_unmanagedMemory.Any())
            {
                foreach (var mem in _unmanagedMemory)
                {
                    Marshal.FreeHGlobal(mem);
                }

                _unmanagedMemory.Clear();
            }
        }

        /// <summary>
        /// Frees memory and drops all references. A later Export then fails inside its try and
        /// returns the unexpected-error result.
        /// </summary>
        public void Dispose()
        {
            ReleaseUnmanagedMemory();
            ClearExportDataProviders();
            _componentDataService = null;
            _engWrapper = null;
            _serviceProvider = null;
            _localToolProvider = null;
        }
    }
}
