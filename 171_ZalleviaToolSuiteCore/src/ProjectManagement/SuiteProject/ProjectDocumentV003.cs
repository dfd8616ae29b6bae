using Zallevia.ToolSuite.Core.ProjectManagement.ProjectModelBase;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Zallevia.ToolSuite.Core.ProjectManagement.SuiteProject
{
    /// <summary>
    /// The document version 0.03.
    /// </summary>
    /// 
    /// <remarks>
    /// Used in tool suite until version 2.11.
    /// </remarks>
    public class ProjectDocumentV003 : ProjectDocument
    {
        /// <summary>
        /// Initialisiert a new instance of the <see cref="ProjectDocumentV003"/> class.
        /// </summary>
        public ProjectDocumentV003()
        {
            FormatVersion = "0.03";
        }

        /// <summary>
        /// Deserializes into a temporary instance and copies its properties onto this one.
        /// </summary>
        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            var jsonSerializer = new JsonSerializer();
            var project = jsonSerializer.Deserialize<ProjectDocumentV003>(jsonReader);

            // Mapping the JSON properties
            PropertyMapper.Map(project, this);
        }

        /// <summary>
        /// Serializes this instance with a resolver that leaves some properties out of the JSON.
        /// </summary>
        protected override void SaveJsonDocument(JsonWriter jsonWriter)
        {
            JsonSerializer jsonSerializer = new JsonSerializer();
            jsonSerializer.ContractResolver = new IgnorePropertiesResolver();
            jsonSerializer.Serialize(jsonWriter, this);
        }
    }
}
