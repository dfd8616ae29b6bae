/*
 * Collects resource elements under a resource type name and exposes them read-only; adding,
 * removing and clearing are internal.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.ProjectManagement.Resources
{
    public class ResourceProvider
    {
        /// <summary>Initializes a new instance of the <see cref="ResourceProvider" /> class.</summary>
        public ResourceProvider(string resourceType)
        {
            ResourceType = resourceType;
        }

        /// <summary>
        /// Returns the current list object, so a reference taken before Clear keeps the old items.
        /// </summary>
        public IEnumerable<ResourceElement> Resources => _resources;

        /// <summary>
        ///     Gets the type of the resource provider - e.g. 'Assembly'
        /// </summary>
        public string ResourceType { get; }

        internal void AddResource(ResourceElement resource)
        {
            // Null and an element already in the list, found by List.Contains, are ignored, so
            // each element appears at most once.
            if (resource == null || _resources.Contains(resource))
            {
                return;
            }
            _resources.Add(resource);
        }

        internal void RemoveResource(ResourceElement resource)
        {
            _resources.Remove(resource);
        }

        internal void Clear()
        {
            // Replaces the list rather than emptying it, leaving lists handed out earlier
            // untouched.
            _resources = new List<ResourceElement>();
        }

        private List<ResourceElement> _resources = new List<ResourceElement>();
    }
}
