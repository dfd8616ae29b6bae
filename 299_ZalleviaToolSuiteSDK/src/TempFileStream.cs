using System;
using System.IO;

namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// A read/write file stream on a new file in the temporary folder; unless the file is kept, it is deleted when
    /// the stream is closed.
    /// </summary>
    public class TempFileStream : FileStream
    {
        private const int BufferSize = 64 * 1024;

        public TempFileStream(bool keepFile)
            : this("tmp_", keepFile)
        {
        }

        public TempFileStream(string prefix, bool keepFile)
            : base(NewFileName(prefix), FileMode.CreateNew, FileAccess.ReadWrite, FileShare.Read, BufferSize,
                keepFile ? FileOptions.None : FileOptions.DeleteOnClose)
        {
        }

        private static string NewFileName(string prefix)
        {
            return Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N") + ".tmp");
        }
    }
}
