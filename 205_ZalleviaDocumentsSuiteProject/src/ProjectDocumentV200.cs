/*
 * Handles the version 2.00 project format: it reads and writes JSON the same way as the 0.03 class
 * and can also be built from a loaded 0.03 document by copying every shared field.
 */
using Newtonsoft.Json;

using Zallevia.Documents.ProjectModelBase;
using Zallevia.FlexDoc;

namespace Zallevia.Documents.SuiteProject
{
    public class ProjectDocumentV200 : ProjectDocument
    {
        public ProjectDocumentV200()
        {
            FormatVersion = "2.00";
        }

        /// <summary>
        /// This constructor does not chain to the default one, so it sets FormatVersion itself at
        /// the end, and the 0.03 source object is left unchanged.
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
            // Each collection setter clears this instance's collection and adds the source items
            // one by one, so the two documents end up holding separate lists and dictionaries.
            Tools = projectToConvert.Tools;
            Components = projectToConvert.Components;
            Resources = projectToConvert.Resources;
            Metadata = projectToConvert.Metadata;
            FormatVersion = "2.00";
        }
        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            var serializer = new JsonSerializer();
            var project = serializer.Deserialize<ProjectDocumentV200>(jsonReader);
            PropertyMapper.Map(project, this);
        }

        protected override void SaveJsonDocument(JsonWriter jsonWriter)
        {
            var serializer = new JsonSerializer { ContractResolver = new IgnorePropertiesResolver() };
            serializer.Serialize(jsonWriter, this);
        }
    }
}
