using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    public class FilesystemProjectUri
    {
        private readonly Uri _location;
        private readonly string _dotPrefixedProjectFileExtension;

        public FilesystemProjectUri(Uri location, string dotPrefixedProjectFileExtension)
        {
            _location = location;
            _dotPrefixedProjectFileExtension = dotPrefixedProjectFileExtension;
        }

        /// <summary>
        /// Returns the last path segment without its final extension, e.g. "a.b.xyz" gives "a.b"; a
        /// segment without a dot is returned whole.
        /// </summary>
        public string ProjectName()
        {
            var fileNameWithExtension = _location.GetLastSegment();
            var lastDotIndex = fileNameWithExtension.LastIndexOf('.');
            return lastDotIndex < 0 ? fileNameWithExtension : fileNameWithExtension.Substring(0, lastDotIndex);
        }

        /// <summary>
        /// The extension must include its dot, e.g. "Pump" with ".fsp" gives "Pump.fsp".
        /// </summary>
        public string ProjectFileName()
        {
            return ProjectName() + _dotPrefixedProjectFileExtension;
        }
    }
}
