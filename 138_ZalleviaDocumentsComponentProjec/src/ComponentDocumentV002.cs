/*
 * Component document for format "0.02": it opens by deserializing JSON into a new instance and
 * mapping that onto itself, and saves by serializing itself through a custom contract resolver.
 */
using Zallevia.Documents.ProjectModelBase;
using Newtonsoft.Json;

namespace Zallevia.Documents.ComponentProject
{
    public class ComponentDocumentV002 : ComponentDocument
    {
        public ComponentDocumentV002()
        {
            FormatVersion = "0.02";
        }

        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            var ser = new JsonSerializer();
            // Deserialize returns a separate object, so its values must be carried over onto this
            // instance.
            var doc = ser.Deserialize<ComponentDocumentV002>(jsonReader);
            PropertyMapper.Map(doc, this);
        }

        protected override void SaveJsonDocument(JsonWriter jsonWriter)
        {
            // IgnorePropertiesResolver, not the default contract, decides which properties are
            // written.
            var ser = new JsonSerializer() { ContractResolver = new IgnorePropertiesResolver() };
            ser.Serialize(jsonWriter, this);
        }
    }

}
