/*
 * Presents an in-memory byte buffer as an IFileInfo that always exists and can be renamed but not
 * created or deleted. Every stream handed out wraps the same MemoryStream in a new SharedStream,
 * so reads and writes work on one buffer and Length reports its size.
 */
using Zallevia.Common.Contract.IO;
using Zallevia.ToolSuite.SDK.Data;

using System.IO;

namespace Zallevia.FunctionTool.DeviceServices.IO
{
    public class MemoryFileInfo : IFileInfo
    {
        private readonly MemoryStream _innerStream;

        public MemoryFileInfo(string name, byte[] data = null)
        {
            // A MemoryStream over a supplied array has a fixed capacity, so writing past that
            // array's length throws NotSupportedException; without data the stream can grow.
            _innerStream = data != null ? new MemoryStream(data) : new MemoryStream();
            Name = name;
        }

        /// <summary>
        /// A call with just a name binds to this overload, since C# prefers the candidate that
        /// needs no omitted optional parameter.
        /// </summary>
        public MemoryFileInfo(string name)
        {
            _innerStream = new MemoryStream();
            Name = name;
        }

        public void Create()
        {
            throw new System.InvalidOperationException($"Create() not available for memory files (check CanCreate property first)");
        }

        public void Rename(string newName)
        {
            Name = newName;
        }

        public void Delete()
        {
            throw new System.InvalidOperationException($"Delete() not available for memory files (check CanDelete property first)");
        }

        public void Refresh()
        {

        }

        public string Name { get; private set; }

        public bool CanCreate => false;
        public bool CanRename => true;
        public bool CanDelete => false;
        public bool Exists => true;
        public Stream OpenRead() => new SharedStream(_innerStream);
        public Stream OpenWrite(bool append)
        {
            var stream = new SharedStream(_innerStream);
            // Appending positions the wrapper at the current end; otherwise writes start at offset
            // zero and overwrite existing bytes.
            stream.Seek(0, append ? SeekOrigin.End : SeekOrigin.Begin);
            return stream;
        }

        public IDirectoryInfo Directory { get; }
        public bool IsReadOnly => false;
        public long Length => _innerStream.Length;

        public override string ToString() => $"Memory: {Name}";
    }
}
