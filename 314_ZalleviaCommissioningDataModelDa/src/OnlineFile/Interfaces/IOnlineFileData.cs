namespace Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.Interfaces
{
    /// <summary>
    /// Plugin type and versions let a loader judge whether the file can be used.
    /// </summary>
    public interface IOnlineFileData
    {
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
