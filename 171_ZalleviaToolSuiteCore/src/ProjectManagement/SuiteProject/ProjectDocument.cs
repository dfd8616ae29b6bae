using System;
using System.Collections.Generic;
using Zallevia.ToolSuite.Core.ProjectManagement.ProjectModelBase;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;
using ResourceElement = Zallevia.ToolSuite.Core.ProjectManagement.ProjectModelBase.ResourceElement;

namespace Zallevia.ToolSuite.Core.ProjectManagement.SuiteProject
{
    /// <summary>
    /// Common contents of every project document version: identity, audit fields, file lists,
    /// resources and metadata.
    /// </summary>
    public abstract class ProjectDocument : FlexDoc.JsonDocument
    {
        private readonly List<string> _tools = new List<string>();
        private readonly List<string> _components = new List<string>();
        private readonly List<ResourceElement> _resourceElements = new List<ResourceElement>();
        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();

        /// <summary>
        /// Gets or sets the guid of the project.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Gets or sets the preview image path.
        /// </summary>
        public string PreviewImagePath { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the creation date of the project.
        /// </summary>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the modified date of the project.
        /// </summary>
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Gets or sets the name of the user who created the project.
        /// </summary>
        public string CreationUser { get; set; }

        /// <summary>
        /// Gets or sets the name of the user who modified the project.
        /// </summary>
        public string ModifiedUser { get; set; }

        /// <summary>
        /// Gets the tool project files.
        /// </summary>
        public IEnumerable<string> Tools
        {
            // Setting Tools replaces the whole list; null leaves it empty and duplicates are kept.
            get => _tools;
            set
            {
                _tools.Clear();
                if (value == null)
                {
                    return;
                }
                foreach (var tool in value)
                {
                    AddTool(tool);
                }
            }
        }

        /// <summary>
        /// Gets the component project files.
        /// </summary>
        public IEnumerable<string> Components
        {
            // Setting Components replaces the whole list; null leaves it empty and duplicates are
            // kept.
            get => _components;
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

        /// <summary>
        /// Gets the ResourceElements of this ProjectElement.
        /// </summary>
        public IEnumerable<ResourceElement> Resources
        {
            // Setting Resources replaces the whole list; null leaves it empty.
            get => _resourceElements;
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
        /// Gets the metadata of the project.
        /// </summary>
        public IReadOnlyDictionary<string, string> Metadata
        {
            // Setting Metadata replaces all entries; null leaves it empty.
            get => _metadata;
            set
            {
                _metadata.Clear();
                if (value == null)
                {
                    return;
                }
                foreach (var kvp in value)
                {
                    // A duplicate key throws ArgumentException and leaves the entries added so
                    // far.
                    AddMetadata(kvp.Key, kvp.Value);
                }
            }
        }

        public void AddMetadata(string key, string value)
        {
            // Throws on a null or duplicate key; use the Metadata setter to replace everything.
            _metadata.Add(key, value);
        }

        /// <summary>
        /// Adds the specified tool project file.
        /// </summary>
        /// <param name="file">The file.</param>
        public void AddTool(string file)
        {
            _tools.Add(file);
        }

        /// <summary>
        /// Removes the specified tool project file.
        /// </summary>
        /// <param name="file">The file.</param>
        public bool RemoveTool(string file)
        {
            if (_tools == null)
            {
                return false;
            }

            // Removes only the first matching entry; returns false when the file is not listed.
            return _tools.Remove(file);
        }

        /// <summary>
        /// Adds the specified component project file.
        /// </summary>
        /// <param name="file">The file.</param>
        public void AddComponent(string file)
        {
            _components.Add(file);
        }

        /// <summary>
        /// Removes the specified component project file.
        /// </summary>
        /// <param name="file">The file.</param>
        public bool RemoveComponent(string file)
        {
            if (_components == null)
            {
                return false;
            }

            // Removes only the first matching entry; returns false when the file is not listed.
            return _components.Remove(file);
        }

        /// <summary>
        /// Adds a Resource to ResourceElements.
        /// </summary>
        /// <param name="resourceElement">The ResourceElement to be added.</param>
        public void AddResource(ResourceElement resourceElement)
        {
            _resourceElements.Add(resourceElement);
        }

        /// <summary>
        /// Removes a Resource from ResourceElements.
        /// </summary>
        /// <param name="resourceElement">The ResourceElement to be removed.</param>
        public bool RemoveResource(ResourceElement resourceElement)
        {
            if (_resourceElements == null)
            {
                return false;
            }

            // Returns false when the resource is not in the list.
            return _resourceElements.Remove(resourceElement);
        }
    }
}
