/*
 * Describes one resource by location, description, an optional owner GUID and its own string
 * metadata map. The Metadata setter replaces the map by clearing it and re-adding each pair
 * through AddMetadata.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Documents.ProjectModelBase
{
    public class ResourceElement
    {
        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();
        /// <summary>
        /// RemoveResource matches on this value with case-sensitive ordinal equality.
        /// </summary>
        public string Location { get; set; }
        public string Description { get; set; }
        public Guid? OwnerGuid { get; set; }

        public IReadOnlyDictionary<string, string> Metadata
        {
            get { return _metadata; }
            set
            {
                _metadata.Clear();
                if ( value == null )
                    return;
                foreach (var data in value)
                    AddMetadata( data.Key, data.Value );
            }
        }

        public void AddMetadata( string key, string value )
        {
            _metadata.Add( key, value );
        }

        public void RemoveMetadata( string key )
        {
            // A missing key is ignored, and a null key throws ArgumentNullException.
            _metadata.Remove( key );
        }

        public ResourceElement()
        { }
    }
}
