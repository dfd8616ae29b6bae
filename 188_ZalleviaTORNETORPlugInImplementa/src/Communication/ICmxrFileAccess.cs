using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication
{
    /// <summary>
    /// This interface can be used to access the file access on the CMXR.
    /// </summary>
    public interface ICmxrFileAccess
    {
        /// <summary>
        /// Removes the specified file from the CMXR.
        /// </summary>
        /// <param name="file">Path and file name of the file to remove</param>
        /// <returns>True, if the file was successfully removed, otherwise false.</returns>
        bool RemoveFile(string file);

        /// <summary>
        /// Removes the specified directory from the CMXR.
        /// </summary>
        /// <param name="directory">Path and directory name of the directory to remove.</param>
        /// <returns>True, if the directory was successfully removed, otherwise false.</returns>
        bool RemoveDirectory(string directory);

        /// <summary>
        /// Creates a directory on the CMXR-C2 Controller.
        /// </summary>
        /// <param name="directory">The path to create the directory.</param>
        /// <returns>True, if the directory could be created, otherwise false. Also the
        /// directory is already created.</returns>
        bool CreateDirectory(string directory);

        /// <summary>
        /// Test if the given file exists on the controller.
        /// </summary>
        /// <param name="file">The file to test.</param>
        /// <returns>True if the file exists, otherwise false.</returns>
        bool IsFileExisting(string file);

        /// <summary>
        /// Test if the given directory exists on the controller.
        /// </summary>
        /// <param name="directory">The directory to test.</param>
        /// <returns>True if the directory exists, otherwise false</returns>
        bool IsDirectoryExisting(string directory);

        /// <summary>
        /// Get all file names in the given directory.
        /// </summary>
        /// <param name="directory">The directory to search for files.</param>
        /// <returns>A string array with all relative file names.</returns>
        string[] GetFileList(string directory);

        /// <summary>
        /// Get all subdirectory names in the given base directory.
        /// </summary>
        /// <param name="directory">The base directory to search for directories.</param>
        /// <returns>A string array with all relative subdirectory names.</returns>
        string[] GetDirectoryList(string directory);

        /// <summary>
        /// Uploads the file to the controller at the given destination.
        /// </summary>
        /// <param name="sourceFile">Path of the file on the local PC.</param>
        /// <param name="targetFile">The Path (relative to the root) to upload the file to.</param>
        /// <returns>true when the file was uploaded.</returns>
        bool UploadFile(string sourceFile, string targetFile);

        /// <summary>
        /// Downloads the file from the controller at the given destination.
        /// </summary>
        /// <param name="sourceFile">Path (relative to the root) of the file on the controller that should be downloaded.</param>
        /// <param name="targetFile">The Path (relative to the root) to download the file to.</param>
        /// <returns>true when the file was downloaded.</returns>
        bool DownloadFile(string sourceFile, string targetFile);

        /// <summary>
        /// Gets the modified date of the given file on the controller.
        /// </summary>
        /// <remarks>
        /// The value is given in UTC format.
        /// </remarks>
        /// <returns>The Modified date of the file on the controller.</returns>
        DateTime GetModifiedDate(string file);
    }
}
