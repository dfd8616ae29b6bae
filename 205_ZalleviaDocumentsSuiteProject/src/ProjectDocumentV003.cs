/*
 * Reads and writes the version 0.03 project format as JSON with the Newtonsoft serializer, using
 * the fields shared through ProjectDocument.
 */
using Newtonsoft.Json;

using Zallevia.Documents.ProjectModelBase;

namespace Zallevia.Documents.SuiteProject
{
    public class ProjectDocumentV003 : ProjectDocument
    {
        public ProjectDocumentV003()
        {
            FormatVersion = "0.03";
        }

        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            var serializer = new JsonSerializer();
            // Deserialize builds a separate object, so its values reach this instance only through
            // PropertyMapper.Map.
            var project = serializer.Deserialize<ProjectDocumentV003>(jsonReader);
            PropertyMapper.Map(project, this);
        }

        protected override void SaveJsonDocument(JsonWriter jsonWriter)
        {
            var serializer = new JsonSerializer { ContractResolver = new IgnorePropertiesResolver() };
            serializer.Serialize(jsonWriter, this);
        }
    }
}
