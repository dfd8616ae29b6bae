using System;
using System.IO;

namespace Zallevia.Data
{
    /// <summary>
    /// A named piece of data (a firmware file, a downloaded image, ...) that can be opened as a
    /// stream as often as needed.
    /// </summary>
    public abstract class DataReader : IDisposable
    {
        protected DataReader(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Name of the data, usually the file name.
        /// </summary>
        public string Name { get; protected set; }

        /// <summary>
        /// Full path of the data where it lives in a file; null otherwise.
        /// </summary>
        public virtual string Path => null;

        /// <summary>
        /// Whether the data can be opened (a file reader whose file is gone cannot).
        /// </summary>
        public virtual bool DataSourceExists => true;

        /// <summary>
        /// Opens a new read stream positioned at the start; the caller disposes it.
        /// </summary>
        public abstract Stream CreateStream();

        public byte[] ReadAll()
        {
            using (var stream = CreateStream())
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// Size of the data in bytes.
        /// </summary>
        public long GetDataSize()
        {
            using (var stream = CreateStream())
                return stream.Length;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Data in a file; an optional action runs with the path when the reader is disposed (e.g.
    /// File.Delete for a temporary file).
    /// </summary>
    public class FileDataReader : DataReader
    {
        private readonly string _path;
        private Action<string> _onDispose;

        public FileDataReader(string path, Action<string> onDispose = null)
            : base(System.IO.Path.GetFileName(path))
        {
            _path = path;
            _onDispose = onDispose;
        }

        public override string Path => _path;

        public override bool DataSourceExists => File.Exists(_path);

        public override Stream CreateStream()
        {
            return new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        protected override void Dispose(bool disposing)
        {
            var onDispose = _onDispose;
            _onDispose = null;
            onDispose?.Invoke(_path);
        }
    }

    /// <summary>
    /// Data held in a seekable stream; each CreateStream gives an independent copy of it. An
    /// optional action disposes the source stream with the reader.
    /// </summary>
    public class StreamDataReader : DataReader
    {
        private readonly Stream _stream;
        private Action<Stream> _onDispose;

        public StreamDataReader(Stream stream, string name, Action<Stream> onDispose = null)
            : base(name)
        {
            _stream = stream ?? throw new ArgumentNullException(nameof(stream));
            _onDispose = onDispose;
        }

        public override Stream CreateStream()
        {
            var copy = new MemoryStream();
            var origin = _stream.Position;
            _stream.Position = 0;
            _stream.CopyTo(copy);
            _stream.Position = origin;
            copy.Position = 0;
            return copy;
        }

        protected override void Dispose(bool disposing)
        {
            var onDispose = _onDispose;
            _onDispose = null;
            onDispose?.Invoke(_stream);
        }
    }
}
