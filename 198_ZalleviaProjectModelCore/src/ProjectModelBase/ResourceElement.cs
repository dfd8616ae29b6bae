using System;
using System.Collections.Generic;

namespace Zallevia.ProjectModel.Core.ProjectModelBase
{
    /// <summary>
    /// Represents all file metadata as well as a handle to the real file.
    ///</summary>
    public class ResourceElement
    {
        /// <summary>
        /// Metadata keys are unique and compared ordinally and case-sensitively.
        /// </summary>
        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceElement"/> class.
        /// </summary>
        public ResourceElement()
        {
        }

        /// <summary>
        /// Gets or sets the current location of the file or datastream.
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets an optional description of this resource.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the owner guid of this resource.
        /// </summary>
        public Guid? OwnerGuid { get; set; }

        /// <summary>
        /// Gets or sets a collection containing all metadata.
        /// </summary>
        public IReadOnlyDictionary<string, string> Metadata
        {
            get { return _metadata; }
            set
            {
                // Assigning replaces all entries; null leaves the dictionary empty.
                _metadata.Clear();

                if (value == null)
                {
                    return;
                }

                foreach (var meta in value)
                {
                    AddMetadata(meta.Key, meta.Value);
                }
            }
        }

        /// <summary>
        /// Adds a new meta information entry.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void AddMetadata(string key, string value)
        {
            // Throws if the key is already present.
            _metadata.Add(key, value);
        }

        /// <summary>
        /// Removes a meta information entry identified by a specific key.
        /// </summary>
        /// <param name="key">The key.</param>
        public void RemoveMetadata(string key)
        {
            _metadata.Remove(key);
        }
    }
}
