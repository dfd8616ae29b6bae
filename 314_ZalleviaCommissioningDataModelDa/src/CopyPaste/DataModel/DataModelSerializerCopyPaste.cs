/*
 * Turns data models into UTF-8 JSON bytes for copy and paste, and rebuilds a model from such
 * bytes. CreateData builds a DataModelCopyPasteData and serializes it. LoadData decodes the bytes
 * back, returning null on null or unreadable input. ApplyData builds a new model through a
 * caller-supplied factory, binds product-description containers by name, initializes the model and
 * restores its role and variant. It then writes every copied parameter, creating dynamic
 * parameters where needed, and registers the model with the manager at the copied index. The
 * injected messenger is given to snapshots built by CreateData and to every rebuilt model, for
 * logging.
 */
namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Common.DataContainers;
    using Common.Extensions;
    using Common.Interfaces.Messenger;
    using DataSerialization.CopyPaste.DataModel.Data;
    using DataSerialization.CopyPaste.DataModel.Interfaces;
    using Zallevia.Commissioning.DataModel.Interfaces;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
    using Newtonsoft.Json;
    using ProductDefinition.Interfaces;
    using ProductDefinition.Interfaces.ProductProperties;

    public class DataModelSerializerCopyPaste : IDataModelSerializerCopyPaste
    {
        public DataModelSerializerCopyPaste(IMessenger messenger)
        {
            // A null messenger is rejected with ArgumentNullException.
            Messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));
        }

        private IMessenger Messenger { get; }

        public byte[] CreateData(
            IDataModel dataModel,
            string orderCode,
            string partNumber,
            int dataModelIndex,
            IReadOnlyDictionary<string, DataContainer> productDescriptions,
            int? baseDataModelIndex)
        {
            // Setting Messenger in the initializer runs after the constructor has filled
            // Parameters, so the setter reaches every parameter entry.
            var data = new DataModelCopyPasteData(dataModel, dataModelIndex, orderCode, partNumber, productDescriptions, baseDataModelIndex)
            {
                Messenger = this.Messenger
            };
            var copiedContent = JsonConvert.SerializeObject(data, Formatting.Indented);
            return Encoding.UTF8.GetBytes(copiedContent);
        }

        /// <summary>
        /// Returns null for null input and for any deserialization exception, including a required
        /// field missing from the JSON. The result's Messenger is not set here.
        /// </summary>
        public DataModelCopyPasteData LoadData(byte[] copiedDataBytes)
        {
            if (copiedDataBytes == null)
            {
                return null;
            }

            try
            {
                var copiedContent = Encoding.UTF8.GetString(copiedDataBytes);
                var dataModelCopyPasteData = JsonConvert.DeserializeObject<DataModelCopyPasteData>(copiedContent);
                return dataModelCopyPasteData;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true only when every step succeeds and AddDataModel returns true. Both out lists
        /// stay null on each early false and on any exception thrown before the model is added.
        /// </summary>
        public bool ApplyData(
            DataModelCopyPasteData deserializedData,
            IDataModelManager dataModelManager,
            IReadOnlyList<DataContainer> descriptionDataContainers,
            Func<string, IEnumerable<(string, uint, string)>, IDataModel, IDataModel> createDataModelFunc,
            Action<IDataModel, string, int, IReadOnlyList<ParameterCopyPasteData>, DataState, int?> beforeApplyCopiedParameterData,
            out IReadOnlyList<string> usedDeviceDescriptions,
            out IReadOnlyList<string> failedToLoadParameterAddresses)
        {
            failedToLoadParameterAddresses = null;
            var usedDescriptionFileNames = new List<string>();
            usedDeviceDescriptions = null;
            if (deserializedData == null)
            {
                return false;
            }

            try
            {
                IDataModel baseDataModel = null;
                if (deserializedData.BaseDataModelIndex != null)
                {
                    // Whatever GetDataModel returns for the base index is passed to the factory
                    // unchanged.
                    baseDataModel = dataModelManager.GetDataModel(deserializedData.BaseDataModelIndex.Value);
                }

                var productDefinitionData = deserializedData.ProductDefinitionData?.ToList();
                if (productDefinitionData == null)
                {
                    return false;
                }

                // The factory gets the type key, the (file name, version) pairs with the container
                // name forced to null, and the base model.
                var dataModel = createDataModelFunc(deserializedData.DataModelTypeKey, deserializedData.ProductDefinitionData.Select(x => (x.pdFilename, x.version, (string)null)).ToList(), baseDataModel);
                if (dataModel == null)
                {
                    return false;
                }

                dataModel.Messenger = this.Messenger;
                var newProductDefinitionData = new List<(string, DataContainer)>();
                foreach (var productDefinitionDataItem in productDefinitionData)
                {
                    // Containers are matched by name, and Equals tolerates nulls. For a copied
                    // entry ("a.pd", 3, "DescA") and containers named DescA and DescB, the result
                    // is ("a.pd", the DescA container), and "DescA" is recorded as used. With no
                    // match, a null container is paired with the file name.
                    var productDescription = descriptionDataContainers?.FirstOrDefault(x => Equals(x.Name, productDefinitionDataItem.containerName));
                    if (productDescription?.Name != null)
                    {
                        usedDescriptionFileNames.Add(productDescription.Name);
                    }
                    newProductDefinitionData.Add((productDefinitionDataItem.pdFilename, productDescription));
                }

                // If the containers are refused, the method returns false before Initialize runs.
                if (!dataModel.SetProductDescriptionDataContainers(deserializedData.OrderCode, newProductDefinitionData.ToArray()))
                {
                    return false;
                }

                dataModel.Initialize();
                // The role and variant are set after Initialize and before any parameter is
                // written, so copied values are applied under the copied role and variant.
                this.SetActiveUserRole(dataModel, deserializedData.Role);
                this.SetActiveVariantByAddress(dataModel, deserializedData.VariantAddress);
                // Parameters must be non-null here. A null list throws, which the outer catch
                // turns into false.
                beforeApplyCopiedParameterData?.Invoke(dataModel, deserializedData.VariantAddress, deserializedData.DataModelIndex, deserializedData.Parameters.ToList(), deserializedData.DataState, deserializedData.BaseDataModelIndex);

                // Parameters are grouped by their address string, and when an address repeats,
                // only the first is used.
                var deviceParameters = dataModel.GetParameters().ToLookup(x => x.ParameterAddress.ToString());
                var deviceParametersNotLoaded = new List<string>();
                foreach (var copiedParameterData in deserializedData.Parameters)
                {
                    // A lookup returns an empty sequence for an unknown key, so a missing address
                    // gives null rather than throwing.
                    var deviceParameter = deviceParameters[copiedParameterData.Address].FirstOrDefault();
                    try
                    {
                        if (deviceParameter == null)
                        {
                            IReadOnlyList<IDynamicParameterCreator> dynamicParameterCreators = dataModel.GetDynamicParameterCreators();
                            // Picks the first creator whose base address is a prefix of the copied
                            // address.
                            IDynamicParameterCreator dynamicParameterCreator = dynamicParameterCreators?.FirstOrDefault(x => copiedParameterData.Address.StartsWith(x.ParameterBaseAddress.ToString()));
                            if (dynamicParameterCreator != null)
                            {
                                // Skips the base address plus one separator character. For base
                                // "Dyn" and address "Dyn.Speed" the name is "Speed". An address
                                // equal to the base throws here and is recorded as failed.
                                string dynamicVariableName = copiedParameterData.Address.Substring(dynamicParameterCreator.ParameterBaseAddress.ToString().Length + 1);
                                dynamicParameterCreator.NewDictionaryValueRequestedContainer.InvokeEvent(this, new DictionaryListEventArgs(dynamicParameterCreator.DynamicParameterCreatorDefinition, dynamicVariableName));
                                // After the creation request is raised, the parameter list is read
                                // again to find the newly created parameter.
                                deviceParameter = dataModel.GetParameters().ToList().FirstOrDefault(x => Equals(x.ParameterAddress.ToString(), copiedParameterData.Address));
                            }
                        }

                        if (deviceParameter == null)
                        {
                            // An address that cannot be resolved is logged as a warning, recorded
                            // and skipped.
                            this.Messenger?.Logger?.Warn($"Failed to load device parameter: {copiedParameterData.Address}");
                            deviceParametersNotLoaded.Add(copiedParameterData.Address);
                            continue;
                        }
                        copiedParameterData.ApplyToParameter(deviceParameter, deserializedData.DataState);
                    }
                    catch
                    {
                        // A failure on one parameter is logged and recorded, and the loop carries
                        // on with the rest.
                        this.Messenger?.Logger?.Error($"Failed to load copied parameter value for parameter with address: {copiedParameterData.Address}");
                        deviceParametersNotLoaded.Add(copiedParameterData.Address);
                    }
                }

                failedToLoadParameterAddresses = deviceParametersNotLoaded;
                usedDeviceDescriptions = usedDescriptionFileNames;
                // Parameters that failed to load do not make the result false. Only the outcome of
                // adding the model at the copied index does.
                return dataModelManager.AddDataModel(dataModel, deserializedData.DataModelIndex, true);
            }
            catch (Exception ex)
            {
                // Any other exception is logged and falls through to false.
                this.Messenger?.Logger?.Error($"Failed to apply copied data model: {ex}");
            }

            return false;
        }

        /// <summary>
        /// The variant is matched by its address string. When definitions exist but none match,
        /// including when the copied address is null, VariantDefinition becomes null; a null
        /// definition list leaves it unchanged.
        /// </summary>
        private void SetActiveVariantByAddress(IDataModel dataModel, string deserializedDataVariantAddress)
        {
            var variantDefinitions = dataModel?.GetVariantDefinitions();
            if (variantDefinitions != null)
            {
                dataModel.VariantDefinition = variantDefinitions.FirstOrDefault(x => x.Address.ToString() == deserializedDataVariantAddress);
            }
        }

        /// <summary>
        /// Uses the first role-definitions property and matches on SerializeKey. When none match,
        /// RoleDefinition becomes null; without role definitions it is left unchanged.
        /// </summary>
        private void SetActiveUserRole(IDataModel dataModel, string deserializedDataRole)
        {
            var roleDefinitions = dataModel?.ProductDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyRoleDefinitions>().FirstOrDefault()?.GetRoleDefinitions();
            if (roleDefinitions != null)
            {
                dataModel.RoleDefinition = roleDefinitions.FirstOrDefault(x => x.SerializeKey == deserializedDataRole);
            }
        }
    }
}
