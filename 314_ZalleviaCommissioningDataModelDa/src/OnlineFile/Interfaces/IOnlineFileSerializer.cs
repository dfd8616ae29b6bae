using System.Collections.Generic;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.Interfaces
{
    /// <summary>
    /// Save and load online parameters to a textfile
    /// </summary>
    public interface IOnlineFileSerializer
    {
        /// <summary>
        /// Serializes down the whole data model
        /// </summary>
        /// <returns>Binary data of the file, null if an exception occured during serialization</returns>
        byte[] CreateData(IDataModel dataModel);

        /// <summary>
        /// Deserializes the saved data
        /// </summary>
        /// <param name="savedDataBytes">Data saved with CreateData()</param>
        /// <returns>Deserialized data or null if an exception occured during deserialization</returns>
        IOnlineFileData LoadData(byte[] savedDataBytes);

        /// <summary>
        /// Applies the deserialized data to an existing or new created data model
        /// </summary>
        /// <param name="savedData">Data loaded with LoadData()</param>
        /// <param name="dataModel">Applies the save data to a selected data model</param>
        /// <param name="failedToLoadParameterAddresses">List of all parameter addresses that were defined in the save file, but did not work to load</param>
        bool ApplyData(IOnlineFileData savedData, IDataModel dataModel,
            out IReadOnlyList<string> failedToLoadParameterAddresses);

        /// <summary>
        /// Checks whether the save data is usable with this serializer
        /// </summary>
        /// <param name="savedDataBytes">Data loaded with LoadData()</param>
        bool IsSavedDataCompatible(byte[] savedDataBytes);
    }
}
