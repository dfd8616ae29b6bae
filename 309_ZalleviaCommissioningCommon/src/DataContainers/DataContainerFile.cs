// The same class as in Zallevia.Tool.Common.DataContainers, which the commissioning code uses under
// Zallevia.Commissioning.Common.DataContainers (DataContainerLazyStream here derives from it).
using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.Commissioning.Common.DataContainers
{
    /// <summary>
    /// Container for files from storage
    /// </summary>
    public class DataContainerFile : DataContainer
    {
        #region Private fields

        /// <summary>
        /// Readonly and fixed at construction; the constructor without a cacheContent parameter
        /// leaves it false.
        /// </summary>
        private readonly bool _cacheContent;
        private byte[] _cachedContent;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerFile"/> class.
        /// </summary>
        /// <param name="path">The full path of file.</param>
        /// <param name="cacheContent">Enables caching of the content</param>
        /// <param name="metaInfo">Additional meta data.</param>
        /// <exception cref="ArgumentNullException">Throw if path has no directory component.</exception>
        public DataContainerFile(string path, bool cacheContent = false, IReadOnlyDictionary<string, string>? metaInfo = null) : base(Path.GetFileName(path), metaInfo)
        {
            // The name is the file-name part of the path and Directory the rest; a root path or
            // null path yields null here and throws.
            Directory = Path.GetDirectoryName(path) ?? throw new ArgumentNullException(nameof(path));
            _cacheContent = cacheContent;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerFile"/> class.
        /// </summary>
        /// <param name="path">The full path of file.</param>
        /// <param name="metaInfo">Additional meta data.</param>
        /// <param name="additionalDeviceDataContainers">The additional device data containers.</param>
        /// <exception cref="ArgumentNullException">Throw if path has no directory component.</exception>
        public DataContainerFile(string path, IReadOnlyDictionary<string, string>? metaInfo = null, params DataContainer[] additionalDeviceDataContainers) : base(Path.GetFileName(path), metaInfo, additionalDeviceDataContainers)
        {
            Directory = Path.GetDirectoryName(path) ?? throw new ArgumentNullException(nameof(path));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerFile"/> class.
        /// </summary>
        /// <param name="path">The full path of file.</param>
        /// <param name="cacheContent">Enables caching of the content</param>
        /// <param name="metaInfo">Additional meta data.</param>
        /// <param name="additionalDeviceDataContainers">The additional device data containers.</param>
        /// <exception cref="ArgumentNullException">Throw if path has no directory component.</exception>
        public DataContainerFile(string path, bool cacheContent, IReadOnlyDictionary<string, string>? metaInfo = null, params DataContainer[] additionalDeviceDataContainers) : base(Path.GetFileName(path), metaInfo, additionalDeviceDataContainers)
        {
            Directory = Path.GetDirectoryName(path) ?? throw new ArgumentNullException(nameof(path));
            _cacheContent = cacheContent;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Full path of the file
        /// </summary>
        public string Directory { get; }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the content of the file.
        /// </summary>
        /// <returns>Content of the file as byte array. </returns>
        public override byte[] GetContent()
        {
            // Once cached, the file is not read again, so later changes on disk are not seen.
            if (_cachedContent is not null)
            {
                return _cachedContent;
            }

            var path = Path.Combine(Directory, Name);
            // A missing file yields null, which is not cached, so every later call checks the disk
            // again.
            var content = File.Exists(path) ? File.ReadAllBytes(path) : null;

            if (_cacheContent)
            {
                _cachedContent = content;
            }

            // A missing file is reported as empty content, not as an error.
            return content ?? Array.Empty<byte>();
        }

        /// <summary>
        /// Creates the stream.
        /// </summary>
        /// <returns>Created stream.</returns>
        public override Stream CreateStream()
        {
            var path = Path.Combine(Directory, Name);
            // The file is read fresh every time, ignoring any cached content; a missing file gives
            // an empty stream.
            return File.Exists(path) ? File.OpenRead(path) : base.CreateStream();
        }

        #endregion

        #region Equality
        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (!(obj is DataContainerFile other)) return false;

            if (!CheckSubFilesEqual(other)) return false;

            // Equality is by path and cache flag only, not by file contents.
            return Equals(Name, other.Name) && Equals(Directory, other.Directory) && _cacheContent == other._cacheContent;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Uses the same fields as Equals so equal instances hash alike.
            return HashCode.Combine(Name, Directory, _cacheContent);
        }
        #endregion
    }
}
