using System.IO;
using Zallevia.Common.ExtensionMethods;
using Zallevia.FlexDoc;

namespace Zallevia.ToolSuite.Core.FlexDoc
{
    /// <summary> Base class for a FlexDoc document manager.</summary>
    /// <typeparam name="TDocumentType">The <see cref="FlexDoc"/> document type the template supports.</typeparam>
    public abstract class DocumentManager<TDocumentType> where TDocumentType : JsonDocument
    {
        /// <summary>
        /// The <see cref="FlexDocTemplate"/> used by the <see cref="DocumentManager"/> deriver to open and save <see cref="FlexDoc"/> documents.
        /// </summary>
        protected JsonDocumentTemplate<TDocumentType> Template                                              { get; set; }

        /// <summary> Opens an existing <see cref="FlexDoc"/> document.</summary>
        /// <param name="stream">The stream containing the <see cref="FlexDoc"/> document in text form.</param>
        /// <returns>The opened <see cref="FlexDoc"/> document.</returns>
        public virtual TDocumentType OpenDocument(Stream stream)
        {
            // The template chooses the concrete document type from the stream's FormatVersion
            // before reading it.
            return this.Template.OpenDocument(stream);
        }
    }
}
