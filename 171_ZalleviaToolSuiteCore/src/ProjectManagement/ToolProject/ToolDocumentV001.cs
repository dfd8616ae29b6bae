using Zallevia.ToolSuite.Core.ProjectManagement.ProjectModelBase;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Zallevia.ToolSuite.Core.ProjectManagement.ToolProject
{
    /// <summary>
    /// The tool project document version 0.01.
    /// </summary>
    public class ToolDocumentV001 : ToolDocument
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ToolDocumentV001()
        {
            FormatVersion = "0.01";
        }

        /// <summary>
        /// Deserializes into a temporary instance and copies its properties onto this one, because
        /// the instance itself cannot be replaced while reading.
        /// </summary>
        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            var jsonSerializer = new JsonSerializer();
            var tool = jsonSerializer.Deserialize<ToolDocumentV001>(jsonReader);

            // Mapping the JSON properties
            // The mapping is necessary for the Manifest, because the ToolDocument object will be used there
            PropertyMapper.Map(tool, this);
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
