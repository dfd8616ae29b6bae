using Zallevia.FlexDoc;
using Zallevia.ProjectModel.Core.ProjectModelBase;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProjectModel.Core.SuiteProject
{
    /// <summary>
    /// Template to create and open project documents
    /// </summary>
    public class ProjectDocumentTemplate : JsonDocumentTemplate<ProjectDocument>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectDocumentTemplate" /> class.
        /// </summary>
        public ProjectDocumentTemplate()
        {
            // Add known versions of the document
	        RegisterDocument(ProjectDocumentV003.FormatVersionString, new ProjectDocumentV003());
			// Both formats stay registered so older "0.03" files can still be opened.
			RegisterDocument(ProjectDocumentV200.FormatVersionString, new ProjectDocumentV200());
        }
    }

    /// <summary>
    /// Base browser project document class
    /// </summary>
    public abstract class ProjectDocument : JsonDocument
    {
        #region Properties

        /// <summary>
        /// Gets or sets the guid.
        /// </summary>
        /// <value>The guid.</value>
        public Guid Guid { get; set; }

        /// <summary>
        /// Gets or sets the preview image path.
        /// </summary>
        /// <value>The preview image path.</value>
        public string PreviewImagePath { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        /// <value>The creation date.</value>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the last modification date .
        /// </summary>
        /// <value>The last modification date.</value>
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Gets or sets the creation user.
        /// </summary>
        /// <value>The creation user.</value>
        public string CreationUser { get; set; }

        /// <summary>
        /// Gets or sets the last modification user.
        /// </summary>
        /// <value>The last modification user information.</value>
        public string ModifiedUser { get; set; }

        /// <summary>
        /// Backing lists stay the same instances; setters clear and refill them instead of
        /// replacing them.
        /// </summary>
        private readonly List<String> _tools = new List<String>();
        private readonly List<String> _components = new List<String>();

        /// <summary>
        /// Gets or sets the tool table of content.
        /// </summary>
        /// <value>The browser tools file.</value>
        public IEnumerable<String> Tools
        {
            get { return _tools; }
            set
            {
                // Setting null empties the list rather than leaving the previous content.
                var files = value?.ToList();
                _tools.Clear();

                if (files != null)
                    foreach (var file in files)
                        AddTool(file);
            }
        }

        /// <summary>
        /// Gets or sets the component files.
        /// </summary>
        /// <value>The component files.</value>
        public IEnumerable<String> Components
        {
            // Exposes the live list, so callers enumerating it can see later Add and Remove calls.
            get { return _components; }
            set
            {
                _components.Clear();

                if (value != null)
                    foreach (var file in value)
                        AddComponent(file);
            }
        }

        private readonly List<ResourceElement> _resourceElements = new List<ResourceElement>();

        /// <summary>
        /// Gets or sets the resources.
        /// </summary>
        /// <value>The resources.</value>
        public IEnumerable<ResourceElement> Resources
        {
            get { return _resourceElements; }
            set
            {
                _resourceElements.Clear();
                // Null assigns an empty set of resources, as JSON without the property would leave
                // it.
                if (value != null)
                    foreach (var r in value)
                        AddResource(r);
            }
        }

        private readonly Dictionary<string, string> _metadata = new Dictionary<string, string>();

        /// <summary>
        /// Read-only in type only; the setter clears and refills, and a duplicate key in the input
        /// throws in AddMetadata.
        /// </summary>
        public IReadOnlyDictionary<string, string> Metadata
        {
            get { return _metadata; }
            set
            {
                var entries = value?.ToList();
                _metadata.Clear();
                if (entries != null)
                    foreach (var kv in entries)
                        AddMetadata(kv.Key, kv.Value);
            }
        }

        #endregion Properties

        #region Methods

        public void AddMetadata(string key, string value)
        {
            // Throws on a duplicate key, like Dictionary.Add.
            _metadata.Add(key, value);
        }

        /// <summary>
        /// Adds an tool.
        /// </summary>
        /// <param name="file">The file.</param>
        public void AddTool(String file)
        {
            _tools.Add(file);
        }

        /// <summary>
        /// Removes the specified tool file.
        /// </summary>
        /// <param name="file">The file.</param>
        public bool RemoveTool(String file)
        {
            // Removes only the first matching entry; duplicates stay.
            return _tools?.Remove(file) ?? false;
        }

        /// <summary>
        /// Adds an component.
        /// </summary>
        /// <param name="file">The file.</param>
        public void AddComponent(String file)
        {
            _components.Add(file);
        }

        /// <summary>
        /// Removes the specified component file.
        /// </summary>
        /// <param name="file">The file.</param>
        public bool RemoveComponent(String file)
        {
            return _components?.Remove(file) ?? false;
        }

        /// <summary>
        /// Adds the resource.
        /// </summary>
        /// <param name="resourceElement">The resource element.</param>
        public void AddResource(ResourceElement resourceElement)
        {
            _resourceElements.Add(resourceElement);
        }

        /// <summary>
        /// Removes the resource.
        /// </summary>
        /// <param name="resourceElement">The resource element.</param>
        public bool RemoveResource(ResourceElement resourceElement)
        {
            return _resourceElements?.Remove(resourceElement) ?? false;
        }

        #endregion Methods
    }

    /// <summary>
    /// Version specific implementation to save or load a project document
    /// </summary>
    public class ProjectDocumentV003 : ProjectDocument
    {
	    #region Constants

		/// <summary>
		/// Older format, kept so existing files still open and can be converted to V200.
		/// </summary>
		public const string FormatVersionString = "0.03";

        #endregion Constants

        #region Lifetime

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectDocumentV003" /> class.
        /// </summary>
        public ProjectDocumentV003()
        {
            FormatVersion = FormatVersionString;
        }

        #endregion Lifetime

        #region Methods
        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            var serializer = new JsonSerializer();

            var document = serializer.Deserialize<ProjectDocumentV003>(jsonReader);

            PropertyMapper.Map(document, this);
        }

        protected override void SaveJsonDocument(JsonWriter jsonWriter)
        {
            var serializer = new JsonSerializer { ContractResolver = new IgnorePropertiesResolver() };
            serializer.Serialize(jsonWriter, this);
        }
        #endregion Methods
    }

    /// <summary>
    /// Version specific implementation to save or load a project document
    /// </summary>
	public class ProjectDocumentV200 : ProjectDocument
	{
		#region Constants

		/// <summary>
		/// Current format version written when saving new documents.
		/// </summary>
		public const string FormatVersionString = "2.00";
		#endregion Constants

		#region Lifetime

		public ProjectDocumentV200()
		{
			FormatVersion = FormatVersionString;
		}

		/// <summary>
		/// Upgrades a 0.03 document; the collection setters copy the entries, so the two documents
		/// keep separate lists.
		/// </summary>
		public ProjectDocumentV200(ProjectDocumentV003 projectToConvert)
		{
			Guid = projectToConvert.Guid;
			PreviewImagePath = projectToConvert.PreviewImagePath;
			Description = projectToConvert.Description;
			CreationDate = projectToConvert.CreationDate;
			ModifiedDate = projectToConvert.ModifiedDate;
			CreationUser = projectToConvert.CreationUser;
			ModifiedUser = projectToConvert.ModifiedUser;
			Tools = projectToConvert.Tools;
			Components = projectToConvert.Components;
			// Resource elements are the same instances in both documents, not copies.
			Resources = projectToConvert.Resources;
			Metadata = projectToConvert.Metadata;
			// Set last so that nothing before it can leave the old version string in place.
			FormatVersion = FormatVersionString;
		}

        #endregion Lifetime

        #region Methods
        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            var serializer = new JsonSerializer();

            // Same pattern as V003: deserialize a temporary copy, then map its properties onto
            // this instance.
            var document = serializer.Deserialize<ProjectDocumentV200>(jsonReader);

            PropertyMapper.Map(document, this);
        }

        protected override void SaveJsonDocument(JsonWriter jsonWriter)
        {
            var serializer = new JsonSerializer { ContractResolver = new IgnorePropertiesResolver() };
            serializer.Serialize(jsonWriter, this);
        }
        #endregion Methods
	}

	/// <summary>
	/// The project document manager to save or load project documents
	/// </summary>
	public class ProjectDocumentManager : DocumentManager<string, ProjectDocument>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectDocumentManager" /> class.
        /// </summary>
        public ProjectDocumentManager()
        {
            Template = new ProjectDocumentTemplate();
        }
    }
}
