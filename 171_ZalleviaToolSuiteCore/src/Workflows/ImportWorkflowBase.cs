/*
 * Imports the components and connections of a topology graph into the suite's data model, matching
 * each component to an installed catalog item. PreExecuteAsync refreshes the catalog and checks
 * each graph vertex against it; missing ones go through a tool-package lookup and an install
 * workflow before the import goes on. CreateComponentsAsync then creates suite components through
 * _dataModelRunner and fills a caller-supplied dictionary that maps each source connector to its
 * new counterpart. CreateConnectionsAsync reads that same dictionary to rebuild the graph's edges,
 * so it must run after CreateComponentsAsync. The graph starts empty and nothing in this class
 * adds to it, and the results collect in ImportedComponents and NotImportedComponents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Cloud.Interfaces;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Extensions;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK.Common;
using Zallevia.ToolSuite.SDK.Enumerable;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Component = Zallevia.ComponentData.Component;
using Connector = Zallevia.ComponentData.Connector;

namespace Zallevia.ToolSuite.Core.Workflows
{
    using Connection = Zallevia.ComponentData.Connection;
    public abstract class ImportWorkflowBase : Workflow
    {
        protected readonly ProductInstallationHelper ProductInstallationHelper;
        /// <summary>
        /// When true, HandleToolsForNotInstalledComponentsAsync shows no confirmation prompt and
        /// installs only device identifications, dropping documents.
        /// </summary>
        private readonly bool _isAfterRestart;
        /// <summary>
        /// Serializes data-model changes: AddComponent runs through it, and it is handed on to
        /// UpdateDatamodelWorkflow.
        /// </summary>
        protected readonly SynchronizedTaskRunner _dataModelRunner;
        /// <summary>
        /// Vertices are the components to import and edges are their connections; connector objects
        /// on these edges are the keys looked up in connectorLookUp.
        /// </summary>
        protected readonly ComponentGraph _toImportTopologyGraph;

        /// <summary>
        /// Filled inside the data-model runner delegate; neither list is cleared by this class, so
        /// repeated imports on one instance accumulate entries.
        /// </summary>
        public List<SuiteComponent> ImportedComponents { get; } = new List<SuiteComponent>();
        /// <summary>
        /// Receives components the user chose to skip and components for which no engineering
        /// component found a catalog match.
        /// </summary>
        public List<Component> NotImportedComponents { get; } = new List<Component>();

        protected ImportWorkflowBase( ProductInstallationHelper productInstallationHelper, SynchronizedTaskRunner dataModelRunner, bool isAfterRestart = false )
        {
            ProductInstallationHelper = productInstallationHelper;
            _dataModelRunner = dataModelRunner;
            _toImportTopologyGraph = new ComponentGraph();
            _isAfterRestart = isAfterRestart;
        }

        /// <summary>
        /// Hook for derived classes: returning true keeps a component out of the installation check
        /// in PreExecuteAsync.
        /// </summary>
        protected virtual bool OmitInstallationCheck( Guid componentId )
        {
            return false;
        }

        protected override async Task<bool> PreExecuteAsync( CancellationToken ct )
        {
            // Only the catalog items from the refresh result are used; they are the baseline every
            // vertex is checked against.
            var (_, catalogItems, _) = await ProductInstallationHelper.CatalogManager.RefreshCatalogAsync();
            var notInstalledComponents = new List<Component>();
            foreach ( var c in _toImportTopologyGraph.Vertices.Where( c => !OmitInstallationCheck( c.Id ) ) )
            {
                if ( FindCatalogItem( c, catalogItems ) is null )
                {
                    notInstalledComponents.Add( c );
                }
            }
            // Every checked component has a catalog item, so no installation step is needed.
            if ( !notInstalledComponents.Any() ) return true;

            // The result is tri-state: false aborts the workflow, while true or null continue
            // unless everything is missing.
            var installResult = await HandleToolsForNotInstalledComponentsAsync( notInstalledComponents );
            if ( installResult == false ) return false;
            // Vertices.Count includes omitted components, so this aborts only when every vertex
            // was checked and missing: 3 vertices with 3 missing and a null result stops here, but
            // 3 vertices with 2 missing go on.
            if ( !installResult.HasValue && _toImportTopologyGraph.Vertices.Count() == notInstalledComponents.Count )
            {
                await MessageHandler.ShowMessageAsync( Resources.SuiteCore_ImportNotPossibleToolsNotInstalled, Resources.SuiteCore_HgoSystemNotfound, SeverityLevel.Critical );
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each vertex, optionally filtered, every engineering component is matched to catalog
        /// data, a suite component is created, and its connector pairs are added to
        /// connectorLookUp. Dictionary.Add throws on a key that is already present, so one
        /// dictionary must not see the same component twice.
        /// </summary>
        protected async Task CreateComponentsAsync( Dictionary<Connector, Connector> connectorLookUp, Func<SuiteComponent, bool> toImportComponentFilter = null )
        {
            var toImportComponents = toImportComponentFilter != null ? _toImportTopologyGraph.Vertices.Where( toImportComponentFilter ) : _toImportTopologyGraph.Vertices;

            foreach ( var toImportComponent in toImportComponents )
            {
                var catalogEcDataList = new List<EngineeringComponentData>();
                SuiteCatalogItem mainCatalogItem = null;
                var mainEcIndex = 0;

                // catalog item and engineering component for each engineering component needs to be found
                foreach ( EngineeringComponent ec in toImportComponent.EngineeringComponents )
                {
                    // known connector from topology compared by type, role, direction to ec connectors from catalog
                    var connectorsData = ec.Connectors?.ExportData();
                    // Only connectors of known connection types take part in the connector check
                    // that filters catalog candidates below.
                    var knownTopologyConnectors =
                        (connectorsData ?? Enumerable.Empty<ConnectorData>())
                        .Where( c => ConnectorFactory.KnownConnectionTypes.Contains( c.ConnectionType ) )
                        .ToArray();

                    //find catalog item and ec data according to name, content and connector collections
                    var product = ec.Product;
                    var productPartNumber = product.PartNumber;
                    var productOrderCode = product.OrderCode;
                    // Lookup cascade: by part number first. If none match, the
                    // DeviceIdentification parameter is tried. If several match, they are narrowed
                    // to those with an equal order code, and all are kept when none are equal.
                    var matchingCatalogItems = ProductInstallationHelper.CatalogManager.GetMatchingProducts( productPartNumber ).ToArray();
                    if ( matchingCatalogItems.Length == 0 )
                    {
                        var deviceIdStr = ec.Product?.ParameterSet.GetValue<string>( "DeviceIdentification" );
                        if ( deviceIdStr != null )
                        {
                            var deviceId = DeviceIdentification.Parse( deviceIdStr );
                            matchingCatalogItems = ProductInstallationHelper.CatalogManager.GetMatchingProducts( deviceId ).ToArray();
                        }
                    }
                    else if ( matchingCatalogItems.Length > 1 )
                    {
                        var helper = matchingCatalogItems.Where( ci => ci.OrderCode == productOrderCode ).ToArray();
                        if ( helper.Length != 0 )
                        {
                            matchingCatalogItems = helper;
                        }
                    }

                    // If there is still no single candidate and the component has one engineering
                    // component, the catalog is refreshed synchronously and FindCatalogItem's
                    // broader strategies are used; the candidates are replaced only if it finds
                    // something.
                    if ( matchingCatalogItems.Length != 1 && toImportComponent.EngineeringComponents.Count == 1 )
                    {
                        // special case for c# components that require a new installation to register the new plugins
                        ProductInstallationHelper.CatalogManager.RefreshCatalog( out var refreshedCatalogItems, out _ );
                        var refreshedCatalogItem = FindCatalogItem( toImportComponent, refreshedCatalogItems );
                        if ( refreshedCatalogItem != null )
                            matchingCatalogItems = new[] { refreshedCatalogItem };
                    }

                    // Collects every surviving (catalog item, engineering component data) pair
                    // across all candidate catalog items.
                    var matchingEngineeringComponents = new List<( SuiteCatalogItem, EngineeringComponentData )>();
                    var orderCodeMismatch = false;
                    foreach ( var suiteCatalogItem in matchingCatalogItems )
                    {
                        var matchingEngineeringComponentData = suiteCatalogItem.GetMatchingEngineeringComponents( productPartNumber ).ToArray();
                        // Fallback when no engineering component matches the part number: the
                        // catalog's main one is used if the two order codes contain one another
                        // ignoring case, e.g. "ABC-123-X" to import against "abc-123" in the
                        // catalog.
                        if ( matchingEngineeringComponentData.Length == 0 && !string.IsNullOrEmpty( productOrderCode ) )
                        {
                            if ( !string.IsNullOrEmpty( suiteCatalogItem.MainEngineeringComponent?.Product?.OrderCode ) )
                            {
                                var orderCodeToImport = productOrderCode.ToLower();
                                var orderCodeCatalog = suiteCatalogItem.MainEngineeringComponent.Product.OrderCode.ToLower();
                                if ( orderCodeToImport.Contains( orderCodeCatalog ) || orderCodeCatalog.Contains( orderCodeToImport ) )
                                    matchingEngineeringComponentData = new[] { suiteCatalogItem.MainEngineeringComponent };
                            }
                        }

                        var ecCountBeforeConnectorFilter = matchingEngineeringComponentData.Length;
                        // Keeps only data whose product connectors cover every known topology
                        // connector; Except yields the topology connectors with no equal (per
                        // ConnectorComparer.Default) in the catalog list, so an empty result means
                        // full coverage.
                        matchingEngineeringComponentData = matchingEngineeringComponentData.Where( ec =>
                        {
                            var c = ec.Product?.Connectors;
                            var ecConnectors = c ?? Enumerable.Empty<ConnectorData>();
                            return !knownTopologyConnectors.Except( ecConnectors, ConnectorComparer.Default ).Any();
                        } ).ToArray();

                        // Set whenever the connector filter removed at least one candidate; it
                        // decides below whether the user is asked before a no-match is skipped.
                        if ( matchingEngineeringComponentData.Length != ecCountBeforeConnectorFilter )
                            orderCodeMismatch = true;

                        matchingEngineeringComponents.AddRange( matchingEngineeringComponentData.Select( ec => ( suiteCatalogItem, ec ) ) );
                    }

                    (SuiteCatalogItem, EngineeringComponentData) mm;
                    // With no match, the user is asked only if the connector filter caused it.
                    // "No" skips the whole component via the goto. "Yes", or no question at all,
                    // skips just this engineering component, which is then not added to
                    // catalogEcDataList. With one or more matches the first is taken.
                    switch ( matchingEngineeringComponents.Count )
                    {
                        case 0:
                            var answer = MessageOption.Yes;
                            var pn = string.IsNullOrWhiteSpace(productOrderCode) ? productPartNumber : productPartNumber + " (" + productOrderCode + ")";
                            if ( orderCodeMismatch )
                                answer = await MessageHandler.ShowMessageAsync( Regex.Unescape( string.Format( Resources.SuiteCore_ConnectorMismatchContinue, pn ) ),
                                                                                Resources.SuiteCore_ConnectorNotFound, SeverityLevel.Warning, MessageOptions.YesNo, MessageOption.Yes );
                            if ( answer == MessageOption.No )
                            {
                                // skip component
                                NotImportedComponents.Add( toImportComponent );
                                goto NextComponent;
                            }

                            continue;
                        case 1:
                            mm = matchingEngineeringComponents[0];
                            break;
                        default:
                            mm = matchingEngineeringComponents[0];
                            break;
                    }

                    catalogEcDataList.Add( mm.Item2 );
                    // The first matched engineering component becomes the main one provisionally,
                    // and the component's own main engineering component overrides it when
                    // reached. mainEcIndex is a position in catalogEcDataList, which may differ
                    // from the original position because skipped engineering components are not
                    // added.
                    if ( mainCatalogItem == null || ReferenceEquals( ec, toImportComponent.MainEngineeringComponent ) )
                    {
                        mainCatalogItem = mm.Item1;
                        mainEcIndex = catalogEcDataList.Count - 1;
                    }
                }

                // No engineering component matched at all, so the component cannot be created.
                if ( mainCatalogItem == null )
                {
                    NotImportedComponents.Add( toImportComponent );
                    continue;
                }

                // Component creation runs on the data-model runner. The name is made unique from
                // the component name, else the main engineering component's default name, else the
                // catalog item's name. ComponentInit is passed as the initializer.
                var suiteComponent = await _dataModelRunner.Run( () =>
                {
                    var c = ProductInstallationHelper.ComponentManager.AddComponent(
                        ProductInstallationHelper.ComponentManager.GetNextUniqueComponentName( toImportComponent.Name ?? toImportComponent.MainEngineeringComponent.Name.DefaultValue ?? mainCatalogItem.Name.DefaultValue ),
                        mainCatalogItem.ImageKey, suiteComponent => ComponentInit( suiteComponent, toImportComponent, mainCatalogItem, catalogEcDataList, mainEcIndex ) );
                    ImportedComponents.Add( c );
                    return c;
                } );
                // Runs after the runner returns, copying the original parameters into
                // ImportParameters as well as into ParameterSet (done in ComponentInit).
                suiteComponent.ImportParameters.ImportData( toImportComponent.ParameterSet.ExportData() );

                // Pairs are matched by engineering component index between the original and the
                // new component; see GetMatchingConnectors.
                foreach ( var (sourceConnector, targetConnector) in GetMatchingConnectors( toImportComponent, suiteComponent ) )
                    connectorLookUp.Add( sourceConnector, targetConnector );
                // Target of the goto that skips a component; a label needs a statement, hence the
                // empty one.
                NextComponent: ;
            }
        }

        /// <summary>
        /// Each edge is mapped through connectorLookUp. Edges between different components are
        /// batched and applied via UpdateDataModelAsync. Edges between engineering components of
        /// one component are added to the source component's Connections. Edges within one
        /// engineering component are added there unless an identical connector pair (by reference)
        /// already exists. Returns true when nothing needed the batch update.
        /// </summary>
        protected async Task<bool> CreateConnectionsAsync( Dictionary<Connector, Connector> connectorLookUp )
        {
            var connectionsToAdd = new List<(Connector, Connector)>();
            var componentMismatch = false;
            var ecMismatch = false;
            var connectionMismatch = false;

            foreach ( var connection in _toImportTopologyGraph.Edges )
            {
                if ( connectorLookUp.TryGetValue( connection.SourceConnector, out var sourceConnector ) &&
                     connectorLookUp.TryGetValue( connection.TargetConnector, out var targetConnector ) )
                {
                    if ( connection.SourceComponent != connection.TargetComponent )
                    {
                        connectionsToAdd.Add( ( sourceConnector, targetConnector ) );
                    }
                    else
                    {
                        if ( connection.SourceEngineeringComponent != connection.TargetEngineeringComponent )
                        {
                            connection.SourceComponent.Connections.Add( new Connection( sourceConnector, targetConnector ) );
                        }
                        else
                        {
                            if ( !connection.SourceEngineeringComponent.Connections.Any( c =>
                                ReferenceEquals( c.SourceConnector, sourceConnector ) &&
                                ReferenceEquals( c.TargetConnector, targetConnector ) ) )
                            {
                                connection.SourceEngineeringComponent.Connections.Add( new Connection( sourceConnector, targetConnector ) );
                            }
                        }
                    }
                }

                else
                {
                    // An edge with an unmapped connector is not created; only the kind of failure
                    // is recorded.
                    if ( connection.SourceComponent != connection.TargetComponent )
                    {
                        componentMismatch = true;
                    }
                    else
                    {
                        if ( connection.SourceEngineeringComponent != connection.TargetEngineeringComponent )
                        {
                            ecMismatch = true;
                        }
                        else
                        {
                            connectionMismatch = true;
                        }
                    }
                }
            }
            // At most one message is shown, with priority component > engineering component >
            // connection mismatch, even if several kinds occurred.
            if ( componentMismatch )
            {
                await MessageHandler.ShowMessageAsync( Resources.SuiteCore_ComponentConnectionFailed,
                    Resources.SuiteCore_ScanImportTopology, SeverityLevel.Information, MessageOptions.Ok );
            }
            else if ( ecMismatch )
            {
                await MessageHandler.ShowMessageAsync( Resources.SuiteCore_EcConnectionFailed,
                    Resources.SuiteCore_ScanImportTopology, SeverityLevel.Information, MessageOptions.Ok );
            }
            else if ( connectionMismatch )
            {
                await MessageHandler.ShowMessageAsync( Resources.SuiteCore_ConnectFailed,
                    Resources.SuiteCore_ScanImportTopology, SeverityLevel.Information, MessageOptions.Ok );
            }
            var overallResult = true;
            if ( connectionsToAdd.Count > 0 )
            {
                overallResult = await UpdateDataModelAsync( connectionsToAdd );
            }
            return overallResult;
        }

        /// <summary>
        /// Runs as the AddComponent initializer, inside the data-model runner. Engineering
        /// components must be imported before MainEngineeringComponent is set, because ecIndex
        /// refers to the imported list order.
        /// </summary>
        private void ComponentInit( SuiteComponent suiteComponent, SuiteComponent toImportComponent, SuiteCatalogItem mainCatalogItem, List<EngineeringComponentData> catalogEcDataList, int ecIndex )
        {
            suiteComponent.ToolGuid = mainCatalogItem.ToolGuid;
            suiteComponent.CatalogPath = mainCatalogItem.CatalogPath.ToEscapedString();
            suiteComponent.ParameterSet.ImportData( toImportComponent.ParameterSet.ExportData() );
            suiteComponent.EngineeringComponents.ImportData( catalogEcDataList, new Dictionary<object, object>(), null );

            //restore logic of migration
            //this is needed to sync ec connectors with catalog connectors (important for review state per MIS 5081574)
            suiteComponent.EngineeringComponents.UpdateFromProducts();

            suiteComponent.MainEngineeringComponent = suiteComponent.EngineeringComponents[ecIndex];
            // An optional ImportPosition parameter places the component and marks the position as
            // deliberate.
            var localPoint = toImportComponent.ParameterSet?.GetValue<Point?>( "ImportPosition" );
            if ( localPoint.HasValue )
            {
                suiteComponent.Position = localPoint.Value;
                suiteComponent.IsPositionSetIntentionally = true;
            }

            // Stores the exported data of the original engineering components alongside the
            // catalog-based ones.
            suiteComponent.ImportComponents.ImportData( toImportComponent.EngineeringComponents.ExportData() );
            EnrichComponent( suiteComponent, toImportComponent );
        }

        /// <summary>
        /// Called last in ComponentInit, so overrides see a fully initialized component and still
        /// run on the data-model runner.
        /// </summary>
        protected virtual void EnrichComponent( SuiteComponent suiteComponent, SuiteComponent toImportComponent )
        {
            //intentionally left blank for derived classes to implement
        }

        /// <summary>
        /// Default batch update: hands the connector pairs to an UpdateDatamodelWorkflow and
        /// returns its result.
        /// </summary>
        protected virtual Task<bool> UpdateDataModelAsync( List<(Connector, Connector)> connectionsToAdd )
        {
            return new UpdateDatamodelWorkflow( ProductInstallationHelper.ComponentManager, ProductInstallationHelper.SettingsManager, _dataModelRunner ) { ConnectionsToAdd = connectionsToAdd }.ExecuteAsync();
        }

        /// <summary>
        /// Pairs engineering components by index up to the shorter list. Each source connector
        /// takes the first unused target with equal Role, ConnectionType and Output flag, and that
        /// target is removed so it is used only once. With two identical source connectors and one
        /// target, the second gets no pair. The iterator is lazy, so nothing runs until it is
        /// enumerated.
        /// </summary>
        protected static IEnumerable<(Connector, Connector)> GetMatchingConnectors( Component toImportComponent, Component importedComponent )
        {
            for ( var index = 0; index < toImportComponent.EngineeringComponents.Count && index < importedComponent.EngineeringComponents.Count; index++ )
            {
                var toImportConnectors = toImportComponent.EngineeringComponents[index].Connectors;
                var importedComponentConnectors = importedComponent.EngineeringComponents[index].Connectors.ToList();

                foreach ( var toImportConnector in toImportConnectors )
                {
                    var connectors = importedComponentConnectors.Where( c =>
                        c.Role == toImportConnector.Role && c.ConnectionType == toImportConnector.ConnectionType && (c.Attributes & ConnectorAttributes.Output) ==
                        (toImportConnector.Attributes & ConnectorAttributes.Output) );
                    if ( !connectors.Any() )
                        continue;

                    // In case of multiple alternatives: File Export/Import uses - if supported - the more comprehensive data from the export. E.g. "NSF-1S-1CO-10-K-2AI-8EDI-AC-PC"
                    var connector = connectors.First();
                    importedComponentConnectors.Remove( connector );
                    yield return ( toImportConnector, connector );
                }
            }
        }

        /// <summary>
        /// Shows a message with error severity.
        /// </summary>
        protected Task HandleErrorAsync( string message, string caption ) => MessageHandler.ShowMessageAsync( message, caption, SeverityLevel.Error );

        /// <summary>
        /// Passed to InstallProductsWorkflow as its callback.
        /// </summary>
        protected virtual void RestartAction()
        {
            //left blank for Notification handling in derived classes
        }

        /// <summary>
        /// Returns true when nothing needs installing, null when the user declines or a failed
        /// install is still creating a package, and otherwise the install workflow's result.
        /// </summary>
        protected async Task<bool?> HandleToolsForNotInstalledComponentsAsync( IEnumerable<Component> components )
        {
            // search for tool package
            var installItems = components.Select( c => new InstallItem( c ) ).ToList();
            await ProgressHandler.BeginProgressAsync( Resources.SuiteCore_EnrichDataSource, null );
            // A failed availability check is reported, but processing continues with an empty
            // update list.
            var availabilityResult = await ProductInstallationHelper.CheckAvailabilityAsync( CancellationToken.None );
            IReadOnlyList<UpdateInfo> items;
            if ( availabilityResult.Conclusion == AvailabilityResult.AvailabilityConclusion.Success )
            {
                items = availabilityResult.AvailableItems;
            }
            else
            {
                await MessageHandler.ShowMessageAsync( string.Format( Resources.SuiteCore_ErrorWhileDownloadingUpdates, availabilityResult.Conclusion.ToDisplayString() ), Resources.SuiteCore_DownloadFailedCaption, SeverityLevel.Error );
                items = Array.Empty<UpdateInfo>();
            }

            var (documents, deviceIdents) = await ProductInstallationHelper.ProcessInstallItems( installItems, items, CancellationToken.None );

            if ( documents.Length == 0 && deviceIdents.Length == 0 )
                return true;
            // In a normal run the user confirms a list of document names and distinct non-empty
            // device identifications taken from the install items. After a restart there is no
            // prompt: documents are dropped, and true is returned if there are no device
            // identifications.
            if ( !_isAfterRestart )
            {
                var sb = new StringBuilder();
                foreach ( var d in documents )
                {
                    sb.AppendLine( d.Name );
                }

                foreach ( var di in installItems.Select( ii => ii.DeviceIdentification ).Distinct().Where( di => !di.IsEmpty ) )
                {
                    sb.AppendLine( di.ToDisplayString() );
                }

                // The Yes option is rebuilt with Yes's label and id and two extra flags; No is
                // used unchanged.
                var options = new[] { new MessageOption( MessageOption.Yes.Label, MessageOption.Yes.Id, true, false ), MessageOption.No };
                var result = await MessageHandler.ShowMessageAsync( string.Format( Resources.SuiteCore_ToolsForImportNotInstalledMessage, sb ), Resources.SuiteCore_ScanImportTopology, SeverityLevel.Warning, options );
                if ( result == MessageOption.No )
                    return default;
            }
            else
            {
                if ( deviceIdents.Length == 0 )
                {
                    return true;
                }
                documents = Array.Empty<DocumentInfo>();
            }

            // Ends the progress begun above, before the install workflow runs.
            await ProgressHandler.EndProgressAsync();

            var installProductsWorkflow = new InstallProductsWorkflow( deviceIdents, documents, ProductInstallationHelper, ProductInstallationHelper.CatalogManager, RestartAction );
            var installResult = await installProductsWorkflow.ExecuteAsync();
            // A failure while a package is still being created becomes null, which PreExecuteAsync
            // treats as continue unless every component is missing.
            return !installResult && installProductsWorkflow.IsPackageCreating ? default(bool ? ) : installResult;
        }

        /// <summary>
        /// Tries strategies in order, and the first one giving exactly one item wins: main part
        /// number, exact order code, wildcard order codes against IdentCode, device identification
        /// (then narrowed by order code), and finally alternate part numbers. Returns null if the
        /// main engineering component has no product or catalogItems is null.
        /// </summary>
        private SuiteCatalogItem FindCatalogItem( SuiteComponent suiteComponent, IEnumerable<SuiteCatalogItem> catalogItems )
        {
            var engineeringProduct = suiteComponent.MainEngineeringComponent?.Product;
            if ( engineeringProduct == null || catalogItems == null ) return null;
            // Items that share both part number and order code collapse to one, so duplicates of
            // one product still count as a unique match.
            var fromMainPartNumbers = catalogItems.Where( catalogItem => engineeringProduct.PartNumber == catalogItem.PartNumber ).DistinctBy( ci => ci.OrderCode ).ToArray();
            if ( fromMainPartNumbers.Length == 1 )
            {
                return fromMainPartNumbers[0];
            }

            var fromMainOrderCodes = catalogItems.Where( catalogItem => engineeringProduct.OrderCode == catalogItem.OrderCode ).ToArray();
            if ( fromMainOrderCodes.Length == 1 )
            {
                return fromMainOrderCodes[0];
            }

            var parameterSet = suiteComponent.ParameterSet;
            var identCode = parameterSet?.GetValue<string>( "IdentCode" );
            if ( identCode != null )
            {
                var fromOrderCodesWithWildCards = catalogItems.Where( catalogItem =>
                {
                    var orderCode = catalogItem.OrderCode;
                    if ( orderCode == null ) return false;
                    if ( !orderCode.Contains( "..." ) ) return false;
                    // Each "..." becomes "(.*)", absorbing one adjacent hyphen: "ABC-...-9"
                    // becomes "ABC-(.*)9", which matches "ABC-12-9". The pattern is unanchored, so
                    // it can match anywhere inside the ident code.
                    var pattern = orderCode.Replace( "...-", "(.*)" ).Replace( "-...", "(.*)" ).Replace( "...", "(.*)" );
                    return Regex.IsMatch( identCode, pattern );
                } ).ToArray();
                if ( fromOrderCodesWithWildCards.Length == 1 )
                {
                    return fromOrderCodesWithWildCards[0];
                }
            }

            var deviceIdentificationParam = engineeringProduct.ParameterSet.GetValue<string>( "DeviceIdentification" );
            if ( deviceIdentificationParam != null )
            {
                var deviceId = DeviceIdentification.Parse( deviceIdentificationParam );
                var fromDeviceIdentification = ProductInstallationHelper.CatalogManager.GetMatchingProducts( deviceId ).ToArray();
                if ( fromDeviceIdentification.Length == 1 )
                {
                    return fromDeviceIdentification[0];
                }
                else if ( fromDeviceIdentification.Length > 1 )
                {
                    var orderCode = engineeringProduct.OrderCode;
                    if ( orderCode != null )
                    {
                        // Keeps candidates whose order code is contained in the product's order
                        // code, ignoring case.
                        var helper = fromDeviceIdentification.Where( ci => orderCode.ToLower().Contains( ci.OrderCode.ToLower() ) ).ToArray();
                        if ( helper.Length == 1 )
                        {
                            return helper[0];
                        }
                    }
                }
            }

            //Part numbers of single engineering component products including main and subs
            foreach ( var suiteCatalogItem in catalogItems )
            {
                // Last resort: the first catalog item, in enumeration order, whose main product
                // lists the part number among its alternate identifications.
                if ( suiteCatalogItem.MainEngineeringComponent?.Product?.GetAltIdentifications() is {} ids )
                {
                    if ( ids.Any( id => id.PartNumber == engineeringProduct.PartNumber ) ) return suiteCatalogItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds an imported section, then a skipped section, each followed by an extra newline;
        /// with both lists empty the result is an empty string.
        /// </summary>
        public static string CreateImportReport( IReadOnlyList<string> importedComponentNames, IReadOnlyList<string> notImportedComponentNames )
        {
            var sb = new StringBuilder();

            if ( importedComponentNames.Any() )
            {
                AppendComponentsList( sb, importedComponentNames, Resources.SuiteCore_ImportedSingleComponentSuccessfulMessage, Resources.SuiteCore_ImportedMultipleComponentsSuccessfulMessage );

                sb.Append( Environment.NewLine );
            }

            if ( notImportedComponentNames.Any() )
            {
                AppendComponentsList( sb, notImportedComponentNames, Resources.SuiteCore_ImportedSingleComponentSkippedMessage, Resources.SuiteCore_ImportedMultipleComponentsSkippedMessage );

                sb.Append( Environment.NewLine );
            }

            return sb.ToString();
        }

        /// <summary>
        /// For one name, the singular text gets a colon and the name follows on its own line. For
        /// several, the count is the first argument to the plural format, followed by one name per
        /// line.
        /// </summary>
        private static void AppendComponentsList( StringBuilder sb, IReadOnlyList<string> componentNames, string singleComponentFormat, string multipleComponentsFormat )
        {
            if ( componentNames.Count == 1 )
            {
                sb.AppendLine( singleComponentFormat + ":" );
                sb.AppendLine( componentNames[0] );
            }
            else
            {
                sb.AppendLine( string.Format( multipleComponentsFormat + ":", componentNames.Count ) );
                foreach ( var componentName in componentNames )
                {
                    sb.AppendLine( componentName );
                }
            }
        }
    }
}
