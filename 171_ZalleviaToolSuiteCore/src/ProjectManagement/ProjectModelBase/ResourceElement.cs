/*
 * Describes one resource by its location, description, optional owner guid and string metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Core.ProjectManagement.ProjectModelBase
{
    public class ResourceElement
    {
        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();

        public string Location { get; set; }

        public string Description { get; set; }

        public Guid? OwnerGuid { get; set; }

        public IReadOnlyDictionary<string, string> Metadata
        {
            set
            {
                _metadata.Clear();
                // Items go through AddMetadata, so a duplicate key throws; null only clears.
                value?.ToList().ForEach(kvp => AddMetadata(kvp.Key, kvp.Value));
            }
            get => _metadata;
        }

        public void AddMetadata(string key, string value)
        {
            _metadata.Add(key, value);
        }

        public void RemoveMetadata(string key)
        {
            // A missing key is ignored.
            _metadata.Remove(key);
        }
    }
}
