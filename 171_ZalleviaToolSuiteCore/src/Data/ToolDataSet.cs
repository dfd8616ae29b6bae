using Zallevia.ProjectModel.Core.Resources;
using Zallevia.ToolData.Contract;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.ToolSuite.Core.Data
{
    /// <summary>
    /// A data set to access resources.
    /// </summary>
    internal class ToolDataSet : IDataSet
    {
        #region private defaultMetaData

        /// <summary>
        /// A shared empty array, so Metadata never returns null even when it was never set or was
        /// set to null.
        /// </summary>
        private static readonly IEnumerable<KeyValuePair<string, string>> _defaultMetaData = new KeyValuePair<string,string>[0];
        #endregion

        #region Construction and destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolDataSet"/> class.
        /// </summary>
        /// <param name="resource">
        /// The resource - not null.
        /// </param>
        public ToolDataSet(ResourceElement resource)
        {
            // The resource is held, not copied, so each stream comes straight from the resource.
            _resource = resource;
        }

        #endregion

        #region IdataSetIdentifier Properties

        /// <summary>
        /// Gets the data identifier of the object.
        /// </summary>
        public string Identifier
        {
            // The identifier always follows the resource key and cannot be set separately.
            get { return _resource.Key; }
        }
        /// <summary>
        /// Gets or sets the data type identifier of the object.
        /// </summary>
        public string DataType
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the unique identifier of the target of the object.
        /// </summary>
        public Guid TargetGuid
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the data scope of the the object.
        /// </summary>
        public DataScope DataScope
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the metadata.
        /// </summary>
        /// <value>
        /// The metadata.
        /// </value>
        public IEnumerable<KeyValuePair<string, string>> Metadata
        {
            get
            {
                // Falls back to the empty default when nothing was set or null was assigned.
                return _metaData ?? _defaultMetaData;
            }
            set
            {
                _metaData = value;
            }
        }


        #endregion

        #region Methods

        public Stream CreateDataStream()
        {
            // Each call asks the resource for a new stream, and the caller owns and disposes it.
            return _resource.CreateDataStream();
        }

        #endregion
        #region Data

        private readonly ResourceElement _resource;

        private IEnumerable<KeyValuePair<string, string>> _metaData;

        #endregion

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Only sets the flag; disposal does not release the resource or its streams.
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
