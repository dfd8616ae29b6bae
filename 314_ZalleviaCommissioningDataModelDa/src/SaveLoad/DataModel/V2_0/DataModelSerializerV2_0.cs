/*
 * Turns a data model into signed UTF-8 text tagged as format version "2.0", and rebuilds a data
 * model from such bytes. CreateData builds a save/load data object from the model and writes its
 * content with a signature. LoadData first checks the version text and the signature, then parses
 * the content. ApplyData takes the parsed object, creates a new model through a caller-supplied
 * factory, attaches product descriptions, restores the role and variant, applies each saved
 * parameter value and registers the model with the manager. The messenger given at construction is
 * handed to loaded data objects and created models, and is used for warning logs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V2_0.Data;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Newtonsoft.Json.Linq;

namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V2_0
{
    public class DataModelSerializerV2_0 : IDataModelSerializer
    {
        /// <summary>
        /// The plugin type and version are passed into every data object that CreateData builds.
        /// </summary>
        private readonly string _pluginType;
        private readonly string _pluginVersion;

        /// <summary>
        /// All three arguments are required; a null argument throws ArgumentNullException.
        /// </summary>
        public DataModelSerializerV2_0(IMessenger messenger, string pluginType, string pluginVersion)
        {
            Messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));

            _pluginType = pluginType ?? throw new ArgumentNullException(nameof(pluginType));
            _pluginVersion = pluginVersion ?? throw new ArgumentNullException(nameof(pluginVersion));
        }

        private IMessenger Messenger { [ExcludeFromCodeCoverage] get; }

        public byte[] CreateData(IDataModel dataModel, string orderCode, string partNumber, int dataModelIndex,
            IReadOnlyDictionary<string, DataContainer> productDescriptions,
            IReadOnlyDictionary<string, string> productDescriptionFileKeys,
            int? baseDataModelIndex)
        {
            // The messenger is assigned in the initializer, so it is already set when IsValid is
            // read below.
            var dataModelSaveLoadData = new DataModelSaveLoadDataV2_0(
                dataModel, dataModelIndex, _pluginType, _pluginVersion, orderCode, partNumber,
                productDescriptions,
                productDescriptionFileKeys, baseDataModelIndex)
            {
                Messenger = Messenger
            };

            // An invalid data object produces null rather than an empty array, so callers must
            // check for null.
            if (!dataModelSaveLoadData.IsValid)
            {
                return null;
            }

            using (var sw = new StringWriter())
            {
                // Content and signature are written into one text. IsSavedDataCompatible later
                // splits them again with GetFileContentWithoutSignature.
                dataModelSaveLoadData.WriteFileContentStringWithSignature(sw);

                return Encoding.UTF8.GetBytes(sw.ToString());
            }
        }

        public IDataModelSaveLoadData LoadData(byte[] savedDataBytes)
        {
            if (savedDataBytes == null)
            {
                return null;
            }

            // The version text and the signature are checked before the full parse, so data from
            // another version, or data that fails verification, returns null without being loaded.
            if (!IsSavedDataCompatible(savedDataBytes))
            {
                return null;
            }

            var textLines = Encoding.UTF8.GetString(savedDataBytes);

            try
            {
                // A null result or any exception thrown while parsing both end in null.
                var data = DataModelSaveLoadDataV2_0.LoadFileContentWithSignature(textLines);
                if (data == null)
                {
                    return null;
                }
                // The loaded object logs through the same messenger as this serializer.
                data.Messenger = Messenger;
                return data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool ApplyData(IDataModelSaveLoadData deserializedData, IDataModelManager dataModelManager,
            IReadOnlyList<DataContainer> descriptionDataContainers,
            Func<string,
                IEnumerable<(string productDefinitionKey, uint productDefinitionPriority, string alternativeFileKey)>,
                IDataModel, IDataModel> createDataModelFunc,
            Action<IDataModel, string, int, IReadOnlyList<IParameterSaveLoadData>, int?>
                beforeApplySavedParameterData, out IReadOnlyList<string> usedDeviceDescriptions,
            out IReadOnlyList<string> failedToLoadParameterAddresses)
        {
            var deviceDescriptionNames = new List<string>();

            // Both out lists start empty, so every early return leaves them non-null.
            usedDeviceDescriptions = Array.Empty<string>();
            failedToLoadParameterAddresses = Array.Empty<string>();

            if (deserializedData == null)
            {
                return false;
            }

            // The version is checked again because the caller may pass data from any serializer;
            // only "2.0" continues.
            if (!CheckVersionText(deserializedData.Version))
            {
                return false;
            }

            try
            {
                // Only this version's concrete data type can be applied; any other implementation
                // returns false.
                var saveLoadData = deserializedData as DataModelSaveLoadDataV2_0;
                if (saveLoadData == null)
                {
                    return false;
                }

                IDataModel baseDataModel = null;

                // The base model index is optional. When it is present, the manager's model at
                // that index is passed to the factory.
                if (saveLoadData.BaseDataModelIndex.HasValue)
                {
                    baseDataModel = dataModelManager.GetDataModel(saveLoadData.BaseDataModelIndex.Value);
                }

                // A null product definition list aborts, but an empty list continues.
                var productDefinitionDataList = saveLoadData.ProductDefinitionData?.ToList();
                if (productDefinitionDataList == null)
                {
                    return false;
                }

                var createdDataModel = createDataModelFunc(
                    saveLoadData.DataModelTypeKey,
                    productDefinitionDataList.Select(x =>
                            (x.ProductDefinitionKey, x.ProductDefinitionPriority, x.AlternativeFileKey)),
                    baseDataModel);

                if (createdDataModel == null)
                {
                    return false;
                }

                createdDataModel.Messenger = Messenger;

                var productDescriptions = new List<(string key, DataContainer value)>();

                // Each saved product definition is matched to a container whose Name equals its
                // FilePath. Unmatched entries are still added with a null container. Example:
                // entries A (FilePath "a") and B (FilePath "b") with only container "a" given
                // yield names ["a"] and pairs (A, container a), (B, null).
                foreach (var productDefinitionDataItem in productDefinitionDataList)
                {
                    var productDescriptionDataContainer = descriptionDataContainers?.FirstOrDefault(
                        x => Equals(x.Name, productDefinitionDataItem.FilePath));

                    if (productDescriptionDataContainer?.Name != null)
                    {
                        deviceDescriptionNames.Add(productDescriptionDataContainer.Name);
                    }

                    productDescriptions.Add((productDefinitionDataItem.ProductDefinitionKey,
                        productDescriptionDataContainer));
                }

                // Initialize runs before the description containers are set.
                createdDataModel.Initialize();

                // set the loaded description device data to the data model (to what provide the loaded project files and substitutes)
                if (!createdDataModel.SetProductDescriptionDataContainers(saveLoadData.OrderCode,
                    productDescriptions.ToArray()))
                {
                    return false;
                }

                // Role and variant are chosen before the callback and before any value is applied.
                // Saved text with no match assigns the FirstOrDefault default.
                SetActiveUserRole(createdDataModel, saveLoadData.Role);
                SetActiveVariantByAddress(createdDataModel, saveLoadData.VariantAddress);

                // The callback sees the prepared model and the saved parameters before any saved
                // value is written into it.
                beforeApplySavedParameterData?.Invoke(createdDataModel, saveLoadData.VariantAddress,
                    saveLoadData.DataModelIndex, saveLoadData.Parameters.Cast<IParameterSaveLoadData>().ToList(),
                    saveLoadData.BaseDataModelIndex);

                var applyResult = LoadAndApplySavedData(createdDataModel, saveLoadData,
                    out failedToLoadParameterAddresses);
                // Only on success are saved values copied to project parameters and the model
                // added to the manager at its saved index; a failed add returns false.
                if (applyResult)
                {
                    createdDataModel.CopySavedToProjectParameters();

                    if (!dataModelManager.AddDataModel(createdDataModel, saveLoadData.DataModelIndex, true))
                    {
                        return false;
                    }
                }

                // The list of used descriptions is published only when this point is reached;
                // earlier returns leave it empty.
                usedDeviceDescriptions = deviceDescriptionNames;

                return applyResult;
            }
            catch (Exception ex)
            {
                // Any exception in the steps above is logged as a warning and ends in false.
                Messenger?.Logger?.Warn("Failed to apply saved data model data: " + ex.Message);
            }

            return false;
        }

        private void SetActiveVariantByAddress(IDataModel dataModel, string deserializedDataVariantAddress)
        {
            // A variant is matched by comparing the string form of its address with the saved
            // text; without variant definitions the current variant is left untouched.
            var variants = dataModel?.GetVariantDefinitions();

            if (variants != null)
            {
                dataModel.VariantDefinition = variants.FirstOrDefault(x =>
                    x.Address.ToString() == deserializedDataVariantAddress);
            }
        }

        private void SetActiveUserRole(IDataModel dataModel, string deserializedDataRole)
        {
            // Roles come from the first role-type property definition and are matched on
            // SerializeKey. If there are no role definitions, the role is left unchanged.
            var userRoles = dataModel?.ProductDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyRoleDefinitions>()
                .FirstOrDefault()?.GetRoleDefinitions();

            if (userRoles != null)
            {
                dataModel.RoleDefinition = userRoles.FirstOrDefault(x => x.SerializeKey == deserializedDataRole);
            }
        }

        public bool IsSavedDataCompatible(byte[] savedDataBytes)
        {
            if (savedDataBytes == null)
            {
                return false;
            }

            try
            {
                // The text is split into its data and signature parts, and Version is read from
                // the JSON data part. A missing Version gives null and fails the check, and any
                // parse error returns false.
                var (dataPart, signaturePart) = DataModelSaveLoadDataV2_0.GetFileContentWithoutSignature(Encoding.UTF8.GetString(savedDataBytes));
                var versionString = JObject.Parse(dataPart)["Version"]?.Value<string>();

                if (!CheckVersionText(versionString))
                {
                    return false;
                }

                // The signature is verified over the data part only after the version check
                // passes.
                if (!DataModelSaveLoadDataV2_0.Verify(dataPart, signaturePart))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        private static bool CheckVersionText(string savedDataVersion)
        {
            // The comparison is an exact string match, so "2" or "2.00" are rejected.
            return savedDataVersion == "2.0";
        }

        /// <summary>
        /// Returns true even when some parameters fail; failures are reported only through the out
        /// list.
        /// </summary>
        private bool LoadAndApplySavedData(IDataModel dataModel, DataModelSaveLoadDataV2_0 savedData,
            out IReadOnlyList<string> failedToLoadParameterAddresses)
        {
            failedToLoadParameterAddresses = Array.Empty<string>();

            // assignment of all available parameters to the data model which was created from the deserialized data
            var parameterAddressParameterDictionary = dataModel.GetParameters(false)
                .ToLookup(x => x.ParameterAddress.ToString());
            
            var failedAddresses = new List<string>();
            
            foreach (var savedParameterData in savedData.Parameters)
            {
                var parameterAddressText = GetParameterAddressText(savedParameterData);

                var targetParameter =
                    parameterAddressParameterDictionary[parameterAddressText].FirstOrDefault();

                try
                {
                    // try to deal with dynamically created parameters which are not yet created in the data model
                    if (targetParameter == null)
                    {
                        // The first dynamic creator whose base address string is a prefix of the
                        // saved address is used.
                        var dynamicParameterCreator = dataModel.GetDynamicParameterCreators(false)?.FirstOrDefault(x => parameterAddressText.StartsWith(x.ParameterBaseAddress.ToString()));
                         
                        if (dynamicParameterCreator != null)
                        {
                            // The remainder skips the base address plus one separator character.
                            // Example: base "Dev.List" and saved "Dev.List.Item3" give "Item3". A
                            // saved address equal to the base makes Substring throw, and the catch
                            // below records that address as failed.
                            var remainingAddress = parameterAddressText.Substring(dynamicParameterCreator.ParameterBaseAddress.ToString().Length + 1);

                            // Raising the event passes the remaining address to the creator.
                            // Parameters are then read again from the model because the lookup
                            // above is not rebuilt, so each later address missing from it also
                            // takes this path.
                            dynamicParameterCreator.NewDictionaryValueRequestedContainer.InvokeEvent(this,
                                new DictionaryListEventArgs(
                                    dynamicParameterCreator.DynamicParameterCreatorDefinition, remainingAddress));

                            targetParameter = dataModel.GetParameters(false).ToList()
                                .FirstOrDefault(x => Equals(x.ParameterAddress.ToString(), parameterAddressText));
                        }
                    }

                    // An address with no target is logged and recorded, and the loop moves on.
                    if (targetParameter == null)
                    {
                        Messenger?.Logger?.Warn("Failed to load device parameter: " + parameterAddressText);
                        failedAddresses.Add(parameterAddressText);
                        continue;
                    }

                    // Convert saved value of parameter into target value format and assign it
                    // Note: the formats must be compatible
                    savedParameterData.ApplyToParameter(dataModel, targetParameter, savedData.NumberDecimalSeparator);
                }
                catch
                {
                    // An exception for one parameter is logged and recorded without stopping the
                    // remaining parameters.
                    Messenger?.Logger?.Warn("Failed to load saved parameter value for parameter: " +
                                            parameterAddressText);
                    failedAddresses.Add(parameterAddressText);
                }
            }

            failedToLoadParameterAddresses = failedAddresses;

            return true;
        }

        /// <summary>
        /// Derived serializers can override this to map a saved address to different address text;
        /// by default the saved address is used as it is.
        /// </summary>
        protected virtual string GetParameterAddressText(ParameterSaveLoadDataV2_0 savedParameterData)
        {
            return savedParameterData.Address;
        }
    }
}
