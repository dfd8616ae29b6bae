using System.IO;

namespace Zallevia.Common.ToolSupport.IO
{
    /// <summary>
    /// Folder helpers (used by the archiving progress dialog of part 240).
    /// </summary>
    public static class Directory
    {
        /// <summary>
        /// Number of files in the folder and its sub-folders; 0 for a missing folder.
        /// </summary>
        public static int GetFileCount(string path)
        {
            if (string.IsNullOrEmpty(path) || !System.IO.Directory.Exists(path))
                return 0;
            return System.IO.Directory.GetFiles(path, "*", SearchOption.AllDirectories).Length;
        }
    }
}
