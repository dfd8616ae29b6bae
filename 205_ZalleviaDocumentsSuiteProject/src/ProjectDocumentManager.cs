/*
 * Ties string-keyed project documents to a template that chooses the class for each format
 * version.
 */
using Zallevia.FlexDoc;

namespace Zallevia.Documents.SuiteProject
{
    public class ProjectDocumentManager : DocumentManager<string, ProjectDocument>
    {
        public ProjectDocumentManager()
        {
            Template = new ProjectDocumentTemplate();
        }
    }
}
