/*
 * Document repository that adds lookups by document type and by part number with culture, each
 * with an optional getContent flag that is true by default, plus one localised document by type
 * id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.MyProjects.Datastore.Entities;

namespace Zallevia.MyProjects.Datastore.Repositories
{
    public interface IDocumentRepository : IRepository<DocumentEntity>
    {
        IEnumerable<DocumentEntity> GetByDocumentType(string documentType, bool getContent = true);
        IEnumerable<DocumentEntity> GetByPartNumberAndLanguage(string partNumber, CultureInfo language, bool getContent = true);
        DocumentEntity GetLocalized(Guid typeId, CultureInfo language);
    }
}
