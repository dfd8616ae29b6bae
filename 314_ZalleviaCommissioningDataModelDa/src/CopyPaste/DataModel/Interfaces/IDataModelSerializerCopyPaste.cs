using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Interfaces
{
    /// <summary>
    /// Serializer that is generic for all data models. Contains the serialized data model within it
    /// and can deserialize and apply it.
    /// </summary>
    public interface IDataModelSerializerCopyPaste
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
            int? baseDataModelIndex);

        /// <summary>
        /// Deserializes the copied data
        /// </summary>
        /// <param name="copiedDataBytes">Data saved with CreateData()</param>
        /// <returns>Deserialized data or null if an exception occured during deserialization</returns>
        DataModelCopyPasteData LoadData(byte[] copiedDataBytes);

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
        /// <param name="beforeApplyCopiedParameterData">Called after the parameters were filtered with IReducedParameterData.MatchesParameterAddress() and before they are applied to the data model</param>
        /// <param name="failedToLoadParameterAddresses">List of all parameter addresses that were defined in the save file, but did not work to load</param>
        /// <returns>
        /// Whether at least one data model was loaded without exceptions.
        /// This should return true if the data model already existed and no new data model was created.
        /// If multiple data models were loaded and the loading succeeded with at least one data model, this should return true.
        /// </returns>
        bool ApplyData(DataModelCopyPasteData deserializedData,
            IDataModelManager dataModelManager,
            IReadOnlyList<DataContainer> descriptionDataContainers,
            Func<string, IEnumerable<(string OcCode, uint PartNumber, string WireHarnessIndexOrUuid)>, IDataModel, IDataModel>
                createDataModelFunc,
            Action<IDataModel, string, int, IReadOnlyList<ParameterCopyPasteData>, DataState, int?>
                beforeApplyCopiedParameterData,
            out IReadOnlyList<string> usedDeviceDescriptions,
            out IReadOnlyList<string> failedToLoadParameterAddresses);
    }
}
