/*
 * Wraps a stream factory so that content is produced only when it is requested. GetContent reads a
 * whole new stream into a byte array and, when caching is enabled, keeps that array for later
 * calls. Once the array is cached, CreateStream defers to the base implementation instead of
 * calling the factory again.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.Commissioning.Common.DataContainers
{
    public class DataContainerLazyStream : DataContainer
    {
        private readonly bool _cacheContent;
        private readonly Func<Stream> _createStream;
        /// <summary>
        /// Stays null until the first GetContent call with caching enabled; after that it is
        /// returned as is, never re-read.
        /// </summary>
        private byte[] _cachedContent;

        public DataContainerLazyStream(string name, Func<Stream> createStream, bool cacheContent = false)
            : base(name)
        {
            _createStream = createStream ?? throw new ArgumentNullException(nameof(createStream));
            _cacheContent = cacheContent;
        }

        /// <summary>
        /// This overload always leaves caching off, so every GetContent and CreateStream call
        /// invokes the factory again.
        /// </summary>
        public DataContainerLazyStream(
            string name,
            Func<Stream> createStream,
            IReadOnlyDictionary<string, string> metaInfo = null,
            params DataContainer[] additionalDataContainers) : base(name, metaInfo, additionalDataContainers)
        {
            _createStream = createStream ?? throw new ArgumentNullException(nameof(createStream));
        }

        public DataContainerLazyStream(
            string name,
            Func<Stream> createStream,
            bool cacheContent,
            IReadOnlyDictionary<string, string> metaInfo = null,
            params DataContainer[] additionalDataContainers) : base(name, metaInfo, additionalDataContainers)
        {
            _createStream = createStream ?? throw new ArgumentNullException(nameof(createStream));
            _cacheContent = cacheContent;
        }

        public override byte[] GetContent()
        {
            if (_cachedContent != null)
            {
                return _cachedContent;
            }

            byte[] ret;
            using (var memStream = new MemoryStream())
            {
                // GetContent disposes the stream it creates; streams returned by CreateStream
                // belong to the caller.
                using (var stream = CreateStream())
                {
                    stream.CopyTo(memStream);
                    ret = memStream.ToArray();
                }
            }

            if (_cacheContent)
            {
                _cachedContent = ret;
            }

            return ret;
        }

        public override Stream CreateStream()
        {
            // Caching is enabled but nothing is cached before the first GetContent, so
            // CreateStream calls the factory until then.
            if (_cacheContent && _cachedContent != null)
            {
                return base.CreateStream();
            }

            return _createStream();
        }

        public override bool Equals(object obj)
        {
            if (obj is not DataContainerLazyStream dataContainerLazyStream)
            {
                return false;
            }

            if (!CheckSubFilesEqual(dataContainerLazyStream))
            {
                return false;
            }

            // Delegates compare equal only when they have the same method and target, so two
            // containers built with different lambdas differ even if the lambdas produce the same
            // bytes.
            return Equals(Name, dataContainerLazyStream.Name)
                   && Equals(_createStream, dataContainerLazyStream._createStream)
                   && _cacheContent == dataContainerLazyStream._cacheContent;
        }

        public override int GetHashCode()
        {
            // Hashes the same three values Equals compares; sub-containers are left out, which
            // keeps equal objects hashing alike.
            return HashCode.Combine(Name, _createStream, _cacheContent);
        }
    }
}
