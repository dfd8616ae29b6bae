/*
 * Version 2.00 of the project document: it sets its format version, can be built from a version
 * 0.03 document by copying each property, and reads and writes itself as JSON with Json.NET.
 */
using Zallevia.ToolSuite.Core.ProjectManagement.ProjectModelBase;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Zallevia.ToolSuite.Core.ProjectManagement.SuiteProject
{
    /// <summary>
    /// The document version 2.00.
    /// </summary>
    /// 
    /// <remarks>
    /// Used in tool suite from version 2.12
    /// </remarks>
    public class ProjectDocumentV200 : ProjectDocument
    {
        /// <summary>
        /// Initialisiert a new instance of the <see cref="ProjectDocumentV200"/> class.
        /// </summary>
        public ProjectDocumentV200()
        {
            FormatVersion = "2.00";
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so FormatVersion is set at its
        /// end. The collection setters clear this document's own lists and re-add each item, so
        /// Tools, Components and Metadata live in separate collections, while the resource elements
        /// are the same objects as in the source.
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
            Resources = projectToConvert.Resources;
            Metadata = projectToConvert.Metadata;
            FormatVersion = "2.00";
        }

        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            var jsonSerializer = new JsonSerializer();
            // Deserializing yields a separate instance, which PropertyMapper.Map then uses as the
            // source for this document.
            var project = jsonSerializer.Deserialize<ProjectDocumentV200>(jsonReader);

            // Mapping the JSON properties
            PropertyMapper.Map(project, this);
        }

        protected override void SaveJsonDocument(JsonWriter jsonWriter)
        {
            JsonSerializer jsonSerializer = new JsonSerializer();
            jsonSerializer.ContractResolver = new IgnorePropertiesResolver();
            jsonSerializer.Serialize(jsonWriter, this);
        }
    }
}
