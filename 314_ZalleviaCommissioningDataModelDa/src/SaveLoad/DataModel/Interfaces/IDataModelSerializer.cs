using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces
{
    /// <summary>
    /// Serializer that is generic for all data models. Contains the serialized data model within it
    /// and can deserialize and apply it.
    /// </summary>
    public interface IDataModelSerializer
    {
        /// <summary>
        /// Serializes down the whole data model
        /// </summary>
        /// <returns>Binary data of the file, null if an exception occured during serialization</returns>
        byte[] CreateData(IDataModel dataModel,
            string orderCode,
            string partNumber,
            int dataModelIndex,
            IReadOnlyDictionary<string, DataContainer> productDescriptions,
            IReadOnlyDictionary<string, string> productDescriptionFileKeys,
            int? baseDataModelIndex);

        /// <summary>
        /// Deserializes the saved data
        /// </summary>
        /// <param name="savedDataBytes">Data saved with CreateData()</param>
        /// <returns>Deserialized data or null if an exception occured during deserialization</returns>
        IDataModelSaveLoadData LoadData(byte[] savedDataBytes);

        /// <summary>
        /// Applies the deserialized data to an existing or new created data model
        /// </summary>
        /// <param name="deserializedData">Data loaded with LoadData()</param>
        /// <param name="dataModelManager">Everything in the application is saved here</param>
        /// <param name="descriptionDataContainers">
        /// CFS descriptions in which you can search for device descriptions for your components
        /// </param>
        /// <param name="createDataModelFunc">
        /// Function that creates a new data model based on a reference order code, part
        /// number and list of wire harness combinations (UUIDs or indices, depending on the type of the whole list).
        /// The decision whether a new data model should be created was already done, the heavy lifting is only left to you.
        /// The method itself is still responsible for adding the created data model to the data model manager, as the new data model
        /// must have the same data model index as the file from which the settings were loaded.</param>
        /// <param name="usedDeviceDescriptions">Out: List of all device descriptions that were used for your components, no duplicates</param>
        /// <param name="beforeApplySavedParameterData">Called after the parameters were filtered with IReducedParameterData.MatchesParameterAddress() and before they are applied to the data model</param>
        /// <param name="failedToLoadParameterAddresses">List of all parameter addresses that were defined in the save file, but did not work to load</param>
        /// <returns>
        /// Whether at least one data model was loaded without exceptions.
        /// This should return true if the data model already existed and no new data model was created.
        /// If multiple data models were loaded and the loading succeeded with at least one data model, this should return true.
        /// </returns>
        bool ApplyData(IDataModelSaveLoadData deserializedData, IDataModelManager dataModelManager,
            IReadOnlyList<DataContainer> descriptionDataContainers,
            Func<string, IEnumerable<(string productDefinitionKey, uint productDefinitionPriority, string alternativeFileKey)>, IDataModel,
                IDataModel> createDataModelFunc,
            Action<IDataModel, string, int, IReadOnlyList<IParameterSaveLoadData>, int?> beforeApplySavedParameterData,
            out IReadOnlyList<string> usedDeviceDescriptions,
            out IReadOnlyList<string> failedToLoadParameterAddresses);

        /// <summary>
        /// Checks whether the save file is usable with this serializer
        /// </summary>
        /// <param name="savedDataBytes">Data loaded with LoadData()</param>
        bool IsSavedDataCompatible(byte[] savedDataBytes);
    }
}
