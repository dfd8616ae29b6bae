using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.ProjectModel.Core.Resources
{
    /// <summary>
    /// Represents an element inside the resource container image
    /// </summary>
    public class ResourceElement
    {
        /// <summary>
        /// Metadata keys are unique; the dictionary uses the default ordinal, case-sensitive string
        /// comparison.
        /// </summary>
        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceElement" /> class.
        /// </summary>
        /// <param name="key">The key of it.</param>
        /// <param name="dataStreamCallback">The function to retrieve the data.</param>
        public ResourceElement(string key, Func<Stream> dataStreamCallback)
        {
            Key = key;
            DataStreamCallback = dataStreamCallback;
            // A new element counts as changed until ResetHasChanged is called, so it is written on
            // the next save.
            HasChanged = true;
        }

        /// <summary>
        /// The identifier by which we can find the resource in the whole project.
        /// This key is to be set by the provider himself and relevant for retrieving the data.
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// An optional description for some UI or other usage. Currently not supported
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Shows if this element was changed since load. Should not be controlled by the user
        /// </summary>
        public bool HasChanged { get; protected set; }

        /// <summary>
        /// The guid of the project element, which is parent of this resource element
        /// </summary>
        public Guid? OwnerGuid { get; set; }

        /// <summary>
        /// Gets a readonly version of the metadata dictionary.
        /// </summary>
        public IReadOnlyDictionary<string, string> Metadata => _metadata;

        /// <summary>
        /// The function to delete the specific data stream including the metadata entry inside the specific location of the resource provider.
        /// </summary>
        internal Action DeleteFunction { get; set; }

        /// <summary>
        /// The function to retrieve the data stream. Remains in our control, should not be accessible from outside. It's called whenever somebody calls <see cref="CreateDataStream"/>.
        /// </summary>
        protected Func<Stream> DataStreamCallback { get; set; }

        /// <summary>
        /// Call this if you want to retrieve the content of this element. Remember: This content is cached in memory. Close it on your own!
        ///</summary>
        public Stream CreateDataStream()
        {
            // Each call invokes the callback again, so every caller gets its own stream and must
            // dispose it.
            return DataStreamCallback();
        }

        /// <summary>
        /// Use this if you want to spare some file writings / serializes events for example. The HasChanged property is set to false.
        /// </summary>
        public void ResetHasChanged()
        {
            HasChanged = false;
        }

        /// <summary>
        /// Sets a new delegate for opening the content.
        /// </summary>
        /// <param name="dataStreamCallback">The function to retrieve the data.</param>
        public void SetDataStreamFunction(Func<Stream> dataStreamCallback)
        {
            // Replacing the content source marks the element as changed again.
            DataStreamCallback = dataStreamCallback;
            HasChanged = true;
        }

        /// <summary>
        /// Adds a value to the Metadata directory with the assigned <paramref name="key"/>.
        /// </summary>
        /// <param name="key">The identifier for this value.</param>
        /// <param name="value">The value.</param>
        public void AddMetadataEntry(string key, string value)
        {
            // Throws if the key already exists; use ModifyMetadataEntry to overwrite a value.
            _metadata.Add(key, value);
        }

        /// <summary>
        /// Replaces an existing value in the Metadata dictionary.
        /// </summary>
        /// <param name="key">The identifier for this value.</param>
        /// <param name="value">The new value.</param>
        public void ModifyMetadataEntry(string key, string value)
        {
            // Adds the entry when the key is missing, so this never throws for an unknown key.
            _metadata[key] = value;
        }

        /// <summary>
        /// Removes the specified entry with the given key.
        /// </summary>
        /// <param name="key">The identifier for this value.</param>
        public void RemoveMetadataEntry(string key)
        {
            // Removing an unknown key does nothing.
            _metadata.Remove(key);
        }

        /// <summary>
        /// Retrieves a value by its identifier.
        /// </summary>
        /// <param name="key">The identifier for this value.</param>
        /// <returns>The found value.</returns>
        public string GetMetadataEntryValue(string key)
        {
            string entry = null;

            // Returns null for an unknown key, so a missing entry and a stored null value look the
            // same to the caller.
            _metadata.TryGetValue(key, out entry);

            return entry;
        }

        /// <summary>
        /// Indicates whether the entry contains a value with the specified identifier.
        /// </summary>
        /// <param name="key">The identifier for this value.</param>
        /// <returns>True, if it contains a value with the associated <paramref name="key"/>.</returns>
        public bool ContainsMetadataEntry(string key)
        {
            return _metadata.ContainsKey(key);
        }
    }
}
