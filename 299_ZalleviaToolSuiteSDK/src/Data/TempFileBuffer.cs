using System.IO;

namespace Zallevia.ToolSuite.SDK.Data
{
    /// <summary>
    /// A file buffer over a temporary file of its own, deleted when the buffer is disposed.
    /// </summary>
    public class TempFileBuffer : FileBuffer
    {
        public TempFileBuffer()
        {
            FileInfo = new FileInfo(Path.GetTempFileName());
        }

        public TempFileBuffer(Stream source, bool readOnly) : this()
        {
            using (var target = FileInfo.Open(FileMode.Create, FileAccess.Write))
            {
                source.CopyTo(target);
            }

            ReadOnly = readOnly;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            try
            {
                FileInfo.Delete();
            }
            catch (IOException)
            {
            }
        }
    }
}
