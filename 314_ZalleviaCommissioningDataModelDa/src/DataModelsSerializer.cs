/*
 * Converts the data models held by a manager into named data containers for saving or copying, and
 * turns such containers back into data models. Saving picks one versioned serializer by FileFormat
 * and writes, for each model, its product description files under MD5-derived names plus one
 * Parameters_<index> file. Copying does the same with the copy-paste serializer. Loading and
 * pasting first regroup flat containers into hierarchical ones by name prefix, unpacking sub-zip
 * and meta files. They then order parameter files so that a base model is applied before the
 * models derived from it, and report which files loaded, failed or were unknown. Derived classes
 * supply identifiers, a model factory and pre-apply hooks, and may override the file extensions
 * and how the serializers are created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.ZipContainerHandler;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data;
using Zallevia.Commissioning.DataModel.DataSerialization.MetaFile.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V1_0;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V1_1;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V2_0;

namespace Zallevia.Commissioning.DataModel.DataSerialization
{
    /// <summary>
    /// Apart from the shared MD5 instance and the serializers built in the constructor, each public
    /// method builds its result only from its arguments.
    /// </summary>
    public abstract class DataModelsSerializer
    {
        #region privates

        /// <summary>
        /// One handler is shared by all instances: it unpacks sub-zip containers while loading and
        /// is passed to the flattening helper while saving.
        /// </summary>
        private static readonly ZipContainerHandler ZipContainerHandler = new ZipContainerHandler();
        /// <summary>
        /// Hashes product description content in StoreDescriptionFileIfNeeded, so a stored file
        /// name depends only on the bytes; the one instance is reused for every hash.
        /// </summary>
        private readonly MD5 _md5;
        private readonly string _pluginType;
        private readonly string _pluginVersion;
        /// <summary>
        /// These are the candidates tried when reading meta files, and the first one that reports
        /// the bytes as compatible reads them. The list holds only the V1_0 meta serializer.
        /// </summary>
        private readonly List<IMetaFileSerializer> _metaFileSerializers;

        /// <summary>
        /// Ordered newest format first: LoadAndApplySavedData tries them in this order and stops at
        /// the first that both accepts and parses a file, so a file that several versions can read
        /// is read by the newest.
        /// </summary>
        private readonly List<IDataModelSerializer>
            _dataModelSaveLoadSerializers;

        private readonly MetaFileSerializerV1_0 _metaFileSerializerV1_0;

        private readonly DataModelSerializerV2_0 _dataModelSaveLoadSerializerV2_0;
        private readonly DataModelSerializerV1_1 _dataModelSaveLoadSerializerV1_1;
        private readonly DataModelSerializerV1_0 _dataModelSaveLoadSerializerV1_0;

        #endregion

        #region static fields and constants

        private const string DataFileNameSeparator = "_";
        private const string ParametersDataFileNamePrefix = "Parameters";
        /// <summary>
        /// Legacy prefixes are recognized only by LoadAndApplySavedData; saving always writes the
        /// current prefixes, and pasting accepts only those.
        /// </summary>
        private const string LegacyParametersDataFileNamePrefix = "DeviceParameters";
        private const string ProductDefinitionFileNamePrefix = "PD";
        private const string LegacyProductDefinitionFileNamePrefix = "DeviceDescription";

        /// <summary>
        /// Chooses the parameter serializer in CreateSaveData; all three values use the same V1_0
        /// meta file serializer.
        /// </summary>
        public enum FileFormat
        {
            V1_0,
            V1_1,
            V2_0
        }

        #endregion

        #region abstracts

        /// <summary>
        /// Both values are computed per model and handed to the serializer's CreateData in
        /// CreateSaveData and in CreateCopyData.
        /// </summary>
        protected abstract string GetPartNumber(IDataModel dataModel);
        protected abstract string GetOrderCode(IDataModel dataModel);

        /// <summary>
        /// Passed as a callback to the versioned serializer's ApplyData while loading; it receives
        /// the model, its variant address text, its index, its parameter data and its base index,
        /// if any.
        /// </summary>
        protected abstract void BeforeApplySavedParameterData(IDataModel dataModel,
            string variantAddressText, int dataModelIndex, IReadOnlyList<IParameterSaveLoadData> data,
            int? baseDataModelIndex);

        /// <summary>
        /// Passed as a callback to the copy-paste serializer's ApplyData while pasting, with the
        /// same arguments as the load hook plus the data state.
        /// </summary>
        protected abstract void BeforeApplyCopiedParameterData(IDataModel dataModel,
            string variantAddressText, int dataModelIndex, IReadOnlyList<ParameterCopyPasteData> data, 
            DataState dataState, int? baseDataModelIndex);

        /// <summary>
        /// Factory handed to ApplyData in both the load path and the paste path; it gets a type
        /// key, the product definition tuples and the base model.
        /// </summary>
        protected abstract IDataModel CreateDataModel(string dataModelTypeKey,
            IEnumerable<(string, uint, string)> productDefinitionInitInfo, IDataModel baseDataModel);

        #endregion

        #region constructors

        /// <summary>
        /// Messenger and both plugin strings are assigned first, because the meta serializer and
        /// the three Create methods read them. The Create methods are virtual and run inside this
        /// constructor, so an override executes before the derived class's constructor body and
        /// cannot rely on fields that body sets.
        /// </summary>
        protected DataModelsSerializer(IMessenger messenger, string pluginType, string pluginVersion)
        {
            _md5 = MD5.Create();
            Messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));
            _pluginType = pluginType ?? throw new ArgumentNullException(nameof(pluginType));
            _pluginVersion = pluginVersion ?? throw new ArgumentNullException(nameof(pluginVersion));

            _metaFileSerializerV1_0 = new MetaFileSerializerV1_0(Messenger);
            _metaFileSerializers = new List<IMetaFileSerializer>
            {
                _metaFileSerializerV1_0
            };

            _dataModelSaveLoadSerializerV2_0 = CreateDataModelSerializerV2_0();
            _dataModelSaveLoadSerializerV1_1 = CreateDataModelSerializerV1_1();
            _dataModelSaveLoadSerializerV1_0 = CreateDataModelSerializerV1_0();
            _dataModelSaveLoadSerializers = new List<IDataModelSerializer>
            {
                _dataModelSaveLoadSerializerV2_0,
                _dataModelSaveLoadSerializerV1_1,
                _dataModelSaveLoadSerializerV1_0
            };
        }

        #endregion

        #region protected properties

        protected IMessenger Messenger { get; }

        #endregion
        #region publics

        /// <summary>
        /// Returns, for each model that yields parameter data, its description containers followed
        /// by one parameters container. Models that are null, that the manager has no key for, or
        /// whose serializer output is null are left out. A null manager or a null model dictionary
        /// gives an empty result.
        /// </summary>
        public IReadOnlyDictionary<IDataModel, IEnumerable<DataContainer>> CreateSaveData(
            IDataModelManager dataModelManager,
            IReadOnlyList<(Guid, string, string)> descriptionsNotToStore,
            FileFormat fileFormat = FileFormat.V2_0)
        {
            var descriptionsNotToStoreList = descriptionsNotToStore?.ToList();
            var result = new Dictionary<IDataModel, IEnumerable<DataContainer>>();

            var dataModels = dataModelManager?.DataModels?.Values.ToList();
            if (dataModels != null)
            {
                IDataModelSerializer dataModelsSerializer = null;
                IMetaFileSerializer metaFileSerializer = null;

                // Any value outside the three enum members leaves the serializer null and reaches
                // the exception below.
                switch (fileFormat)
                {
                    case FileFormat.V1_0:
                        dataModelsSerializer = _dataModelSaveLoadSerializerV1_0;
                        metaFileSerializer = _metaFileSerializerV1_0;
                        break;
                    case FileFormat.V1_1:
                        dataModelsSerializer = _dataModelSaveLoadSerializerV1_1;
                        metaFileSerializer = _metaFileSerializerV1_0;
                        break;
                    case FileFormat.V2_0:
                        dataModelsSerializer = _dataModelSaveLoadSerializerV2_0;
                        metaFileSerializer = _metaFileSerializerV1_0;
                        break;
                }

                if (dataModelsSerializer == null)
                {
                    throw new Exception("Data model serializer was not initialized");
                }

                foreach (var dataModel in dataModels)
                {
                    if (dataModel == null)
                    {
                        continue;
                    }

                    var containers = new List<DataContainer>();

                    // This model's entries map a description key to a value. A null input list
                    // leaves the dictionary null, which stores every description, and two entries
                    // with the same key for one model make ToDictionary throw.
                    var descriptionsNotToStoreDict = descriptionsNotToStoreList?.Where(x => x.Item1 == dataModel.DataModelId)
                        .ToDictionary(x => x.Item2, x => x.Item3);
                    var storeDescriptions = GetProductDefinitionFilesToStore(dataModel, descriptionsNotToStoreDict);
                    // Each stored description goes through the flattening helper with the same
                    // sub-zip and meta extensions that HierarchizeDataContainers looks for when
                    // reading back.
                    containers.AddRange(storeDescriptions.Values
                        .SelectMany(x => DataModelSerializationHelper.FlattenDataContainers(ZipContainerHandler, metaFileSerializer, x, GetSubFileZipExtension(), GetMetaInfoFileExtension())));

                    // The index is the model's key in the manager. It names the parameters file,
                    // and on load the base index links a derived model to its base again; a base
                    // model not found in the manager leaves the base index null.
                    var dataModelIndex = GetIndexOf(dataModelManager, dataModel);
                    var baseDataModel = dataModel.BaseDataModel;
                    int? baseDataModelIndex = null;
                    if (baseDataModel != null)
                    {
                        baseDataModelIndex = GetIndexOf(dataModelManager, baseDataModel);
                    }

                    // The description containers already built for this model are discarded along
                    // with it.
                    if (dataModelIndex == null)
                    {
                        Messenger?.Logger?.Error(
                            $"Failed to save data model: {dataModel.DataModelId} due to missing index");
                        continue;
                    }

                    var data = dataModelsSerializer.CreateData(
                        dataModel,
                        GetOrderCode(dataModel),
                        GetPartNumber(dataModel),
                        dataModelIndex.Value,
                        storeDescriptions,
                        descriptionsNotToStoreDict,
                        baseDataModelIndex);

                    if (data != null)
                    {
                        // For index 3 and the default extension, this gives Parameters_3.param.
                        var fileName = $"{ParametersDataFileNamePrefix}{DataFileNameSeparator}{dataModelIndex}.{GetParametersFileExtension()}";
                        containers.Add(new DataContainerBuffer(fileName, data));

                        result.Add(dataModel, containers);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Follows the same flow as CreateSaveData, but with the copy-paste serializer, a fresh
        /// meta serializer per call, no exclusion list and no format choice, so every description
        /// the model can provide is stored.
        /// </summary>
        public IReadOnlyDictionary<IDataModel, IEnumerable<DataContainer>> CreateCopyData(
            IDataModelManager dataModelManager)
        {
            var result = new Dictionary<IDataModel, IEnumerable<DataContainer>>();
            var dataModels = dataModelManager?.DataModels?.Values.ToList();
            if (dataModels != null)
            {
                var copyPasteDataSerializer =
                    new DataModelSerializerCopyPaste(Messenger);
                var metaFileSerializer = new MetaFileSerializerV1_0(Messenger);

                foreach (var dataModel in dataModels)
                {
                    if (dataModel == null)
                    {
                        continue;
                    }

                    var containers = new List<DataContainer>();

                    var storeDescriptions = GetProductDefinitionFilesToStore(dataModel, null);
                    containers.AddRange(storeDescriptions.Values
                        .SelectMany(x => DataModelSerializationHelper.FlattenDataContainers(ZipContainerHandler, metaFileSerializer, x,
                            GetSubFileZipExtension(), GetMetaInfoFileExtension())));

                    var dataModelIndex = GetIndexOf(dataModelManager, dataModel);
                    var baseDataModel = dataModel.BaseDataModel;
                    int? baseDataModelIndex = null;
                    if (baseDataModel != null)
                    {
                        baseDataModelIndex = GetIndexOf(dataModelManager, baseDataModel);
                    }

                    if (dataModelIndex == null)
                    {
                        Messenger?.Logger?.Error($"Failed to save data model: {dataModel.DataModelId} due to missing index");
                        continue;
                    }

                    var data = copyPasteDataSerializer.CreateData(
                        dataModel,
                        GetOrderCode(dataModel),
                        GetPartNumber(dataModel),
                        dataModelIndex.Value,
                        storeDescriptions,
                        baseDataModelIndex);

                    if (data != null)
                    {
                        var fileName = $"{ParametersDataFileNamePrefix}{DataFileNameSeparator}{dataModelIndex}.{GetParametersFileExtension()}";
                        containers.Add(new DataContainerBuffer(fileName, data));

                        result.Add(dataModel, containers);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the key of the matching entry. Null comes from no matching entry or from a null
        /// manager or dictionary.
        /// </summary>
        private int? GetIndexOf(IDataModelManager dataModelManager, IDataModel dataModel)
        {
            // The == operator between interface-typed values compares references, so only the very
            // same model instance matches. The cast to int? lets FirstOrDefault return null
            // instead of 0 when nothing matches.
            return dataModelManager?.DataModels?.Where(x => x.Value == dataModel).Select(x => (int?)x.Key).FirstOrDefault();
        }

        /// <summary>
        /// Repeatedly takes, in their current order, the pending items whose base index is null or
        /// matches no pending item's index, so a base always precedes the items that refer to it.
        /// With (index, base) pairs A(1,null), B(2,3) and C(3,1), the first pass takes A, the
        /// second C and the third B, giving A, C, B. An item whose base is absent from the list is
        /// taken in the first pass.
        /// </summary>
        private static List<T> OrderBaseFirst<T>(List<T> items, Func<T, int?> index, Func<T, int?> baseIndex)
        {
            var ordered = new List<T>();
            var pending = new List<T>(items);
            while (pending.Any())
            {
                var ready = pending.Where(x => baseIndex(x) == null || !pending.Any(y => index(y) == baseIndex(x))).ToList();
                // This is reached only when every pending item waits on another pending one, as in
                // a cycle such as X(1,2) and Y(2,1), or with an item that names itself as its
                // base. All of them are then taken in their current order, so the loop still ends.
                if (!ready.Any())
                {
                    ready = pending.ToList();
                }

                ordered.AddRange(ready);
                pending.RemoveAll(ready.Contains);
            }

            return ordered;
        }

        /// <summary>
        /// Returns description containers keyed by product description key, leaving out keys
        /// present in the exclusion dictionary and keys for which no container could be read.
        /// </summary>
        private IReadOnlyDictionary<string, DataContainer> GetProductDefinitionFilesToStore(IDataModel dataModel,
            IReadOnlyDictionary<string, string> descriptionsNotToStore)
        {
            var storeDescriptions = new Dictionary<string, DataContainer>();
            foreach (var productDescriptionInitInfoItem in dataModel.ProductDescriptionInitInfo)
            {
                // Every key is read and hashed, including excluded ones; the exclusion only
                // decides whether the result is kept.
                var description = StoreDescriptionFileIfNeeded(dataModel, productDescriptionInitInfoItem.Key);

                if (descriptionsNotToStore == null ||
                    !descriptionsNotToStore.Any() ||
                    !descriptionsNotToStore.Any(x => x.Key == productDescriptionInitInfoItem.Key))
                {
                    if (description != null)
                    {
                        storeDescriptions.Add(productDescriptionInitInfoItem.Key, description);
                    }
                }
            }

            return storeDescriptions;
        }

        /// <summary>
        /// The outputs are: the names of parameter files applied successfully; the names of
        /// parameter files that no serializer read or whose apply failed, plus description files no
        /// successful apply reported; the names matching neither prefix group; and, per parameter
        /// file name, its version with the parameter addresses that could not be applied.
        /// </summary>
        public void LoadAndApplySavedData(IEnumerable<DataContainer> savedData, IDataModelManager dataModelManager,
            out IReadOnlyList<string> successfullyLoadedData, out IReadOnlyList<string> failedToLoadData,
            out IReadOnlyList<string> unknownData,
            out IReadOnlyDictionary<string, Tuple<string, IReadOnlyList<string>>> failedToLoadParameterAddresses)
        {
            // Regrouping first attaches sub-zip and meta contents to their owners, so only
            // top-level containers are classified below.
            var dataContainers = HierarchizeDataContainers(savedData).ToArray();

            // A name needs the prefix followed by an underscore; both the current and the legacy
            // prefixes are accepted.
            var productDefinitionFileSaveData = dataContainers
                .Where(x => x.Name?.StartsWith($"{ProductDefinitionFileNamePrefix}_") == true ||
                            x.Name?.StartsWith($"{LegacyProductDefinitionFileNamePrefix}_") == true)
                .ToList();

            var parametersSaveData = dataContainers
                .Where(x => x.Name?.StartsWith($"{ParametersDataFileNamePrefix}_") == true ||
                            x.Name?.StartsWith($"{LegacyParametersDataFileNamePrefix}_") == true)
                .ToList();

            // Anything not classified above is reported as unknown and otherwise ignored.
            unknownData = dataContainers
                .Where(x => !parametersSaveData.Any(devParamSav => Equals(x.Name, devParamSav.Name)) &&
                            !productDefinitionFileSaveData.Any(ddSav => Equals(x.Name, ddSav.Name)))
                .Select(y => y.Name)
                .ToList();

            var usedProductDefinitionFiles = new List<string>();
            var successfullyLoadedDataModels = new List<string>();
            var failedToLoadFiles = new List<string>();
            var failedToLoadParameterAddressesDict =
                new Dictionary<string, Tuple<string, IReadOnlyList<string>>>();

            var parextSerData =
                new List<(DataContainer, IDataModelSerializer, IDataModelSaveLoadData serializedData)>();

            //Try to read device parameters
            foreach (var parametersSaveDataItem in parametersSaveData)
            {
                var used = false;
                // A serializer that accepts the bytes but returns null from LoadData does not end
                // the search; the next, older serializer is tried.
                foreach (var serializer in _dataModelSaveLoadSerializers)
                {
                    var content = parametersSaveDataItem?.GetContent();
                    if (serializer.IsSavedDataCompatible(content))
                    {
                        var deserializedData = serializer.LoadData(content);
                        if (deserializedData != null)
                        {
                            used = true;
                            if (deserializedData.BaseDataModelIndex == null)
                            {
                                // Base-less models go to the front, so several of them end up in
                                // reverse reading order.
                                parextSerData.Insert(0, (parametersSaveDataItem, serializer, deserializedData));
                            }
                            else
                            {
                                // A derived device goes right after its base if that base has
                                // already been read. If not, it is appended to the end, and
                                // OrderBaseFirst below moves it behind its base.
                                var indexOfBase = parextSerData.FindIndex(x =>
                                    x.Item3.DataModelIndex == deserializedData.BaseDataModelIndex);

                                if (indexOfBase == -1)
                                {
                                    parextSerData.Add((parametersSaveDataItem, serializer, deserializedData));
                                }
                                else
                                {
                                    parextSerData.Insert(indexOfBase + 1, (parametersSaveDataItem, serializer, deserializedData));
                                }
                            }

                            break;
                        }
                    }
                }

                if (!used)
                {
                    failedToLoadFiles.Add(parametersSaveDataItem?.Name);
                }
            }

            // Suppose the files are read in the order D2 (base D1), D1 (base B), B. The list
            // becomes D2, then D2, D1, then B, D2, D1. OrderBaseFirst then takes B, then D1, then
            // D2.
            parextSerData = OrderBaseFirst(parextSerData, x => x.Item3.DataModelIndex, x => x.Item3.BaseDataModelIndex);

            foreach (var deserializedDataTuple in parextSerData)
            {
                // Each file is applied with the serializer that read it, so files of mixed
                // versions in one load are each handled by their own version. The keys that
                // ApplyData reports are recorded as used description files.
                var success = deserializedDataTuple.Item2.ApplyData(
                    deserializedDataTuple.Item3, dataModelManager,
                    productDefinitionFileSaveData, CreateDataModel,
                    BeforeApplySavedParameterData, out var missingProductDefintionKeys, out var missingParams);

                // This is recorded whether or not the apply succeeded, so a failed file can appear
                // both here and in the failed list.
                if (missingParams != null && missingParams.Any())
                {
                    failedToLoadParameterAddressesDict.Add(deserializedDataTuple.Item1.Name,
                        new Tuple<string, IReadOnlyList<string>>(deserializedDataTuple.Item3.Version, missingParams));
                }

                if (success)
                {
                    successfullyLoadedDataModels.Add(deserializedDataTuple.Item1.Name);
                    usedProductDefinitionFiles.AddRange(missingProductDefintionKeys);
                }
                else
                {
                    failedToLoadFiles.Add(deserializedDataTuple.Item1.Name);
                }
            }

            // Check for not used description files
            var missingDescriptionFiles = productDefinitionFileSaveData
                .Where(x => !usedProductDefinitionFiles.Contains(x.Name)).Select(x => x.Name);
            failedToLoadFiles.AddRange(missingDescriptionFiles);

            failedToLoadData = failedToLoadFiles;
            successfullyLoadedData = successfullyLoadedDataModels;
            failedToLoadParameterAddresses = failedToLoadParameterAddressesDict;
        }

        /// <summary>
        /// Counterpart of LoadAndApplySavedData for copied data. One copy-paste serializer reads
        /// and applies every file without a compatibility check, only the current prefixes are
        /// recognized, and missing parameter addresses are reported without a version.
        /// </summary>
        public void PasteAndApplyCopiedData(IEnumerable<DataContainer> copiedData,
            IDataModelManager dataModelManager, out IReadOnlyList<string> successfullyLoadedData,
            out IReadOnlyList<string> failedToPasteData,
            out IReadOnlyList<string> unknownData,
            out IReadOnlyDictionary<string, IReadOnlyList<string>> failedToPasteParameterAddresses)
        {
            var copyPasteDataSerializer =
                new DataModelSerializerCopyPaste(Messenger);

            var dataContainers = HierarchizeDataContainers(copiedData).ToArray();

            var descriptionCopyData = dataContainers.Where(x => x.Name?.StartsWith($"{ProductDefinitionFileNamePrefix}_") ?? false).ToList();
            var parametersCopyData = dataContainers.Where(x => x.Name?.StartsWith($"{ParametersDataFileNamePrefix}_") ?? false).ToList();

            unknownData = dataContainers.Where(x => !parametersCopyData.Any(devParamSav => Equals(x.Name, devParamSav.Name)) &&
                                                    !descriptionCopyData.Any(ddSav => Equals(x.Name, ddSav.Name)))
                .Select(y => y.Name)
                .ToList();

            var usedDeviceDescriptions = new List<string>();
            var successfullyLoadedDataModels = new List<string>();
            var failedToLoadDataModels = new List<string>();
            var failedToPasteParameterAddressesDict =
                new Dictionary<string, IReadOnlyList<string>>();

            var parextSerData = new List<(DataContainer, DataModelCopyPasteData serializedData)>();

            foreach (var parametersCopyDataItem in parametersCopyData)
            {
                var content = parametersCopyDataItem?.GetContent();
                var deserializedData = copyPasteDataSerializer.LoadData(content);

                // A null result marks the file as failed and keeps it out of the apply pass.
                if (deserializedData == null)
                {
                    failedToLoadDataModels.Add(parametersCopyDataItem?.Name);
                    continue;
                }

                if (deserializedData.BaseDataModelIndex == null)
                {
                    // The same base-first ordering as in LoadAndApplySavedData.
                    parextSerData.Insert(0, (parametersCopyDataItem, deserializedData));
                }
                else
                {
                    var indexOfBase = parextSerData.FindIndex(x =>
                        x.Item2.DataModelIndex == deserializedData.BaseDataModelIndex);

                    if (indexOfBase == -1)
                    {
                        parextSerData.Add((parametersCopyDataItem, deserializedData));
                    }
                    else
                    {
                        parextSerData.Insert(indexOfBase + 1, (parametersCopyDataItem, deserializedData));
                    }
                }
            }

            parextSerData = OrderBaseFirst(parextSerData, x => x.Item2.DataModelIndex, x => x.Item2.BaseDataModelIndex);

            foreach (var deserializedDataTuple in parextSerData)
            {
                // The keys reported here mark description containers as used; any copied
                // description left unreported is added to the failed list afterwards.
                var success = copyPasteDataSerializer.ApplyData(deserializedDataTuple.Item2, dataModelManager,
                    descriptionCopyData, CreateDataModel, BeforeApplyCopiedParameterData, out var usedDeviceDescriptionKeys,
                    out var missingParams);

                if (missingParams != null && missingParams.Any())
                {
                    failedToPasteParameterAddressesDict.Add(deserializedDataTuple.Item1.Name, missingParams);
                }

                if (success)
                {
                    successfullyLoadedDataModels.Add(deserializedDataTuple.Item1.Name);
                    usedDeviceDescriptions.AddRange(usedDeviceDescriptionKeys);
                }
                else
                {
                    failedToLoadDataModels.Add(deserializedDataTuple.Item1.Name);
                }
            }

            // Check for not used DeviceDescriptions
            var missingDeviceDescriptions =
                descriptionCopyData.Where(
                        x => !usedDeviceDescriptions.Contains(x.Name))
                    .Select(x => x.Name);

            failedToLoadDataModels.AddRange(missingDeviceDescriptions);

            failedToPasteData = failedToLoadDataModels;
            successfullyLoadedData = successfullyLoadedDataModels;
            failedToPasteParameterAddresses = failedToPasteParameterAddressesDict;
        }
        #endregion
        #region privates

        /// <summary>
        /// Overridable so that a derived class can supply a specialized serializer; it is called
        /// from the constructor, with the constraint noted there.
        /// </summary>
        protected virtual DataModelSerializerV2_0 CreateDataModelSerializerV2_0()
        {
            return new DataModelSerializerV2_0(Messenger, _pluginType, _pluginVersion);
        }

        protected virtual DataModelSerializerV1_1 CreateDataModelSerializerV1_1()
        {
            return new DataModelSerializerV1_1(Messenger, _pluginType, _pluginVersion);
        }

        protected virtual DataModelSerializerV1_0 CreateDataModelSerializerV1_0()
        {
            return new DataModelSerializerV1_0(Messenger, _pluginType, _pluginVersion);
        }

        /// <summary>
        /// Extension for stored description files, appended after a dot to the MD5-based name.
        /// </summary>
        protected virtual string GetProductDefinitionFileExtension()
        {
            return "dd";
        }

        /// <summary>
        /// Appended to Parameters_&lt;index&gt; when saving; loading matches parameter files by
        /// their prefix only, not by this extension.
        /// </summary>
        protected virtual string GetParametersFileExtension()
        {
            return "param";
        }

        /// <summary>
        /// Loading identifies sub-zip containers by this ending, so data must be read with the same
        /// value it was written with.
        /// </summary>
        protected virtual string GetSubFileZipExtension()
        {
            return "subzip";
        }

        /// <summary>
        /// Loading identifies meta containers by this ending, so data must be read with the same
        /// value it was written with.
        /// </summary>
        protected virtual string GetMetaInfoFileExtension()
        {
            return "meta";
        }

        /// <summary>
        /// Returns null for null input and the list unchanged for empty input. Otherwise it returns
        /// one container per owner, with sub-zip and meta containers folded into their owners and
        /// not returned on their own.
        /// </summary>
        private IEnumerable<DataContainer> HierarchizeDataContainers(IEnumerable<DataContainer> copiedDataArray)
        {
            var loadFileObjects = copiedDataArray?.ToList();

            if (loadFileObjects != null && loadFileObjects.Any())
            {
                var result = new List<DataContainer>();
                foreach (var loadFileObject in loadFileObjects)
                {
                    var hierarchicalDataContainers =
                        HierarchizeDataContainers(loadFileObjects, loadFileObject);

                    if (hierarchicalDataContainers != null)
                    {
                        result.Add(hierarchicalDataContainers);
                    }
                }

                loadFileObjects = result;
            }

            return loadFileObjects;
        }

        private DataContainer HierarchizeDataContainers(IEnumerable<DataContainer> allFlatDataContainers,
            DataContainer flatDataContainer)
        {
            // The input must be flat; a container that already carries attached containers is
            // rejected.
            if (flatDataContainer.HasAdditionalDataContainers)
            {
                throw new NotSupportedException(flatDataContainer.Name +
                                                " is not a flat DataContainer, it already has additional files attached");
            }

            // Sub-zip and meta containers are consumed by the container whose name they extend, so
            // they produce no entry of their own.
            if (flatDataContainer.Name.EndsWith(GetSubFileZipExtension()))
            {
                //This is the result of hierarchizing sub file containers... Shall not be done explicitly
                return null;
            }

            if (flatDataContainer.Name.EndsWith(GetMetaInfoFileExtension()))
            {
                //This is the result of hierarchizing meta info file containers... Shall not be done explicitly
                return null;
            }

            //Retrieve all containers matching the name (copy already hierarchized containers on the array)
            var subFilesContainers = allFlatDataContainers
                .ToList()
                .Where(x => x.Name.StartsWith(flatDataContainer.Name) && !x.Name.Equals(flatDataContainer.Name))
                .ToList();
            // A container with no longer-named companions is returned as it is.
            if (subFilesContainers.Any())
            {
                //Hierarchize subfileContainers
                return HierarchizeDataContainer(
                    subFilesContainers,
                    flatDataContainer.Name,
                    flatDataContainer.GetContent());
            }

            return flatDataContainer;
        }

        /// <summary>
        /// Builds a new container with the owner's name and bytes. It attaches the parsed contents
        /// of the owner's sub-zip containers as children and the merged key-value pairs of its meta
        /// containers as metadata.
        /// </summary>
        private DataContainer HierarchizeDataContainer(
            IEnumerable<DataContainer> allFlatDataContainers, string name, byte[] data)
        {
            var containers = allFlatDataContainers.Where(x => x.Name.StartsWith(name)).ToList();

            var subFilesDataContainers = new List<DataContainer>();
            foreach (var sfzContainer in containers.Where(x => x.Name.EndsWith(GetSubFileZipExtension())))
            {
                try
                {
                    // A null result means the bytes could not be read as a zip, and the container
                    // is skipped rather than failing the load.
                    var decompressedEntries = ZipContainerHandler.Decompress(sfzContainer.GetContent());

                    if (decompressedEntries == null)
                    {
                        //File name extension indicates content type...
                        //  ... but file content seems to have different content type
                        continue;
                    }

                    var contentList = decompressedEntries?.Select(x =>
                        new DataContainerBuffer(x.Key, x.Value)).ToList();

                    if (contentList != null)
                    {
                        foreach (var deCon in contentList)
                        {
                            // Each unpacked entry is regrouped against the other entries of the
                            // same archive, so nested sub-zip and meta entries attach to their
                            // owner inside the archive instead of becoming children themselves.
                            if (!deCon.Name.EndsWith(GetSubFileZipExtension()) &&
                                !deCon.Name.EndsWith(GetMetaInfoFileExtension()))
                            {
                                subFilesDataContainers.Add(
                                    HierarchizeDataContainers(contentList, deCon));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure while unpacking is logged and rethrown, which aborts the whole
                    // regrouping.
                    Messenger.Logger.Error(e.GetExceptionPlot());
                    throw;
                }
            }

            // MetaFile handling
            var metaDataContent = new Dictionary<string, string>();
            foreach (var mfaContainer in containers.Where(x => x.Name.EndsWith(GetMetaInfoFileExtension())))
            {
                var metaFileBytes = mfaContainer.GetContent();
                // A meta file that no serializer accepts, or whose content reads as null, adds
                // nothing.
                var metaFileData = _metaFileSerializers.FirstOrDefault(x => x.IsSavedDataCompatible(metaFileBytes))
                    ?.GetMetaDataContent(metaFileBytes);

                if (metaFileData != null)
                {
                    foreach (var metaEntry in metaFileData)
                    {
                        // Entries from all of this owner's meta files are merged into one
                        // dictionary through AddOrUpdate.
                        metaDataContent.AddOrUpdate(metaEntry.Key, metaEntry.Value);
                    }
                }
            }

            if (!metaDataContent.Any())
            {
                // An empty dictionary is turned into null, so the container carries no metadata.
                metaDataContent = null;
            }

            if (subFilesDataContainers.Any())
            {
                return new DataContainerBuffer(name, data, metaDataContent, subFilesDataContainers.ToArray());
            }

            return new DataContainerBuffer(name, data, metaDataContent);
        }

        /// <summary>
        /// Wraps a model's description container under a name derived from its content; it logs and
        /// returns null when the model has no container for the key.
        /// </summary>
        private DataContainer StoreDescriptionFileIfNeeded(IDataModel dataModel,
            string productDescriptionKey)
        {
            var description = dataModel?.GetDataContainerByProductDescriptionKey(productDescriptionKey);

            if (description == null)
            {
                Messenger?.Logger?.Error(
                    $"Failed to read {productDescriptionKey} device description file: {dataModel?.DataModelId}");
                return null;
            }

            var md5hash = _md5.ComputeHash(description.GetContent());
            // BitConverter yields hex pairs joined by dashes, so bytes 0x0A and 0xFF give 0A-FF.
            // Removing the dashes leaves 32 hex digits for the 16-byte MD5, so the name looks like
            // PD_0AFF….dd, and descriptions with identical bytes get the same file name.
            var md5FileName = BitConverter.ToString(md5hash).Replace("-", "");
            var dataFileName = $"{ProductDefinitionFileNamePrefix}_{md5FileName}.{GetProductDefinitionFileExtension()}";

            var returnValue = new DataContainerCompositor(description, dataFileName);
            return returnValue;
        }

        #endregion
    }
}
