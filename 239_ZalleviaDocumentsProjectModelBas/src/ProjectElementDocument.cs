/*
 * Holds a project element's name, GUID, description, string metadata and an ordered list of
 * resources on top of FlexDoc.JsonDocument. Both collection setters replace the contents by
 * clearing the backing store and re-adding each item through AddMetadata or AddResource, so bulk
 * and single additions follow the same rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Documents.ProjectModelBase
{
    public abstract class ProjectElementDocument : FlexDoc.JsonDocument
    {
        private readonly List<ResourceElement> _resources = new List<ResourceElement>();
        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();

        public string Name { get; set; }
        public Guid Guid { get; set; }
        public string Description { get; set; }

        public IReadOnlyDictionary<string, string> Metadata
        {
            get { return _metadata; }
            set
            {
                // Clears before copying, so a null value leaves the map empty rather than
                // unchanged.
                _metadata.Clear();
                if ( value == null )
                    return;
                foreach (var data in value)
                    AddMetadata( data.Key, data.Value );
            }
        }

        public IEnumerable<ResourceElement> Resources
        {
            get { return _resources; }
            // Null empties it; the value is read before the list is cleared, so a view of the
            // current list keeps its items.
            set
            {
                var items = value?.ToList();
                _resources.Clear();
                if ( items == null )
                    return;
                foreach (var file in items)
                    AddResource( file );
            }
        }

        public void AddMetadata( string key, string value )
        {
            // Dictionary.Add throws on a key already present or on a null key, so remove the key
            // first to change its value.
            _metadata.Add( key, value );
        }

        public void RemoveMetadata( string key )
        {
            _metadata.Remove( key );
        }

        public void AddResource( ResourceElement fileElement )
        {
            _resources.Add( fileElement );
        }

        /// <summary>
        /// Removes only the first resource whose Location equals location by ordinal comparison, so
        /// with locations a, b, a, removing a leaves b, a. Returns false when none matches.
        /// </summary>
        public bool RemoveResource( string location )
        {
            var file = _resources?.FirstOrDefault( f => f.Location == location );
            return file != null && _resources.Remove( file );
        }

        /// <summary>Prevents a default instance of the <see cref="ProjectElementDocument"/> class from being instantiated without deriving.</summary>
        protected ProjectElementDocument()
        { }
    }
}
