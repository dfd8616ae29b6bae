/*
 * Declares host-side access to documents: looking up metadata by part number and type id,
 * optionally narrowed by language, opening a document, ensuring offline copies and fetching
 * content.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Documents.Contract.HostService
{

    public interface IDocumentsAccess
    {
        IEnumerable<DocumentMetaData> GetDocumentsMetaData(string partNumber, Guid typeId, string twoLetterIsoLanguageName);

        IEnumerable<DocumentMetaData> GetDocumentsMetaData(string partNumber, Guid typeId);

        bool OpenDocument(DocumentMetaData documentMetaData);

        bool EnsureDocumentsAvailiableOffline(IEnumerable<DocumentMetaData> documents);

        /// <summary>
        /// The result is nullable; a returned Document's Dispose closes its content Stream.
        /// </summary>
        Document? GetDocument(DocumentMetaData documentMetaData);
    }
}
