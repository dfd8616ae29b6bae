/*
 * Turns a data model into a signed version 1.1 text payload, encoded as UTF-8, and turns such a
 * payload back into a registered model. LoadData first checks the payload: its "Version" field
 * must be "1.1" and its signature must verify. ApplyData then builds a new model through the
 * caller's factory and attaches device description containers matched by their saved file names.
 * It initializes the model, selects its role and variant, applies each saved parameter value, and
 * adds the model to the manager. Parameters that cannot be matched or applied are collected and
 * logged and do not stop the load. The messenger given to the constructor is passed on to loaded
 * data objects and to created models.
 */
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V1_1.Data;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using Zallevia.Commissioning.Common.DataContainers;

namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V1_1
{
    public class DataModelSerializerV1_1 : IDataModelSerializer
    {
        /// <summary>
        /// Plugin type and version are passed into every payload that CreateData builds.
        /// </summary>
        private readonly string _pluginType;
        private readonly string _pluginVersion;

        public DataModelSerializerV1_1(IMessenger messenger, string pluginType, string pluginVersion)
        {
            Messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));
            _pluginType = pluginType ?? throw new ArgumentNullException(nameof(pluginType));
            _pluginVersion = pluginVersion ?? throw new ArgumentNullException(nameof(pluginVersion));
        }

        private IMessenger Messenger { get; }

        /// <summary>
        /// Returns null when the save object reports itself invalid; otherwise returns the content
        /// with its signature as UTF-8 bytes. Device description names are read under the keys
        /// "Default", "Firmware" and "Optional", and a missing key gives a null name.
        /// </summary>
        public byte[] CreateData(IDataModel dataModel, string orderCode, string partNumber, int dataModelIndex, 
            System.Collections.Generic.IReadOnlyDictionary<string, DataContainer> deviceDescriptions, 
            System.Collections.Generic.IReadOnlyDictionary<string, string> productDescriptionFileKeys, 
            int? baseDataModelIndex)
        {
            // A null anywhere in this chain gives a null metaInfo, so the saved file version is
            // then null.
            IProductMetaInfoDataSourceFile metaInfo = dataModel?.GetProductDefinitionByProductDescriptionKey("Default")?.ProductMetaInfos?.OfType<ProductMetaInfoDataSourceFiles>().FirstOrDefault()?.MetaInfoMainDataSourceFile;

            var savedData = new DataModelSaveLoadDataV1_1(dataModel, dataModelIndex,
                _pluginType, _pluginVersion, orderCode, partNumber, metaInfo?.FileVersion,
                deviceDescriptions?.GetValueOrDefault("Default")?.Name, deviceDescriptions?.GetValueOrDefault("Firmware")?.Name,
                deviceDescriptions?.GetValueOrDefault("Optional")?.Name, baseDataModelIndex)
            { Messenger = Messenger };

            if (!savedData.IsValid) return null;

            using (var stringWriter = new StringWriter())
            {
                savedData.WriteFileContentStringWithSignature(stringWriter);
                return System.Text.Encoding.UTF8.GetBytes(stringWriter.ToString());
            }
        }

        /// <summary>
        /// Returns null for null input, for a payload that fails the version or signature check, or
        /// when parsing returns null or throws.
        /// </summary>
        public IDataModelSaveLoadData LoadData(byte[] savedDataBytes)
        {
            if (savedDataBytes == null) return null;

            if (!IsSavedDataCompatible(savedDataBytes)) return null;

            string text = System.Text.Encoding.UTF8.GetString(savedDataBytes);

            try
            {
                var savedData = DataModelSaveLoadDataV1_1.LoadFileContentWithSignature(text);
                if (savedData == null) return null;
                savedData.Messenger = Messenger;
                return savedData;
            }
            catch (Exception)
            {

            }

            return null;
        }

        /// <summary>
        /// Returns false for null data, a version other than "1.1", an object that is not the
        /// version 1.1 type, a rejected container assignment or a refused AddDataModel. Any
        /// exception is logged as a warning and also gives false.
        /// </summary>
        public bool ApplyData(IDataModelSaveLoadData savedData, IDataModelManager dataModelManager, 
            System.Collections.Generic.IReadOnlyList<DataContainer> productDescriptions, 
            Func<string, System.Collections.Generic.IEnumerable<(string productDefinitionKey, uint productDefinitionPriority, string alternativeFileKey)>, IDataModel, IDataModel> createDataModelFunc, 
            System.Action<IDataModel, string, int, System.Collections.Generic.IReadOnlyList<IParameterSaveLoadData>, int?> beforeApplySavedParameterData, 
            out System.Collections.Generic.IReadOnlyList<string> usedDeviceDescriptions, out System.Collections.Generic.IReadOnlyList<string> failedToLoadParameterAddresses)
        {
            var productDefinitionData = new System.Collections.Generic.List<(string key, DataContainer dataContainer)>();

            // Both out values are set before the first early return, so callers always receive
            // non-null lists.
            usedDeviceDescriptions = Array.Empty<string>();
            failedToLoadParameterAddresses = Array.Empty<string>();

            if (savedData == null) return false;
            if (!CheckVersionText(savedData.Version)) return false;

            try
            {
                var deserializedData = savedData as DataModelSaveLoadDataV1_1;
                if (deserializedData == null) return false;

                IDataModel sourceDataModel = null;

                if (deserializedData.BaseDataModelIndex.HasValue)
                    sourceDataModel = dataModelManager.GetDataModel(deserializedData.BaseDataModelIndex.Value);
                

                // Only the "Default" entry gets an alternative key, and only when no default file
                // name was saved. It joins order code, part number and file version with
                // semicolons: "A1", "P2" and "3" give "A1;P2;3".
                var productDefinitionsInitInfo = Zallevia.Commissioning.DataModel.DataModel.LegacyProductDefinitionInitInfo.Select(x => (x.key, x.priority,
                    x.key == "Default" && deserializedData.DefaultDeviceDescriptionFileName == null
                        ? $"{deserializedData.OrderCode};{deserializedData.PartNumber};{deserializedData.DefaultDeviceDescriptionFileVersion}"
                        : null));

                // If the factory's model does not implement INeedMessenger, the cast throws, the
                // exception is caught, and the method returns false.
                var dataModel = createDataModelFunc.Invoke(null, productDefinitionsInitInfo, sourceDataModel);
                ((INeedMessenger)dataModel).Messenger = Messenger;

                if (deserializedData.DefaultDeviceDescriptionFileName != null)
                {
                    var defaultDeviceDescriptionFile = productDescriptions?.FirstOrDefault(x => Equals(x.Name, deserializedData.DefaultDeviceDescriptionFileName));

                    if (defaultDeviceDescriptionFile?.Name != null)
                        productDefinitionData.Add(("Default", defaultDeviceDescriptionFile));
                }

                // A null saved name can only match a container with a null name, and the Name
                // check below drops that case.
                var firmwareDeviceDescriptionFile = productDescriptions?.FirstOrDefault(x => Equals(x.Name, deserializedData.FirmwareDeviceDescriptionFileName));
                if (firmwareDeviceDescriptionFile?.Name != null)
                    productDefinitionData.Add(("Firmware", firmwareDeviceDescriptionFile));

                var optionalDeviceDescriptionFile = productDescriptions?.FirstOrDefault(x => Equals(x.Name, deserializedData.OptionalDeviceDescriptionFileName));
                if (optionalDeviceDescriptionFile?.Name != null)
                    productDefinitionData.Add(("Optional", optionalDeviceDescriptionFile));

                // Containers are assigned only when at least one name matched. Initialization runs
                // after this step, so it sees the attached files.
                if (productDefinitionData.Any() && !dataModel.SetProductDescriptionDataContainers(deserializedData.OrderCode, productDefinitionData.ToArray()))
                    return false;

                ((INeedInitialization)dataModel).Initialize();

                // Role and variant are chosen by their saved numeric ids; when nothing matches,
                // the property is set to null.
                SetActiveUserRoleAsId(dataModel, deserializedData.Role);
                SetActiveVariantAsModuleCode(dataModel, deserializedData.ModuleCode);

                // The callback sees the module code as decimal text and receives all saved
                // parameters before any of them is applied.
                beforeApplySavedParameterData?.Invoke(dataModel, deserializedData.ModuleCode.ToString(), deserializedData.DataModelIndex, deserializedData.Parameters.Cast<IParameterSaveLoadData>().ToList(), deserializedData.BaseDataModelIndex);

                var result = LoadAndApplySavedData(dataModel, deserializedData, out failedToLoadParameterAddresses);

                if (result)
                {
                    // LoadAndApplySavedData either returns true or throws, so this branch runs on
                    // every path that reaches it.
                    dataModel.CopySavedToProjectParameters();

                    if (!dataModelManager.AddDataModel(dataModel, deserializedData.DataModelIndex, true))
                        return false;
                }
                // Reports the names of the containers that were actually attached, not the names
                // stored in the payload.
                usedDeviceDescriptions = productDefinitionData.Select(x => x.dataContainer.Name).ToList();
                return result;

            }
            catch (Exception ex)
            {
                Messenger?.Logger?.Warn("Failed to apply saved data model: " + ex);
            }

            return false;
        }

        /// <summary>
        /// The variant whose address segment "Id" equals the module code is chosen. A null variant
        /// list leaves the current variant unchanged.
        /// </summary>
        private void SetActiveVariantAsModuleCode(IDataModel dataModel, uint deserializedDataModuleCode)
        {
            var variants = dataModel?.GetVariantDefinitions();
            if (variants != null)
                dataModel.VariantDefinition = variants.FirstOrDefault(x => ((IAddress)x.Address).GetSegmentAs<uint>("Id") == deserializedDataModuleCode);
        }

        /// <summary>
        /// Only roles implementing IUInt32IdBasedRoleDefinition can match; for other roles the
        /// nullable id is null and never equals the saved role.
        /// </summary>
        private void SetActiveUserRoleAsId(IDataModel dataModel, int deserializedDataRole)
        {
            var roles = dataModel?.ProductDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyRoleDefinitions>().FirstOrDefault()?.GetRoleDefinitions();
            if (roles != null)
                dataModel.RoleDefinition = roles.FirstOrDefault(x => (x as IUInt32IdBasedRoleDefinition)?.Id == deserializedDataRole);
        }

        /// <summary>
        /// The version is checked before the signature. Any exception, such as failed signature
        /// splitting or invalid JSON, gives false.
        /// </summary>
        public bool IsSavedDataCompatible(byte[] savedDataBytes)
        {
            if (savedDataBytes == null) return false;

            try
            {
                (string content, string signature) = DataModelSaveLoadDataV1_1
                    .GetFileContentWithoutSignature(System.Text.Encoding.UTF8.GetString(savedDataBytes));

                string version = JObject.Parse(content)["Version"]?.Value<string>();
                if (!CheckVersionText(version)) return false;

                if (!DataModelSaveLoadDataV1_1.Verify(content, signature)) return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Exact string equality, so "1.10" or "1.1.0" are rejected.
        /// </summary>
        private static bool CheckVersionText(string savedDataVersion)
        {
            return savedDataVersion == "1.1";
        }

        /// <summary>
        /// Returns true even when some parameters fail; callers learn about those failures only
        /// through the out list.
        /// </summary>
        internal bool LoadAndApplySavedData(IDataModel dataModel, DataModelSaveLoadDataV1_1 savedData, out System.Collections.Generic.IReadOnlyList<string> failedToLoadParameterAddresses)
        {
            failedToLoadParameterAddresses = Array.Empty<string>();

            // The lookup is built once, so parameters created dynamically in the loop are not in
            // it. When addresses repeat, the first parameter wins.
            var solutionParameters = dataModel.GetParameters(false).ToLookup(x => x.ParameterAddress.ToString());

            System.Collections.Generic.List<string> failedAddresses = new System.Collections.Generic.List<string>();

            foreach (var savedParameterData in savedData.Parameters)
            {
                string parameterAddress = GetParameterAddressText(savedParameterData);
                var parameter = solutionParameters[parameterAddress].FirstOrDefault();
                try
                {
                    if (parameter == null)
                    {
                        // The first creator whose base address text is a prefix of the saved
                        // address is used.
                        var dynamicParameterCreator = dataModel.GetDynamicParameterCreators(false)
                           ?.FirstOrDefault(x => parameterAddress.StartsWith(x.ParameterBaseAddress.ToString()));
                        if (dynamicParameterCreator != null)
                        {
                            // The +1 skips one separator after the base address, so base "A.B" and
                            // address "A.B.X" give "X". An address equal to the base makes
                            // Substring throw; the catch below then records it as a failure.
                            var dynamicParameterName = parameterAddress.Substring(dynamicParameterCreator.ParameterBaseAddress.ToString().Length + 1);
                            // The new parameter can be found only if an event handler creates it,
                            // which is why the parameters are queried again afresh.
                            dynamicParameterCreator.NewDictionaryValueRequestedContainer.InvokeEvent(this, new DictionaryListEventArgs(dynamicParameterCreator.DynamicParameterCreatorDefinition, dynamicParameterName));

                            parameter = dataModel.GetParameters(false).ToList().FirstOrDefault(x => Equals(x.ParameterAddress.ToString(), parameterAddress));
                        }
                    }
                    if (parameter == null)
                    {
                        Messenger?.Logger?.Warn("Failed to load device parameter: " + parameterAddress);

                        failedAddresses.Add(parameterAddress);
                        continue;
                    }

                    // The saved decimal separator is passed on so number text is read the way it
                    // was written.
                    savedParameterData.ApplyToParameter(parameter, savedData.NumberDecimalSeparator);
                }
                catch
                {
                    Messenger?.Logger?.Warn("Failed to load saved parameter value for parameter: " + parameterAddress);

                    failedAddresses.Add(parameterAddress);
                }
            }

            failedToLoadParameterAddresses = failedAddresses;

            return true;
        }


        /// <summary>
        /// A derived serializer can override this to map a saved address onto different address
        /// text before lookup.
        /// </summary>
        protected virtual string GetParameterAddressText(ParameterSaveLoadDataV1_1 savedParameterData)
        {
            return savedParameterData.Address;
        }
    }
}
