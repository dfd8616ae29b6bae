using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Common.DataContainers
{
    /// <summary>
    /// Container for file in byte array, create lazy on <see cref="GetContent"/>.
    /// </summary>
    public class DataContainerLazyBuffer : DataContainer
    {
        #region Private fields
        /// <summary>
        /// The constructor without cacheContent leaves caching off.
        /// </summary>
        private readonly bool _cacheContent;
        private readonly Func<byte[]> _getContent;

        private byte[] _cachedContent;

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerLazyBuffer"/> class.
        /// </summary>
        /// <param name="name">Name of file.</param>
        /// <param name="getContent">Delegate to create content of the file as byte[].</param>
        /// <param name="cacheContent">Enables caching of the content</param>
        /// <exception cref="ArgumentNullException">GetContent can't be null.</exception>
        public DataContainerLazyBuffer(string name, Func<byte[]> getContent, bool cacheContent = false) : base(name)
        {
            // The name is required by the base constructor; only the delegate is checked here.
            _getContent = getContent ?? throw new ArgumentNullException(nameof(getContent));
            _cacheContent = cacheContent;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerLazyBuffer"/> class.
        /// </summary>
        /// <param name="name">Name of file.</param>
        /// <param name="getContent">Delegate to create content of the file as byte[].</param>
        /// <param name="metaInfo">Additional meta data.</param>
        /// <param name="additionalDeviceDataContainers">Additional files.</param>
        /// <exception cref="ArgumentNullException">GetContent can't be null.</exception>
        public DataContainerLazyBuffer(string name, Func<byte[]> getContent, IReadOnlyDictionary<string, string>? metaInfo = null, params DataContainer[] additionalDeviceDataContainers) : base(name, metaInfo, additionalDeviceDataContainers)
        {
            _getContent = getContent ?? throw new ArgumentNullException(nameof(getContent));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerLazyBuffer"/> class.
        /// </summary>
        /// <param name="name">Name of file.</param>
        /// <param name="getContent">Delegate to create content of the file as byte[].</param>
        /// <param name="cacheContent">Enables caching of the content</param>
        /// <param name="metaInfo">Additional meta data.</param>
        /// <param name="additionalDeviceDataContainers">Additional files.</param>
        /// <exception cref="ArgumentNullException">GetContent can't be null.</exception>
        public DataContainerLazyBuffer(string name, Func<byte[]> getContent, bool cacheContent, IReadOnlyDictionary<string, string>? metaInfo = null, params DataContainer[] additionalDeviceDataContainers) : base(name, metaInfo, additionalDeviceDataContainers)
        {
            _getContent = getContent ?? throw new ArgumentNullException(nameof(getContent));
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
            // A cached array is returned as the same instance every call, so callers share it.
            if (_cachedContent is not null)
            {
                return _cachedContent;
            }

            // Without caching the delegate runs on every call.
            var newContent = _getContent();

            if (_cacheContent)
            {
                // A null result is stored, and since null counts as not cached the delegate runs
                // again next time.
                _cachedContent = newContent;
            }

            // A null result from the delegate is reported as empty content.
            return newContent ?? Array.Empty<byte>();
        }

        #endregion
        #region Equality
        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (!(obj is DataContainerLazyBuffer other)) return false;

            if (!CheckSubFilesEqual(other)) return false;

            // Delegates compare equal only when they share target and method, so two equal lambdas
            // from separate closures differ.
            return Equals(Name, other.Name) && Equals(_getContent, other._getContent)  && _cacheContent == other._cacheContent;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return HashCode.Combine(Name, _getContent, _cacheContent);
        }
        #endregion
    }
}
