using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.DataSerialization.MetaFile.Interfaces
{
    /// <summary>
    /// Serializers the ILibraryContainer meta data using JSON.
    /// </summary>
    public interface IMetaFileSerializer
    {
        /// <summary>
        /// Serializes down a data model
        /// </summary>
        /// <param name="mainContainerMetaData">The meta information.</param>
        /// <returns>Binary data of the file, null if an exception occured during serialization</returns>
        byte[] CreateMetaDataFile(IReadOnlyDictionary<string, string> mainContainerMetaData);

        /// <summary>
        /// Gets all MetaData items
        /// </summary>
        /// <param name="savedDataBytes">Data saved with Create()</param>
        IReadOnlyDictionary<string, string> GetMetaDataContent(byte[] savedDataBytes);

        /// <summary>
        /// Checks whether the save data is usable with this serializer
        /// </summary>
        /// <param name="savedDataBytes">Data loaded with Load()</param>
        bool IsSavedDataCompatible(byte[] savedDataBytes);
    }
}
