using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.Tool.Common.DataContainers
{
    /// <summary>
    /// Container for streams, creates lazy on <see cref="CreateStream"/>.
    /// </summary>
    public class DataContainerLazyStream : DataContainer
    {
        #region Private fields

        /// <summary>
        /// The constructor without cacheContent leaves caching off.
        /// </summary>
        private readonly bool _cacheContent;
        private readonly Func<Stream> _createStream;

        private byte[] _cachedContent;

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerLazyStream"/> class.
        /// </summary>
        /// <param name="name">Name of file.</param>
        /// <param name="createStream">Delegate to create the data stream of the file.</param>
        /// <param name="cacheContent">Enables caching of the content</param>
        /// <exception cref="ArgumentNullException">CreateStream can't be null.</exception>
        public DataContainerLazyStream(string name, Func<Stream> createStream, bool cacheContent = false) : base(name)
        {
            _createStream = createStream ?? throw new ArgumentNullException(nameof(createStream));
            _cacheContent = cacheContent;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerLazyStream"/> class.
        /// </summary>
        /// <param name="name">Name of file.</param>
        /// <param name="createStream">Delegate to create the data stream of the file.</param>
        /// <param name="metaInfo">Additional meta data.</param>
        /// <param name="additionalDeviceDataContainers">Additional files.</param>
        /// <exception cref="ArgumentNullException">CreateStream can't be null.</exception>
        public DataContainerLazyStream(string name, Func<Stream> createStream, IReadOnlyDictionary<string, string>? metaInfo = null, params DataContainer[] additionalDeviceDataContainers) : base(name, metaInfo, additionalDeviceDataContainers)
        {
            _createStream = createStream ?? throw new ArgumentNullException(nameof(createStream));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerLazyStream"/> class.
        /// </summary>
        /// <param name="name">Name of file.</param>
        /// <param name="createStream">Delegate to create the data stream of the file.</param>
        /// <param name="cacheContent">Enables caching of the content</param>
        /// <param name="metaInfo">Additional meta data.</param>
        /// <param name="additionalDeviceDataContainers">Additional files.</param>
        /// <exception cref="ArgumentNullException">CreateStream can't be null.</exception>
        public DataContainerLazyStream(string name, Func<Stream> createStream, bool cacheContent, IReadOnlyDictionary<string, string>? metaInfo = null, params DataContainer[] additionalDeviceDataContainers) : base(name, metaInfo, additionalDeviceDataContainers)
        {
            _createStream = createStream ?? throw new ArgumentNullException(nameof(createStream));
            _cacheContent = cacheContent;
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Gets the content of the file.
        /// </summary>
        /// <returns>Content of the file as byte array. </returns>
        public override byte[] GetContent()
        {
            // Once cached, the stream delegate is not called again for content.
            if (_cachedContent is not null)
            {
                return _cachedContent;
            }

            byte[] content;

            using (var ms = new MemoryStream())
            {
                // CreateStream is used instead of the delegate directly, so a cached buffer is
                // reused when present.
                using (var stream = CreateStream())
                {
                    // The stream is read from its current position to the end and then disposed,
                    // so the delegate must return a new stream each time.
                    stream.CopyTo(ms);
                    content = ms.ToArray();
                }
            }

            if (_cacheContent)
            {
                _cachedContent = content;
            }

            return content;
        }

        /// <summary>
        /// Creates the stream.
        /// </summary>
        /// <returns>Created stream.</returns>
        public override Stream CreateStream()
        {
            // Serves a memory stream over the cached bytes once caching is on and filled;
            // otherwise a new stream comes from the delegate.
            if (_cacheContent && _cachedContent is not null)
            {
                return base.CreateStream();
            }

            return _createStream();
        }
        #endregion

        #region Equality
        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (!(obj is DataContainerLazyStream other)) return false;

            if (!CheckSubFilesEqual(other)) return false;

            // Equality uses delegate identity, not the bytes the stream produces.
            return Equals(Name, other.Name) && Equals(_createStream, other._createStream) && _cacheContent == other._cacheContent;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return HashCode.Combine(Name, _createStream, _cacheContent);
        }
        #endregion
    }
}
