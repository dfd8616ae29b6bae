using System;
using System.Collections.Generic;
using System.Globalization;

using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Session;

using log4net;

using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;

namespace Zallevia.MyProjects.Datastore.Repositories
{
	/// <summary>
	/// The document type repository.
	/// </summary>
	public class DocumentTypeRepository : RepositoryBase<string, DocumentTypeEntity>, IDocumentTypeRepository
	{
		/// <summary>
		/// The logger for the document type repository.
		/// </summary>
		private static readonly ILog Log = LogManager.GetLogger(nameof(DocumentTypeRepository));

		/// <summary>
		/// Initialises a new instance of the <see cref="DocumentTypeRepository"/> class.
		/// </summary>
		/// <param name="sessionManager">The session manager.</param>
		public DocumentTypeRepository(ISessionManager sessionManager)
			: base(sessionManager)
		{
		}

		/// <inheritdoc />
		public override void Clear()
		{
			DoClear(new DocumentTypeEntity());
		}

		/// <inheritdoc />
		public override int Count
		{
			get { return GetCount(new DocumentTypeEntity()); }
		}

		/// <inheritdoc />
		public void SaveOrUpdateMany(IEnumerable<DocumentTypeEntity> documentTypeEntities)
		{
			if (Log.IsDebugEnabled)
			{
				Log.Debug("SaveOrUpdateMany(IEnumerable<DocumentTypeEntity>): void - Entered method.");
			}

			// All entities share one session and one transaction, so the whole batch commits
			// together or rolls back together.
			using (var session = sessionFactory.OpenSession())
			{
				using (var transaction = session.BeginTransaction())
				{
					try
					{
						foreach (DocumentTypeEntity documentTypeEntity in documentTypeEntities)
						{
							session.SaveOrUpdate(documentTypeEntity);
						}

						transaction.Commit();

						if (Log.IsInfoEnabled)
						{
							Log.Info("SaveOrUpdateMany(IEnumerable<DocumentTypeEntity>): void - Added item and committed transaction.");
						}
					}
					catch (Exception exception)
					{
						// The sequence is interpolated with its default ToString, which gives its
						// type name rather than its items.
						Log.Error($"SaveOrUpdateMany(IEnumerable<DocumentTypeEntity>): void - Unable to persist {documentTypeEntities}. Rolling back transaction.", exception);
						transaction.Rollback();
						throw;
					}
				}
			}

			if (Log.IsDebugEnabled)
			{
				Log.Debug("SaveOrUpdateMany(IEnumerable<DocumentTypeEntity>): void - Leaving method.");
			}
		}

		/// <inheritdoc />
		public IEnumerable<DocumentTypeEntity> GetByLanguage(CultureInfo language = null)
		{
			if (Log.IsDebugEnabled)
			{
				Log.Debug("GetByLanguage(CultureInfo): IEnumerable<DocumentTypeEntity> - Entered method.");
			}

			// The language defaults to en-GB; the query below loads only document types that have
			// a localised string in that language.
			language = language ?? new CultureInfo("en-GB");
			IList<DocumentTypeEntity> entities;

			// Open a session.
			using (ISession session = sessionFactory.OpenSession())
			{
				try
				{
					// Every read stamps LastUpdate on each loaded row, so even a read writes to every
					// loaded row.
					entities = session.CreateCriteria<DocumentTypeEntity>()
						.CreateCriteria(nameof(DocumentTypeEntity.LocalisedStrings), NHibernate.SqlCommand.JoinType.InnerJoin)
						.Add(Restrictions.Eq("Id.Language", language))
						.SetResultTransformer(NHibernate.Transform.Transformers.DistinctRootEntity)
						.List<DocumentTypeEntity>();

					foreach (DocumentTypeEntity entity in entities)
					{
						entity.LastUpdate = DateTime.UtcNow;
					}

					// Explicitly flush the session
					session.Flush();

					if (Log.IsInfoEnabled)
					{
						Log.Info("GetByLanguage(CultureInfo): IEnumerable<DocumentTypeEntity> - Added item and committed transaction.");
					}
				}
				catch (Exception exception)
				{
					Log.Error($"GetByLanguage(CultureInfo): IEnumerable<DocumentTypeEntity> - Unable to retrieve document type information for language {language.Name}.", exception);
					throw;
				}
			}

			if (Log.IsDebugEnabled)
			{
				Log.Debug("GetByLanguage(CultureInfo): IEnumerable<DocumentTypeEntity> - Leaving method.");
			}

			return entities;
		}

		/// <inheritdoc />
		public DocumentTypeEntity GetLocalised(Guid typeId, CultureInfo language = null)
		{
			if (Log.IsDebugEnabled)
			{
				Log.Debug("GetLocalised(Guid, CultureInfo): DocumentTypeEntity - Entered method.");
			}

			// This default is en-US while GetByLanguage defaults to en-GB, so a call with no
			// language can find a row here and none there, or the reverse.
			language = language ?? new CultureInfo("en-US");
			DocumentTypeEntity entity;

			using (var session = sessionFactory.OpenSession())
			{
				try
				{
					ICriteria criteria = session.CreateCriteria<DocumentTypeEntity>();

					// Select the document type by Id and join to the inner localised string with a specific language identifier.
					criteria
						.Add(Restrictions.Eq(nameof(DocumentTypeEntity.Id), typeId.ToString().ToLower()))
						.CreateCriteria(nameof(DocumentTypeEntity.LocalisedStrings), NHibernate.SqlCommand.JoinType.InnerJoin)
						.Add(Restrictions.Eq("Id.Language", language));

					// Get the unique result.
					entity = criteria.UniqueResult<DocumentTypeEntity>();

					// UniqueResult returns null when no row matches the id and language, and then
					// null is returned; it throws if more than one row matches.
					if (entity != null)
					{
						entity.LastUpdate = DateTime.UtcNow;
					}

					// Explicitly flush the session
					session.Flush();

					if (Log.IsInfoEnabled)
					{
						Log.Info("GetLocalised(Guid, CultureInfo): DocumentTypeEntity - Added item and committed transaction.");
					}
				}
				catch (Exception exception)
				{
					Log.Error($"GetLocalised(Guid, CultureInfo): DocumentTypeEntity - Unable to retrieve document type information for language {language.Name}.", exception);
					throw;
				}
			}

			if (Log.IsDebugEnabled)
			{
				Log.Debug("GetLocalised(Guid, CultureInfo): DocumentTypeEntity - Leaving method.");
			}

			return entity;
		}
	}
}
