using Zallevia.FlexDoc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProjectModel.Core.ProjectModelBase
{
    /// <summary>
    /// Represents the 'root' structure for all project element file formats represented by .fdoc files.
    /// </summary>
    public abstract class ProjectElementDocument : JsonDocument
    {
        private readonly List<ResourceElement> _resources = new List<ResourceElement>();
        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectElementDocument"/> class.
        /// </summary>
        protected ProjectElementDocument()
        {
        }

        /// <summary>
        /// Gets or sets the assumed name of this project element.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the unique identification.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Gets or sets the optional description of this file;
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a collection containing all metadata.
        /// </summary>
        public IReadOnlyDictionary<string, string> Metadata
        {
            get { return _metadata; }
            set
            {
                // Setting the property replaces every entry; assigning null leaves the dictionary
                // empty instead of null.
                _metadata.Clear();

                if (value == null)
                {
                    return;
                }

                foreach (var meta in value)
                {
                    // Duplicate keys in the incoming collection make AddMetadata throw, leaving
                    // only the entries added before the duplicate.
                    AddMetadata(meta.Key, meta.Value);
                }
            }
        }

        /// <summary>
        /// Gets or sets a collection containing all resources.
        /// </summary>
        public IEnumerable<ResourceElement> Resources
        {
            get { return _resources; }
            set
            {
                // Replaces the whole list; null leaves it empty.
                var items = value?.ToList();
                _resources.Clear();

                if (value == null)
                {
                    return;
                }

                foreach (var fileElement in items)
                {
                    AddResource(fileElement);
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
            // Throws if the key already exists.
            _metadata.Add(key, value);
        }

        /// <summary>
        ///  Removes a meta information entry identified by a specific key.
        /// </summary>
        /// <param name="key">The key.</param>
        public void RemoveMetadata(string key)
        {
            _metadata.Remove(key);
        }

        /// <summary>
        /// Adds a new resource.
        /// </summary>
        /// <param name="fileElement">The file element.</param>
        public void AddResource(ResourceElement fileElement)
        {
            // No null or duplicate check, so the same element can be added more than once.
            _resources.Add(fileElement);
        }

        /// <summary>
        /// Removes a specific resource.
        /// </summary>
        /// <param name="location">The location.</param>
        public bool RemoveResource(string location)
        {
            // Only the first element with a matching location is removed; the comparison is
            // ordinal and case-sensitive.
            var resource = _resources?.FirstOrDefault(f => f.Location == location);

            if (resource == null)
            {
                return false;
            }

            return _resources.Remove(resource);
        }
    }
}
