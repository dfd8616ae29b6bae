/*
 * Declares queries for document entities by document type, by part number with language, and for
 * one localised document by type id.
 */
namespace Zallevia.MyProjects.Datastore.Repositories
{
	using Entities;
	using System.Collections.Generic;
	using System.Globalization;

	/// <summary>
	///	Represents a document repository.
	/// </summary>
	public interface IDocumentsRepository : IRepository<string, DocumentEntity>
	{
        IEnumerable<DocumentEntity> GetByDocumentType(string documentType, bool getContent = true);

        IEnumerable<DocumentEntity> GetByPartNumberAndLanguage(string partNumber, CultureInfo language, bool getContent = true);

        DocumentEntity GetLocalised(System.Guid typeId, CultureInfo language);
    }
}
