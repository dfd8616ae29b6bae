using Zallevia.ProjectModel.Core.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Zallevia.ProjectModel.Core
{
    /// <summary>
    /// Basic class for all project elements (Tools and Components)
    /// </summary>
    public abstract class ProjectElement
    {
        #region Lifetime

        /// <summary>Empty constructor for inheritance.</summary>
        protected ProjectElement()
        {
        }

        #endregion Lifetime

        #region Events

        /// <summary>Occurs when [is dirty changed].</summary>
        public event EventHandler<IsDirtyChangedEventArgs> IsDirtyChanged;

        /// <summary>
        /// Raised with the changed member name; only the Name setter raises it, metadata entry
        /// edits do not.
        /// </summary>
        public event PropertyChangedEventHandler MetadataChanged;

        #endregion Events

        #region Fields

        private bool _isDirty;
        private string _name;
        /// <summary>
        /// Exposed only as a read-only view; changes must go through the methods below so that
        /// IsDirty is set.
        /// </summary>
        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();
        /// <summary>
        /// When false, IsDirty still changes but IsDirtyChanged is not raised, so listeners can
        /// miss transitions.
        /// </summary>
        private bool _fireIsDirty = true;

        #endregion Fields

        #region Properties

        /// <summary>Gets the resource provider.</summary>
        /// <value>The resource provider.</value>
        public abstract ResourceProivder ResourceProvider { get; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
            set
            {
                // No change means no MetadataChanged event and no dirty flag.
                if (_name == value)
                    return;

                _name = value;
                OnMetadataChanged();
                IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets if the Component or tool is Dirty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is dirty; otherwise, <c>false</c>.
        /// </value>
        public bool IsDirty
        {
            get { return _isDirty; }
            set
            {
                // The event is raised only on a real transition, so repeated sets to true raise it
                // once.
                if (_isDirty == value)
                    return;

                _isDirty = value;
                OnIsDirtyChanged(_isDirty);
            }
        }


        /// <summary>
        /// Gets metadata.
        /// </summary>
        /// <value>The metadata.</value>
        public IReadOnlyDictionary<string, string> Metadata
        {
            get { return _metadata; }
        }

        /// <summary>Gets the name of the element type.</summary>
        /// <value>The name of the element type.</value>
        public abstract string ElementType { get; }

        /// <summary>
        /// Internal hook set by other project model code; this class never invokes it.
        /// </summary>
        internal Action DeleteFunction { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Adds the resource.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="resourceStream">The resource stream.</param>
        /// <returns>A <see cref="ResourceElement"/> that represents the resource.</returns>
        /// <exception cref="ResourceAlreadyExistsException"></exception>
        public ResourceElement AddResource(string key, Func<Stream> resourceStream)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            if (resourceStream == null)
                throw new ArgumentNullException("resourceStream");

            // Keys are compared with ordinal equality, so keys that differ only in case may
            // coexist.
            if (ResourceProvider.Resources.Any(r => r.Key == key))
                throw new ResourceAlreadyExistsException("A resource with the given key already exists.", key);

            var resource = CreateResourceElement(key, resourceStream);
            AddResource(resource);

            return resource;
        }

        /// <summary>
        /// Gets the resource stream.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>A <see cref="ResourceElement"/> that represents the resource.</returns>
        /// <exception cref="ResourceNotFoundException">No resource with the given key was found</exception>
        public ResourceElement GetResource(string key)
        {
            var resource = ResourceProvider.Resources.FirstOrDefault(r => r.Key == key);

            // Throws instead of returning null, unlike GetMetadataEntryValue.
            if (resource == null)
                throw new ResourceNotFoundException("No resource with the given key was found", key);

            return resource;
        }

        /// <summary>
        /// Removes the resource.
        /// </summary>
        /// <param name="key">The key.</param>
        public void RemoveResource(string key)
        {
            var resource = ResourceProvider.Resources.FirstOrDefault(r => r.Key == key);

            if (resource == null)
                return;

            ResourceProvider.RemoveResource(resource);
            IsDirty = true;
        }



        /// <summary>
        /// Adds an metadata entry.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void AddMetadataEntry(string key, string value)
        {
            // Dictionary.Add throws ArgumentException on a duplicate key; use ModifyMetadataEntry
            // to overwrite.
            _metadata.Add(key, value);
            IsDirty = true;
        }

        /// <summary>
        /// Allows to modify the value of a specific metadata-entry.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void ModifyMetadataEntry(string key, string value)
        {
            // Adds the key when missing, so this also works as add-or-replace.
            _metadata[key] = value;
            IsDirty = true;
        }

        /// <summary>
        /// Removes the specified meta data entry.
        /// </summary>
        /// <param name="key">The key.</param>
        public void RemoveMetadataEntry(string key)
        {
            _metadata.Remove(key);
            // Marks dirty even when the key was not present.
            IsDirty = true;
        }

        /// <summary>Gets the meta data entry value.</summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public string GetMetadataEntryValue(string key)
        {
            string value = null;
            // Returns null for a missing key; a null key throws ArgumentNullException.
            _metadata.TryGetValue(key, out value);
            return value;
        }

        /// <summary>Indicates, whether there is a meta data entry by the specified key.</summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public bool ContainsMetadataEntry(string key)
        {
            return _metadata.ContainsKey(key);
        }

        /// <summary>
        /// Creates a resource with no stream factory, for entries whose content is filled in later.
        /// </summary>
        internal ResourceElement AddResource(string key)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            if (ResourceProvider.Resources.Any(r => r.Key == key))
                throw new ResourceAlreadyExistsException("A resource with the given key already exists.", key);

            var resource = CreateResourceElement(key, null);
            AddResource(resource);

            return resource;
        }

        #endregion Methods

        #region Callback

        /// <summary>
        /// Reset to default (after a new instance was created)
        /// </summary>
        protected virtual void ResetToDefault()
        {
            // Leaves Name and metadata unchanged; only resources are cleared.
            ResourceProvider.Clear();
            IsDirty = true;
        }

        /// <summary>
        /// Adds the specified resource to the resource provider.
        /// </summary>
        /// <param name="resource">The resource.</param>
        protected void AddResource(ResourceElement resource)
        {
            ResourceProvider.AddResource(resource);
            IsDirty = true;
        }

        #endregion

        #region CallbackMethods
        /// <summary>
        /// Called, when the metadata changes.
        /// </summary>
        protected virtual void OnMetadataChanged([CallerMemberName] string metaDataName = null)
        {
            MetadataChanged?.Invoke(this, new PropertyChangedEventArgs(metaDataName));
        }

        /// <summary>
        /// Called when the dirty flag changes
        /// </summary>
        /// <param name="isDirty">if set to <c>true</c> [is dirty].</param>
        protected virtual void OnIsDirtyChanged(bool isDirty)
        {
            // The flag is still updated by IsDirty; only notification is suppressed.
            if (!_fireIsDirty) return;

            IsDirtyChanged?.Invoke(this, new IsDirtyChangedEventArgs(isDirty));
        }

        /// <summary>
        /// Enables the is dirty changed event.
        /// </summary>
        protected void EnableIsDirtyChanged()
        {
            _fireIsDirty = true;
        }

        /// <summary>
        /// Disables the is dirty changed event.
        /// </summary>
        protected void DisableIsDirtyChanged()
        {
            _fireIsDirty = false;
        }
        #endregion CallbackMethods

        protected ResourceElement CreateResourceElement(string key, Func<Stream> resourceStream)
        {
            return new ResourceElement(key, resourceStream);
        }
    }
}
