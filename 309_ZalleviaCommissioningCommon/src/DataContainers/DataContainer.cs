// The same class as in Zallevia.Tool.Common.DataContainers, which the commissioning code uses under
// Zallevia.Commissioning.Common.DataContainers (DataContainerLazyStream here derives from it).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
// ReSharper disable UnusedMember.Global

namespace Zallevia.Commissioning.Common.DataContainers
{
    /// <summary>
    /// Base for data containers
    /// </summary>
    [DebuggerDisplay("{" + nameof(Name) + "}")]
    public abstract class DataContainer
    {
        #region Private fields
        
        /// <summary>
        /// Null when a constructor without additional containers is used; the properties below
        /// handle null.
        /// </summary>
        private readonly DataContainer[] _additionalDataContainers;
        
        #endregion
        
        #region Constructor
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainer"/> class.
        /// </summary>
        /// <param name="name">Name of file.</param>
        /// <param name="metaInfo">Additional meta data.</param>
        /// <exception cref="ArgumentNullException">Name can't be null</exception>
        protected DataContainer(string name, IReadOnlyDictionary<string, string>? metaInfo = null)
        {
            // Only Name is required; metaInfo may be null, so MetaInfo can be null too.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            MetaInfo = metaInfo;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainer"/> class.
        /// </summary>
        /// <param name="name">Name of file.</param>
        /// <param name="metaInfo">Additional meta data.</param>
        /// <param name="additionalDataContainers">Additional files.</param>
        /// <exception cref="ArgumentNullException">Name can't be null</exception>
        protected DataContainer(string name, IReadOnlyDictionary<string, string>? metaInfo, params DataContainer[] additionalDataContainers) : this(name, metaInfo)
        {
            // With no params arguments this is an empty array, and HasAdditionalDataContainers is
            // false.
            _additionalDataContainers = additionalDataContainers;
        }
        
        #endregion

        #region Properties
        /// <summary>
        /// Name of the file.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Additional meta data of the file.
        /// </summary>
        public IReadOnlyDictionary<string, string> MetaInfo { get; }

        /// <summary>
        /// Gets the additional device data containers.
        /// </summary>
        /// <value>The additional device data containers.</value>
        public DataContainer[] AdditionalDataContainers => _additionalDataContainers ?? Array.Empty<DataContainer>();

        /// <summary>
        /// Indicator, whether the container has additional device data containers or not.
        /// </summary>
        public bool HasAdditionalDataContainers => _additionalDataContainers is not null &&  _additionalDataContainers.Length > 0;
        #endregion

        #region Public methods

        /// <summary>
        /// Gets the content of the file.
        /// </summary>
        /// <returns>Content of the file as byte array. </returns>
        public virtual byte[] GetContent() => Array.Empty<byte>();

        /// <summary>
        /// Creates the stream.
        /// </summary>
        /// <returns>Created stream.</returns>
        public virtual Stream CreateStream() => new MemoryStream(GetContent());

        #endregion

        #region Protected methods

        /// <summary>
        /// Checks if additional device data container are equal
        /// </summary>
        /// <param name="other">The other container.</param>
        /// <returns>True: both has the same content.</returns>
        protected bool CheckSubFilesEqual(DataContainer other)
        {
            // A null list and an empty list both count as having none, so they compare equal.
            if (HasAdditionalDataContainers != other.HasAdditionalDataContainers)
                return false;

            // Both sides have none at this point.
            if (!HasAdditionalDataContainers || !other.HasAdditionalDataContainers)
                return true;

            // Compared in order using each container's own Equals, so order matters.
            return AdditionalDataContainers.SequenceEqual(other.AdditionalDataContainers);
        }

        #endregion
    }
}
