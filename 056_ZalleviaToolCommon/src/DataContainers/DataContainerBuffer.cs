using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.Common.DataContainers
{
    /// <summary>
    /// Container for file in byte array
    /// </summary>
    public class DataContainerBuffer : DataContainer
    {
        #region Private fields

        private readonly byte[] _content;

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerBuffer"/> class.
        /// </summary>
        /// <param name="name">Name of file.</param>
        /// <param name="content">Content of the file as byte[].</param>
        /// <param name="metaInfo">Additional meta data</param>
        /// <exception cref="ArgumentNullException">Content can't be null.</exception>
        public DataContainerBuffer(string name, byte[] content, IReadOnlyDictionary<string, string>? metaInfo = null) : base(name, metaInfo)
        {
            // The input is copied so later changes by the caller do not alter the content.
            _content = content?.ToArray() ?? throw new ArgumentNullException(nameof(content));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerBuffer"/> class.
        /// </summary>
        /// <param name="name">Name of file.</param>
        /// <param name="content">Content of the file as byte[].</param>
        /// <param name="metaInfo">Additional meta data</param>
        /// <param name="additionalDeviceDataContainers">Additional files.</param>
        /// <exception cref="ArgumentNullException">Content can't be null </exception>
        public DataContainerBuffer(string name, byte[] content, IReadOnlyDictionary<string, string>? metaInfo = null, params DataContainer[] additionalDeviceDataContainers) : base(name, metaInfo, additionalDeviceDataContainers)
        {
            // Same copy rule as the other constructor.
            _content = content?.ToArray() ?? throw new ArgumentNullException(nameof(content));
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the content of the file.
        /// </summary>
        /// <returns>Content of the file as byte array. </returns>
        public override byte[] GetContent() => _content.ToArray();

        #endregion

        #region Equality
        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Containers of different types are never equal, even with equal bytes.
            if (!(obj is DataContainerBuffer other)) return false;

            if (!CheckSubFilesEqual(other)) return false;

            // Content is compared byte by byte; meta info is not part of equality.
            return Equals(Name, other.Name) && _content.SequenceEqual(other._content);
        }

        /// <inheritdoc />
        public override int GetHashCode() => _content.Aggregate(Name.GetHashCode(), (current, item) => current ^ item);
        #endregion
    }
}
