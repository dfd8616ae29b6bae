/*
 * Builds and caches engineering product data for device components, looked up by order code or
 * module code and derived from the latest device description for the current UI culture. A lookup
 * first checks the in-memory cache; on a miss it loads the product definition, fills a new data
 * object step by step (part number, vendor, icon markup, connectors with identification parameters
 * and actions, internal connections, export formats and types, product family) and caches it.
 * Failures during that build are logged and turned into an error result rather than thrown. Export
 * formats and types can also be queried directly; these queries reuse the cached build.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Common.Properties;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.Tool.ToolToToolContractAgreements;
using ConnectionTypes = Zallevia.Tool.ToolToToolContractAgreements.ConnectionTypes;
using ParameterName = Zallevia.Tool.ToolToToolContractAgreements.ParameterName;

namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
{
    public class EngineeringProductDataProvider : DisposableBase, IEngineeringProductDataProvider
    {
        /// <summary>
        /// Shared static logger, used by every method here; calls mostly go through the
        /// null-conditional operator so a missing logger only drops messages.
        /// </summary>
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(EngineeringProductDataProvider));
        private ILogAdapter _logger;

        private readonly ILazyRequest<IApDeviceDescriptionProxy> _apDeviceDescriptionProxy;
        private readonly ILazyRequest<IXamlMarkupProvider> _xamlMarkupProvider;
        private readonly ILazyRequest<ICodesysDeviceIdentificationFactory> _codesysDeviceIdentificationFactory;
        /// <summary>
        /// Cache of built products keyed by order code with the default string comparer, so keys
        /// are case-sensitive: two casings of one order code are built and stored separately.
        /// Entries are added but never removed.
        /// </summary>
        private readonly Dictionary<string, EngineeringProductData> _engineeringProducts;

        public EngineeringProductDataProvider(
            ILazyRequest<IApDeviceDescriptionProxy> apDeviceDescriptionProxy,
            ILazyRequest<IXamlMarkupProvider> xamlMarkupProvider,
            [NotNull] ILazyRequest<ICodesysDeviceIdentificationFactory> codesysDeviceIdentificationFactory)
        {
            // Each dependency is checked for null once here; the Value of each lazy request is
            // only resolved when a build or query needs it.
            _apDeviceDescriptionProxy = apDeviceDescriptionProxy ?? throw new ArgumentNullException(nameof(apDeviceDescriptionProxy));
            _xamlMarkupProvider = xamlMarkupProvider ?? throw new ArgumentNullException(nameof(xamlMarkupProvider));
            _codesysDeviceIdentificationFactory = codesysDeviceIdentificationFactory ?? throw new ArgumentNullException(nameof(codesysDeviceIdentificationFactory));

            _engineeringProducts = new Dictionary<string, EngineeringProductData>();
            // Public and settable, so a different connector factory can be swapped in; it only
            // affects products built after the swap, since cached entries are not rebuilt.
            ConnectorDataFactory = new ConnectorDataFactory();
        }

        public ILazyRequest<ILogging> Logging { get; set; }

        public ConnectorDataFactory ConnectorDataFactory { get; set; }

        /// <summary>
        /// Gets the engineering product for the specified order code.
        /// </summary>
        /// <param name="orderCode">The order code.</param>
        /// <remarks>The engineering product data from the cache might be outdated. There is no way
        /// to flush the cache atm. A new engineering product data object will only be created if it does not yeat exist.
        /// Create product resources and use them first in case of time critical functionality.</remarks>
        public EngineeringProductData GetEngineeringProductData(string orderCode)
        {
            // Returns only the data part of the result, so any warning or error message recorded
            // during the build is not visible to callers of this overload.
            return GetEngineeringProductDataResult(orderCode).EngineeringProductData;
        }

        /// <summary>
        /// Gets the engineering product for the specified order code.
        /// </summary>
        /// <param name="orderCode">The order code.</param>
        /// <remarks>The engineering product data from the cache might be outdated. There is no way
        /// to flush the cache atm. A new engineering product data object will only be created if it does not yeat exist.
        /// Create product resources and use them first in case of time critical functionality.</remarks>
        public IEngineeringProductDataResult GetEngineeringProductDataResult(string orderCode)
        {
            IEngineeringProductDataResult engineeringProductDataResult;
            try
            {
                EngineeringProductData engineeringProductData;
                // A cache hit is always reported as Success, even if the first build of this entry
                // recorded a warning or an error; those messages are only returned by the call
                // that performed the build.
                if (_engineeringProducts.TryGetValue(orderCode, out engineeringProductData))
                {
                    return EngineeringProductDataResult.Success(engineeringProductData);
                }

                // A null order code makes the dictionary lookup above throw ArgumentNullException,
                // which lands in the catch below and yields an error result. The final argument
                // passed here is true for every lookup in this class.
                var apDeviceDescription = _apDeviceDescriptionProxy.Value.GetLatestApDeviceDescriptionForCulture(orderCode, CultureInfo.CurrentUICulture, true);
                engineeringProductDataResult = CreateEngineeringProductData(orderCode, apDeviceDescription.ProductDefinition);
                // Caching happens only after the build returns without throwing, so a thrown
                // failure leaves no entry and the next call retries the build. Builds that merely
                // set an error on the result (missing markup, for example) are still cached.
                _engineeringProducts.Add(orderCode, engineeringProductDataResult.EngineeringProductData);
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, goes to the log, while the
                // returned result carries only the exception message.
                var msg = $"Failed to create engineering product for order code: {orderCode}\n{ex}";
                Logger?.Error(msg);
                engineeringProductDataResult = EngineeringProductDataResult.Error(ex.Message);
            }

            return engineeringProductDataResult;
        }

        /// <summary>
        /// Unlike the order code overload, this path has no try/catch, so an exception from the
        /// description lookup reaches the caller. A null description or a blank order code yields
        /// null instead.
        /// </summary>
        public EngineeringProductData GetEngineeringProductData(uint moduleCode, string fallBackPartNumber = null)
        {
            var apDeviceDescription = _apDeviceDescriptionProxy.Value.GetLatestApDeviceDescriptionForCulture(moduleCode, CultureInfo.CurrentUICulture, true, fallBackPartNumber);
            if (apDeviceDescription == null)
            {
                Logger.Warn($"Could not retrieve latest device description for device with module code {moduleCode} and culture {CultureInfo.CurrentUICulture}");
                return null;
            }

            // Uses the order code of the first variant definition, then delegates to the order
            // code overload so both lookups share one cache entry.
            var orderCode = ProductDefinitionExtensions.GetVariantDefinitions(apDeviceDescription.ProductDefinition).FirstOrDefault().GetOrderCode();
            if (string.IsNullOrWhiteSpace(orderCode))
            {
                return null;
            }

            return GetEngineeringProductData(orderCode);
        }

        public IReadOnlyList<ConnectorData> GetConnectorData(string orderCode)
        {
            // GetEngineeringProductData can return null data after a failed build, so an empty
            // list is returned then.
            if (!_engineeringProducts.TryGetValue(orderCode, out var engineeringProductData))
            {
                // Builds and caches the product on a miss; a failed build gives null data, and the
                // fallback below then applies.
                engineeringProductData = GetEngineeringProductData(orderCode);
            }

            return engineeringProductData?.Connectors ?? new List<ConnectorData>();
        }

        public IReadOnlyList<string> GetSupportedExportFormats(string orderCode)
        {
            // The description is fetched here in addition to the product data because format
            // detection needs the raw product definition; both must be present or an empty list is
            // returned.
            var apDeviceDescription = _apDeviceDescriptionProxy.Value.GetLatestApDeviceDescriptionForCulture(orderCode, CultureInfo.CurrentUICulture, true);
            var productData = GetEngineeringProductData(orderCode);
            if (apDeviceDescription == null || productData == null)
            {
                Logger?.Warn($"Could not determine supported export formats for order code: {orderCode}");
                return Array.Empty<string>();
            }

            // Recomputes the formats from the definition instead of reading the ExportFormats
            // parameter stored during the build; both use the same private method, so they agree.
            return GetSupportedExportFormats(productData, apDeviceDescription.ProductDefinition);
        }

        public IReadOnlyList<string> GetSupportedExportTypes(string orderCode)
        {
            var productData = GetEngineeringProductData(orderCode);
            return GetSupportedExportTypes(productData);
        }

        /// <summary>
        /// Adds identification parameters to one connector and handles three cases: an EC slave
        /// gets a pattern on its EtherCAT out connector, a non-master gets two parameters on its AP
        /// IN connector, and an AP master gets nothing here.
        /// </summary>
        private void AddConnectorParameters(uint moduleCode, EngineeringProductData productData)
        {
            if (productData.IsEcSlave())
            {
                // PartNumber is written as a decimal string of a uint during the build, so parsing
                // normally succeeds; a part number of 0 parses too and gives the pattern
                // "^1D_00000000".
                if (!uint.TryParse(productData.PartNumber, out var partNumber))
                {
                    throw new Exception($"Invalid PartNumber format: {productData.PartNumber}. AP-Plugin is unable to calculate Codesys-Device-Identification for this EC-Slave.");
                }

                // "X8" formats as eight uppercase hexadecimal digits with leading zeros; for
                // example part number 1234 becomes "000004D2", giving the pattern "^1D_000004D2".
                var deviceIdentificationRegex = partNumber.ToString("X8");
                SetDeviceIdentificationRegex(productData, $"^1D_{deviceIdentificationRegex}");
                return;
            }

            var isMaster = productData.IsApMasterComponent();
            if (!isMaster)
            {
                var apInConnTmp = productData.GetApInConnector();
                if (apInConnTmp == null)
                {
                    Logger?.Debug($"Skipping setting of connector parameters for product: {productData.OrderCode}. Has no AP IN connector.");
                    return;
                }

                // The factory returns a device type and an id filter as out values; the filter is
                // anchored with "^" and then formatted together with the type into the single
                // identification string.
                _codesysDeviceIdentificationFactory.Value.CreateApEtherCatModuleDeviceIdentification(moduleCode, out var deviceType, out var deviceIdFilter);
                var apDeviceIdentificationRegex = $"^{deviceIdFilter}";
                var codesysDeviceIdentification = _codesysDeviceIdentificationFactory.Value.GetParameterSetFormattedCodesysDeviceIdentification(deviceType, apDeviceIdentificationRegex);
                var codesysApDeviceIdentification = _codesysDeviceIdentificationFactory.Value.CreateApDeviceIdentification(moduleCode);
                var apParam = new ParameterData<string>(ParameterName.CodesysDeviceIdentification);
                apParam.SetValue(codesysDeviceIdentification);
                // The plural parameter holds both the formatted identification and the AP device
                // identification created from the module code, in that order; the singular one
                // holds only the first.
                var codesysAndApIdentificationParam = new ParameterData<string[]>(ParameterName.CodesysDeviceIdentifications);
                codesysAndApIdentificationParam.SetValue(new[] { codesysDeviceIdentification, codesysApDeviceIdentification });

                // The connector may come without a parameter set, so one is created on first use
                // before the two parameters are added.
                apInConnTmp.ParameterSet ??= new ParameterSetData();
                apInConnTmp.ParameterSet.Add(apParam);
                apInConnTmp.ParameterSet.Add(codesysAndApIdentificationParam);
            }
        }

        private void SetDeviceIdentificationRegex(EngineeringProductData productData, string ecSlaveIdRegex)
        {
            // First throws InvalidOperationException if there is no EtherCAT connector with the
            // ECOut role; on the build path that exception ends in the error result of
            // GetEngineeringProductDataResult and nothing is cached.
            var ec2Out = productData.Connectors.First(
                x => x.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId && x.Role == ConnectorRole.ECOut);

            // The device type here is the fixed value 0x41, and the regex passed in is used as it
            // stands.
            var codesysDeviceIdentification = _codesysDeviceIdentificationFactory.Value.GetParameterSetFormattedCodesysDeviceIdentification(0x41, ecSlaveIdRegex);

            var eCatParam = new ParameterData<string>(ParameterName.CodesysDeviceIdentification);
            eCatParam.SetValue(codesysDeviceIdentification);

            ec2Out.ParameterSet ??= new ParameterSetData();
            ec2Out.ParameterSet.Add(eCatParam);
        }

        private IReadOnlyList<string> GetSupportedExportFormats(EngineeringProductData productData, IProductDefinition interpreter)
        {
            bool shallBeL5X;
            // For schema versions above 13 the decision comes from the definition's own fieldbus
            // port definitions (any EtherNetIp type); older schemas fall back to checking two
            // order code prefixes.
            if (interpreter.GetProductDefinitionSchemaFileVersion() > 13)
            {
                var fieldbusPortDefs = interpreter.GetFieldbusPortDefinitions().Select(CreateOrderedFieldbusPortDefinitionFrom);
                shallBeL5X = fieldbusPortDefs.Any(x => x.Type == FieldbusType.EtherNetIp);
            }
            else
            {
                shallBeL5X = productData.OrderCode.StartsWith("CPX-AP-I-EP") || productData.OrderCode.StartsWith("CPX-AP-A-EP");
            }

            // Both branches return a single "key, description" entry, so callers always receive
            // exactly one format; the L5X entry is returned only when the product is an AP master
            // and the EtherNetIp check holds.
            if (productData.IsApMasterComponent() && shallBeL5X)
            {
                return new[] { "l5x, Rockwell L5X" };
            }

            return new[] { "binary, .NET binary serialization" };
        }

        /// <summary>
        /// The list is never empty: a master gets two entries, any other product three, and both
        /// end with the online parameter comparison type.
        /// </summary>
        private IReadOnlyList<string> GetSupportedExportTypes(EngineeringProductData productData)
        {
            var exportTypes = new List<string>();
            if (productData.IsApMasterComponent())
            {
                exportTypes.Add(nameof(DataExportTypes.EcStartupParameterDataExport));
            }
            else
            {
                exportTypes.Add(nameof(DataExportTypes.L5XDeviceDataExport));
                exportTypes.Add(nameof(DataExportTypes.EcStartupParameterDataExport));
            }

            // With the joining in AddSupportedExportTypes, a master for example ends up with
            // "EcStartupParameterDataExport;OnlineParameterComparisonData".
            exportTypes.Add(nameof(DataExportTypes.OnlineParameterComparisonData));

            return exportTypes;
        }

        /// <summary>
        /// Steps run in a fixed order on one result object. Missing markup and failed connector
        /// creation are recorded as errors on the result without stopping the build; any thrown
        /// exception aborts the whole build and is handled by the caller.
        /// </summary>
        private IEngineeringProductDataResult CreateEngineeringProductData(string orderCode, IProductDefinition productDefinition)
        {
            Logger?.Debug($"Creating engineering product for order code: {orderCode} ...");

            var partNumber = FindPartNumber(orderCode, productDefinition);
            var engineeringProductDataResult = CreateEngineeringProductDataResult(orderCode, productDefinition, partNumber);
            AddXamlMarkup(engineeringProductDataResult, orderCode, productDefinition);
            // Connectors are set before the export steps run, and AddConnectors itself reads them
            // back to attach parameters, actions and internal connections.
            AddConnectors(engineeringProductDataResult, orderCode, productDefinition);
            AddSupportedExportFormats(engineeringProductDataResult, productDefinition);
            AddSupportedExportTypes(engineeringProductDataResult);
            AddProductFamilyParameter(engineeringProductDataResult, productDefinition);

            Logger?.Debug($"Created engineering product for order code: {orderCode}");
            return engineeringProductDataResult;
        }

        /// <summary>
        /// An exact order code match on a variant wins and ends the loop. A match in a variant's
        /// alternative order information is stored but the loop continues, so a later variant
        /// matching exactly or by alternative overrides it. If variant A has the code as an
        /// alternative with part 10 and variant B lists it as its own code with part 20, the result
        /// is 20. Comparison ignores case; no match returns 0.
        /// </summary>
        private static uint FindPartNumber(string orderCode, IProductDefinition productDefinition)
        {
            uint partNumber = 0;

            foreach (var variantDefinition in productDefinition.GetVariantDefinitions())
            {
                if (string.Equals(variantDefinition.GetOrderCode(), orderCode, StringComparison.OrdinalIgnoreCase))
                {
                    partNumber = variantDefinition.GetPartNumber();
                    break;
                }

                if (variantDefinition.GetAlternativeOrderInformation().Any())
                {
                    var alternateOrderInformation = variantDefinition.GetAlternativeOrderInformation().FirstOrDefault(i => string.Equals(i.OrderCode, orderCode, StringComparison.OrdinalIgnoreCase));
                    if (alternateOrderInformation != null)
                    {
                        partNumber = alternateOrderInformation.PartNumber;
                    }
                }
            }

            return partNumber;
        }

        private EngineeringProductDataResult CreateEngineeringProductDataResult(string orderCode, IProductDefinition productDefinition, uint partNumber)
        {
            var engineeringProductData = new EngineeringProductData
            {
                OrderCode = orderCode,
                PartNumber = $"{partNumber}",
                Vendor = GetVendor(productDefinition.GetVendorID().GetValueOrDefault()),
                Connectors = new List<ConnectorData>(),
                ParameterSet = new ParameterSetData(),
            };

            var result = EngineeringProductDataResult.Success(engineeringProductData);

            // A part number of 0 is treated as "not found": the result stays Success but carries a
            // warning, and the build continues.
            if (partNumber == 0)
            {
                var msg = $"No valid PartNumber found for order code: {orderCode}";
                Logger?.Warn(msg);
                result.SetWarning(msg);
            }

            // The module class is always taken from the default variant, not from the variant that
            // matched the order code.
            result.EngineeringProductData.ParameterSet.Add(new ParameterData<byte>(EngineeringProductParameterNames.ModuleClass, productDefinition.GetDefaultVariantDefinition().GetModuleClass()));
            return result;
        }

        private void AddXamlMarkup(EngineeringProductDataResult engineeringProductDataResult, string orderCode, IProductDefinition productDefinition)
        {
            // The lookup uses both the product family and the order code; on a miss IconMarkup
            // stays unset and the result is marked as an error, yet the product is still built and
            // cached.
            if (_xamlMarkupProvider.Value.TryGetXamlMarkup(productDefinition.GetProductFamily(), orderCode, out var xamlMarkup))
            {
                engineeringProductDataResult.EngineeringProductData.IconMarkup = xamlMarkup;
            }
            else
            {
                var msg = $"No XAML markup found for order code: {orderCode}";
                Logger?.Warn(msg);
                engineeringProductDataResult.SetError(msg);
            }
        }

        private void AddConnectors(EngineeringProductDataResult engineeringProductDataResult, string orderCode, IProductDefinition productDefinition)
        {
            // The out list is created before any other work inside the called method, so the
            // selection below still has a list to work on even in the error branch.
            if (!TryCreateConnectorData(orderCode, productDefinition, out var engConnectorsWithPortTypes))
            {
                var msg = $"Failed to create connectors for order code: {orderCode}";
                Logger?.Error(msg);
                engineeringProductDataResult.SetError(msg);
            }

            // Only the connector halves of the pairs are stored on the product; the port
            // definitions are kept locally for building internal connections below.
            var engConnectors = engConnectorsWithPortTypes.Select(x => x.Key).ToList();
            engineeringProductDataResult.EngineeringProductData.Connectors = engConnectors;

            // Needs the connectors assigned above, since it looks up specific connectors on the
            // product data.
            AddConnectorParameters(productDefinition.GetDefaultVariantDefinition().GetModuleCode(), engineeringProductDataResult.EngineeringProductData);
            if (engineeringProductDataResult.EngineeringProductData.IsApMasterComponent())
            {
                UpdateApBusInterfaceApConnectorActions(engineeringProductDataResult.EngineeringProductData);
            }

            if (engineeringProductDataResult.EngineeringProductData.IsEcSlave())
            {
                UpdateEcBusInterfaceEcConnectorActions(engineeringProductDataResult.EngineeringProductData);
            }

            // Connections are only assigned when at least one was created, so a product without
            // internal connections keeps whatever Connections value it had before.
            var connData = CreateInternalConnections(engConnectorsWithPortTypes);
            if (connData.Any())
            {
                engineeringProductDataResult.EngineeringProductData.Connections = connData.ToList();
            }
        }

        private void AddSupportedExportFormats(EngineeringProductDataResult engineeringProductDataResult, IProductDefinition productDefinition)
        {
            var supportedExportFormats = GetSupportedExportFormats(engineeringProductDataResult.EngineeringProductData, productDefinition);
            if (supportedExportFormats.Any())
            {
                // Entries are joined with ";" into one string parameter; the single format entry
                // keeps its inner comma, for example "binary, .NET binary serialization".
                var supportedExportFmts = new ParameterData<string>(ParameterName.ExportFormats, string.Join(";", supportedExportFormats));
                engineeringProductDataResult.EngineeringProductData.ParameterSet.Add(supportedExportFmts);
            }
        }

        private void AddSupportedExportTypes(EngineeringProductDataResult engineeringProductDataResult)
        {
            var supportedExportTypes = GetSupportedExportTypes(engineeringProductDataResult.EngineeringProductData);
            if (supportedExportTypes.Any())
            {
                var supportedExpTypes = new ParameterData<string>(ParameterName.ExportTypes, string.Join(";", supportedExportTypes));
                engineeringProductDataResult.EngineeringProductData.ParameterSet.Add(supportedExpTypes);
            }
        }

        private static void AddProductFamilyParameter(EngineeringProductDataResult engineeringProductDataResult, IProductDefinition productDefinition)
        {
            // The product family is stored as it comes from the definition, the same value used
            // for the markup lookup.
            var productFamilyParameter = new ParameterData<string>(ParameterName.ProductFamily, productDefinition.GetProductFamily());
            engineeringProductDataResult.EngineeringProductData.ParameterSet.Add(productFamilyParameter);
        }

        /// <summary>
        /// Creates the a connector to connector connection between gateway connectors.
        /// </summary>
        /// <param name="gwInConnector">The gw in connector.</param>
        /// <param name="gwOutConnector">The gw out connector.</param>
        private static ConnectionData CreateGatewayConnection(ConnectorData gwInConnector, ConnectorData gwOutConnector)
        {
            // Unlike connections from CreateInternalConnection, this one is marked Internal in its
            // attributes.
            return new ConnectionData
            {
                SourceConnector = gwInConnector,
                TargetConnector = gwOutConnector,
                Attributes = ConnectionAttributes.Internal,
            };
        }

        /// <summary>
        /// Creates the inner connections of the device connection point.
        /// </summary>
        private IList<ConnectionData> CreateInternalConnections(
            IReadOnlyList<KeyValuePair<ConnectorData, ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.IPortDefinition>> engProductConnectors)
        {
            var connections = new List<ConnectionData>();
            // AP and EtherCAT connectors are handled separately: AP connectors get their own
            // internal links, while exactly two EtherCAT connectors form one link that is then
            // bridged to the AP side.
            var apConnectors = engProductConnectors?.Where(c => c.Key.ConnectionType == ConnectionTypes.ApConnectionTypeId).ToList();
            var apConnections = CreateInternalApConnections(apConnectors);
            if (apConnections != null)
            {
                connections.AddRange(apConnections);
            }

            var ethercatConnectors = engProductConnectors?.Where(c => c.Key.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId).ToList();
            if (ethercatConnectors != null && ethercatConnectors.Any())
            {
                // Passes every EtherCAT connector; anything other than exactly two gives null, so
                // no EtherCAT link and no bridge are added.
                var ec2OutConn = CreateInternalConnection(ethercatConnectors.Select(x => x.Key).ToArray());
                if (ec2OutConn != null)
                {
                    connections.Add(ec2OutConn);
                }

                if (apConnections != null && ec2OutConn != null)
                {
                    // The bridge target is the source of the first AP connection whose source has
                    // the ECOut role, otherwise one with the ECIn role; if neither exists, First
                    // throws and the build fails into the error result.
                    var interfaceIn = apConnections.FirstOrDefault(x => x.SourceConnector.Role == ConnectorRole.ECOut)?.SourceConnector
                                      ?? apConnections.First(x => x.SourceConnector.Role == ConnectorRole.ECIn).SourceConnector;

                    // The bridge runs from the EtherCAT link's source connector, which prefers the
                    // ECOut role, to the chosen AP connector.
                    var gwConn = CreateGatewayConnection(ec2OutConn.SourceConnector, interfaceIn);
                    connections.Add(gwConn);
                }
            }

            return connections;
        }

        private ConnectionData CreateInternalConnection(params ConnectorData[] connectors)
        {
            // Expects exactly one pair. Fewer than two returns null quietly; more than two logs an
            // error, throws only in debug builds outside build servers and unit tests, and
            // otherwise returns null.
            if (connectors.Length < 2)
            {
                return null;
            }

            if (connectors.Length > 2)
            {
                var msg = "Failed to create inner connections. Expected a single pair of related connectors.";
                Logger?.Error(msg);
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() => throw new Exception(msg));
                return null;
            }

            // The ECOut connector becomes the source when present, else the first one; for a pair
            // (ECIn, ECOut) the source is the ECOut connector and the target is the ECIn
            // connector.
            var sourceConnector = connectors.FirstOrDefault(c => c.Role == ConnectorRole.ECOut)
                                  ?? connectors[0];
            var targetConnector = connectors.First(c => c != sourceConnector);

            return new ConnectionData
            {
                SourceConnector = sourceConnector,
                TargetConnector = targetConnector,
            };
        }

        /// <summary>
        /// Fewer than two AP connectors gives null, which the caller treats as "no AP connections".
        /// </summary>
        private IReadOnlyList<ConnectionData> CreateInternalApConnections(IReadOnlyList<KeyValuePair<ConnectorData, ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.IPortDefinition>> connectors)
        {
            if (connectors.Count < 2)
            {
                return null;
            }

            var createdConnections = new List<ConnectionData>();
            // Collects the non-backplane connectors whose port type is XF20 or XF11; these are
            // linked to the XF10-type port when one exists, or to each other when none does.
            var inFirstConnectors = connectors.Where(x => !x.Key.IsBackplaneConnector() && (x.Value.PortType == ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.ApPortType.XF20 || x.Value.PortType == ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.ApPortType.XF11)).Select(y => y.Key).ToList();
            // FirstOrDefault on a key-value pair yields a default pair whose Key is null, which is
            // why a missing XF10-type port shows up as a null connector here.
            var sourceConnector = connectors.FirstOrDefault(x => x.Value.PortType == ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.ApPortType.MINUS_XF10).Key;
            if (sourceConnector != null)
            {
                // The backplane connector of type XF20 or XF11, if present, gets the first link
                // from the XF10-type source; the non-backplane ones follow in the loop below.
                var targetConnector = connectors.FirstOrDefault(x => x.Key.IsBackplaneConnector() && (x.Value.PortType == ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.ApPortType.XF20 || x.Value.PortType == ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.ApPortType.XF11)).Key;
                if (targetConnector != null)
                {
                    // create first device internal connection
                    createdConnections.Add(CreateInternalConnection(sourceConnector, targetConnector));
                }

                foreach (var inFirstConn in inFirstConnectors)
                {
                    createdConnections.Add(CreateInternalConnection(sourceConnector, inFirstConn));
                }
            }
            else
            {
                // Without an XF10-type port the first two non-backplane XF20/XF11 connectors are
                // linked; fewer than two of them makes the indexing throw and the build fails into
                // the error result.
                createdConnections.Add(CreateInternalConnection(inFirstConnectors[0], inFirstConnectors[1]));
            }

            return createdConnections;
        }

        private bool TryCreateConnectorData(
            string orderCode,
            IProductDefinition interpreter,
            out IReadOnlyList<KeyValuePair<ConnectorData, ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.IPortDefinition>> connectorData)
        {
            // Initialised first so the out value is always a list; the method returns true on
            // every path that completes.
            connectorData = new List<KeyValuePair<ConnectorData, ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.IPortDefinition>>();
            var fieldbusPortDefs = new List<ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition.IFieldbusPortDefinition>();

            // Schema versions above 13 provide fieldbus port definitions, copied with ports sorted
            // by priority; older schemas get definitions hard-coded per order code below.
            if (interpreter.GetProductDefinitionSchemaFileVersion() > 13)
            {
                fieldbusPortDefs.AddRange(interpreter.GetFieldbusPortDefinitions().Select(CreateOrderedFieldbusPortDefinitionFrom));
            }
            else
            {
                // These three port templates are shared by the branches below; each branch puts
                // its own selection of them into new fieldbus definitions.
                var xf10Port = new PortDefinition { Latency = 0, Name = "XF10", PhyMapping = 1, PortType = ApPortType.MINUS_XF10 };
                var xf20Port = new PortDefinition { Latency = 0, Name = "XF20", PhyMapping = 0, PortType = ApPortType.XF20 };
                var xf21Port = new PortDefinition { Latency = 0, Name = "XF21", PhyMapping = 1, PortType = ApPortType.XF11 };

                // Order codes are compared exactly and with case, unlike the case-insensitive
                // match in FindPartNumber; any other code falls through to the default AP slave
                // with two ports.
                if (orderCode == "CPX-AP-I-4DI-M8-3P")
                {
                    var apSlaveDef = new FieldbusPortDefinition { Type = FieldbusType.AP, Role = FieldbusRole.Slave, Ports = new List<PortDefinition> { xf10Port } };
                    fieldbusPortDefs.Add(apSlaveDef);
                }
                else if (orderCode == "CPX-AP-I-EP-M12")
                {
                    var apMasterDef = new FieldbusPortDefinition { Type = FieldbusType.AP, Role = FieldbusRole.Master, Ports = new List<PortDefinition> { xf20Port, xf21Port } };
                    // The non-AP slave definitions in these branches have empty port lists, so the
                    // factory may create few or no connectors for them.
                    var ethernetIpSlaveDef = new FieldbusPortDefinition { Type = FieldbusType.EtherNetIp, Role = FieldbusRole.Slave, Ports = new List<PortDefinition>() };
                    fieldbusPortDefs.Add(apMasterDef);
                    fieldbusPortDefs.Add(ethernetIpSlaveDef);
                }
                else if (orderCode == "CPX-AP-I-PN-M12")
                {
                    var apMasterDef = new FieldbusPortDefinition { Type = FieldbusType.AP, Role = FieldbusRole.Master, Ports = new List<PortDefinition> { xf20Port, xf21Port } };
                    var profinetSlaveDef = new FieldbusPortDefinition { Type = FieldbusType.PROFINET, Role = FieldbusRole.Slave, Ports = new List<PortDefinition>() };
                    fieldbusPortDefs.Add(apMasterDef);
                    fieldbusPortDefs.Add(profinetSlaveDef);
                }
                else if (orderCode == "CPX-AP-I-PB-M12")
                {
                    var apMasterDef = new FieldbusPortDefinition { Type = FieldbusType.AP, Role = FieldbusRole.Master, Ports = new List<PortDefinition> { xf20Port, xf21Port } };
                    var profibusSlaveDef = new FieldbusPortDefinition
                    {
                        Type = FieldbusType.PROFIBUS,
                        Role = FieldbusRole.Slave,
                        Ports = new List<PortDefinition>
                        {
                            new PortDefinition
                            {
                                // These two fieldbus ports use PhyMapping -1 and differ only in
                                // the numeric suffix of their name.
                                Latency = 0,
                                Name = Constants.ProfibusPortIdentifier + "1",
                                PhyMapping = -1,
                                ConnectorType = default(ConnectorType),
                                PortType = ApPortType.Profibus,
                                PortPriority = 0,
                            },
                            new PortDefinition
                            {
                                Latency = 0,
                                Name = Constants.ProfibusPortIdentifier + "2",
                                PhyMapping = -1,
                                ConnectorType = default(ConnectorType),
                                PortType = ApPortType.Profibus,
                                PortPriority = 0,
                            },
                        },
                    };
                    fieldbusPortDefs.Add(apMasterDef);
                    fieldbusPortDefs.Add(profibusSlaveDef);
                }
                else if (orderCode == "CPX-AP-I-EC-M12")
                {
                    var apMasterDef = new FieldbusPortDefinition { Type = FieldbusType.AP, Role = FieldbusRole.Master, Ports = new List<PortDefinition> { xf20Port, xf21Port } };
                    var etherCatSlaveDef = new FieldbusPortDefinition { Type = FieldbusType.EtherCAT, Role = FieldbusRole.Slave, Ports = new List<PortDefinition>() };
                    fieldbusPortDefs.Add(apMasterDef);
                    fieldbusPortDefs.Add(etherCatSlaveDef);
                }
                else
                {
                    var apSlaveDef = new FieldbusPortDefinition { Type = FieldbusType.AP, Role = FieldbusRole.Slave, Ports = new List<PortDefinition> { xf10Port, xf20Port } };
                    fieldbusPortDefs.Add(apSlaveDef);
                }
            }

            var portDefinitions = new List<KeyValuePair<ConnectorData, ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.IPortDefinition>>();
            // Each fieldbus definition is turned by the factory into connector and port pairs,
            // appended in definition order, so connectors of earlier definitions come first.
            foreach (var fieldbusPortDef in fieldbusPortDefs)
            {
                var connDataList = ConnectorDataFactory.Create(fieldbusPortDef);
                portDefinitions.AddRange(connDataList);
            }

            connectorData = portDefinitions;
            return true;
        }

        private static void UpdateApBusInterfaceApConnectorActions(EngineeringProductData engProduct)
        {
            var apConnectors = engProduct.Connectors.Where(x => x.ConnectionType == ConnectionTypes.ApConnectionTypeId).ToList();
            foreach (var apConnector in apConnectors)
            {
                // Actions are combined with bitwise OR, so existing flags are kept and applying
                // this twice changes nothing.
                apConnector.Actions |= ConnectorActions.ReadFirmwareVersion;
                apConnector.Actions |= ConnectorActions.ReadOrderCode;
            }
        }

        private static void UpdateEcBusInterfaceEcConnectorActions(EngineeringProductData engProduct)
        {
            // Single throws if there is no EtherCAT out connector or more than one, which aborts
            // the build into the error result.
            var ec2OutConn = engProduct.Connectors.Single(x => x.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId && x.Role == ConnectorRole.ECOut);
            ec2OutConn.Actions |= ConnectorActions.OnlineParameterComparison;
        }

        /// <summary>
        /// Only vendor id 1 maps to a named vendor; any other id, including the 0 used for a
        /// missing id, returns the fallback text and throws only in debug builds outside build
        /// servers and unit tests.
        /// </summary>
        private static string GetVendor(int vendorId)
        {
            if (vendorId == 1)
            {
                return "Zallevia";
            }

            DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() => throw new ArgumentException($"Vendor id: {vendorId} not handled yet."));
            return "Unknown vendor";
        }

        /// <summary>
        /// Copies a port definition field by field; a missing port priority becomes 0.
        /// </summary>
        private static ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.IPortDefinition CreatePortDefinitionFrom(ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.IPortDefinition portDef)
        {
            return new PortDefinition
            {
                Latency = portDef.Latency,
                Name = portDef.Name,
                PhyMapping = portDef.PhyMapping,
                PortType = portDef.PortType,
                ConnectorType = portDef.ConnectorType,
                PortPriority = portDef.PortPriority.GetValueOrDefault(),
            };
        }

        /// <summary>
        /// Copies the fieldbus definition and sorts its ports by ascending priority. OrderBy is
        /// stable, so ports with equal priority keep their input order: priorities 2, 0, 0 give the
        /// two zero-priority ports first in their original order, then the one with 2.
        /// </summary>
        private static ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition.IFieldbusPortDefinition CreateOrderedFieldbusPortDefinitionFrom(
            ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition.IFieldbusPortDefinition fieldbusPortDef)
        {
            return new FieldbusPortDefinition
            {
                Type = fieldbusPortDef.Type,
                Role = fieldbusPortDef.Role,
                Ports = fieldbusPortDef.Ports.Select(CreatePortDefinitionFrom).OrderBy(y => y.PortPriority).ToList<ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.IPortDefinition>(),
            };
        }
    }
}
