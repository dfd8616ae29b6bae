/*
 * Maps the format version strings "0.03" and "2.00" to an instance of the document class that
 * handles each.
 */
using Zallevia.FlexDoc;

namespace Zallevia.Documents.SuiteProject
{
    public class ProjectDocumentTemplate : JsonDocumentTemplate<ProjectDocument>
    {
        public ProjectDocumentTemplate()
        {
            RegisterDocument("0.03", new ProjectDocumentV003());
            RegisterDocument("2.00", new ProjectDocumentV200());
        }
    }
}
