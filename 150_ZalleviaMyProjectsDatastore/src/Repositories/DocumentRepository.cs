using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Helpers;
using Zallevia.MyProjects.Datastore.Session;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using NHibernate.Linq;
using System.Data;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.MyProjects.Datastore.Repositories
{
    /// <summary>
    /// DocumentRepository provides access to document type entities.
    /// </summary>
    public class DocumentRepository : ContentRepository<DocumentEntity>, IDocumentRepository
    {
        private static readonly ILog Log = LogManager.GetLogger("DocumentRepository");

        /// <summary>
        /// Instantiates a new DocumentRepository using the given session manager.
        /// </summary>
        /// <param name="sessionManager">ISessionManager instance to provide sessions to the repository.</param>
        /// <param name="criticalRegion">ICriticalRegion instance to handle access to repositories concurrently.</param>
        /// <param name="blobStorage">Optional blob storage instance to decouple handling of blobs from the database.</param>
        public DocumentRepository(ISessionManager sessionManager, ICriticalRegion criticalRegion,
            IBlobStorage blobStorage = null) : base(sessionManager, criticalRegion, blobStorage) {}

        /// <summary>
        /// Returns all DocumentEntities for a given document type, including all associated entities. Returned
        /// DocumentEntity instances, may optionally include the associated content.
        /// </summary>
        /// <param name="documentType">    Document type for which to return all associated DocumentEntity instances.
        ///                                </param>
        /// <param name="getContent">       When true, the associated DocumentEntity.Content will be filled.
        ///                                </param>
        /// 
        /// <returns>
        /// Returns all associated DocumentEntity instances, including associated entities, and may optionally
        /// include the associated content.
        /// </returns>
        public IEnumerable<DocumentEntity> GetByDocumentType(string documentType, bool getContent = true)
        {
            if(Log.IsDebugEnabled)
                Log.Debug("GetByDocumentType(string): IEnumerable<TEntity> - Entered method.");

            List<DocumentEntity> resultList = new List<DocumentEntity>();

            // The result list is passed into the delegate and filled in place, so the method
            // returns only after the critical region has been left.
            CriticalRegion.Invoke(delegate(CriticalRegionState enterState, List<DocumentEntity> resultListTemp)
            {
                using(var session = SessionFactory.OpenSession())
                {
                    // prefetch once instead inside loop
                    var allLocalisedTextEntities = session.Query<LocalisedTextEntity>().ToList();
                    var allProductIdEntities = session.Query<ProductIdentifierEntity>().ToList();
                    
                    var count = 0;
                    var itemsAvailable = true;
                    while(itemsAvailable == true)
                    {
                        try
                        {
                            // Pages are fixed at five rows; page n starts at row n*5, e.g. the
                            // third pass (count 2) skips 10 and takes rows 10 to 14.
                            int skipSize = (count * 5);
                            List<DocumentEntity> resultList2 = new List<DocumentEntity>();

                            if(getContent)
                            {
                                // Both sides are lowercased so the type match is case-insensitive;
                                // a null documentType throws here and is rethrown by the catch.
                                var result = (from d in session.Query<DocumentEntity>()
                                              where d.TypeId.ToLower() == documentType.ToLower()
                                              orderby d.Id
                                              select d).Skip(skipSize);
                                resultList2 = result.Take(5).ToList();

                                foreach (var de in resultList2)
                                {
                                    // Content is read through the same session, so the blob lookup
                                    // shares this connection.
                                    de.Content = GetContent(de.Id, session);
                                    // GetContent returns no buffer for a document row whose blob
                                    // is NULL; such a document is listed without content.
                                    if (de.Content != null)
                                        de.Content.Name = de.Filename;
                                    // LastUpdate is overwritten with the retrieval time, so
                                    // callers never see the stored value in the content branch.
                                    de.LastUpdate = DateTime.UtcNow;
                                }
                            }
                            else
                            {
                                // Avoid the loading of binary blobs
                                var result =
                                    from doc in
                                        (from d in session.Query<DocumentEntity>()
                                         where d.TypeId.ToLower() == documentType.ToLower()
                                         orderby d.Id
                                         select d).Skip(skipSize) // Windows crashes with GetAll<DocumentEntity>()
                                select
                            new DocumentEntity
                            {
                                Id = doc.Id,
                                TypeId = doc.TypeId,
                                CheckSum = doc.CheckSum,
                                DateTime = doc.DateTime,
                                Filename = doc.Filename,
                                Size = doc.Size,
                                LastUpdate = doc.LastUpdate,
                                Version = doc.Version,
                                Url = doc.Url,
                                DocumentLocation = doc.DocumentLocation,
                                IsDeveloperVersion = doc.IsDeveloperVersion,
                                Hash = doc.Hash,
                                Tags = doc.Tags,
                                GroupId = doc.GroupId
                            };
                                resultList2 = result.Take(5).ToList();

                                foreach (var entity in resultList2)
                                {
                                    entity.LocalisedStrings =
                                        allLocalisedTextEntities.Where(ls => ls.Id.Entity == entity.Id).ToHashSet();
                                    entity.ProductIdentifiers =
                                        allProductIdEntities.Where(pid => pid.DocumentId.DocumentId == entity.Id).ToHashSet();
                                    entity.LastUpdate = DateTime.UtcNow;
                                }
                            }

                            resultListTemp.AddRange(resultList2);
                            count += 1;
                        // A short page ends the loop, so a type with exactly 10 matches costs
                        // three queries, the last returning zero rows. Because the page size is
                        // hard-coded here and in both Take(5) calls, all three must change
                        // together.
                        if(resultList2.Count < 5)
                            itemsAvailable = false;

                            // Clearing the session after each page detaches the loaded entities,
                            // so the next page's query does not return tracked instances and the
                            // session cache stays bounded to one page.
                            session.Flush();
                            session.Clear();

                            if(Log.IsInfoEnabled)
                                Log.Info("GetByDocumentType(string): IEnumerable<TEntity> - Retrieved and returned item collection from database.");
                        }
                        catch(Exception ex)
                        {
                            Log.Error("GetByDocumentType(string): IEnumerable<TEntity> - Unable to retrieve items.", ex);
                            throw;
                        }
                    }
                }
            },
            resultList);

            if(Log.IsDebugEnabled)
                Log.Debug("GetByDocumentType(string): IEnumerable<TEntity> - Leaving method.");

            var itemStale = resultList.AsEnumerable();
            return itemStale;
        }

        /// <summary>
        /// Clears all items in this repository.
        /// </summary>
        public override void Clear()
        {
            DoClear();
        }

        /// <summary>
        /// Determines whether entity with given id exists.
        /// </summary>
        /// <param name="id">Id of entity type to search.</param>
        /// <returns>
        /// True, if entity with given id exists; false otherwise.
        /// </returns>
        public override bool Exists(string id)
        {
            if(Log.IsDebugEnabled)
                Log.Debug("Exists(string): bool - Entered method.");

            var result = CriticalRegion.Invoke(delegate(CriticalRegionState enterState)
            {
                using(var session = SessionFactory.OpenSession())
                {
                    try
                    {
                        var matchedDocument = session.CreateCriteria<DocumentEntity>().Add(Restrictions.IdEq(id)).UniqueResult<DocumentEntity>();

                        if(Log.IsInfoEnabled)
                            Log.Info("Exists(string): bool - Completed request.");

                        return matchedDocument != null;
                    }
                    catch(Exception ex)
                    {
                        Log.Error("Exists(string): bool - Unable to complete request.", ex);
                        throw;
                    }
                }
            });

            if(Log.IsDebugEnabled)
                Log.Debug("Exists(string): bool - Leaving method.");

            return result;
        }

        /// <summary>
        /// Get product documents with provided part number and language
        /// </summary>
        /// <param name="partNumber">part number to get documents for</param>
        /// <param name="language">language of product documents</param>
        /// <param name="getContent">if true binary content of an entity will be fetched too</param>
        /// <returns>list of product documents</returns>
        public IEnumerable<DocumentEntity> GetByPartNumberAndLanguage(string partNumber, CultureInfo language, bool getContent = true)
        {
            if (Log.IsDebugEnabled)
                Log.Debug("GetByPartNumberAndLanguage(string, CultureInfo): IEnumerable<DocumentEntity> - Entered method.");

            // Only non-empty, all-digit part numbers are queried; anything else, including null,
            // returns an empty sequence without entering the critical region.
            if (!string.IsNullOrEmpty(partNumber) && partNumber.All(c => char.IsDigit(c)))
                            {
                return CriticalRegion.Invoke(
                    delegate (CriticalRegionState enterState) // Execute block inside critical region
                    {
                        IList<DocumentEntity> resultList = new List<DocumentEntity>();
                        using (var session = SessionFactory.OpenSession())
                        {
                            try
                            {
                                if (getContent)
                                {
                                    // With content requested, no language filtering is applied, so
                                    // language has no effect in this branch.
                                    resultList = (from d in session.Query<DocumentEntity>() where d.ProductIdentifiers.Any(pid => pid.DocumentId.PartNumber == partNumber) select d).ToList();
                                    foreach (var entity in resultList)
                                    {
                                        entity.Content = this.GetContent(entity.Id, session);
                                    }
                                }
                                else
                                {
                                    // Avoid the loading of binary blobs
                                    var result =
                                        from doc in
                                            session.Query<DocumentEntity>()
                                             .Where(d => d.ProductIdentifiers.Any(pid => pid.DocumentId.PartNumber == partNumber))
                                             .Fetch(d => d.LocalisedStrings).Fetch(d => d.ProductIdentifiers)
                                        select new DocumentEntity
                                        {
                                            Id = doc.Id,
                                            TypeId = doc.TypeId,
                                            CheckSum = doc.CheckSum,
                                            DateTime = doc.DateTime,
                                            Filename = doc.Filename,
                                            Size = doc.Size,
                                            LastUpdate = doc.LastUpdate,
                                            Version = doc.Version,
                                            Url = doc.Url,
                                            DocumentLocation = doc.DocumentLocation,
                                            IsDeveloperVersion = doc.IsDeveloperVersion,
                                            Hash = doc.Hash,
                                            Tags = doc.Tags,
                                            GroupId = doc.GroupId
                                        };
                                        resultList = result.ToList();

                                    // The full text and identifier tables are loaded after the
                                    // document query, and matching happens in memory by document
                                    // id.
                                    var allLocalisedTextEntities = session.Query<LocalisedTextEntity>().ToList();
                                    var allProductIdEntities = session.Query<ProductIdentifierEntity>().ToList();

                                    foreach (var entity in resultList)
                                    {
                                        var localisedStringsTemp =
                                            allLocalisedTextEntities.Where(ls => ls.Id.Entity == entity.Id).ToList();

                                        // Text selection falls back in two steps: texts whose
                                        // two-letter language equals the requested one, else the
                                        // English texts, e.g. "de-AT" keeps all "de" entries, and
                                        // if none exist, all "en" entries. A null language keeps
                                        // every text.
                                        if (language != null)
                                        {
                                            var localisedStringsTemp2 = localisedStringsTemp.Where(ls =>
                                                ls.Id.Language.TwoLetterISOLanguageName.Equals(
                                                    language.TwoLetterISOLanguageName)).ToList();

                                            if (!localisedStringsTemp2.Any())
                                            {
                                                // If neither the requested language nor English is
                                                // present, the document ends up with no localised
                                                // strings.
                                                localisedStringsTemp =
                                                    localisedStringsTemp.Where(ls => ls.Id.Language.TwoLetterISOLanguageName.Equals("en")).ToList();
                                            }
                                            else
                                            {
                                                localisedStringsTemp = localisedStringsTemp2;
                                            }
                                        }

                                        entity.LocalisedStrings = localisedStringsTemp.ToHashSet();
                                        entity.ProductIdentifiers =
                                            allProductIdEntities.Where(pid => pid.DocumentId.DocumentId == entity.Id).ToHashSet();
                                        entity.LastUpdate = DateTime.UtcNow;
                                    }

                                    if (language != null)
                                    {
                                        // Documents are dropped afterwards by
                                        // HasLanguageOrDefault, whose rule is defined on the
                                        // entity, not here.
                                        resultList = resultList.ToList().FindAll(f => f.HasLanguageOrDefault(language));
                                    }
                                }
                            }
                            catch(Exception ex)
                            {
                                if (Log.IsErrorEnabled)
                        Log.Error("GetByPartNumberAndLanguage(string, CultureInfo): IEnumerable<DocumentEntity> - ", ex);
                                throw;
                            }
                            finally
                            {
                                // Flush runs whether or not the query failed.
                                session?.Flush(); // If this is a nested transaction, this call will have no effect.
                            }
                        }

                        return resultList;
                    });
            }
            return Enumerable.Empty<DocumentEntity>();
        }

        /// <summary>
        /// Returns the binary content of a document.
        /// </summary>
        /// <param name="guid">Id of the DocumentEntity for which to retrieve the binary content Buffer.</param>
        /// <returns>The content Buffer of the provided object.</returns>
        public Task<IBuffer> GetDocumentAsync(Guid guid)
        {
            return Task.Run(() =>
            {
                // Ids are stored lowercase, so the Guid is converted to the same form before
                // lookup; the read runs on a thread-pool thread.
                return this.GetContent(guid.ToString().ToLower());
            });
        }

        /// <summary>
        /// Returns the sqlite blob searched by the specified Id.
        /// </summary>
        /// <param name="id">The id of the BLOB to load.</param>
        /// <param name="session">Session to be used.</param>
        /// <param name="cmd">Command which was used to specify id, can be used to specify blob parameters.</param>
        /// <param name="reader">open reader to load sqlite blob</param>
        /// <returns>The requested SQLite blob.</returns>
        protected override SQLiteBlob GetSQLiteBlob(string id, NHibernate.ISession session, out SQLiteCommand cmd, out SQLiteDataReader reader)
        {
            SQLiteConnection connection = session.Connection as SQLiteConnection;
            // The command is handed back to the caller through cmd, together with the open reader,
            // so the caller owns disposing both after reading the blob.
            cmd = new SQLiteCommand("SELECT document FROM documents WHERE id=@id", connection);

            cmd.Parameters.AddWithValue("@id", id);
            // SequentialAccess lets the blob be streamed instead of buffered; KeyInfo makes the
            // row id available, which SQLiteBlob needs to open the blob.
            reader = cmd.ExecuteReader(CommandBehavior.KeyInfo | CommandBehavior.SequentialAccess);

            // Returns null both when no row has this id and when the row's document column is
            // NULL.
            if (reader.Read() && !reader.IsDBNull(0))
            {
                // The blob is opened read-only.
                return reader.GetBlob(0, false);
            }

            return null;
        }

        /// <summary>
        /// Sets the empty content used for sqlite to set blob size to specified length. Is called if content isn't specified.
        /// </summary>
        /// <param name="id">Id of the sqlite blob.</param>
        /// <param name="session">Session to be used.</param>
        /// <param name="length">Length of sqlite blob to be set.</param>
        protected override void SetEmptyContent(string id, NHibernate.ISession session, long length)
        {
            SQLiteConnection connection = session.Connection as SQLiteConnection;

            // zeroblob reserves a zero-filled blob of the given byte length, so content can later
            // be written into it incrementally; an unknown id updates no row and raises no error.
            using (SQLiteCommand cmd = new SQLiteCommand("UPDATE documents SET document=zeroblob(@blobsize) WHERE id=@id", connection))
            {
                cmd.Parameters.AddWithValue("@blobsize", length);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sets the SQLite content to 'null'.
        /// </summary>
        /// <param name="id">Id of the entry for which to set the content.</param>
        /// <param name="session">Session to be used.</param>
        protected override void SetNullContent(string id, NHibernate.ISession session)
        {
            SQLiteConnection connection = session.Connection as SQLiteConnection;

            // Setting the column to NULL makes GetSQLiteBlob return null for this id afterwards.
            using (SQLiteCommand cmd = new SQLiteCommand("UPDATE documents SET document=null WHERE id=@id", connection))
            {
                cmd.Parameters.AddWithValue("@id", id);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the document with its localized strings for the requested document id.
        /// </summary>
        /// <param name="documentId">    Document id for which to receive the localized info.</param>
        /// <param name="language">Language to be used.</param>
        /// <returns>Returns the localized document for the requested document id.</returns>
        public DocumentEntity GetLocalized(Guid documentId, CultureInfo language)
        {
            if(Log.IsDebugEnabled)
                Log.Debug("GetLocalized(Guid, CultureInfo): DocumentEntity - Entered method.");

            DocumentEntity result = CriticalRegion.Invoke(delegate(CriticalRegionState enterState, CultureInfo lang)
            {
                using(var session = SessionFactory.OpenSession())
                {
                    try
                    {
                        var criteria = session.CreateCriteria<DocumentEntity>();

                        // Id comparison is case-sensitive in the store, so the Guid is lowercased
                        // to match the stored form.
                        criteria.Add(Restrictions.Eq("Id", documentId.ToString().ToLower())) // case sensitive id
                            .CreateCriteria("LocalisedStrings", JoinType.InnerJoin).Add(
                                Restrictions.Eq("Id.Language", lang));

                        // UniqueResult throws if the join produces more than one row, for example
                        // when several strings exist for that language.
                        var entit =  criteria.UniqueResult<DocumentEntity>();

                        session.Flush();

                        if(Log.IsInfoEnabled)
                            Log.Info("GetLocalised(Guid, CultureInfo): DocumentEntity - Added item and committed transaction.");

                        return entit;

                    }
                    catch(Exception ex)
                    {
                        Log.Error("GetLocalised(Guid, CultureInfo): DocumentEntity - Unable to retrieve document type information for language " + lang.Name + ".", ex);
                        throw;
                    }
                }
            },
            language ?? new CultureInfo("en-US"));

            if(Log.IsDebugEnabled)
                Log.Debug("GetLocalized(Guid, CultureInfo): DocumentEntity - Leaving method.");

            return result;
        }

        /// <summary>
        /// Returns the Count of existing entries within this repository.
        /// </summary>
        public override int Count
        {
            get
            {
                // A blank entity is passed, apparently only so the base class can tell which
                // entity type to count.
                return GetCount(new DocumentEntity());
            }
        }
    }
}
