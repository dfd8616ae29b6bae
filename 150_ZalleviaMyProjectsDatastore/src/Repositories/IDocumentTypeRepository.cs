using System;
using System.Collections.Generic;
using System.Globalization;

using Zallevia.MyProjects.Datastore.Entities;

namespace Zallevia.MyProjects.Datastore.Repositories
{
	/// <summary>
	/// The document type repository interface.
	/// </summary>
	public interface IDocumentTypeRepository : IRepository<string, DocumentTypeEntity>
	{
		/// <summary>
		/// Saves the or update a collection of entities.
		/// </summary>
		/// <param name="documentTypeEntities">The document type entities to be saved/updated.</param>
		void SaveOrUpdateMany(IEnumerable<DocumentTypeEntity> documentTypeEntities);

		/// <summary>
		/// Gets the existing entity by language.
		/// </summary>
		/// <param name="language">The language this call is requesting.</param>
		IEnumerable<DocumentTypeEntity> GetByLanguage(CultureInfo language = null);

		/// <summary>
		/// Gets the localised entity.
		/// </summary>
		/// <param name="typeId">The type identifier.</param>
		/// <param name="language">The language.</param>
		/// <returns>The document type entity.</returns>
		DocumentTypeEntity GetLocalised(Guid typeId, CultureInfo language);
	}
}
