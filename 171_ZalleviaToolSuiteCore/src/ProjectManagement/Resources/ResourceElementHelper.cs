using System;
using System.Linq;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;

namespace Zallevia.ToolSuite.Core.ProjectManagement.Resources
{
    /// <summary>
    /// This helper allows the save functions of SuiteProjectHandler to (...)
    /// - Save the actual resource file content permanently
    /// - Switch the resource elements of the project to permanent resource files
    /// - Release the temporary resource files to enable their deletion at project close
    /// </summary>
    public static class ResourceElementHelper
    {
        /// <summary>
        /// Copies the resource to the specified location.
        /// </summary>
        /// <param name="resource">The resource element describing the resource to copy.</param>
        /// <param name="location">The target location to copy the resource to.</param>
        /// <param name="ignoreHasChanged">if set to <c>true</c> the resource is always written to the <paramref name="location"/>, if not, only if the resource reports 'HasChanged'.</param>
        /// <param name="ignoreLocationChange">if set to <c>true</c> the location of the <paramref name="resource"/> is not changed.</param>
        internal static void CopyResourceToOutputStream(ResourceElement resource, Uri location, bool ignoreHasChanged, bool ignoreLocationChange)
        {
            var fileAccess = new WindowsFileAccess();
            // Nothing is copied and no state changes unless forced or the resource reports
            // changes, so an unchanged resource keeps its current stream and delete functions.
            if (ignoreHasChanged || resource.HasChanged)
            {
                // The target stream is opened before the source, and both are disposed before the
                // location switch, so later reads from location see the complete file.
                using (var targetStreamToProject = fileAccess.CreateWritableStream(location))
                using (var sourceStreamFromTemp = resource.CreateDataStream())
                {
                    sourceStreamFromTemp.CopyTo(targetStreamToProject);
                }
                // change resource location to the permanent project location
                if (!ignoreLocationChange)
                {
                    // Later reads come from the permanent file instead of the temporary one, which
                    // lets the temporary file be released.
                    resource.SetDataStreamFunction(() => fileAccess.CreateReadableStream(location));
                }
                // The delete function is replaced even when ignoreLocationChange is true, so
                // deleting the resource removes the copy at location.
                resource.DeleteFunction = () => DeleteFileAndDirectoryIfEmpty(location, fileAccess);
                // Reset last so a failed copy above leaves HasChanged set and the next save tries
                // again.
                resource.ResetHasChanged();
            }
        }

        /// <summary>
        /// Deletes the file, then every subdirectory of its folder that holds no files, then the
        /// folder itself if it is left empty.
        /// </summary>
        private static void DeleteFileAndDirectoryIfEmpty(Uri filePath, WindowsFileAccess fileAccess)
        {
            fileAccess.DeleteFile(filePath);
            // A relative "." resolves to the folder that contains filePath.
            var fileDirectory = new Uri(filePath, ".");

            foreach (var subDirectory in fileAccess.GetDirectories(fileDirectory, true))
            {
                if (!fileAccess.GetFiles(subDirectory, true).Any())
                    fileAccess.DeleteDirectory(subDirectory, true);
            }

            if (!fileAccess.GetFiles(fileDirectory, true).Any())
                fileAccess.DeleteDirectory(fileDirectory, true);
        }
    }
}
