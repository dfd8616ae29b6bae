namespace Zallevia.SuiteFundamentals.Application
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Zallevia.ProjectModel.Core.Resources;
    using Zallevia.ToolData.Contract;

    /// <summary>
    /// Exposes a project resource to a tool as a data set; the identifier and stream come from the
    /// resource, everything else is set by the caller.
    /// </summary>
    internal class ToolDataSet : IDataSet
    {
        private readonly ResourceElement _resource;

        public ToolDataSet(ResourceElement resource)
        {
            this._resource = resource;
        }

        /// <summary>
        /// Gets the unique data set identifier.
        /// </summary>
        /// <returns>Returns the unique data set identifier.</returns>
        public string Identifier => this._resource.Key;

        /// <summary>
        /// Gets or sets the type of the data.
        /// </summary>
        /// <returns>Returns the type of the data.</returns>
        public string DataType { get; set; }

        /// <summary>
        /// Gets or sets the unique identifier of the device tool this identifier is stored in.
        /// </summary>
        /// <returns>Returns the unique identifier of the device tool this identifier is stored in.</returns>
        public Guid TargetGuid { get; set; }

        /// <summary>
        /// Gets or sets the scope of the data set.
        /// </summary>
        /// <returns>Returns the scope of the data set.</returns>
        public DataScope DataScope { get; set; }

        /// <summary>
        /// Gets or sets the metadata information. This is a collection of name-value pairs.
        /// </summary>
        /// <returns>Returns the metadata information.</returns>
        public IEnumerable<KeyValuePair<string, string>> Metadata { get; set; }

        /// <summary>
        /// Create a new stream for data access.
        /// <para>The stream is disposed by the caller.</para>
        /// </summary>
        /// <returns>Returns the new stream.</returns>
        public Stream CreateDataStream()
        {
            // A fresh stream on each call, owned by the caller.
            return this._resource.CreateDataStream();
        }

        /// <summary>
        /// Nothing to release; the resource is not owned here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
