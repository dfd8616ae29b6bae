/*
 * Turns a set of device definition files into product definitions, one per IODD data container
 * that converts successfully. CreateProductDefinitions drives the flow. It keeps only the IODD
 * containers and imports each once to build a vendor-based manufacturer map. It then builds each
 * product definition through CreateIoddProductDefinition and CreateProductDefinitionFromIodd, sets
 * its manufacturer and initializes it, and finally attaches value aliases from IODD single values.
 * Per-container failures go into one shared exception list instead of stopping the run. The
 * MappedIoDeviceAdditionalElement attached during creation is what the later initialization and
 * alias steps read, so creation must come first.
 */
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.Configuration;
using Zallevia.ProductDefinition.Interfaces.Configuration;
using Zallevia.ProductDefinition.Interfaces.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Handling;
using Zallevia.ProductDefinition.Interfaces.Handling.Catalogs;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.Name;
using Zallevia.ProductDefinition.Interfaces.NameExtension;
using Zallevia.ProductDefinition.Interfaces.Process;
using Zallevia.ProductDefinition.Interfaces.ProductDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitionCatalogs;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ValueAliasDefinition;
using Zallevia.ProductDefinition.IoddHandling;
using Zallevia.ProductDefinition.IoddHandling.Exceptions;
using Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_101;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.Mappers;
using Zallevia.ProductDefinition.IoddHandling.Mapping;
using Zallevia.ProductDefinition.IoddHandling.Model;
using Zallevia.ProductDefinition.LanguageTexts;
using Zallevia.ProductDefinition.Operations;
using Zallevia.ProductDefinition.Process;
using Zallevia.ProductDefinition.Process.Actions.DataActions;
using Zallevia.ProductDefinition.Process.Actions.GeneralActions;
using Zallevia.ProductDefinition.Process.Parameters;
using Zallevia.ProductDefinition.Process.Parameters.Conditions;
using Zallevia.ProductDefinition.Process.Values;
using Zallevia.ProductDefinition.PropertyDefinitionCatalogs;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.Basic;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.IODD;
using Zallevia.ProductDefinition.PropertyDefinitions.IODD.IdentificationCatalogueRelated.VendorRelated;
using Zallevia.ProductDefinition.PropertyDefinitions.ValueAliasDefinition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using BitRange = Zallevia.ProductDefinition.IoddHandling.IODD_generic.BitRange;
using ConstValueType = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ConstValueType;
using IODdataType = Zallevia.ProductDefinition.IODD.DataTypeDefinition.IODdataType;
using Language = Zallevia.ProductDefinition.LanguageTexts.Language;
using LanguageCodeType = Zallevia.ProductDefinition.IoddHandling.IODD_generic.LanguageCodeType;
using ObjectFactory = Zallevia.ProductDefinition.Interfaces.Utilities.ObjectFactory;
using TextId = Zallevia.ProductDefinition.IoddHandling.IODD_generic.TextId;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    /// <summary>
    /// Concrete product definition factory which creates product definitions depending on imported device IODD files.
    /// </summary>
    public partial class IoddProductDefinitionFactoryV1_0_1 : IConcreteProductDefinitionFactory
    {
        #region Interface methods

        /// <inheritdoc/>
        public IEnumerable<IProductDefinition> CreateProductDefinitions(DeviceDefinitionFilesInfo deviceDefinitionFilesInfo)
        {
            // Every exception raised below, including the AggregateException for total failure,
            // leaves this method wrapped in a ConcreteFactoryProductDefinitionCreationException.
            try
            {
                // We need to cache this since this is rather runtime-consuming to calculate
                var dataContainers = deviceDefinitionFilesInfo.Files.Select(x => x.GetDataContainer()).ToList();

                // The same unrestricted set feeds both the manufacturer lookup and every product
                // definition conversion, so all results draw on one set of definitions.
                var pdSet = CreateProductDefinitionUtilities.GetUnrestrictedProductDefinitionSet();
                // Non-IODD containers are dropped here, so the later failure count is compared
                // against IODD containers only.
                var ioddDataContainers = CreateProductDefinitionUtilities.FilterIoddFilesOnly(dataContainers).ToList();
                if (ioddDataContainers.Any() == false)
                {
                    // No IODD input is not an error: the result is simply empty and no exception
                    // is raised.
                    return Enumerable.Empty<IProductDefinition>();
                }

                // IODD deserialization must be done here since we only need to deserialize the IODD once because it may loaded for multiple PDs.
                var iodds = ioddDataContainers.Select(x =>
                {
                    try
                    {
                        // ImportIoDeviceDescriptions logs and rethrows, so a broken IODD only
                        // drops out of the manufacturer map here; its failure is recorded again
                        // when CreateIoddProductDefinition reads the same container.
                        return ImportIoDeviceDescriptions(x);
                    }
                    catch (Exception)
                    {
                        // Already logged; the failure is collected during product definition creation
                        return null;
                    }
                }).Where(x => x != null).ToList();
                
                // Try to create as much as possible product definitions, but throw an exception afterwards with all pd exceptions
                var pdExceptions = new List<ProductDefinitionCreationException>();
                // Keys are the IODevice objects imported above, and values are product definition
                // names chosen per vendor.
                var ioddToManufacturerNameMap = CreateIoddToManufacturerNameMap(iodds, pdSet);
                // ToList forces every container through creation now, so pdExceptions is complete
                // before it is counted below; a container whose creation failed yields null and is
                // skipped before initialization.
                var productDefinitions = ioddDataContainers
                    .Select(x => CreateIoddProductDefinition(x, deviceDefinitionFilesInfo, pdSet, pdExceptions))
                    .Where(x => x != null)
                    .Select(x=>InitializeIoddProductDefinition(x, ioddToManufacturerNameMap))
                    .ToList();

                // Auxiliary-element errors can be reported during conversion while a product
                // definition is still returned, so they are not counted as whole-container
                // failures.
                var pdExceptionsCount = pdExceptions.Count(x => x.Type != ProductDefinitionCreationExceptionType.AuxiliaryElementsCreationError);

                // Example: with 3 IODD containers and 3 counted failures, the aggregate is thrown;
                // with 2 failures, those are logged and the one success is returned.
                if (pdExceptionsCount == ioddDataContainers.Count)
                {
                    // Only if every single IODD creation process was not successful we throw an exception
                    throw new AggregateException(pdExceptions);
                }

                // Only reached when at least one container succeeded; every collected exception,
                // auxiliary ones included, is logged rather than thrown.
                pdExceptions.ForEach(x => Logger.Error("Failed product definition creation for IODD {0}: type={1}; exception={2}", x.DataContainer.Name, x.Type, x.InnerException));


                // Add auxiliary definitions
                foreach (var productDefinition in productDefinitions)
                {
                    // Runs after initialization because alias creation looks up the root device
                    // variable group and retainable data rules through the product definition's
                    // catalogs.
                    AddValueAliasDefinitionsFromVariables(productDefinition, deviceDefinitionFilesInfo);
                }

                return productDefinitions;
            }
            catch (Exception e)
            {
                // GetType() names this concrete factory in the wrapper; the original exception
                // travels as the inner exception.
                throw new ConcreteFactoryProductDefinitionCreationException(GetType(), e, null);
            }
        }

        /// <summary>
        /// Assigns each device a product definition name through its mapped vendor name. A
        /// vendor-specific instance is tried first, and a generic instance with no vendor is the
        /// fallback. Names are cached per vendor, so two devices from the same vendor resolve once
        /// and share the name. ToDictionary throws if the same device key appears twice.
        /// </summary>
        private static Dictionary<IODevice, string> CreateIoddToManufacturerNameMap(List<IODevice> ioDevices, ProductDefinitionSet productDefinitionSet)
        {
            var vendorNameToPdMap = new Dictionary<string, string>();
            return ioDevices.ToDictionary(x=>x, x =>
            {
                var currentVendorName = IoddMapper.MapVendorName(x.ProfileHeader);
                if (vendorNameToPdMap.ContainsKey(currentVendorName))
                {
                    return vendorNameToPdMap[currentVendorName];
                }

                ProductDefinition pdInstance;
                // Success means the set offers a definition for this vendor, and its name is
                // cached for later devices of that vendor.
                if (ProductDefinition.TryCreateProductDefinitionInstance(productDefinitionSet, currentVendorName, null, out pdInstance))
                {
                    vendorNameToPdMap.Add(currentVendorName, pdInstance.Name);
                    return  pdInstance.Name;
                }
                
                // Fallback with no vendor name. Its result is cached under the vendor name, so
                // later devices of this vendor skip both attempts.
                ProductDefinition.TryCreateProductDefinitionInstance(productDefinitionSet, null, null, out pdInstance);
                vendorNameToPdMap.Add(currentVendorName, pdInstance.Name);
                return pdInstance.Name;
            });
        }

        #endregion

        #region Internal methods
        
        /// <summary>
        /// Imports the IODD offered by a <see cref="DataContainer"/> instance.
        /// This function logs errors and rethrows them, if the import fails for some reason.
        /// </summary>
        /// <param name="dataContainer">Data container.</param>
        private static IODevice ImportIoDeviceDescriptions(DataContainer dataContainer)
        {
            // This check runs outside the try, so a null argument is thrown without the load error
            // being logged.
            ThrowUtilities.ThrowIfArgumentNull(dataContainer, "dataContainer");

            try
            {
                // Runs the full deserialization, but only the device object is kept; the loader
                // and container are rebuilt later when the product definition is created.
                var deviceDescription = GetDeviceDescription(dataContainer);
                return deviceDescription.IoDevice;
            }
            catch (Exception e)
            {
                var exceptionMsg = "An exception occured while loading the IODD " + dataContainer.Name;
                Logger.Error(e, exceptionMsg);
                // A bare throw keeps the original stack trace. The caller swallows it because the
                // same container is retried and recorded during product definition creation.
                throw;
            }
        }

        /// <summary>
        /// Wraps creation for one container so a failure never escapes. The error is logged and
        /// recorded as a SingleIoddProductDefinitionCreationException carrying the container, which
        /// lets CreateProductDefinitions name the IODD in its log, and null is returned.
        /// </summary>
        private ProductDefinition CreateIoddProductDefinition(DataContainer dataContainer, DeviceDefinitionFilesInfo deviceDefinitionFilesInfo, ProductDefinitionSet productDefinitionSet, List<ProductDefinitionCreationException> exceptions)
        {
            try
            {
                ThrowUtilities.ThrowIfArgumentNull(dataContainer, nameof(dataContainer));

                // The container is deserialized again here, independently of the earlier import,
                // to obtain a fresh device description with its loader.
                var deviceDescription = GetDeviceDescription(dataContainer);
                return CreateProductDefinitionFromIodd(deviceDescription, productDefinitionSet, exceptions);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Could not create IODD product definition from data container {0}", dataContainer.Name);
                exceptions.Add(new SingleIoddProductDefinitionCreationException(null, ex, dataContainer));
                return null;
            }
        }


        /// <summary>
        /// Sets the manufacturer only when the map contains the device stored in the
        /// MappedIoDeviceAdditionalElement, then runs all registered initialize routines on the
        /// product definition. That element must already be present, as
        /// CreateProductDefinitionFromIodd adds it.
        /// </summary>
        private static ProductDefinition InitializeIoddProductDefinition(ProductDefinition pd, Dictionary<IODevice, string> ioDeviceManufacturerNameMap)
        {
            if (ioDeviceManufacturerNameMap.ContainsKey(pd.AdditionalElements.Get<MappedIoDeviceAdditionalElement>().MappedObject))
                pd.Manufacturer = Manufacturer.GetManufacturerNameByDefinitionName(ioDeviceManufacturerNameMap[pd.AdditionalElements.Get<MappedIoDeviceAdditionalElement>().MappedObject]);

            // Initialize the product definition
            ProductDefinition.InitializeRoutines.PerformAll(pd);

            return pd;
        }

        /// <summary>
        /// Creates a product definition from a given IODD (Input Output Device Description).
        /// </summary>
        /// <param name="ioDeviceDescription">Object description of input output device description.</param>
        /// <param name="productDefinitionSet">The product definition set from which the corresponding definitions used by the product definition should be taken.</param>
        /// <param name="exceptions">List of exceptions which may occurred during the creation of the Product Definition.</param>
        /// <returns>A product definition which behaviour is configured by the description from the given IODD.</returns>
        public static ProductDefinition CreateProductDefinitionFromIodd(IoDeviceDescription ioDeviceDescription, ProductDefinitionSet productDefinitionSet, List<ProductDefinitionCreationException> exceptions)
        {
            // Both arguments are checked before any IODD data is read.
            ThrowUtilities.ThrowIfArgumentNull(ioDeviceDescription, nameof(ioDeviceDescription));
            ThrowUtilities.ThrowIfArgumentNull(productDefinitionSet, "productDefinitionSet");

            var ioDevice = ioDeviceDescription.IoDevice;
            var ioddLoader = ioDeviceDescription.IoddLoader;

            // English is the default when the IODD declares no class language; otherwise its
            // language and code replace both values.
            string language = "en";
            var languageCode = LanguageCodeType.En;
            if (ioDeviceDescription.IoddLoader.Iodd.IODClassLanguage != null)
            {
                language = ioDeviceDescription.IoddLoader.Iodd.IODClassLanguage.Language.ToString();
                languageCode = ioDeviceDescription.IoddLoader.Iodd.IODClassLanguage.Code;
            }

            // The classifier reads the loaded IODD and must be finalized before its
            // classifications are handed to ConvertIoddParts below.
            var userInterfaceClassifier = new UserInterfaceClassifier(ioDeviceDescription.IoddLoader);
            var methodDefinitionCandidates = new List<MethodDefinitionCandidate>();
            // Variables are grouped by Id. Indexing a lookup with an unknown key yields an empty
            // sequence, so First() in the variable delegates below throws
            // InvalidOperationException for an unknown id.
            var variableLookUp = ioDevice.VariableCollection.Variable.ToLookup(x => x.Id);

            var dataContainer = ioDeviceDescription.DataContainer;
            // Resolves a file referenced by the IODD among the container's additional containers.
            // The name is compared case-insensitively, and the result is null for a null name, no
            // additional containers, or no match.
            byte[] GetContentFromAdditionalContainer(string fileName)
            {
                if (fileName == null)
                    return null;
                return dataContainer.AdditionalDataContainers?.FirstOrDefault(x => string.Equals(x.Name, fileName, StringComparison.CurrentCultureIgnoreCase))?.GetContent();
            }

            // These data type delegates differ only in name; each resolves a reference through
            // DetermineDataTypeT with this device and loader.
            DatatypeT GetRefDataType(DatatypeRefT t) => DetermineDataTypeT(t, ioDevice, ioddLoader);
            DatatypeT DetermineIoddDatatype(DatatypeRefT t) => DetermineDataTypeT(t, ioDevice, ioddLoader);
            DatatypeT DetermineDataType(DatatypeRefT dataTypeRefT) => DetermineDataTypeT(dataTypeRefT, ioDevice, ioddLoader);
            
            IEnumerable<UserInterfaceVariableClassification> DetermineUiRoles(string variableId) => userInterfaceClassifier.UserInterfaceVariableClassifications[variableId];

            // Candidates gathered during conversion are collected into the list that
            // ConvertIoddParts also receives.
            void AddMethodDefiniontion(MethodDefinitionCandidate methodDefinitionCandidate) => methodDefinitionCandidates.Add(methodDefinitionCandidate);

            VariableT LoadVariable(string variableId) => variableLookUp[variableId].First();
            VariableT FindVariable(string variableId) => variableLookUp[variableId].First();
            DatatypeT FindDataType(DatatypeRefT dataTypeRefT) => DetermineDataTypeT(dataTypeRefT, ioDevice, ioddLoader);

            // Finalize user interface classification
            userInterfaceClassifier.FinalizeClassification();

            // ConvertIoddParts fills this container, and it is attached to the product definition
            // only after conversion.
            var auxiliaryElements = new AdditionalElementsContainer();

            // All device sections, language settings, shared collections and the local delegates
            // go into one conversion; exceptions added by it do not stop creation.
            var productDefinition = ConvertIoddParts(ioDevice.ProfileHeader, ioDevice.ExternalTextCollection, ioDevice.IsIoddFile, ioDevice.ProcessDataCollection, ioDevice.DeviceFeatures, ioDevice.ObjectCatalog, ioDevice.ParameterGroupCollection, ioDevice.ErrorTypeCollection, ioDevice.GetEventCatalog(), ioDevice.UserInterface?.MenuCollection, ioDevice.ParameterRecordDataRules, ioDevice.VariableCollection, ioDevice.VariableCollection.VariableGroup, ioDevice.DocumentInfo, language, languageCode, methodDefinitionCandidates, productDefinitionSet, userInterfaceClassifier.UserInterfaceVariableClassifications, auxiliaryElements, exceptions, DetermineIoddDatatype, DetermineDataType, DetermineUiRoles, FindVariable, LoadVariable, AddMethodDefiniontion, GetContentFromAdditionalContainer);
            
            // Extract standard commands which may be contained by the IODD file
            ExtractStandardCommands(productDefinition, ioDevice.StandardCommand);
            
            // The mapped device element added next is the one that InitializeIoddProductDefinition
            // and AddValueAliasDefinitionsFromVariables later read back.
            productDefinition.AdditionalElements.Add(auxiliaryElements);
            productDefinition.AdditionalElements.Add(new MappedIoDeviceAdditionalElement(ioDevice));

            return productDefinition;
        }

        /// <summary>
        /// Adds value aliases from IODD single values in two places. One is each property of the
        /// root device variable group, matched by IODD variable id and/or name. The other is each
        /// variable reference of the retainable data rules, matched by id only. A match must have a
        /// data type accepted by IsDatatypeTApplicable and a single value that IoddMapper maps
        /// successfully.
        /// </summary>
        private static void AddValueAliasDefinitionsFromVariables(IProductDefinition productDefinition, DeviceDefinitionFilesInfo deviceDefinitionFilesInfo)
        {
            // Both the device and its loader come from the element attached at creation; the
            // method fails if it is missing.
            var ioDevice = productDefinition.AdditionalElements.Get<MappedIoDeviceAdditionalElement>().MappedObject;
            var ioddLoader = productDefinition.AdditionalElements.Get<MappedIoDeviceAdditionalElement>().IoddLoader;

            // The query is deferred, so it runs again, including GetVariableGroup, on each
            // FirstOrDefault below. Each entry pairs one variable with one single value that has a
            // name. Because FirstOrDefault takes the first pair of a matching variable, each
            // property or reference gets at most one alias: the first named single value.
            var singleValueVariables = ioDevice.VariableCollection.Variable.Where(x => x.SingleValueSpecified)
                .Select(x => new {variable = x, varGroup = GetVariableGroup(ioDevice, x.Id)})
                .SelectMany(
                    x => x.variable.SingleValue.Select(y => new {variable = x.variable, varGroup = x.varGroup, singleValue = y}))
                .Where(x => x.singleValue.Name.HasText);


            // The group is fetched by this fixed name from the device variable group catalog.
            var rootDeviceVariableGroup = productDefinition.GetCatalog<IDeviceVariableGroupCatalog>().GetDeviceVariableGroup("RootDeviceVariableGroup");
            rootDeviceVariableGroup.AllProperties.Apply(property =>
            {
                // Try to find matching variable
                var rootDeviceVariableGroupName = property.AdditionalElements.Get<RootDeviceVariableGroupNameAdditionalElement>();
                // With only a name set, variables match by name. With an id set, the id must
                // match, plus the name too when one is given. With neither set, nothing matches.
                // All comparisons ignore case using invariant culture.
                var matchingVariable =
                    singleValueVariables.FirstOrDefault(x =>
                        ((rootDeviceVariableGroupName.IoddVariableId == null &&
                          rootDeviceVariableGroupName.IoddVariableName !=
                          null && // Match only by IoddVariableName if the IoddVariableName is not specified
                          x.variable.Name.Equals(rootDeviceVariableGroupName.IoddVariableName,
                              StringComparison.InvariantCultureIgnoreCase)) ||
                         (rootDeviceVariableGroupName.IoddVariableId != null && x.variable.Id.Equals(
                             rootDeviceVariableGroupName.IoddVariableId,
                             StringComparison.InvariantCultureIgnoreCase) && // If both id and name is specified make additional check that the names match
                         (rootDeviceVariableGroupName.IoddVariableName == null || x.variable.Name.Equals(
                              rootDeviceVariableGroupName.IoddVariableName,
                              StringComparison.InvariantCultureIgnoreCase)))));

                // A property without a matching single value keeps its existing aliases.
                if (matchingVariable == null)
                    return;

                // Check the relevant datatype and value conditions
                DatatypeT variableDatatypeT = DetermineDataTypeT(matchingVariable.variable, ioDevice, ioddLoader);


                // Check for constant or parameter variables that have a defined subindex access and the respective aliasNames
                if (!IsDatatypeTApplicable(variableDatatypeT))
                    return;

                // Generate IModelProperyDefinition for assessment
                bool success = IoddMapper.TryMapSingleValueT(matchingVariable.singleValue, property, matchingVariable.variable, deviceDefinitionFilesInfo, out var iPropertyDefinition);

                if (!success)
                    return;

                // Add the created value alias definition
                property.ValueAliases.TryAdd(iPropertyDefinition, DetermineValueAliasName(matchingVariable.singleValue, property.Name.DefaultValue));
            });
            
            // Retainable data rules get the same alias treatment, with the rule itself as the
            // target instead of a group property.
            var retainableDataRules = productDefinition.GetCatalog<IOperationCatalog>().EnumerateRetainableDataRules(true);

            foreach (var retainableDataRule in retainableDataRules)
            {
                // A reference with a null or empty id never matches, because the predicate checks
                // the id before comparing.
                foreach (var variableReferenceType in retainableDataRule.VariableCollection.Variable)
                {
                    // Try to find matching variable
                    var matchingVariable =
                        singleValueVariables.FirstOrDefault(x => (string.IsNullOrEmpty(variableReferenceType.VariableId) == false &&
                             x.variable.Id.Equals(variableReferenceType.VariableId, StringComparison.InvariantCultureIgnoreCase)));
                        
                    if (matchingVariable == null)
                        continue;

                    // Check the relevant datatype and value conditions
                    DatatypeT variableDatatypeT = DetermineDataTypeT(matchingVariable.variable, ioDevice, ioddLoader);


                    // Check for constant or parameter variables that have a defined subindex access and the respective aliasNames
                    if (!IsDatatypeTApplicable(variableDatatypeT))
                        continue;

                    // Generate IModelProperyDefinition for assessment
                    bool success = IoddMapper.TryMapSingleValueT(matchingVariable.singleValue, retainableDataRule, matchingVariable.variable, deviceDefinitionFilesInfo, out var iPropertyDefinition);

                    if (success == false)
                        continue;

                    // Add the created value alias definition
                    retainableDataRule.ValueAliases.TryAdd(iPropertyDefinition, DetermineValueAliasName(matchingVariable.singleValue, retainableDataRule.Name.DefaultValue));
                }

            }
        }

        /// <summary>
        /// Uses the single value's TextId when one is specified and non-empty; otherwise it builds
        /// the default text, "::" and the value. Example: with no TextId, default text "Mode" and
        /// value 2, the alias is "Mode::2".
        /// </summary>
        private static string DetermineValueAliasName(SingleValueT singleValue, string defaultTextValue)
        {
            string aliasName = string.Empty;
            if (singleValue.TextIdSpecified)
            {
                aliasName = singleValue.TextId;
            }

            if (string.IsNullOrEmpty(aliasName))
            {
                // Value.ToString() is called directly, so this fallback expects the single value
                // to hold a value.
                aliasName = defaultTextValue + "::" + singleValue.Value.ToString();
            }

            return aliasName;
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Deserializes the container's bytes into a device. The conversion callback takes the
        /// decorator's device as is and always reports success. The loader receives a resolver for
        /// files in the additional containers, and the result bundles device, loader and source
        /// container.
        /// </summary>
        private static IoDeviceDescription GetDeviceDescription(DataContainer dataContainer)
        {
            byte[] GetContentFromAdditionalContainer(string fileName)
            {
                if (fileName == null)
                    return null;
                return dataContainer.AdditionalDataContainers?.FirstOrDefault(x => string.Equals(x.Name, fileName, StringComparison.CurrentCultureIgnoreCase))?.GetContent();
            }

            bool ioDeviceConversion(IODDLoader.DecoratorForIoDd ioDd, out IODevice requestedIoDevice)
            {
                requestedIoDevice = ioDd.IoDevice;
                return true;
            }
            var ioDevice = IODDLoader.DeserializeIoddFile(dataContainer.GetContent(), ioDeviceConversion);

            // The loader resolves referenced files by name through the additional containers of
            // this container only, matched case-insensitively.
            var ioddLoader = new IODDLoader(ioDevice, GetContentFromAdditionalContainer);

            var deviceDescription = new IoDeviceDescription(ioDevice, ioddLoader, dataContainer);
            return deviceDescription;
        }
        #endregion
    }
}
