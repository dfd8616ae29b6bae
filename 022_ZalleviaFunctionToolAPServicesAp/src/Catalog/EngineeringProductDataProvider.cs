/*
 * Builds and caches EngineeringProductData descriptions of devices from an IProductDefinition,
 * keyed by the requested order code. A lookup first checks the cache. On a miss, the part number
 * is resolved across the variants and the base data is created. Then icon markup, connectors with
 * their device-identification parameters and actions, internal connections, export formats and
 * types, product family and alternative order codes are added in that order. Connectors come from
 * the definition's fieldbus port definitions, or, for schema version 13 and below, from port
 * layouts fixed per order code. Warnings and errors found along the way are recorded on the
 * result, while a thrown exception becomes an error result that is not cached.
 */
using Zallevia.Commissioning.Common;
using ConnectionTypes = Zallevia.Tool.ToolToToolContractAgreements.ConnectionTypes;
using ParameterName = Zallevia.Tool.ToolToToolContractAgreements.ParameterName;
using Zallevia.Common.Contract.Log;
using JetBrains.Annotations;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Device;
using Zallevia.ComponentData.Extensions;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription;
using Zallevia.FunctionTool.APServices.ApddHandling.Extensions;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    /// <summary>
    /// Provider that creates engineering product data once per order code and hands back the stored
    /// result on later requests; the injected interpreter manager, markup provider and
    /// identification factory are required, while ConnectorDataFactory can be replaced after
    /// construction.
    /// </summary>
    public class EngineeringProductDataProvider : DisposableBase, IEngineeringProductDataProvider
    {
        /// <summary>
        /// Shared by all instances; every use goes through the null-conditional operator, so
        /// logging is skipped if no logger is returned.
        /// </summary>
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("EngineeringProductDataProvider");

        /// <summary>
        /// Not used for interpretation here; it is only passed on to the XAML markup provider when
        /// looking up icon markup.
        /// </summary>
        private readonly IDeviceDescriptionInterpreterManager _deviceDescriptionInterpreterManager;
        private readonly IXamlMarkupProvider _xamlMarkupProvider;
        /// <summary>
        /// Builds the Codesys device identification strings written into connector parameter sets
        /// for EC slaves and non-master AP modules.
        /// </summary>
        private readonly ICodesysDeviceIdentificationFactory _codesysDeviceIdentificationFactory;
        /// <summary>
        /// Cache of the built data per order code, filled together with _engineeringProductResults;
        /// the default string comparer is case-sensitive, so order codes differing only in case are
        /// built and cached separately even though the variant lookup ignores case.
        /// </summary>
        private readonly Dictionary<string, EngineeringProductData> _engineeringProducts;
        /// <summary>
        /// Holds the full result, including any warning or error message, for the same keys as
        /// _engineeringProducts.
        /// </summary>
        private readonly Dictionary<string, IEngineeringProductDataResult> _engineeringProductResults = new Dictionary<string, IEngineeringProductDataResult>();

        /// <inheritdoc />
        public ConnectorDataFactory ConnectorDataFactory { get; set; }

        /// <summary>
        /// A null argument for any of the three dependencies throws ArgumentNullException at once.
        /// A default ConnectorDataFactory is created so that connector creation works without
        /// further setup.
        /// </summary>
        public EngineeringProductDataProvider(
            IDeviceDescriptionInterpreterManager deviceDescriptionInterpreterManager, 
            IXamlMarkupProvider xamlMarkupProvider, 
            [NotNull] ICodesysDeviceIdentificationFactory codesysDeviceIdentificationFactory)
        {
            _deviceDescriptionInterpreterManager = deviceDescriptionInterpreterManager ?? throw new ArgumentNullException(nameof(deviceDescriptionInterpreterManager));
            _xamlMarkupProvider = xamlMarkupProvider ?? throw new ArgumentNullException(nameof(xamlMarkupProvider));
            _codesysDeviceIdentificationFactory = codesysDeviceIdentificationFactory ?? throw new ArgumentNullException(nameof(codesysDeviceIdentificationFactory));

            _engineeringProducts = new Dictionary<string, EngineeringProductData>();
            ConnectorDataFactory = new ConnectorDataFactory();
        }
        
        /// <inheritdoc />
        public EngineeringProductData GetEngineeringProductData(string orderCode, IProductDefinition productDefinition)
        {
            // Only the data is passed on and the result's warning or error message is dropped;
            // callers that need those messages must use GetEngineeringProductDataResult.
            return GetEngineeringProductDataResult(orderCode, productDefinition).EngineeringProductData;
        }

        /// <inheritdoc />
        public IEngineeringProductDataResult GetEngineeringProductDataResult(string orderCode , IProductDefinition productDefinition)
        {
            IEngineeringProductDataResult engineeringProductDataResult;

            try
            {
                // A null order code makes TryGetValue throw ArgumentNullException, which the catch
                // below turns into an error result.
                if (_engineeringProducts.TryGetValue(orderCode, out var engineeringProductData))
                {
                    // Both dictionaries are filled by the same two Add calls, so the stored result
                    // is normally found; building a fresh Success result only covers a key that is
                    // present in the data cache alone.
                    return _engineeringProductResults.TryGetValue(orderCode, out var cachedResult)
                        ? cachedResult
                        : EngineeringProductDataResult.Success(engineeringProductData);
                }

                // Only results that complete without throwing are cached. A result whose data
                // carries a warning or an error set by SetWarning or SetError is still stored, and
                // later calls return the same result with its message.
                engineeringProductDataResult = CreateEngineeringProductData(orderCode, productDefinition);
                // Add throws on a duplicate key, but a key already present was returned above, so
                // it is only reached for new order codes.
                _engineeringProducts.Add(orderCode, engineeringProductDataResult.EngineeringProductData);
                _engineeringProductResults.Add(orderCode, engineeringProductDataResult);
            }
            catch (Exception ex)
            {
                string message = $"Failed to create engineering product for order code: {orderCode}\n{ex}";
                Logger?.Error(message);

                // Error results are returned without being cached, so the next call for the same
                // order code tries the whole creation again.
                engineeringProductDataResult = EngineeringProductDataResult.Error(ex.Message);
            }

            return engineeringProductDataResult;
        }

        /// <summary>
        /// Writes the Codesys device identification into the product's input connector parameter
        /// set; it reads productData.Connectors, so AddConnectors calls it only after the connector
        /// list has been assigned.
        /// </summary>
        private void AddConnectorParameters(uint moduleCode, EngineeringProductData productData)
        {
            /* For EC slaves we need to calculate the Codesys device identification
             * via registry information.
             */
            if (productData.IsEcSlave())
            {
                // PartNumber is the decimal text of the uint set in CreateEngineeringProductData;
                // for example, 8086604 is formatted as eight upper-case hex digits, 007B644C,
                // giving the pattern ^1D_007B644C.
                if (uint.TryParse(productData.PartNumber, out var partNumberValue))
                {
                    string idRegex;
                    string productIdString = partNumberValue.ToString("X8");
                    idRegex = $"^1D_{productIdString}";

                    SetDeviceIdentificationRegex(productData, idRegex);
                }
                else
                {
                    throw new Exception($"Invalid PartNumber format: {productData.PartNumber}. AP-Plugin is unable to calculate Codesys-Device-Identification for this EC-Slave.");
                }
            }
            /* For AP masters we do not need to alter the given Codesys device identification.
             */
            else if (!productData.IsApMasterComponent())
            {
                // Neither EC slaves nor AP masters reach this branch; a module without an AP IN
                // connector gets no identification parameters and no error.
                var apIn = productData.GetApInConnector();
                if (apIn is null)
                {
                    Logger?.Debug($"Skipping setting of connector parameters for product: {productData.OrderCode}. Has no AP IN connector.");
                    return;
                }

                // The factory derives both a product code and an identification pattern from the
                // module code; the pattern is anchored with a leading caret before being combined
                // with the product code into the parameter-set format.
                _codesysDeviceIdentificationFactory.CreateApEtherCatModuleDeviceIdentification(moduleCode, out int productCode, out string productIdRegex);
                string idSuffix = $"^{productIdRegex}";
                string parameterSetIdFormat = _codesysDeviceIdentificationFactory.GetParameterSetFormattedCodesysDeviceIdentification(productCode, idSuffix);
                // This second identification is built from the module code alone and is listed
                // beside the parameter-set format in the plural parameter.
                string dataIdFormat = _codesysDeviceIdentificationFactory.CreateApDeviceIdentification(moduleCode);

                // The single parameter carries the parameter-set format, while the array parameter
                // lists it first followed by the data format.
                var devIdenParam = new ParameterData<string>(ParameterName.CodesysDeviceIdentification);
                devIdenParam.SetValue(parameterSetIdFormat);
                var supDevIdenParam = new ParameterData<string[]>(ParameterName.CodesysDeviceIdentifications);
                supDevIdenParam.SetValue(new[] { parameterSetIdFormat, dataIdFormat });

                // A connector may come without a parameter set, so one is created before adding,
                // instead of dereferencing null.
                if (apIn.ParameterSet is null)
                {
                    apIn.ParameterSet = new ParameterSetData();
                }

                apIn.ParameterSet.Add(devIdenParam);
                apIn.ParameterSet.Add(supDevIdenParam);
            }
        }

        /// <summary>
        /// Adds only the single identification parameter to the EC IN connector, with no plural
        /// list as in the AP branch.
        /// </summary>
        private void SetDeviceIdentificationRegex(EngineeringProductData productData, string ecSlaveIdRegex)
        {
            // First throws when there is no EtherCAT connector with the ECIn role; that exception
            // reaches the catch in GetEngineeringProductDataResult and yields an uncached error
            // result.
            var ecPort = productData.Connectors.First(x => x.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId && x.Role == ConnectorRole.ECIn);
            // The fixed value 65 is passed where the AP branch passes the product code produced by
            // the factory.
            string parameterSetIdFormat = _codesysDeviceIdentificationFactory.GetParameterSetFormattedCodesysDeviceIdentification(65, ecSlaveIdRegex);
            var devIdenParam = new ParameterData<string>(ParameterName.CodesysDeviceIdentification);
            devIdenParam.SetValue(parameterSetIdFormat);

            if (ecPort.ParameterSet is null)
            {
                ecPort.ParameterSet = new ParameterSetData();
            }

            ecPort.ParameterSet.Add(devIdenParam);
        }

        /// <summary>
        /// Returns a single format entry in which the text before the comma names the format and
        /// the text after it describes it.
        /// </summary>
        private IReadOnlyList<string> GetSupportedExportFormats(EngineeringProductData productData, IProductDefinition interpreter)
        {
            // For AP masters, the l5x-format is only available when EP-AP:
            bool APMasterThatSupportsL5X = false;

            // Newer definitions are checked for an EtherNet/IP fieldbus port definition, while for
            // schema 13 and below only the two order code prefixes count, compared
            // case-sensitively.
            if (interpreter.GetProductDefinitionSchemaFileVersion() > 13)
            {
                APMasterThatSupportsL5X = interpreter
                    .GetFieldbusPortDefinitions()
                    .Select(CreateOrderedFieldbusPortDefinitionFrom)
                    .Any(x => x.Type == FieldbusType.EtherNetIp);
            }
            else
            {
                APMasterThatSupportsL5X =
                    productData.OrderCode.StartsWith("CPX-AP-I-EP") ||
                    productData.OrderCode.StartsWith("CPX-AP-A-EP");
            }

            // The non-short-circuit operator evaluates both sides, which only matters in that
            // IsApMasterComponent is always called; a module that has EtherNet/IP but is not a
            // master still gets the binary format.
            if (productData.IsApMasterComponent() & APMasterThatSupportsL5X)
            {
                return new[] { "l5x, Rockwell L5X" };
            }
            
            return new[] { "binary, .NET binary serialization" };
        }

        /// <summary>
        /// AP masters get two export types and every other product gets three, with
        /// L5XDeviceDataExport placed first.
        /// </summary>
        private IReadOnlyList<string> GetSupportedExportTypes(EngineeringProductData productData)
        {
            var types = new List<string>();
            if (!productData.IsApMasterComponent())
            {
                types.Add("L5XDeviceDataExport");
            }
            types.Add("EcStartupParameterDataExport");
            types.Add("OnlineParameterComparisonData");

            return types;
        }

        /// <summary>
        /// Runs the build steps in a fixed order on one result; a step that records an error or
        /// warning does not stop the later steps, only an exception does.
        /// </summary>
        private IEngineeringProductDataResult CreateEngineeringProductData(
            string orderCode,             
            IProductDefinition productDefinition)
        {
            Logger?.Debug($"Creating engineering product for order code: {orderCode} ...");

            uint partNumber = FindPartNumber(orderCode, productDefinition);
            var engineeringProductDataResult = CreateEngineeringProductData(orderCode, productDefinition, partNumber);

            AddXamlMarkup(engineeringProductDataResult, orderCode, productDefinition);
            // Connectors are added before the export steps, which read IsApMasterComponent from
            // the same product data.
            AddConnectors(engineeringProductDataResult, orderCode, productDefinition);
            AddSupportedExportFormats(engineeringProductDataResult, productDefinition);
            AddSupportedExportTypes(engineeringProductDataResult);
            AddProductFamilyParameter(engineeringProductDataResult, productDefinition);
            AddAlternativeOrderInfo(engineeringProductDataResult, orderCode, productDefinition);

            Logger?.Debug($"Created engineering product for order code: {orderCode}");
            return engineeringProductDataResult;
        }

        /// <summary>
        /// Variants are visited in order, and each variant's main order code is compared before its
        /// alternatives, so the first matching variant wins. For example, if variant A lists "X" as
        /// an alternative and a later variant B has "X" as its main order code, A's alternative
        /// part number is returned.
        /// </summary>
        private static uint FindPartNumber(string orderCode, IProductDefinition productDefinition)
        {
            // VariantDefinitions are always accessible
            var variantDefinitions = productDefinition.GetVariantDefinitions();

            // If the OrderCode is equal the default one, everything is fine
            foreach (var variant in variantDefinitions)
            {
                if (string.Equals(variant.GetOrderCode(), orderCode, StringComparison.OrdinalIgnoreCase))
                {
                    return variant.GetPartNumber();
                }

                // If we did not match the default OrderCode -> check all AlternativeOrderInformation
                if (variant.GetAlternativeOrderInformation().Any())
                {
                    var alternativeIdentification = variant
                        .GetAlternativeOrderInformation()
                        .FirstOrDefault(i => string.Equals(i.OrderCode, orderCode, StringComparison.OrdinalIgnoreCase));

                    if (alternativeIdentification is not null)
                    {
                        return alternativeIdentification.PartNumber;
                    }
                }
            }

            // Zero means no variant or alternative matched; the caller turns it into a warning
            // rather than an error.
            return 0;
        }

        private EngineeringProductDataResult CreateEngineeringProductData(
            string orderCode,
            IProductDefinition productDefinition,
            uint partNumber)
        {
            // A missing vendor id becomes default(int), 0, which GetVendor does not map to a
            // vendor name.
            var result = EngineeringProductDataResult.Success(new EngineeringProductData 
            {
                OrderCode = orderCode,
                PartNumber = $"{partNumber}",
                Vendor = GetVendor(productDefinition.GetVendorId() ?? default),
                Connectors = new List<ConnectorData>(),
                ParameterSet = new ParameterSetData()
            });

            // The data is still built and cached when no part number was found, with a warning
            // message on the result.
            if (partNumber == 0)
            {
                string message = $"No valid PartNumber found for order code: {orderCode}";
                Logger?.Warn(message);
                result.SetWarning(message);
            }

            // The module class always comes from the default variant, even when the order code
            // matched another variant or an alternative.
            var modulCode = productDefinition.GetDefaultVariantDefinition().GetModuleClass();
            
            // Element: .ParameterSet.ModuleClass
            result.EngineeringProductData.ParameterSet.Add(new ParameterData<byte>(EngineeringProductParameterNames.ModuleClass, modulCode));
            
            return result;
        }

        private void AddXamlMarkup(
            EngineeringProductDataResult engineeringProductDataResult,
            string orderCode,
            IProductDefinition productDefinition)
        {
            // A missing icon sets an error on the result but does not stop the build, and the
            // result is still cached.
            if (_xamlMarkupProvider.TryGetXamlMarkup(productDefinition.GetProductFamily(), orderCode, out var xamlMarkup, _deviceDescriptionInterpreterManager
                ))
            {
                engineeringProductDataResult.EngineeringProductData.IconMarkup = xamlMarkup;
            }
            else
            {
                string message = $"No XAML markup found for order code: {orderCode}";
                Logger?.Warn(message);
                engineeringProductDataResult.SetError(message);
            }
        }

        /// <summary>
        /// Stores the alternative order codes of the variant whose main order code matches; when
        /// the requested code is itself an alternative, no variant matches here and nothing is
        /// stored.
        /// </summary>
        private void AddAlternativeOrderInfo(
            EngineeringProductDataResult engineeringProductDataResult,
            string orderCode,
            IProductDefinition productDefinition)
        {
            IReadOnlyList<VariantIdentificationOrderInformation>? alternativeOrderInformation = null;
            foreach (var variant in productDefinition.GetVariantDefinitions())
            {
                if (String.Equals(variant.GetOrderCode(), orderCode, StringComparison.OrdinalIgnoreCase))
                {
                    alternativeOrderInformation = variant.GetAlternativeOrderInformation();
                    break;
                }
            }

            // No match and an empty list are treated alike, and SetAltIdentifications is then not
            // called.
            if (alternativeOrderInformation is null || alternativeOrderInformation.Count == 0)
            {
                return;
            }

            var alternativeOrderCodes = new Zallevia.ComponentData.Device.AlternativeIdentifications
            (
                alternativeOrderInformation.Select(ai => new Zallevia.ComponentData.Device.AlternativeIdentification(ai.OrderCode, ai.PartNumber.ToString()))
            );

            engineeringProductDataResult.EngineeringProductData.SetAltIdentifications(alternativeOrderCodes);
        }

        private void AddConnectors(
            EngineeringProductDataResult engineeringProductDataResult,
            string orderCode,
            IProductDefinition productDefinition)
        {
            /* Generate a list of EngineeringProductDataConnectors
             * (which are indistinguishable from each other, as their contents are primitives and strings)
             * as well as the association between the connectors and port definitions
             * (i.e. technical data of the physical port), so that we can generate the internal
             * connections afterwards.
             */

            if (!TryCreateConnectorData(orderCode, productDefinition, out var engProductConnectors))
            {
                string message = $"Failed to create connectors for order code: {orderCode}";
                Logger?.Error(message);
                engineeringProductDataResult.SetError(message);
            }

            // Only the connectors are kept on the product; the paired port definitions are used
            // just below to derive internal connections.
            engineeringProductDataResult.EngineeringProductData.Connectors = engProductConnectors.Select(x => x.Key).ToList();

            // The module code is taken from the default variant, not from the matched variant.
            AddConnectorParameters(productDefinition.GetDefaultVariantDefinition().GetModuleCode(), engineeringProductDataResult.EngineeringProductData);

            // These action updates read the connector list, so they must run after the assignment
            // above; both checks run, so a product for which both hold gets both updates.
            if (engineeringProductDataResult.EngineeringProductData.IsApMasterComponent())
            {
                UpdateApBusInterfaceApConnectorActions(engineeringProductDataResult.EngineeringProductData);
            }
            if (engineeringProductDataResult.EngineeringProductData.IsEcSlave())
            {
                UpdateEcBusInterfaceEcConnectorActions(engineeringProductDataResult.EngineeringProductData);
            }

            // Connections is assigned only when at least one internal connection exists, so a
            // product without any keeps the Connections value it was created with.
            var internalConnections = CreateInternalConnections(engProductConnectors);
            if (internalConnections.Any())
            {
                engineeringProductDataResult.EngineeringProductData.Connections = internalConnections.ToList();
            }
        }

        private void AddSupportedExportFormats(
            EngineeringProductDataResult engineeringProductDataResult, 
            IProductDefinition productDefinition)
        {
            var exportFormats = GetSupportedExportFormats(engineeringProductDataResult.EngineeringProductData, productDefinition);
            if (exportFormats.Any())
            {
                // Entries are joined with semicolons; with one entry the value is just that entry,
                // for example "l5x, Rockwell L5X".
                var exportFormatParameter = new ParameterData<string>(ParameterName.ExportFormats, string.Join(";", exportFormats));
                engineeringProductDataResult.EngineeringProductData.ParameterSet.Add(exportFormatParameter);
            }
        }

        private void AddSupportedExportTypes(EngineeringProductDataResult engineeringProductDataResult)
        {
            var exportTypes = GetSupportedExportTypes(engineeringProductDataResult.EngineeringProductData);
            if (exportTypes.Any())
            {
                // For a non-master this gives
                // "L5XDeviceDataExport;EcStartupParameterDataExport;OnlineParameterComparisonData".
                var exportFormatParameter = new ParameterData<string>(ParameterName.ExportTypes, string.Join(";", exportTypes));
                engineeringProductDataResult.EngineeringProductData.ParameterSet.Add(exportFormatParameter);
            }
        }

        private static void AddProductFamilyParameter(EngineeringProductDataResult engineeringProductDataResult, IProductDefinition productDefinition)
        {
            var productFamilyParameter = new ParameterData<string>(ParameterName.ProductFamily, productDefinition.GetProductFamily());
            engineeringProductDataResult.EngineeringProductData.ParameterSet.Add(productFamilyParameter);
        }

        /// <summary>
        /// Creates an gateway connection for specific device.
        /// </summary>
        /// <param name="gwInConnector">The gateway in connector.</param>
        /// <param name="gwOutConnector">The gateway out connector.</param>
        /// <returns>The connection data.</returns>
        private static ConnectionData CreateGatewayConnection(
            ConnectorData gwInConnector,
            ConnectorData gwOutConnector)
        {
            return new ConnectionData
            {
                SourceConnector = gwInConnector,
                TargetConnector = gwOutConnector,
                Attributes = ConnectionAttributes.Gateway
            };
        }

        /// <summary>
        /// AP connectors are linked among themselves first; EtherCAT connectors are linked as a
        /// pair, and when both groups produce links, a gateway connection joins the EtherCAT side
        /// to the AP side.
        /// </summary>
        private IList<ConnectionData> CreateInternalConnections(IReadOnlyList<KeyValuePair<ConnectorData, IPortDefinition>>? engProductConnectors)
        {
            var connections = new List<ConnectionData>();

            var apConnectors = engProductConnectors?
                .Where(c => c.Key.ConnectionType == ConnectionTypes.ApConnectionTypeId)
                .ToList();
            // Passing the filtered AP list on its own means fewer than two AP connectors yields
            // null and no AP connections.
            var connection = CreateInternalApConnections(apConnectors);
            if (connection is not null)
            {
                connections.AddRange(connection);
            }

            var ecConnectors = engProductConnectors?
                .Where(c => c.Key.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId)
                .ToList();
            if (ecConnectors is not null && ecConnectors.Any())
            {
                // CreateInternalConnection returns a link only for exactly two EtherCAT
                // connectors; none for one, and none with a logged error for three or more.
                var gatewayEcModuleConnector = CreateInternalConnection(ecConnectors.Select(x => x.Key).ToArray());
                if (gatewayEcModuleConnector is not null)
                {
                    connections.Add(gatewayEcModuleConnector);

                    // If we have internal AP connections we need an EC gateway connection
                    if (connection is not null)
                    {
                        // The gateway target is the source of the first AP link whose source has
                        // the Out role, or otherwise of the first AP link whose source has the In
                        // role.
                        var ecInConnectorConnection = connection.FirstOrDefault(x => x.SourceConnector.Role == ConnectorRole.Out);

                        ConnectorData ecInConnector;
                        if (ecInConnectorConnection is not null && ecInConnectorConnection.SourceConnector is not null)
                        {
                            ecInConnector = ecInConnectorConnection.SourceConnector;
                        }
                        else
                        {
                            // No InConnector found -> use Backplane connector as source
                            ecInConnector = connection.First(x => x.SourceConnector.Role == ConnectorRole.In).SourceConnector;
                        }

                        // The gateway runs from the EtherCAT link's source connector to the chosen
                        // AP connector and is marked with the Gateway attribute.
                        var gatewayEcconnection = CreateGatewayConnection(gatewayEcModuleConnector.SourceConnector, ecInConnector);
                        connections.Add(gatewayEcconnection);

                    }
                }
            }

            return connections;
        }

        /// <summary>
        /// Links exactly two connectors. The connector with the Out role becomes the source, or the
        /// first connector when none has it, and the other one becomes the target, so the argument
        /// order only matters when neither connector is Out.
        /// </summary>
        private ConnectionData? CreateInternalConnection(params ConnectorData[] connectors)
        {
            if (connectors.Length < 2)
            {
                return null;
            }

            if (connectors.Length > 2)
            {
                string message = "Failed to create inner connections. Expected a single pair of related connectors.";
                Logger?.Error(message);

                // DebugHelper decides whether the exception is actually thrown; whether or not it
                // throws, the method then returns null for more than two connectors.
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() =>
                {
                    throw new Exception(message);
                });

                return null;
            }

            var sourceConnector = connectors.FirstOrDefault(c => c.Role == ConnectorRole.Out) ?? connectors[0];
            var targetConnector = connectors.First(c => c != sourceConnector);

            var connection = new ConnectionData
            {
                SourceConnector = sourceConnector,
                TargetConnector = targetConnector
            };

            return connection;
        }
        
        /// <summary>
        /// Builds AP links from port types. The connector whose port type is In is the hub, and
        /// each non-backplane connector with an Out or T port is linked to it, as is the first
        /// backplane connector with an Out or T port. For example, one In and one Out port, neither
        /// on the backplane, give a single link.
        /// </summary>
        private IReadOnlyList<ConnectionData>? CreateInternalApConnections(IReadOnlyList<KeyValuePair<ConnectorData, IPortDefinition>>? connectors)
        {
            var connections = new List<ConnectionData>();

            // The count check covers all AP connectors, not just the Out and T ones used below.
            if (connectors.Count < 2)
            {
                return null;
            }

            // Backplane port definition
            var backplaneConnectorsLeft = connectors.Where(x => 
                !x.Key.IsBackplaneConnector() && (x.Value.PortType == ApPortType.Out || x.Value.PortType == ApPortType.T)).Select(y => y.Key).ToList();

            // Left backplane is found first
            var backplaneConnectorsRight = connectors.FirstOrDefault(x => x.Value.PortType == ApPortType.In).Key;

            // Without an In port, the first two Out or T non-backplane connectors are linked
            // directly; fewer than two makes the indexer throw, which the caller's catch turns
            // into an error result.
            if (backplaneConnectorsRight is not null)
            {
                // AP modules with 2 Backplanes
                var backplaneExtension = connectors.FirstOrDefault(x => x.Key.IsBackplaneConnector() && (x.Value.PortType == ApPortType.Out || x.Value.PortType == ApPortType.T)).Key;

                if (backplaneExtension is not null)
                {
                    // The argument order does not set the direction, because
                    // CreateInternalConnection picks the Out-role connector as source.
                    connections.Add(CreateInternalConnection(backplaneConnectorsRight, backplaneExtension));
                }

                foreach (var backplaneLeftConnector in backplaneConnectorsLeft)
                {
                    connections.Add(CreateInternalConnection(backplaneConnectorsRight, backplaneLeftConnector));
                }
            }
            else
            {
                // AP modules without backplane layer 1
                connections.Add(CreateInternalConnection(backplaneConnectorsLeft[0], backplaneConnectorsLeft[1]));
            }

            return connections;
        }

        /// <summary>
        /// Connector pairs are produced in the order of the fieldbus port definitions, each
        /// definition expanded by ConnectorDataFactory, so replacing that factory changes every
        /// connector built afterwards.
        /// </summary>
        private bool TryCreateConnectorData(string orderCode, IProductDefinition interpreter, out IReadOnlyList<KeyValuePair<ConnectorData, IPortDefinition>> connectorData)
        {
            connectorData = new List<KeyValuePair<ConnectorData, IPortDefinition>>();
            var fieldbusPortDefinitions = new List<IFieldbusPortDefinition>();

            // Newer definitions supply their own fieldbus port definitions, with the ports in each
            // one sorted by priority; older ones get hard-coded layouts chosen by exact,
            // case-sensitive order code matches.
            if (interpreter.GetProductDefinitionSchemaFileVersion() > 13)
            {
                fieldbusPortDefinitions.AddRange(
                    interpreter
                        .GetFieldbusPortDefinitions()
                        .Select(CreateOrderedFieldbusPortDefinitionFrom));
            }
            else
            {
                // Creating port definition according to order number since there is no port definition in
                // the old FDCL documents
                var xf10PortDefinition = new PortDefinition
                {
                    Latency = 0,
                    Name = "XF10",
                    PhyMapping = 0x01,
                    PortType = ApPortType.In
                };

                var xf20PortDefinition = new PortDefinition
                {
                    Latency = 0,
                    Name = "XF20",
                    PhyMapping = 0x00,
                    PortType = ApPortType.Out
                };

                var xf21PortDefinition = new PortDefinition
                {
                    Latency = 0,
                    Name = "XF21",
                    PhyMapping = 0x01,
                    PortType = ApPortType.T
                };

                // This module has only the In port, so it gets a single AP connector and no
                // internal AP connection.
                if (orderCode is "CPX-AP-I-4DI-M8-3P")
                {
                    var fieldbusPortDefinition = new FieldbusPortDefinition
                    {
                        Type = FieldbusType.AP,
                        Role = FieldbusRole.Slave,
                        Ports = new List<PortDefinition> {
                            xf10PortDefinition}
                    };

                    fieldbusPortDefinitions.Add(fieldbusPortDefinition);
                }
                else if (orderCode is "CPX-AP-I-EP-M12")
                {
                    // Each listed master pairs an AP master definition holding the Out and T ports
                    // with a slave definition for its upstream fieldbus; only the PROFIBUS variant
                    // lists ports for that fieldbus.
                    var apPortDefinition = new FieldbusPortDefinition
                    {
                        Type = FieldbusType.AP,
                        Role = FieldbusRole.Master,
                        Ports = new List<PortDefinition>
                        {
                        xf20PortDefinition,
                        xf21PortDefinition}
                    };
                    var epPortDefinition = new FieldbusPortDefinition
                    {
                        Type = FieldbusType.EtherNetIp,
                        Role = FieldbusRole.Slave,
                        Ports = new List<PortDefinition>()
                    };

                    fieldbusPortDefinitions.Add(apPortDefinition);
                    fieldbusPortDefinitions.Add(epPortDefinition);
                }
                else if (orderCode is "CPX-AP-I-PN-M12")
                {
                    var apPortDefinition = new FieldbusPortDefinition
                    {
                        Type = FieldbusType.AP,
                        Role = FieldbusRole.Master,
                        Ports = new List<PortDefinition>
                        {
                        xf20PortDefinition,
                        xf21PortDefinition}
                    };
                    var pnPortDefinition = new FieldbusPortDefinition
                    {
                        Type = FieldbusType.PROFINET,
                        Role = FieldbusRole.Slave,
                        Ports = new List<PortDefinition>()
                    };

                    fieldbusPortDefinitions.Add(apPortDefinition);
                    fieldbusPortDefinitions.Add(pnPortDefinition);
                }
                else if (orderCode is "CPX-AP-I-PB-M12")
                {
                    var apPortDefinition = new FieldbusPortDefinition
                    {
                        Type = FieldbusType.AP,
                        Role = FieldbusRole.Master,
                        Ports = new List<PortDefinition>
                        {
                        xf20PortDefinition,
                        xf21PortDefinition}
                    };
                    var pbPortDefinition = new FieldbusPortDefinition
                    {
                        Type = FieldbusType.PROFIBUS,
                        Role = FieldbusRole.Slave,
                        Ports = new List<PortDefinition>
                        {
                            new PortDefinition
                            {
                                Latency = 0,
                                Name = $"{Constants.ProfibusPortIdentifier}1",
                                PhyMapping = -1,    // 0xFF = unknown
                                ConnectorType = ConnectorType.Connector,
                                PortType = ApPortType.Profibus,
                                PortPriority = 0    // 0 = primary
                            },
                            new PortDefinition
                            {
                                Latency = 0,
                                Name = $"{Constants.ProfibusPortIdentifier}2",
                                PhyMapping = -1,    // 0xFF = unknown
                                ConnectorType = ConnectorType.Connector,
                                PortType = ApPortType.Profibus,
                                PortPriority = 0    // 0 = primary
                            }
                        }
                    };

                    fieldbusPortDefinitions.Add(apPortDefinition);
                    fieldbusPortDefinitions.Add(pbPortDefinition);
                }
                else if (orderCode is "CPX-AP-I-EC-M12")
                {
                    var apPortDefinition = new FieldbusPortDefinition
                    {
                        Type = FieldbusType.AP,
                        Role = FieldbusRole.Master,
                        Ports = new List<PortDefinition>
                        {
                        xf20PortDefinition,
                        xf21PortDefinition}
                    };

                    var ecPortDefinition = new FieldbusPortDefinition
                    {
                        Type = FieldbusType.EtherCAT,
                        Role = FieldbusRole.Slave,
                        Ports = new List<PortDefinition>()
                    };

                    fieldbusPortDefinitions.Add(apPortDefinition);
                    fieldbusPortDefinitions.Add(ecPortDefinition);
                }
                else
                {
                    // Every other old-schema order code is treated as an AP slave with an In and
                    // an Out port.
                    var fieldbusPortDefinition = new FieldbusPortDefinition
                    {
                        Type = FieldbusType.AP,
                        Role = FieldbusRole.Slave,
                        Ports = new List<PortDefinition>
                        {
                        xf10PortDefinition,
                        xf20PortDefinition}
                    };

                    fieldbusPortDefinitions.Add(fieldbusPortDefinition);
                }
            }

            var tmpConnectorData = new List<KeyValuePair<ConnectorData, IPortDefinition>>();

            foreach (var portDef in fieldbusPortDefinitions)
            {
                var conData = ConnectorDataFactory.Create(portDef);
                tmpConnectorData.AddRange(conData);
            }

            // The list is assigned only after all definitions are expanded; the shown path always
            // reports success.
            connectorData = tmpConnectorData;
            return true;
        }

        /// <summary>
        /// Flags are combined with OR, so running this again adds nothing new and keeps any actions
        /// already set.
        /// </summary>
        private static void UpdateApBusInterfaceApConnectorActions(EngineeringProductData engProduct)
        {
            foreach (var connector in engProduct.Connectors.Where(x => x.ConnectionType == ConnectionTypes.ApConnectionTypeId).ToList())
            {
                connector.Actions |= ConnectorActions.RequiredPower;
                connector.Actions |= ConnectorActions.IOMappingViewer;
            }
        }

        private static void UpdateEcBusInterfaceEcConnectorActions(EngineeringProductData engProduct)
        {
            // Single throws if there is no EtherCAT connector with the ECIn role or more than one;
            // that exception ends creation with an uncached error result.
            var ecConnector = engProduct.Connectors.Single(x => x.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId && x.Role == ConnectorRole.ECIn);
            ecConnector.Actions |= ConnectorActions.ExportMapping;
        }

        /// <summary>
        /// Only vendor id 1 maps to a name; every other id, including 0 from a missing id, returns
        /// the unknown-vendor text.
        /// </summary>
        private static string GetVendor(int vendorId)
        {
            if (vendorId == 1)
            {
                return "Zallevia";
            }

            DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() =>
            {
                throw new ArgumentException($"Vendor id: {vendorId} not handled yet.");
            });
            return "Unknown vendor";
        }

        /// <summary>
        /// A null port priority becomes 0, so it sorts together with primary ports.
        /// </summary>
        private static IPortDefinition CreatePortDefinitionFrom(IPortDefinition portDef)
        {
            return new PortDefinition
            {
                Latency = portDef.Latency,
                Name = portDef.Name,
                PhyMapping = portDef.PhyMapping,
                PortType = portDef.PortType,
                ConnectorType = portDef.ConnectorType,
                PortPriority = portDef.PortPriority ?? 0
            };
        }

        /// <summary>
        /// OrderBy is stable, so ports with equal priority keep their original order; for example,
        /// priorities 1, null and 0 become 0, 0 and 1, giving the order second, third, first.
        /// </summary>
        private static IFieldbusPortDefinition CreateOrderedFieldbusPortDefinitionFrom(IFieldbusPortDefinition fieldbusPortDef)
        {
            var fieldbusPortDefinition = new FieldbusPortDefinition()
            {
                Type = fieldbusPortDef.Type,
                Role = fieldbusPortDef.Role,
                Ports = fieldbusPortDef.Ports.Select(CreatePortDefinitionFrom).OrderBy(y => y.PortPriority).ToList()
            };

            return fieldbusPortDefinition;
        }
    }
}
