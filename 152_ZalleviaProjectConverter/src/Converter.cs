/*
 * Converts a project stored as XML into the JSON suite project format and writes the result back
 * over the same file. ConvertProject loads the XML with XmlSerializer and parses each component's
 * embedded JSON engineering data. It then builds one SuiteComponentData per component, filled
 * either from that data or from the tool's catalog entry, and converts connections only after
 * every component exists, because connection conversion searches the new component list. The
 * catalog cache, loaded once by tool GUID, and the static _postConversion flag are shared by all
 * calls and feed the returned code of 1, 0 or -1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Json;
using Zallevia.ProjectConverter.Export;
using Zallevia.ProjectConverter.Export.CPX;
using Zallevia.ProjectConverter.Export.CMMT_AS;
using Zallevia.ProjectConverter.Export.CMMT_ST;
using Zallevia.ProjectConverter.Export.Generic;
using Zallevia.ProjectConverter.Export.SuiteData;
using Zallevia.ProjectConverter.Import.Json;
using Zallevia.ProjectConverter.Import.Xml;
using log4net;
using Newtonsoft.Json;
using ConnectorRole = Zallevia.ComponentData.Contract.ConnectorRole;

namespace Zallevia.ProjectConverter
{
    /// <summary>
    /// All members are static, so every conversion in one process shares the catalog cache and the
    /// _postConversion flag.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// Keyed by tool GUID. Lookups use the indexer, so a component whose tool has no cached
        /// catalog raises KeyNotFoundException, and ConvertProject turns that into -1.
        /// </summary>
        private static readonly Dictionary<Guid, CatalogData> PluginCatalogData;
        private static readonly ILog Log;
        /// <summary>
        /// Set to true the first time a matched catalog item's first subcategory is "Controllers".
        /// Nothing in this class resets it, so once true it stays true for later conversions in the
        /// same process and makes ConvertProjectInternal return 1 even for projects without
        /// connections.
        /// </summary>
        private static bool _postConversion;

        /// <summary>
        /// Runs once, before the first use of the class. A failure while building the catalog cache
        /// reaches the caller as a TypeInitializationException, not as -1, because it happens
        /// before ConvertProject's try block is entered.
        /// </summary>
        static Converter()
        {
            Log = LogManager.GetLogger(typeof(Converter));
            Log.Info("Start Catalog.json init");
            PluginCatalogData = ProjectConverter.Export.Catalogdata.GetCatalogJsonCache();
            Log.Info("End Catalog.json init");
        }

        /// <summary>
        /// Returns -1 if any step throws. Otherwise it returns the internal result of 1 or 0, and a
        /// 1 is lowered to 0 when no tool folder holds a ".project" file. The converted JSON
        /// overwrites projectPath, so the XML input is gone after a successful run.
        /// </summary>
        public static int ConvertProject(string projectPath)
        {
            int returnValue;
            try
            {
                Log.Info("LoadOldProject");
                var oldProject = LoadOldProject(projectPath);

                Log.Info("ConvertProjectInternal");
                returnValue = ConvertProjectInternal(oldProject, out var newSuiteData);

                // Example: a project with connections gives 1 from ConvertProjectInternal. If the
                // Tools subfolders contain no ".project" file, the result becomes 0, but the
                // project is still saved below.
                if (returnValue == 1)
                {
                    Log.Info("Check if Projectdata contains CodesysProjectdata");
                    if (!SuiteProjectHasCodesysProjectData(projectPath))
                    {
                        returnValue = 0;
                    }
                }

                Log.Info("SaveNewProject");
                // Saving happens for both 0 and 1. Only an exception skips it, leaving the
                // original file untouched.
                SaveNewProject(projectPath, newSuiteData);
            }
            catch (Exception ex)
            {
                // Every failure, including unknown XML elements, missing catalog items and unknown
                // parameters, is logged here and collapsed into -1.
                Log.Error(ex);
                return -1;
            }

            return returnValue;
        }

        /// <summary>
        /// Deserializes the XML project and then expands each component's EngineeringComponents
        /// JSON string into EngineeringComponentsDeserialized. ComponentGraph and its Components
        /// must be present, or the loop throws.
        /// </summary>
        private static ToolSuiteProjectProxy LoadOldProject(string oldProjectPath)
        {
            ToolSuiteProjectProxy oldProject;

            var serializer = new XmlSerializer(typeof(ToolSuiteProjectProxy));

            using (var stream = new FileStream(oldProjectPath, FileMode.Open))
            {
                // Subscribing before Deserialize makes any XML element the proxy types do not map
                // abort the load through SerializerOnUnknownElement.
                serializer.UnknownElement += SerializerOnUnknownElement;
                oldProject = (ToolSuiteProjectProxy) serializer.Deserialize(stream);
            }

            foreach (var component in oldProject.ComponentGraph.Components)
            {
                // A null JSON string leaves EngineeringComponentsDeserialized unset.
                // ConvertProjectInternal then treats the component as having no engineering data
                // and builds it from the catalog.
                if (component.EngineeringComponents != null)
                {
                    component.EngineeringComponentsDeserialized = JsonConvert.DeserializeObject<EngineeringData.Contract.EngineeringComponent[]>(component.EngineeringComponents, EngineeringDataSettings.Default);
                }
            }

            return oldProject;
        }

        /// <summary>
        /// FileMode.Create truncates an existing file, so the path given, which ConvertProject
        /// passes as the input path, is replaced with indented JSON using the ComponentData
        /// serializer settings.
        /// </summary>
        private static void SaveNewProject(string newProjectFolder, SuiteProjectData newSuiteData)
        {
            using (var newProject = new FileStream(newProjectFolder, FileMode.Create))
            {
                var writer = new JsonTextWriter(new StreamWriter(newProject));

                JsonSerializer.Create(new ComponentDataJsonSettings
                {
                    Formatting = Formatting.Indented
                }).Serialize(writer, newSuiteData);

                // The StreamWriter is never disposed. Without this Flush, text still buffered in
                // it would be lost when the FileStream closes, leaving a truncated JSON file.
                writer.Flush();
            }
        }

        /// <summary>
        /// Looks two folder levels above the project file for a "Tools" folder and reports whether
        /// any direct subfolder of it holds a file whose path contains ".project". A missing folder
        /// counts as false, and any other error counts as true.
        /// </summary>
        private static bool SuiteProjectHasCodesysProjectData(string oldProjectPath)
        {
            try
            {
                // Example: for root\Suite\Project\file.xml the first call gives root\Suite\Project
                // and the second gives root\Suite, so the folder searched is root\Suite\Tools. A
                // null parent, as at a drive root, is turned into DirectoryNotFoundException.
                var directory = Path.GetDirectoryName(Path.GetDirectoryName(oldProjectPath)) ?? throw new DirectoryNotFoundException();
                var toolsDir = Path.Combine(directory, "Tools");
                var toolsSubDirs = Directory.GetDirectories((toolsDir));


                foreach (var toolDir in toolsSubDirs)
                {
                    // GetFiles returns full paths, so the ".project" substring test runs on the
                    // whole path and not only on the file name. Only files directly inside each
                    // tool folder are checked, not deeper ones.
                    if (Directory.GetFiles(toolDir).Any(filename => filename.Contains(".project")))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (DirectoryNotFoundException ex)
            {
                // A missing Tools folder means no tool project data, which makes ConvertProject
                // return 0.
                Log.Error(ex);
                return false;
            }
            catch (Exception ex)
            {
                // Any other error, such as denied access, is treated as if project data exists, so
                // a result of 1 is kept.
                Log.Error(ex);
                return true;
            }
        }

        /// <summary>
        /// Builds the new project in two passes: all components first, then connections, which need
        /// the finished components. Returns 1 when there is at least one connection or
        /// _postConversion is set, and 0 otherwise.
        /// </summary>
        private static int ConvertProjectInternal(ToolSuiteProjectProxy oldProject, out SuiteProjectData newProject)
        {
            newProject = new SuiteProjectData(oldProject.ToolSuiteProjectId);

            foreach (var oldComponent in oldProject.ComponentGraph.Components)
            {
                // Left and Top become Position, and Virgin and CatalogPath are read from metadata.
                // Each read casts the matching item to MetaDataItemProxy<T>, so an item with the
                // right name but another value type throws InvalidCastException. An empty tool
                // GUID is mapped to the Generic tool by CheckToolGuid.
                var newComp = new SuiteComponentData(oldComponent.Id)
                {
                    EngineeringComponents = new List<EngineeringComponentData>(),
                    EngineeringProductCatalog = new List<EngineeringProductData>(),
                    ImageKey = oldComponent.ImageKey,
                    Name = oldComponent.Name,
                    ToolGuid = CheckToolGuid(oldComponent.ToolGuid),
                    ConnectionString = ExtractConnectionString(oldComponent),
                    Position = new Point(MetaDataGetValueOrDefault<double>(oldComponent.MetaData, "Left"),
                        MetaDataGetValueOrDefault<double>(oldComponent.MetaData, "Top")),
                    Virgin = MetaDataGetValueOrDefault<bool>(oldComponent.MetaData, "Virgin"),
                    CatalogPath = MetaDataGetValueOrDefault<string>(oldComponent.MetaData, "CatalogPath")
                };


                if (oldComponent.MetaData?.Items != null)
                {
                    foreach (var metadataItem in oldComponent.MetaData.Items)
                    {
                        // Only these six names are expected, with partnumber compared
                        // case-insensitively. Any other name is logged but does not stop the
                        // conversion.
                        if (metadataItem.Name != "Virgin" &&
                            metadataItem.Name != "CatalogPath" &&
                            metadataItem.Name != "Left" &&
                            metadataItem.Name != "Top" &&
                            metadataItem.Name.ToLowerInvariant() != "partnumber" &&
                            metadataItem.Name != "OrderCode")
                        {
                            Log.Error("Unexpected Name in Metadata: " + metadataItem.Name);
                        }
                    }
                }

                // Only the first deserialized entry's Product decides the path. If it has any of
                // the seven checked members set, the stored data is converted; otherwise the
                // component is rebuilt from the catalog by part number.
                if (oldComponent.EngineeringComponentsDeserialized != null && !IsProductNullOrEmpty(oldComponent.EngineeringComponentsDeserialized[0].Product))
                {
                    ConvertEngineeringComponent(oldComponent, newComp);
                }
                else
                {
                    CreateEngineeringComponent(oldComponent, newComp);
                }

                // The plugin hooks are two separate if/else-if chains: one tests CPX then CMMTAS,
                // the other tests CMMTST then Generic. They are evaluated one after the other for
                // each component.
                if (newComp.ToolGuid == CPX_Plugindata.ToolGuid)
                {
                    CPX_Plugindata.AddCustomData(newComp);
                }
                else if(newComp.ToolGuid == CMMTAS_Plugindata.ToolGuid)
                {
                    CMMTAS_Plugindata.AddCustomData(newComp);
                }
                if (newComp.ToolGuid == CMMTST_Plugindata.ToolGuid)
                {
                    CMMTST_Plugindata.AddCustomData(newComp);
                }
                else if(newComp.ToolGuid == Generic_Plugindata.ToolGuid)
                {
                    Generic_Plugindata.AddCustomData(newComp);
                }

                // Components are added in input order. ConvertConnection later finds them here by
                // Id.
                newProject.ComponentGraph.Components.Add(newComp);
            }

            // A null or empty connection list skips this block and falls through to the
            // _postConversion check below.
            if (oldProject.ComponentGraph.Connections != null && oldProject.ComponentGraph.Connections.Length > 0)
            {
                foreach (var connection in oldProject.ComponentGraph.Connections)
                {
                    var before = GetOldConnectorFromGuid(connection.SourceConnector, oldProject.ComponentGraph);
                    // The source connector's ConnectionType must equal this one fixed GUID, and
                    // any other type aborts the whole conversion. A source connector id found on
                    // no component yields null here, and reading ConnectionType then throws.
                    if (before.ConnectionType != Guid.Parse("758AC86D-ADDA-4670-8240-64A0D7F300C6"))
                    {
                        throw new Exception("Only EtherCat Connection expected");
                    }

                    // Connections are converted in input order, and each ConvertConnection call
                    // sees the connections added before it. The order of the XML connection list
                    // therefore decides how chains are formed.
                    var newConnection = ConvertConnection(connection, newProject, oldProject);
                    newProject.ComponentGraph.Connections.Add(newConnection);
                }

                // With at least one connection, the result is 1 whatever the _postConversion flag
                // holds.
                return 1;
            }

            if (!_postConversion)
            {
                return 0;
            }

            return 1;
        }

        // creates a new EngineeringComponent from partnumber
        // for components without EngineeringComponents
        private static void CreateEngineeringComponent(ComponentProxy oldComp, SuiteComponentData newComp)
        {
            // Part number sources in priority order: the first metadata item named partnumber in
            // any letter case, read as a string attribute; then, for non-Generic tools only, the
            // "Debug_ApplicationType" connection string parameter. If neither exists the value can
            // become null.
            var oldPartnumber = string.Empty;

            if (oldComp.MetaData?.Items != null)
            {
                foreach (var oldMetadataItem in oldComp.MetaData.Items)
                {
                    if (oldMetadataItem.Name.ToLowerInvariant() == "partnumber")
                    {
                        oldPartnumber = ((MetaDataItemProxy<string>) oldMetadataItem).ValueAttribute;
                        break;
                    }
                }
            }

            // Throws KeyNotFoundException when the tool GUID has no cached catalog.
            var catalogData = PluginCatalogData[newComp.ToolGuid];

            if (string.IsNullOrEmpty(oldPartnumber) && newComp.ToolGuid != Generic_Plugindata.ToolGuid)
            {
                // FirstOrDefault on a KeyValuePair list would return a struct, so the ?.Value
                // implies Parameters holds a reference type whose Key and Value are strings. No
                // match gives null.
                oldPartnumber = oldComp.ConnectionString?.Parameters?.FirstOrDefault(kvp => kvp.Key == "Debug_ApplicationType")?.Value;
            }

            // get CatalogItem for partnumber, to create Enginerringcomponentdata for component
            var item = catalogData.CatalogItems.Find(cd => cd.MainEngineeringComponent?.Product?.PartNumber == oldPartnumber);
            
            // The flag is only ever raised, never cleared, and only when the matched item lists
            // "Controllers" as its first subcategory. A null Subcategories skips this check, while
            // an empty array would throw on [0].
            if (item != null && !_postConversion && item.Subcategories != null &&  item.Subcategories[0] == "Controllers")
            {
                _postConversion = true;
            }

            // For the Generic tool the part number is ignored and the first catalog item is always
            // used. This happens after the Controllers check, so only the part-number match can
            // raise the flag.
            if (newComp.ToolGuid == Generic_Plugindata.ToolGuid)
            {
                item = catalogData.CatalogItems.FirstOrDefault();
            }

            // Reached when no item matches the part number or when a Generic catalog is empty. The
            // exception ends the conversion with -1.
            if (item == null)
            {
                Log.Error("No valid CatalogItem found for Partnumber: " + oldPartnumber);
                throw new Exception("No valid CatalogItem found for Partnumber: " + oldPartnumber);
            }

            // create Enginereringproductdata
            var engineeringProductData = new EngineeringProductData
            {
                PartNumber = oldPartnumber
            };

            // create empty Enginereringcomponentdata
            var newEngineeringComp = new EngineeringComponentData
            {
                Name = oldComp.Name,
                ParameterSet = new ParameterSetData(),
                Connectors = new List<ConnectorData>(),
                Connections = new List<ConnectionData>()
            };

            // The order code always comes from the catalog, while the part number kept is the one
            // found in the old data.
            engineeringProductData.OrderCode = item.MainEngineeringComponent.Product.OrderCode;

            // Connectors must be copied first, because AddConnectionsFromEngineeringProduct
            // resolves each connection's endpoints by name among the connectors just added.
            AddConnectorsFromEngineeringProduct(item, newEngineeringComp, engineeringProductData);
            AddConnectionsFromEngineeringProduct(item, newEngineeringComp, engineeringProductData);

            // The product's and the component's parameter sets are taken from the catalog item as
            // they are, with no values carried over from the old component.
            engineeringProductData.ParameterSet = item.MainEngineeringComponent.Product.ParameterSet;
            engineeringProductData.IconMarkup = item.MainEngineeringComponent.Product.IconMarkup;

            newEngineeringComp.IconMarkup = engineeringProductData.IconMarkup;
            newEngineeringComp.ParameterSet = item.MainEngineeringComponent.ParameterSet;

            newComp.EngineeringProductCatalog.Add(engineeringProductData);

            // write info to components
            newEngineeringComp.Product = engineeringProductData;

            // The new component holds exactly this one engineering component, which becomes the
            // main one that connection and connector-parameter code later looks up.
            newComp.EngineeringComponents.Add(newEngineeringComp);
            newComp.MainEngineeringComponent = newEngineeringComp;
            // ImageKey, first copied from the old component, is replaced by the part number.
            // Example: part number "X1" gives ImageKey "X1".
            newComp.ImageKey = newComp.MainEngineeringComponent.Product.PartNumber;
        }

        /// <summary>
        /// Creates the new connection with the old connection GUID. The target is the slave's In
        /// connector. The source is the Out connector at the far end of the chain already hanging
        /// off the master, so devices end up daisy-chained.
        /// </summary>
        private static SuiteConnectionData ConvertConnection(ConnectionProxy connection, SuiteProjectData newProject, ToolSuiteProjectProxy oldProject)
        {
            var convertedConnection = new SuiteConnectionData(connection.ConnectionGuid);

            // Roles come from the old connectors, so it does not matter which end of the old
            // connection was the master. If no end has the role, null is returned and the .Id
            // access below throws.
            var oldMaster = GetComponentFromConnection(connection, Import.Xml.ConnectorRole.Master, oldProject.ComponentGraph);
            var oldSlave = GetComponentFromConnection(connection, Import.Xml.ConnectorRole.Slave, oldProject.ComponentGraph);

            var newMaster = newProject.ComponentGraph.Components.FirstOrDefault(c => c.Id == oldMaster.Id);
            var newSlave = newProject.ComponentGraph.Components.FirstOrDefault(c => c.Id == oldSlave.Id);

            if (newMaster == null || newSlave == null)
            {
                throw new Exception("No corresponding component found");
            }

            // Example: master M is already linked M.Out to A.In, and A.Out to B.In. The loop goes
            // from M to A to B and stops because no connection starts at B.Out, so the new link
            // runs from B.Out to the slave's In connector. With no earlier link, M.Out is used
            // directly.
            var comp = newMaster.MainEngineeringComponent;
            var outConnector = comp.Connectors.FirstOrDefault(c => c.Role == ConnectorRole.Out);
            var nextConnection = newProject.ComponentGraph.Connections.FirstOrDefault(c => c.SourceConnector == outConnector);

            while (nextConnection != null)
            {
                // The target connector is found by matching connector instances with ==, so the
                // lookup relies on the connectors of converted connections being the same objects
                // held by the component lists.
                var nextComponent = GetNewComponentFromConnectorId(nextConnection.TargetConnector, newProject.ComponentGraph);
                if (nextComponent == null)
                {
                    throw new Exception("No corresponding component found");
                }

                comp = nextComponent.MainEngineeringComponent;
                outConnector = comp?.Connectors.FirstOrDefault(c => c.Role == ConnectorRole.Out);
                nextConnection = newProject.ComponentGraph.Connections.FirstOrDefault(c => c.SourceConnector == outConnector);
            }


            convertedConnection.SourceConnector = outConnector;

            // If the slave has no In connector, or the chain ends without an Out connector, the
            // endpoint is stored as null and no error is raised.
            var slaveInConnector = newSlave.MainEngineeringComponent.Connectors.FirstOrDefault(c => c.Role == ConnectorRole.In);

            convertedConnection.TargetConnector = slaveInConnector;

            return convertedConnection;
        }

        /// <summary>
        /// Converts one old engineering component. hasPartNumber false tolerates a missing catalog
        /// item and then skips catalog data. matchToCatalogItem false skips the catalog entirely.
        /// metaData is a fallback source for the part number.
        /// </summary>
        private static EngineeringComponentData GetEngineeringComponentData(EngineeringData.Contract.EngineeringComponent oldEngineeringComp, SuiteComponentData newComp, bool hasPartNumber = true, bool matchToCatalogItem = true, MetaDataProxy metaData = null)
        {
            var engineeringComponentData = new EngineeringComponentData
            {
                Name = oldEngineeringComp.Name,
                ParameterSet = new ParameterSetData()
            };

            // An empty old Id keeps whatever Id the new EngineeringComponentData was constructed
            // with. Callers de-duplicate Ids afterwards.
            if (oldEngineeringComp.Id != Guid.Empty)
            {
                engineeringComponentData.Id = oldEngineeringComp.Id;
            }

            if (oldEngineeringComp.Attributes != null)
            {
                foreach (var oldAttribute in oldEngineeringComp.Attributes)
                {
                    // Each attribute becomes a parameter tree, and an attribute with an unknown
                    // DataType throws from ParseParameterData.
                    var newParameterData = GetParameterDataTree(oldAttribute);
                    engineeringComponentData.ParameterSet.Add(newParameterData);
                }
            }

            // Without a product the result has only a name, an Id and attribute parameters, and no
            // product, connectors or icon.
            if (oldEngineeringComp.Product.HasValue)
            {
                // The old product's Name is used as the order code and may be corrected from the
                // catalog below.
                string orderCode = oldEngineeringComp.Product.Value.Name;
                var oldPartnumber = string.Empty;

                if (oldEngineeringComp.Product.Value.Attributes != null)
                {
                    bool hasValue = false;

                    foreach (var oldAttribute in oldEngineeringComp.Product.Value.Attributes)
                    {
                        // The first attribute named exactly "PartNumber" wins, and the comparison
                        // is case-sensitive.
                        if (oldAttribute.Name == "PartNumber")
                        {
                            hasValue = true;
                            oldPartnumber = oldAttribute.Value;
                            break;
                        }
                    }

                    // The metadata fallback runs only when the product has attributes but none
                    // named PartNumber. A product with null attributes keeps an empty part number.
                    // The fallback casts the item to a string metadata proxy.
                    if (!hasValue && metaData != null)
                    {
                        Log.Warn("No partnumber found in EngineeringProduct. Trying to get partnumber from metadata.");
                        var metadataPart = metaData.Items.FirstOrDefault(i => i.Name.ToLowerInvariant() == "partnumber");
                        if (metadataPart != null)
                        {
                            oldPartnumber = ((MetaDataItemProxy<string>) metadataPart).ValueAttribute;
                        }
                    }
                }

                // try to find existing EngineeringProductData with same partnumber
                var engineeringProduct = newComp.EngineeringProductCatalog.Find(ep => ep.PartNumber == oldPartnumber);
                // Products are shared per component by part number. A second engineering component
                // with the same non-empty part number reuses the first product and its Connectors
                // list, but gets no Connections list of its own.
                if (!string.IsNullOrEmpty(oldPartnumber) && engineeringProduct != null)
                {
                    engineeringComponentData.Product = engineeringProduct;
                    engineeringComponentData.Connectors = engineeringProduct.Connectors;
                    engineeringComponentData.IconMarkup = engineeringProduct.IconMarkup;
                }
                else
                {
                    // A fresh product starts with the old order code and the old product
                    // attributes as parameters. It is added to the component's catalog at the end,
                    // so later calls with the same part number reuse it.
                    var engineeringProductData = new EngineeringProductData
                    {
                        PartNumber = oldPartnumber,
                        OrderCode = orderCode
                    };

                    if (oldEngineeringComp.Product.Value.Attributes != null)
                    {
                        engineeringProductData.ParameterSet ??= new ParameterSetData();
                        foreach (var parameter in oldEngineeringComp.Product.Value.Attributes)
                        {
                            var data = GetParameterDataTree(parameter);
                            engineeringProductData.ParameterSet.Add(data);
                        }
                    }

                    if (matchToCatalogItem)
                    {
                        // Like CreateEngineeringComponent, this throws KeyNotFoundException for a
                        // tool without cached catalog data.
                        var catalogData = PluginCatalogData[newComp.ToolGuid];

                        // get CatalogItem for partnumber, to create Enginerringcomponentdata for component
                        var item = catalogData.CatalogItems.Find(cd => cd.MainEngineeringComponent?.Product?.PartNumber == oldPartnumber);

                        if (item != null && !_postConversion && item.Subcategories != null && item.Subcategories[0] == "Controllers")
                        {
                            _postConversion = true;
                        }

                        // The Generic tool always uses the first catalog item, regardless of part
                        // number.
                        if (newComp.ToolGuid == Generic_Plugindata.ToolGuid)
                        {
                            item = catalogData.CatalogItems.FirstOrDefault();
                        }

                        // With hasPartNumber true a missing item is fatal. With false, the catalog
                        // block below is skipped, even when an item was found.
                        if (item == null & hasPartNumber)
                        {
                            Log.Error("No valid CatalogItem found for Partnumber: " + oldPartnumber);
                            throw new Exception("No valid CatalogItem found for Partnumber: " + oldPartnumber);
                        }

                        if (hasPartNumber)
                        {
                            // Example: old order code "A" but the catalog says "B" for the same
                            // part number; both warnings are logged and the product gets "B".
                            if (item.MainEngineeringComponent.Product.OrderCode != engineeringProductData.OrderCode)
                            {
                                Log.Warn($"Ordercode mismatch: old component partnumber {oldPartnumber}, old order code {orderCode}, new ordercode for partnumber {item.MainEngineeringComponent.Product.OrderCode}");
                                Log.Warn($"Update order code to " + item.MainEngineeringComponent.Product.OrderCode);
                                engineeringProductData.OrderCode = item.MainEngineeringComponent.Product.OrderCode;
                            }
                        
                            // This replaces the parameter set built from the old product
                            // attributes with the catalog product's set.
                            engineeringProductData.ParameterSet = item.MainEngineeringComponent.Product.ParameterSet;

                            // Fresh lists are required because the connector and connection copy
                            // helpers append into the component's lists. If the catalog product
                            // has no connectors, the component keeps these empty lists.
                            engineeringComponentData.Connectors = new List<ConnectorData>();
                            engineeringComponentData.Connections = new List<ConnectionData>();

                            AddConnectorsFromEngineeringProduct(item, engineeringComponentData, engineeringProductData);
                            AddConnectionsFromEngineeringProduct(item, engineeringComponentData, engineeringProductData);

                            // A null catalog parameter set is replaced by an empty one, so the
                            // product never ends up with a null set on this path.
                            if (item.MainEngineeringComponent.Product.ParameterSet == null)
                            {
                                engineeringProductData.ParameterSet = new ParameterSetData();
                            }
                            else
                            {
                                foreach (var parameter in item.MainEngineeringComponent.Product.ParameterSet)
                                {
                                    if (!engineeringProductData.ParameterSet.Any(para => para.Name == parameter.Name))
                                    {
                                        engineeringProductData.ParameterSet.Add(parameter);
                                    }
                                }
                            }
                        
                            engineeringProductData.IconMarkup = item.MainEngineeringComponent.Product.IconMarkup;
                            engineeringComponentData.IconMarkup = engineeringProductData.IconMarkup;
                            // The component's own parameter set also comes from the catalog main
                            // component, replacing the set built from the old attributes at the
                            // start.
                            engineeringComponentData.ParameterSet = item.MainEngineeringComponent.ParameterSet;
                        }
                    }
                
                    newComp.EngineeringProductCatalog.Add(engineeringProductData);
                    engineeringComponentData.Product = engineeringProductData;
                }
            }

            return engineeringComponentData;
        }

        /// <summary>
        /// Copies every catalog connector into a new ConnectorData that keeps the catalog Id, and
        /// adds the same instance to both the component and the product. A null connector list
        /// leaves the product's connectors unset and the component's list unchanged.
        /// </summary>
        private static void AddConnectorsFromEngineeringProduct(CatalogItemData item, EngineeringComponentData newEngineeringComp, EngineeringProductData engineeringProductData)
        {
            if (item.MainEngineeringComponent.Product.Connectors == null)
            {
                return;
            }

            engineeringProductData.Connectors = new List<ConnectorData>();

            foreach (var connector in item.MainEngineeringComponent.Product.Connectors)
            {
                // The connector's properties are assigned by reference, so constraints, parameters
                // and actions are the catalog's own objects, not copies.
                var newConnector = new ConnectorData(connector.Name.ToString(), connector.Role, connector.ConnectionType)
                {
                    Id = connector.Id,
                    Constraints = connector.Constraints,
                    ParameterSet = connector.ParameterSet,
                    Actions = connector.Actions,
                    ToolTip = connector.ToolTip,
                };

                newEngineeringComp.Connectors.Add(newConnector);
                engineeringProductData.Connectors.Add(newConnector);
            }
        }

        /// <summary>
        /// Rebuilds the catalog connections so that their endpoints point at the component's copied
        /// connectors rather than at the catalog's connectors. Each new connection is added to both
        /// the component and the product.
        /// </summary>
        private static void AddConnectionsFromEngineeringProduct(CatalogItemData item, EngineeringComponentData newEngineeringComp, EngineeringProductData engineeringProductData)
        {
            if (item.MainEngineeringComponent.Product.Connections == null)
            {
                return;
            }

            engineeringProductData.Connections = new List<ConnectionData>();

            foreach (var connection in item.MainEngineeringComponent.Product.Connections)
            {
                var newConnection = new ConnectionData
                {
                    Id = connection.Id ?? Guid.NewGuid(),
                    Attributes = connection.Attributes,
                    OrderId = connection.OrderId,
                    PersistToolTip = connection.PersistToolTip,
                    SourceConnector = newEngineeringComp.Connectors.First(c => c.Name == connection.SourceConnector.Name),
                    TargetConnector = newEngineeringComp.Connectors.First(c => c.Name == connection.TargetConnector.Name),
                    ParameterSet = connection.ParameterSet == null ? null : new ParameterSetData(connection.ParameterSet),
                    StorageType = connection.StorageType,
                    StorageVersion = connection.StorageVersion,
                };

                newEngineeringComp.Connections.Add(newConnection);
                engineeringProductData.Connections.Add(newConnection);
            }
        }

        /// <summary>
        /// Returns true for a null product or for one whose seven listed members are all null. Any
        /// one non-null member makes the product count as present.
        /// </summary>
        private static bool IsProductNullOrEmpty(EngineeringData.Contract.EngineeringProduct? product)
        {
            if (product?.Attributes == null
                && product?.Children == null
                && product?.ExternalInterfaces == null
                && product?.Links == null
                && product?.Name == null
                && product?.Parts == null
                && product?.SupportedRoles == null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Linear search over all components for the one whose main engineering component owns the
        /// given connector instance, compared with ==. Returns null when none does.
        /// </summary>
        private static SuiteComponentData GetNewComponentFromConnectorId(ConnectorData connector, SuiteComponentGraphData componentGraph)
        {
            foreach (var component in componentGraph.Components)
            {
                // Every component's MainEngineeringComponent is dereferenced without a null check,
                // so this assumes each component was given one during conversion.
                if (component.MainEngineeringComponent.Connectors != null)
                {
                    foreach (var conn in component.MainEngineeringComponent.Connectors)
                    {
                        if (conn == connector)
                        {
                            return component;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Checks the source end first, then the target end. If both ends carry the requested role,
        /// the source component is returned. If neither does, null is returned.
        /// </summary>
        private static ComponentProxy GetComponentFromConnection(ConnectionProxy connection, Import.Xml.ConnectorRole role, ComponentGraphProxy componentGraph)
        {
            if (GetOldConnectorFromGuid(connection.SourceConnector, componentGraph).Role == role)
            {
                return componentGraph.Components.FirstOrDefault(c => c.Id == connection.Source);
            }

            if (GetOldConnectorFromGuid(connection.TargetConnector, componentGraph).Role == role)
            {
                return componentGraph.Components.FirstOrDefault(c => c.Id == connection.Target);
            }

            return null;
        }

        /// <summary>
        /// Scans components in order and returns the first connector with this Id, or null when
        /// none matches. Each component's Connectors must be non-null.
        /// </summary>
        private static ConnectorProxy GetOldConnectorFromGuid(Guid connectorGuid, ComponentGraphProxy componentGraph)
        {
            ConnectorProxy connector = null;

            foreach (var component in componentGraph.Components)
            {
                connector = component.Connectors.FirstOrDefault(c => c.Id == connectorGuid);

                if (connector != null)
                {
                    break;
                }
            }

            return connector;
        }

        /// <summary>
        /// Converts stored engineering data. Entry 0 becomes the main component, and entries 1 to n
        /// plus entry 0's own Children become its children. Exactly two entries with the marked
        /// second entry take a separate import path instead.
        /// </summary>
        private static void ConvertEngineeringComponent(ComponentProxy oldComp, SuiteComponentData newComp)
        {
            // The special path needs exactly two entries and a second entry whose attribute with
            // this fixed Id has the value shown. Any other layout uses the general conversion
            // below.
            if (oldComp.EngineeringComponentsDeserialized.Length == 2 && oldComp.EngineeringComponentsDeserialized[1].Attributes != null)
            {
                if (oldComp.EngineeringComponentsDeserialized[1].Attributes.Any(attr => attr.Id == Guid.Parse("12467f99-d158-4bad-9b75-fe9e060f54c4")))
                {
                    if (oldComp.EngineeringComponentsDeserialized[1].Attributes.First(attr => attr.Id == Guid.Parse("12467f99-d158-4bad-9b75-fe9e060f54c4")).Value ==
                        "CODESYSScan") // unopend ethercat CODESYS slave
                    {
                        ConvertEngineeringComponentUnopendCodesysScan(oldComp, newComp);
                        return;
                    }
                }
            }

            // Holds the Ids already used by the main component and its children, so duplicates can
            // be replaced with fresh GUIDs.
            var idlist = new List<Guid?>();

            // Only the main entry gets the metadata fallback for a missing part number and a
            // strict catalog match.
            var newEngineeringComp = GetEngineeringComponentData(oldComp.EngineeringComponentsDeserialized[0], newComp, metaData: oldComp.MetaData);
            newComp.EngineeringComponents.Add(newEngineeringComp);
            idlist.Add(newEngineeringComp.Id);
            newComp.MainEngineeringComponent = newEngineeringComp;

            // Must run after MainEngineeringComponent is set, because connector parameters are
            // written onto its In and Out connectors.
            ConvertConnectorParameters(oldComp, newComp);

            for (var i = 1; i < oldComp.EngineeringComponentsDeserialized.Length; i++)
            {
                if (newComp.EngineeringComponents[0].Children == null)
                {
                    newComp.EngineeringComponents[0].Children = new List<EngineeringComponentData>();
                }

                // Extra entries use hasPartNumber false, so a part number with no catalog item
                // does not stop the conversion.
                var newChidlCom = GetEngineeringComponentData(oldComp.EngineeringComponentsDeserialized[i], newComp, false);

                // Example: a child whose old Id equals the main component's Id gets a new GUID,
                // and the main keeps the old one. Only Ids seen in this method are compared.
                if (idlist.Contains(newChidlCom.Id))
                {
                    newChidlCom.Id = Guid.NewGuid();
                }

                newComp.EngineeringComponents[0].Children.Add(newChidlCom);
                idlist.Add(newChidlCom.Id);
            }

            if (oldComp.EngineeringComponentsDeserialized[0].Children != null)
            {
                if (newComp.EngineeringComponents[0].Children == null)
                {
                    newComp.EngineeringComponents[0].Children = new List<EngineeringComponentData>();
                }

                foreach (var oldvirginAttribute in oldComp.EngineeringComponentsDeserialized[0].Children)
                {
                    EngineeringComponentData newEngineeringComponent;

                    // Nested children of CMMTAS and CMMTST tools are never matched to the catalog.
                    // Those of other tools are matched strictly and throw when no item exists.
                    if (newComp.ToolGuid == CMMTAS_Plugindata.ToolGuid || newComp.ToolGuid == CMMTST_Plugindata.ToolGuid)
                    {
                        newEngineeringComponent = GetEngineeringComponentData(oldvirginAttribute, newComp, matchToCatalogItem: false);
                    }
                    else
                    {
                        newEngineeringComponent = GetEngineeringComponentData(oldvirginAttribute, newComp);
                    }

                    if (idlist.Contains(newEngineeringComponent.Id))
                    {
                        newEngineeringComponent.Id = Guid.NewGuid();
                    }

                    newComp.EngineeringComponents[0].Children.Add(newEngineeringComponent);
                    idlist.Add(newEngineeringComponent.Id);
                }
            }

            // Same two independent dispatch chains as in ConvertProjectInternal, here applying
            // each plugin's transform. They run after all children are attached.
            if (newComp.ToolGuid == CPX_Plugindata.ToolGuid)
            {
                CPX_Plugindata.CustomTransformComponentData(newComp);
            }
            else if (newComp.ToolGuid == CMMTAS_Plugindata.ToolGuid)
            {
                CMMTAS_Plugindata.CustomTransformComponentData(newComp);
            }

            if (newComp.ToolGuid == CMMTST_Plugindata.ToolGuid)
            {
                CMMTST_Plugindata.CustomTransformComponentData(newComp);
            }
            else if (newComp.ToolGuid == Generic_Plugindata.ToolGuid)
            {
                Generic_Plugindata.CustomTransformComponentData(newComp);
            }
        }

        /// <summary>
        /// Handles a scanned slave whose device data was never opened. Entry 0 becomes the main
        /// component, and entry 1 with its children becomes the single import component, whose
        /// parameters are also copied into ImportParameters.
        /// </summary>
        private static void ConvertEngineeringComponentUnopendCodesysScan(ComponentProxy oldComp, SuiteComponentData newComp)
        {
            // The caller already checks for two entries, so this only guards direct calls.
            if (oldComp.EngineeringComponentsDeserialized.Count() != 2)
            {
                throw new Exception("Not a vaild unopened Ethercat scanned slave:" + oldComp.Name);
            }

            // No metadata is passed, so a product with attributes but no PartNumber stays without
            // a part number here and fails the strict catalog match.
            var newEngineeringComponent = GetEngineeringComponentData(oldComp.EngineeringComponentsDeserialized[0], newComp);

            // Replaces the list made in ConvertProjectInternal, so the main entry is the only
            // engineering component.
            newComp.EngineeringComponents = new List<EngineeringComponentData>();
            newComp.EngineeringComponents.Add(newEngineeringComponent);
            newComp.MainEngineeringComponent = newEngineeringComponent;

            // hasPartNumber false: catalog data is skipped, so this component's parameter set
            // comes from the old attributes, and that set is what ImportParameters receives.
            var childEngineeringComponent = GetEngineeringComponentData(oldComp.EngineeringComponentsDeserialized[1], newComp, false);


            if (oldComp.EngineeringComponentsDeserialized[1].Children != null)
            {
                if (childEngineeringComponent.Children == null)
                {
                    childEngineeringComponent.Children = new List<EngineeringComponentData>();
                }

                foreach (var oldChild in oldComp.EngineeringComponentsDeserialized[1].Children)
                {
                    // false, false means no catalog lookup at all for the scanned children.
                    var newChildEngineerinComponent = GetEngineeringComponentData(oldChild, newComp, false, false);
                    childEngineeringComponent.Children.Add(newChildEngineerinComponent);
                }
            }

            newComp.ImportComponents = new List<EngineeringComponentData>();
            newComp.ImportComponents.Add(childEngineeringComponent);
            newComp.ImportParameters = new ParameterSetData();
            // Throws if the import component's parameter set is null. On this path it is always
            // created in GetEngineeringComponentData.
            newComp.ImportParameters.AddRange(childEngineeringComponent.ParameterSet);

            ConvertConnectorParameters(oldComp, newComp);
        }

        /// <summary>
        /// An empty tool GUID means the component is treated as Generic. Any other value passes
        /// through unchanged.
        /// </summary>
        private static Guid CheckToolGuid(Guid guid)
        {
            if (guid == Guid.Empty)
            {
                return Generic_Plugindata.ToolGuid;
            }
            else
            {
                return guid;
            }
        }

        /// <summary>
        /// Returns the first metadata item with exactly this name, which is case-sensitive. Missing
        /// metadata, items or names give default(T), for example 0.0 for Left or false for Virgin.
        /// </summary>
        private static T MetaDataGetValueOrDefault<T>(MetaDataProxy metaDataProxy, string key)
        {
            if (metaDataProxy?.Items == null)
            {
                return default;
            }

            foreach (var item in metaDataProxy.Items)
            {
                if (item.Name == key)
                {
                    // The cast requires the item to be stored with exactly type T, so the same
                    // name with another value type throws InvalidCastException.
                    return ((MetaDataItemProxy<T>) item).ValueElement;
                }
            }

            return default;
        }

        /// <summary>
        /// Moves each old connector's parameters onto the main engineering component: master
        /// connectors map to its Out connector and all other roles to its In connector. Known names
        /// are skipped or renamed, and unknown names or types throw.
        /// </summary>
        private static void ConvertConnectorParameters(ComponentProxy oldComp, SuiteComponentData newComp)
        {
            foreach (var oldConnector in oldComp.Connectors)
            {
                // Reset for each old connector, so one connector's direct identification parameter
                // does not stop DeviceIdVersion updates on another connector.
                var hasCodesysDeviceIdParam = false;

                foreach (var oldParameter in oldConnector.ParameterSet.Parameters)
                {
                    var oldParameterName = string.Empty;

                    var oldParameterString = new ParameterProxy<string>();
                    var oldParameterBool = new ParameterProxy<bool>();
                    var oldParameterInt = new ParameterProxy<int>();
                    var oldParameterLong = new ParameterProxy<long>();
                    var oldParameterDouble = new ParameterProxy<double>();
                    var oldParameterGuid = new ParameterProxy<Guid>();
                    var oldParameterDateTime = new ParameterProxy<DateTime>();


                    // Only string and Guid parameters keep their typed proxy, because only those
                    // values are read below. For the other five supported types only the name is
                    // used, and an unsupported type throws.
                    if (oldParameter is ParameterProxy<string>)
                    {
                        oldParameterString = oldParameter as ParameterProxy<string>;
                        oldParameterName = oldParameterString.Name;
                    }
                    else if (oldParameter is ParameterProxy<bool>)
                    {
                        oldParameterName = (oldParameter as ParameterProxy<bool>).Name;
                    }
                    else if (oldParameter is ParameterProxy<int>)
                    {
                        oldParameterName = (oldParameter as ParameterProxy<int>).Name;
                    }
                    else if (oldParameter is ParameterProxy<long>)
                    {
                        oldParameterName = (oldParameter as ParameterProxy<long>).Name;
                    }
                    else if (oldParameter is ParameterProxy<double>)
                    {
                        oldParameterName = (oldParameter as ParameterProxy<double>).Name;
                    }
                    else if (oldParameter is ParameterProxy<Guid>)
                    {
                        oldParameterGuid = oldParameter as ParameterProxy<Guid>;
                        oldParameterName = oldParameterGuid.Name;
                    }
                    else if (oldParameter is ParameterProxy<DateTime>)
                    {
                        oldParameterName = (oldParameter as ParameterProxy<DateTime>).Name;
                    }
                    else
                    {
                        throw new Exception("Parameter had a unknown type!");
                    }

                    ConnectorData connector;

                    // A missing main component, or one without a matching connector, gives null. A
                    // null Connectors list on an existing main component throws instead.
                    if (oldConnector.Role == Import.Xml.ConnectorRole.Master)
                    {
                        connector = newComp.MainEngineeringComponent?.Connectors.FirstOrDefault(conn => conn.Role == ConnectorRole.Out);
                    }
                    else
                    {
                        connector = newComp.MainEngineeringComponent?.Connectors.FirstOrDefault(conn => conn.Role == ConnectorRole.In);
                    }

                    // With no target connector the parameter is dropped silently, and an unknown
                    // parameter name does not throw in that case.
                    if (connector != null)
                    {
                        if (connector.ParameterSet == null)
                        {
                            connector.ParameterSet = new ParameterSetData();
                        }

                        // Names in the first group are already present in converted data and are
                        // skipped. Each other known name updates or adds one parameter on the
                        // target connector, and any name not listed throws.
                        switch (oldParameterName)
                        {
                            // already converted
                            case "Baudrate":
                            case "Identification":
                            case "OrderCode":
                            case "Name":
                            case "DisplayName":
                            case "Version":
                            case "SlaveConfigurationChangeParam":
                            case "CodesysSlaveConfigurationLockMode":
                            case "MasterSupportsSoftmotion":
                            case "ToolToToolConnectionVersionParam":
                                break;

                            // old
                            case "EtherCATMasterModuleObjectGuid":
                            case "CodesysEtherCatMasterNodeObjectGuid":
                                // Both legacy GUID names write the same target parameter, so when
                                // both appear the one processed last wins.
                                var param = connector.ParameterSet.FirstOrDefault(data => data.Name == "CodesysEtherCatSlaveDeviceObjectId");

                                if (param == null)
                                {
                                    connector.ParameterSet.Add(new ParameterData<Guid>("CodesysEtherCatSlaveDeviceObjectId", oldParameterGuid.Value));
                                }
                                else
                                {
                                    param.SetValue(oldParameterGuid.Value);
                                }

                                break;

                            case "DeviceIdVersion":
                                // The identification value from DeviceIdVersion is added when
                                // absent. An existing value is replaced only if no direct
                                // identification parameter has been seen on this connector and the
                                // new value has more ';'-separated fields.
                                var param1 = connector.ParameterSet.FirstOrDefault(data => data.Name == "CodesysDeviceIdentification");

                                if (param1 == null)
                                {
                                    connector.ParameterSet.Add(new ParameterData<string>("CodesysDeviceIdentification", oldParameterString.Value));
                                }
                                else if (hasCodesysDeviceIdParam == false)
                                {
                                    // Example: existing "a;b" (2 fields) and old "a;b;c" (3
                                    // fields) means replace. Old "x" (1 field) keeps "a;b".
                                    var p1 = param1.GetValue<string>().Split(';');
                                    if (oldParameterString.Value.Split(';').Length > p1.Length)
                                    {
                                        param1.SetValue(oldParameterString.Value);
                                    }
                                }

                                break;

                            case "CodesysDeviceIdentification":
                                var param2 = connector.ParameterSet.FirstOrDefault(data => data.Name == "CodesysDeviceIdentification");

                                if (param2 == null)
                                {
                                    connector.ParameterSet.Add(new ParameterData<string>("CodesysDeviceIdentification", oldParameterString.Value));
                                }
                                else
                                {
                                    // A direct identification parameter always overwrites,
                                    // whatever its field count.
                                    param2.SetValue(oldParameterString.Value);
                                }

                                // From here on, later DeviceIdVersion parameters on this connector
                                // leave the value alone. Ones processed earlier may already have
                                // set it and are then overwritten above.
                                hasCodesysDeviceIdParam = true;

                                break;

                            case "CodesysDeviceIdVersion":
                                var param3 = connector.ParameterSet.FirstOrDefault(data => data.Name == "CodesysDeviceIdVersion");

                                if (param3 == null)
                                {
                                    // Copied under the same name, adding it or overwriting an
                                    // existing value.
                                    connector.ParameterSet.Add(new ParameterData<string>("CodesysDeviceIdVersion", oldParameterString.Value));
                                }
                                else
                                {
                                    param3.SetValue(oldParameterString.Value);
                                }

                                break;

                            default:
                                // Stops the whole conversion, so every parameter name the old data
                                // can contain must appear in one of the cases above.
                                throw new Exception($"Unknown parameter \"{oldParameterName}\"");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the old connection string into the new type. A missing one becomes an empty
        /// ConnectionString, and a null parameter array stays null rather than becoming empty.
        /// </summary>
        private static ConnectionString ExtractConnectionString(ComponentProxy oldComponent)
        {
            if (oldComponent.ConnectionString == null)
            {
                return new ConnectionString();
            }

            KeyValuePair<string, string>[] parameters = null;
            if (oldComponent.ConnectionString.Parameters != null)
            {
                // Converts each key and value in the same order into a KeyValuePair, keeping
                // duplicate keys.
                parameters = new KeyValuePair<string, string>[oldComponent.ConnectionString.Parameters.Length];
                for (var index = 0; index < oldComponent.ConnectionString.Parameters.Length; index++)
                {
                    var kvProxy = oldComponent.ConnectionString.Parameters[index];
                    parameters[index] = new KeyValuePair<string, string>(kvProxy.Key, kvProxy.Value);
                }
            }

            return new ConnectionString(oldComponent.ConnectionString.Name, oldComponent.ConnectionString.Type, oldComponent.ConnectionString.Value, parameters);
        }
        
        /// <summary>
        /// Converts an attribute and, recursively, all its child attributes into a parameter tree
        /// of the same shape. A leaf keeps the Children value it had after ParseParameterData.
        /// </summary>
        private static ParameterData GetParameterDataTree(EngineeringData.Contract.EngineeringAttribute oldAttribute)
        {
            var newParameter = ParseParameterData(oldAttribute);

            if (oldAttribute.Children == null)
            {
                return newParameter;
            }

            newParameter.Children = new ParameterSetData();
            foreach (var attrChild in oldAttribute.Children)
            {
                var child = GetParameterDataTree(attrChild);
                newParameter.Children.Add(child);
            }

            return newParameter;
        }

        /// <summary>
        /// Maps the old textual DataType to a typed parameter. A value that fails to parse falls
        /// back to a string parameter with the raw text, while an unknown DataType throws.
        /// </summary>
        private static ParameterData ParseParameterData(EngineeringData.Contract.EngineeringAttribute oldParam)
        {
            ParameterData newParam;
            switch (oldParam.DataType)
            {
                // A null or empty DataType, or one spelled "String" or "string", gives a string
                // parameter. The other type names are matched case-sensitively.
                case null:
                case "":
                case "String":
                case "string":
                    newParam = new ParameterData<string>(oldParam.Name, oldParam.Value);
                    break;

                case "Int":
                    // Example: DataType "Int" with "42" gives ParameterData<int> 42. With "42a" it
                    // gives ParameterData<string> "42a".
                    if (int.TryParse(oldParam.Value, out var intValue))
                    {
                        newParam = new ParameterData<int>(oldParam.Name, intValue);
                        break;
                    }
                    else
                    {
                        newParam = new ParameterData<string>(oldParam.Name, oldParam.Value);
                        break;
                    }

                case "xs:unsignedInt":
                    // Negative or out-of-range values such as "-1" fail uint parsing and are kept
                    // as strings.
                    if (uint.TryParse(oldParam.Value, out var uintValue))
                    {
                        newParam = new ParameterData<uint>(oldParam.Name, uintValue);
                        break;
                    }
                    else
                    {
                        newParam = new ParameterData<string>(oldParam.Name, oldParam.Value);
                        break;
                    }

                case "Bool":
                    if (bool.TryParse(oldParam.Value, out var boolValue))
                    {
                        newParam = new ParameterData<bool>(oldParam.Name, boolValue);
                        break;
                    }
                    else
                    {
                        newParam = new ParameterData<string>(oldParam.Name, oldParam.Value);
                        break;
                    }

                case "Double":
                    // This overload parses with the current culture, so the decimal separator
                    // accepted depends on the machine's settings.
                    if (double.TryParse(oldParam.Value, out var doubleValue))
                    {
                        newParam = new ParameterData<double>(oldParam.Name, doubleValue);
                        break;
                    }
                    else
                    {
                        newParam = new ParameterData<string>(oldParam.Name, oldParam.Value);
                        break;
                    }

                default:
                    // Any other DataType, for example "Int" written in lower case, aborts the
                    // conversion.
                    Log.Error("Missing type for parameter: " + oldParam.DataType);
                    throw new Exception("Missing type for parameter: " + oldParam.DataType);
            }

            return newParam;
        }

        private static void SerializerOnUnknownElement(object sender, XmlElementEventArgs e)
        {
            // Raised from inside Deserialize. It makes LoadOldProject fail on the first element
            // the proxy types don't know, and ConvertProject then returns -1.
            throw new Exception("Unknown element found");
        }
    }
}
