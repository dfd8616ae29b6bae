/*
 * JSON template for component documents whose constructor registers a ComponentDocumentV002
 * instance under the version key "0.02".
 */
namespace Zallevia.Documents.ComponentProject
{
    public class ComponentDocumentTemplate : Zallevia.FlexDoc.JsonDocumentTemplate<ComponentDocument>
    {
        public ComponentDocumentTemplate()
        {
            RegisterDocument("0.02", new ComponentDocumentV002());
        }

    }
}
