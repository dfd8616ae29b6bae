using System;

namespace Zallevia.ProjectModel.Core.DataAccess
{
    /// <summary>
    /// Utility class to operate on a filesystem project specific <see cref="Uri"/>.
    /// </summary>
    /// <seealso cref="System.Uri" />
    public class FilesystemProjectUri
    {
        private readonly Uri _location;
        private readonly string _dotPrefixedProjectFileExtension;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilesystemProjectUri"/> class.
        /// </summary>
        /// <param name="location">The <see cref="Uri"/> location.</param>
        /// <param name="dotPrefixedProjectFileExtension">The dotPrefixedProjectFileExtension to use if not already at the end of location.</param>
        public FilesystemProjectUri(Uri location, string dotPrefixedProjectFileExtension)
        {
            _location = location;
            _dotPrefixedProjectFileExtension = dotPrefixedProjectFileExtension;
        }

        /// <summary>
        /// Projects the name.
        /// </summary>
        /// <returns>Name of the project without its file extension</returns>
        public string ProjectName()
        {
            var projectFileNameWithSuffix = _location.GetLastSegment();

            // Cuts at the last dot, e.g. "plant.v2.zip" gives "plant.v2"; a segment with no dot
            // is returned whole.
            var lastDotIndex = projectFileNameWithSuffix.LastIndexOf('.');
            return lastDotIndex < 0 ? projectFileNameWithSuffix : projectFileNameWithSuffix.Substring(0, lastDotIndex);
        }

        /// <summary>
        /// Creates and adds a new filename with the add-additionalFileExtensions format flags.
        /// </summary>
        /// <returns>Filename with correct extension</returns>
        /// <remarks>New fileName should normally be <code>Current FileName + [project file extension]</code></remarks>
        public string ProjectFileName()
        {
            // The extension must carry its own leading dot, e.g. "plant" + ".fsp" gives
            // "plant.fsp".
            return ProjectName() + _dotPrefixedProjectFileExtension;
        }
    }
}
