namespace Zallevia.ToolSuite.Core.ProjectManagement.Resources
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Represents a file in the project, which has its own ResourceProvider. 
    /// </summary>
    public class ResourceElement
    {
        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();

        public ResourceElement(string key, Func<Stream> dataStreamCallback)
        {
            Key = key;
            DataStreamCallback = dataStreamCallback;
            // A new element always starts marked as changed.
            HasChanged = true;
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        public string Key { get; private set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the has changed.
        /// </summary>
        /// <value>
        /// The has changed.
        /// </value>
        public bool HasChanged { get; protected set; }

        /// <summary>
        /// Gets or sets the OwnerGuid. It relates to the Tool or to the Project the Resource belongs to. Can be empty.
        /// </summary>
        /// <value>
        /// The OwnerGuid.
        /// </value>
        public Guid? OwnerGuid { get; set; }

        /// <summary>
        /// Read-only view; entries change only through the entry methods below.
        /// </summary>
        public IReadOnlyDictionary<string, string> Metadata
        {
            get { return _metadata; }
        }

        /// <summary>
        /// Gets or sets the function which deletes this resource.
        /// This function is set in the ResourceProvider and should not be used outside of it.
        /// </summary>
        internal Action DeleteFunction { get; set; }

        /// <summary>
        /// Gets the datastream callback.
        /// </summary>
        /// <value>
        /// The datastream callback.
        /// </value>
        protected Func<Stream> DataStreamCallback { get; set; }

        /// <summary>
        /// Creates the data stream.
        /// </summary>
        /// <returns>The <see cref="Stream"/></returns>
        public Stream CreateDataStream()
        {
            // Each call invokes the callback, which may hand back a new stream; a null callback
            // throws.
            return this.DataStreamCallback.Invoke();
        }

        /// <summary>
        /// Reset the has changed flag.
        /// </summary>
        public void ResetHasChanged()
        {
            this.HasChanged = false;
        }

        /// <summary>
        /// Sets the DataStreamFunction for this ResourceElement.
        /// </summary>
        /// <param name="dataStreamCallback">The Function to retrieve the data stream.</param>
        public void SetDataStreamFunction(Func<Stream> dataStreamCallback)
        {
            DataStreamCallback = dataStreamCallback;
            // Swapping the data source marks the element changed again.
            HasChanged = true;
        }

        public void AddMetadataEntry(string key, string value)
        {
            // Throws on a duplicate key; ModifyMetadataEntry adds or overwrites.
            _metadata.Add(key, value);
        }

        public void ModifyMetadataEntry(string key, string value)
        {
            _metadata[key] = value;
        }

        public void RemoveMetadataEntry(string key)
        {
            // An absent key is ignored.
            _metadata.Remove(key);
        }

        public string GetMetadataEntryValue(string key)
        {
            // Returns null for an absent key, just as for a key stored with a null value.
            string value = null;
            _metadata.TryGetValue(key, out value);
            return value;
        }

        public bool ContainsMetadataEntry(string key)
        {
            return _metadata.ContainsKey(key);
        }
    }
}
