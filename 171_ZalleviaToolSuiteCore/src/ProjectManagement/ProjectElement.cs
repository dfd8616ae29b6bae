/*
 * Shared base for project elements: each has a name, a string metadata dictionary, and keyed
 * resources held by a ResourceProvider that the subclass supplies. Mutating members set IsDirty.
 * IsDirty raises IsDirtyChanged only when its value actually flips and raising is enabled.
 * Subclasses turn raising off with DisableIsDirtyChanged during bulk updates and back on with
 * EnableIsDirtyChanged. Both AddResource overloads that take a key check for an existing key, so
 * keys stay unique per element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Zallevia.ToolSuite.Core.ProjectManagement.Exceptions;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    public abstract class ProjectElement : BindableBase
    {
        protected ProjectElement()
        {
        }

        public abstract ResourceProvider ResourceProvider { get; }

        public event EventHandler<IsDirtyChangedEventArgs> IsDirtyChanged;

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged(nameof(Name));
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Setting the value it already has does nothing, so repeated true assignments raise the
        /// event at most once.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }

            set
            {
                if (_isDirty != value)
                {
                    _isDirty = value;
                    OnIsDirtyChanged(_isDirty);
                }
            }
        }

        public abstract string ElementType { get; }

        public IReadOnlyDictionary<string, string> Metadata
        {
            get
            {
                return _metadata;
            }
        }

        internal Action DeleteFunction { get; set; }

        /// <summary>
        /// Both arguments must be non-null, and a key already in use throws
        /// ResourceAlreadyExistsException. The stream is passed on as a factory, not as an open
        /// stream.
        /// </summary>
        public ResourceElement AddResource(string key, Func<Stream> resourceStream)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (resourceStream == null)
            {
                throw new ArgumentNullException(nameof(resourceStream));
            }

            if (ResourceProvider.Resources.Any(r => r.Key == key))
            {
                throw new ResourceAlreadyExistsException("A resource with the given key already exists.", key);
            }

            ResourceElement resource = CreateResourceElement(key, resourceStream);
            AddResource(resource);
            return resource;
        }

        /// <summary>
        /// Throws ResourceNotFoundException instead of returning null, so callers that only want to
        /// test for a key must check Resources themselves.
        /// </summary>
        public ResourceElement GetResource(string key)
        {
            ResourceElement resource = ResourceProvider.Resources.FirstOrDefault(r => r.Key == key);
            if (resource == null)
            {
                throw new ResourceNotFoundException("No resource with the given key was found", key);
            }

            return resource;
        }

        /// <summary>
        /// An unknown key is ignored and does not mark the element dirty.
        /// </summary>
        public void RemoveResource(string key)
        {
            ResourceElement resource = ResourceProvider.Resources.FirstOrDefault(r => r.Key == key);
            if (resource == null)
            {
                return;
            }

            ResourceProvider.RemoveResource(resource);
            IsDirty = true;
        }

        /// <summary>
        /// Dictionary.Add throws on a key that already exists, and the dirty flag is set only after
        /// the add succeeds.
        /// </summary>
        public void AddMetadataEntry(string key, string value)
        {
            _metadata.Add(key, value);
            IsDirty = true;
        }

        /// <summary>
        /// The indexer adds a new key or replaces an existing value. The element is marked dirty
        /// even when the value is unchanged.
        /// </summary>
        public void ModifyMetadataEntry(string key, string value)
        {
            _metadata[key] = value;
            IsDirty = true;
        }

        /// <summary>
        /// Marks the element dirty even when the key was not present.
        /// </summary>
        public void RemoveMetadataEntry(string key)
        {
            _metadata.Remove(key);
            IsDirty = true;
        }

        /// <summary>
        /// Same checks as the public overload, but the resource is created without a stream
        /// factory.
        /// </summary>
        internal ResourceElement AddResource(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (ResourceProvider.Resources.Any(r => r.Key == key))
            {
                throw new ResourceAlreadyExistsException("A resource with the given key already exists.", key);
            }

            ResourceElement resource = CreateResourceElement(key, null);
            AddResource(resource);
            return resource;
        }

        /// <summary>
        /// Clears only the resources. Name and metadata are left as they are.
        /// </summary>
        protected virtual void ResetToDefault()
        {
            ResourceProvider.Clear();
            IsDirty = true;
        }

        protected void AddResource(ResourceElement resource)
        {
            ResourceProvider.AddResource(resource);
            IsDirty = true;
        }

        /// <summary>
        /// While raising is off, the flag still changes but no event fires, so listeners miss that
        /// change entirely.
        /// </summary>
        protected virtual void OnIsDirtyChanged(bool isDirty)
        {
            if (!_fireIsDirty)
            {
                return;
            }

            IsDirtyChanged?.Invoke(this, new IsDirtyChangedEventArgs(isDirty));
        }

        protected void EnableIsDirtyChanged()
        {
            _fireIsDirty = true;
        }

        protected void DisableIsDirtyChanged()
        {
            _fireIsDirty = false;
        }

        protected ResourceElement CreateResourceElement(string key, Func<Stream> resourceStream)
        {
            return new ResourceElement(key, resourceStream);
        }

        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();
        private bool _fireIsDirty = true;
        private string _name;
        private bool _isDirty;
    }
}
