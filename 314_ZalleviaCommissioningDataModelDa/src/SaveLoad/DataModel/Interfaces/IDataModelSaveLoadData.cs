namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces
{
    /// <summary>
    /// Holds the deserialzed data of an entire data model
    /// </summary>
    public interface IDataModelSaveLoadData
    {
        /// <summary>
        /// Index of the data model within the save file. Stays constant and is not exposed to the UI.
        /// </summary>
        int DataModelIndex { get; }

        /// <summary>
        /// Index of the data model within the save file that was set as base in
        /// the save file, or null if it was not used as base. Stays constant
        /// and is not exposed to the UI.
        /// </summary>
        int? BaseDataModelIndex { get; }

        /// <summary>
        /// Gets the plugin type
        /// </summary>
        string PluginType { get; }

        /// <summary>
        /// Gets the plugin version
        /// </summary>
        string PluginVersion { get; }

        /// <summary>
        /// On which version is this data based on
        /// </summary>
        string Version { get; }
    }
}
