/*
 * Base JSON document holding a name, guid, description, string metadata and a list of resource
 * elements. The collection setters replace the whole contents by clearing and re-adding each item
 * through the Add methods, so they follow the same rules as single additions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.FlexDoc;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;
using Zallevia.ToolSuite.Core.ProjectManagement.Exceptions;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.ProjectManagement.ProjectModelBase
{
    public abstract class ProjectElementDocument : JsonDocument
    {
        private readonly List<ResourceElement> _resources = new List<ResourceElement>();
        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();

        public string Name { get; set; }

        public Guid Guid { get; set; }

        public string Description { get; set; }

        public IReadOnlyDictionary<string, string> Metadata
        {
            set
            {
                _metadata.Clear();
                // Items go through AddMetadata, so a duplicate key throws; assigning null only
                // clears.
                value?.ToList().ForEach(kvp => AddMetadata(kvp.Key, kvp.Value));
            }
            get => _metadata;
        }

        public IEnumerable<ResourceElement> Resources
        {
            set
            {
                // Copied before clearing, so assigning the document's own Resources does not empty
                // it; null only clears.
                var items = value?.ToList();
                _resources.Clear();
                items?.ForEach(a => AddResource(a));
            }
            get => _resources;
        }

        public void AddMetadata(string key, string value)
        {
            _metadata.Add(key, value);
        }

        public void RemoveMetadata(string key)
        {
            _metadata.Remove(key);
        }

        public void AddResource(ResourceElement fileElement)
        {
            // Duplicates and null are not checked.
            _resources.Add(fileElement);
        }

        public bool RemoveResource(string location)
        {
            // Removes only the first resource with an exactly equal Location; returns false when
            // none matches.
            var resource = _resources?.FirstOrDefault(f => f.Location == location);
            if (resource == null)
                return false;
            return _resources.Remove(resource);
        }
    }
}
