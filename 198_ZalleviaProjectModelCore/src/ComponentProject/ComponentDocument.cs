using System;
using Newtonsoft.Json;
using Zallevia.FlexDoc;
using Zallevia.ProjectModel.Core.ProjectModelBase;

namespace Zallevia.ProjectModel.Core.ComponentProject
{
    /// <summary>
    /// Template to create and open component documents
    /// </summary>
    public class ComponentDocumentTemplate : JsonDocumentTemplate<ComponentDocument>
    {
        public ComponentDocumentTemplate()
        {
            RegisterDocument(ComponentDocumentV002.FormatVersionString, new ComponentDocumentV002());
        }
    }

    /// <summary>
    /// Base component document class
    /// </summary>
    public abstract class ComponentDocument : ProjectElementDocument
    {
        /// <summary>
        /// The instance guid of the component; its folder in the project is named after it.
        /// </summary>
        public Guid InstanceGuid { get; set; }
    }

    /// <summary>
    /// The component document manager to save or load component documents
    /// </summary>
    public class ComponentDocumentManager : DocumentManager<string, ComponentDocument>
    {
        public ComponentDocumentManager()
        {
            Template = new ComponentDocumentTemplate();
        }
    }

    /// <summary>
    /// Version specific implementation to save or load a component document
    /// </summary>
    public class ComponentDocumentV002 : ComponentDocument
    {
        public const string FormatVersionString = "0.02";

        public ComponentDocumentV002()
        {
            FormatVersion = FormatVersionString;
        }

        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            var document = new JsonSerializer().Deserialize<ComponentDocumentV002>(jsonReader);
            PropertyMapper.Map(document, this);
        }

        protected override void SaveJsonDocument(JsonWriter jsonWriter)
        {
            var serializer = new JsonSerializer { ContractResolver = new IgnorePropertiesResolver() };
            serializer.Serialize(jsonWriter, this);
        }
    }
}
