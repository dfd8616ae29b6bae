namespace Zallevia.Plugin.Hosting.Portable.Native
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// This interface provides basic file system access to load datasets.
    /// </summary>
    /// <remarks>
    /// Using this interface instead of System.IO classes directly allows usage of other file systems for datasets
    /// and improves testability.
    /// </remarks>
    internal interface IFileSystemAccess
    {
        /// <summary>
        /// Loads dataset at the specified URI.
        /// </summary>
        /// <param name="path">An absolute or relative URI defining the location of the dataset.
        /// An exception with a default dataset's URI name is thrwon when a dataset for the supplied parameter
        /// is not found.
        /// </param>
        /// <returns>The dataset</returns>
        /// <exception cref="DatasetNotFoundException">The specified URI does not denote a dataset that exists</exception>
        /// <exception cref="PathTooLongException">The specified path exceeds the maximum path length</exception>
        Stream LoadDataset(Uri path);

        /// <summary>
        /// Lists datasets found in the specified base path.
        /// </summary>
        /// <param name="basePath">The containing folder</param>
        /// <param name="searchPattern">The search criteria as specified in <see cref="Directory"/> class.</param>
        /// <param name="listRecursive">Indicates whether to list datasets in all subdirectories recursively</param>
        /// <returns>List of found datasets</returns>
        /// <exception cref="PathTooLongException">The specified path exceeds the maximum path length</exception>
        IEnumerable<Uri> ListDatasets(Uri basePath, string searchPattern, bool listRecursive);

        /// <summary>
        /// Checks whether the dataset at the specified location exists.
        /// </summary>
        /// <param name="path">The dataset's location</param>
        /// <returns>True when the dataset exists, otherwise false</returns>
        /// <exception cref="PathTooLongException">The specified path exceeds the maximum path length</exception>
        bool DatasetExists(Uri path);

        /// <summary>
        /// Checks whether the specified path exists.
        /// </summary>
        /// <param name="path">The file's or directory's path</param>
        /// <returns>True when the path exists, otherwise false</returns>
        /// <exception cref="PathTooLongException">The specified path exceeds the maximum path length</exception>
        bool PathExists(Uri path);

        /// <summary>
        /// Gets the location of the plugin manifest.
        /// </summary>
        /// <param name="pluginManifestType">
        /// Type that implements <see cref="IPluginManifest{TPluginInterface}"/>.
        /// </param>
        /// <returns>
        /// Location of the directory containing the Plugin.manifest file.
        /// </returns>
        Uri GetLocation(Type pluginManifestType);
    }
}
