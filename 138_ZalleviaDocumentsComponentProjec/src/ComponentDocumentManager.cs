/*
 * Document manager for component documents keyed by string, given a ComponentDocumentTemplate as
 * its template on construction.
 */
namespace Zallevia.Documents.ComponentProject
{
    public class ComponentDocumentManager : Zallevia.FlexDoc.DocumentManager<string, ComponentDocument>
    {
        public ComponentDocumentManager()
        {
            Template = new ComponentDocumentTemplate();
        }


    }
}
