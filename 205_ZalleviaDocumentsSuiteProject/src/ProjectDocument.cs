using System;
using System.Collections.Generic;

using System.Linq;
using Zallevia.Documents.ProjectModelBase;
using Zallevia.FlexDoc;

namespace Zallevia.Documents.SuiteProject
{
    /// <summary>
    /// Base for every project format version; each version subclass supplies only the JSON read and
    /// write steps.
    /// </summary>
    public abstract class ProjectDocument : JsonDocument
    {
        /// <summary>
        /// The lists are readonly and created once, so the collection properties are never null and
        /// their setters refill rather than replace them.
        /// </summary>
        private readonly List<string> _tools = new List<string>();
        private readonly List<string> _components = new List<string>();
        private readonly List<ResourceElement> _resourceElements = new List<ResourceElement>();
        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();

        public Guid Guid { get; set; }
        public string PreviewImagePath { get; set; }
        public string Description { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string CreationUser { get; set; }
        public string ModifiedUser { get; set; }

        /// <summary>
        /// The getter returns the live list, so callers that cast it can change the project
        /// directly.
        /// </summary>
        public IEnumerable<string> Tools
        {
            get
            {
                return _tools;
            }

            set
            {
                // The list is cleared first, so assigning a collection replaces the contents and
                // assigning null leaves the list empty.
                var tools = value?.ToList();
                _tools.Clear();
                if (tools == null)
                {
                    return;
                }

                foreach (var tool in tools)
                {
                    AddTool(tool);
                }
            }
        }

        public IEnumerable<string> Components
        {
            get
            {
                return _components;
            }

            set
            {
                _components.Clear();
                if (value == null)
                {
                    return;
                }

                foreach (var component in value)
                {
                    AddComponent(component);
                }
            }
        }

        public IEnumerable<ResourceElement> Resources
        {
            get
            {
                return _resourceElements;
            }

            set
            {
                _resourceElements.Clear();
                if (value == null)
                {
                    return;
                }

                foreach (var resourceElement in value)
                {
                    AddResource(resourceElement);
                }
            }
        }

        /// <summary>
        /// Exposed read-only; entries are added only through AddMetadata or by assigning a whole
        /// dictionary.
        /// </summary>
        public IReadOnlyDictionary<string, string> Metadata
        {
            get
            {
                return _metadata;
            }

            set
            {
                var entries = value?.ToList();
                _metadata.Clear();
                if (entries == null)
                {
                    return;
                }

                foreach (var entry in entries)
                {
                    // Keys are unique, so a source holding a duplicate key throws partway through
                    // the copy.
                    AddMetadata(entry.Key, entry.Value);
                }
            }
        }

        /// <summary>
        /// Throws on a duplicate key or a null key; it does not overwrite an existing entry.
        /// </summary>
        public void AddMetadata(string key, string value)
        {
            _metadata.Add(key, value);
        }

        /// <summary>
        /// Adds a tool file to the project.
        /// </summary>
        /// <param name="file">The file to be added.</param>
        public void AddTool(string file)
        {
            // Duplicates are not checked, so the same file can be listed more than once.
            _tools.Add(file);
        }


        /// <summary>
        /// Removes a tool file from the project.
        /// </summary>
        /// <param name="file">The file to be removed.</param>
        public bool RemoveTool(string file)
        {
            if (_tools == null)
            {
                return false;
            }
            // Removes only the first matching entry and returns false when there is no match.
            return _tools.Remove(file);
        }

        /// <summary>
        /// Adds a component file to the project.
        /// </summary>
        /// <param name="file">The file to be added.</param>
        public void AddComponent(string file)
        {
            _components.Add(file);
        }

        /// <summary>
        /// Removes a component file from the project.
        /// </summary>
        /// <param name="file">The file to be removed.</param>
        public bool RemoveComponent(string file)
        {
            if (_components == null)
            {
                return false;
            }
            return _components.Remove(file);
        }

        /// <summary>
        /// Adds a new entry to the project's resources.
        /// </summary>
        /// <param name="resourceElement">The resource element to be added.</param>
        public void AddResource(ResourceElement resourceElement)
        {
            _resourceElements.Add(resourceElement);
        }

        /// <summary>
        /// Removes a resource element from the resources.
        /// </summary>
        /// <param name="resourceElement">The resource element to be removed.</param>
        public bool RemoveResource(ResourceElement resourceElement)
        {
            if (_resourceElements == null)
            {
                return false;
            }
            return _resourceElements.Remove(resourceElement);
        }
    }
}
