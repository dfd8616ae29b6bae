using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProjectModel.Core.Resources
{
    /// <summary>
    /// Provides an easy access to the resources of a specific project
    /// </summary>
    public class ResourceProivder
    {
        /// <summary>
        /// Holds elements in insertion order; duplicates are checked by reference, because
        /// ResourceElement does not override Equals.
        /// </summary>
        private List<ResourceElement> _resources = new List<ResourceElement>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceProivder"/> class.
        /// </summary>
        /// <param name="resourceType">The resource type.</param>
        public ResourceProivder(string resourceType)
        {
            ResourceType = resourceType;
        }

        /// <summary>
        /// Returns all preloaded resources of this type inside the project.
        /// </summary>
        public IEnumerable<ResourceElement> Resources => _resources;

        /// <summary>
        /// Gets the resource type.
        /// </summary>
        public string ResourceType { get; }

        /// <summary>
        /// Adds a resource to the internal list.
        /// </summary>
        /// <param name="resource">The resource to be added.</param>
        internal void AddResource(ResourceElement resource)
        {
            // Null and an element already in the list are ignored, so adding the same instance
            // twice is a no-op.
            if (resource == null || _resources.Contains(resource))
            {
                return;
            }

            _resources.Add(resource);
        }

        /// <summary>
        /// Removes the resource from the internal dictionary.
        /// </summary>
        /// <param name="resource">The resource to be removed.</param>
        internal void RemoveResource(ResourceElement resource)
        {
            _resources.Remove(resource);
        }

        /// <summary>
        /// Clears all resources in the internal list.
        /// </summary>
        internal void Clear()
        {
            // Assigns a new list rather than clearing the old one, so a sequence already handed
            // out through Resources keeps the old items.
            _resources = new List<ResourceElement>();
        }
    }
}
