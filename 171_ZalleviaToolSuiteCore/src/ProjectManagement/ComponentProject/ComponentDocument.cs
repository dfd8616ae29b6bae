using System;
using Zallevia.ToolSuite.Core.FlexDoc;
using Zallevia.ToolSuite.Core.ProjectManagement.ProjectModelBase;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.ProjectManagement.ComponentProject
{
    /// <summary>
    /// DocumentType for the 'Component' ProjectElementDocument. Derived classes are the actual document formats with different versions.
    /// </summary>
    public abstract class ComponentDocument : ProjectElementDocument
    {
        /// <summary>
        /// Gets or sets the unique instance guid of this project export.
        /// </summary>
        /// <value>
        /// The unique instance guid of this project export.
        /// </value>
        public Guid InstanceGuid { get; set; }
    }

    /// <summary>
    /// DocumentManger for the 'Component' ProjectElementDocument. Session internal management of documents and conversion (partial deserialization).
    /// </summary>
    public class ComponentDocumentManager : DocumentManager<ComponentDocument>
    {
        /// <summary>
        /// Sets up the document template with the registered project documents.
        /// </summary>
        public ComponentDocumentManager()
        {
            Template = new ComponentDocumentTemplate();
        }
    }

    /// <summary>
    /// DocumentTemplate for the 'Component' ProjectElementDocument. Creation of new documents and contains a mapping from document format string to document type.
    /// </summary>
    public class ComponentDocumentTemplate : JsonDocumentTemplate<ComponentDocument>
    {
        /// <summary>
        /// Sets up the document template with the registered project documents.
        /// </summary>
        public ComponentDocumentTemplate()
        {
            // Format strings map to concrete document types; a new format version needs its own
            // registration here.
            RegisterDocument("0.02", new ComponentDocumentV002());
        }
    }

    /// <summary>
    /// Concrete ProjectDocument for a format version 0.02.
    /// </summary>
    public class ComponentDocumentV002 : ComponentDocument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentDocumentV002"/> class.
        /// </summary>
        public ComponentDocumentV002()
        {
            // The version string must equal the key it is registered under in
            // ComponentDocumentTemplate.
            FormatVersion = "0.02";
        }

        /// <summary>
        /// Handles document specific logic (project information deserialization).
        /// </summary>
        /// <param name="jsonReader"></param>
        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            // use default json serializer
            var projectDocumentV002 = new JsonSerializer().Deserialize<ComponentDocumentV002>(jsonReader);

            // map properties
            PropertyMapper.Map(projectDocumentV002, this);
        }

        /// <summary>
        /// Handles document specific logic (project information serialization).
        /// </summary>
        /// <param name="jsonWriter"></param>
        protected override void SaveJsonDocument(JsonWriter jsonWriter)
        {
            // IgnorePropertiesResolver controls which properties are written to the saved
            // document.
            var jsonSerializer = new JsonSerializer { ContractResolver = new IgnorePropertiesResolver() };
            jsonSerializer.Serialize(jsonWriter, this);
        }
    }
}
