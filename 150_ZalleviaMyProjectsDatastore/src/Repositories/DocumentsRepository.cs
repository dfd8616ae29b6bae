/*
 * Stores and reads document entities through NHibernate sessions, and keeps each document's binary
 * content in the document column of the SQLite documents table, which is read and written directly
 * through ADO.NET blob handles. Query methods open their own session and load document metadata
 * with LINQ or Criteria. They then either attach content through GetDocument on the same session,
 * or attach localised strings and product identifiers filtered in memory from whole-table lists.
 * Saving goes through OnEntitySaved, which calls SetDocument after the base save. SetDocument only
 * updates an existing row, so the row must be present by then. Content access needs the session's
 * connection to be a SQLiteConnection; otherwise reads return null and writes do nothing.
 */
using Zallevia.Cloud.Interfaces;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.SqlCommand;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Session;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Datastore.Repositories
{
    using System.Data.SQLite;

    /// <summary>
    /// Class DocumentsRepository.
    /// Implements the <see cref="RepositoryBase{System.String, DocumentEntity}" />
    /// Implements the <see cref="IDocumentsRepository" />
    /// </summary>
    /// <seealso cref="RepositoryBase{System.String, DocumentEntity}" />
    /// <seealso cref="IDocumentsRepository" />
    public class DocumentsRepository : RepositoryBase<string, DocumentEntity>, IDocumentsRepository
    {
        /// <summary>
        /// Shared by all instances; every public method checks the level before logging so message
        /// strings are only built when that level is on.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DocumentsRepository");

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentsRepository" /> class.
        /// </summary>
        /// <param name="sessionManager">The session manager.</param>
        public DocumentsRepository(ISessionManager sessionManager) : base(sessionManager)
        {
        }

        /// <summary>
        /// Gets all documents for a particular <see cref="DocumentEntity.TypeId" />.
        /// </summary>
        /// <param name="documentType">Type of the document.</param>
        /// <param name="getContent">whether to fetch the document contents.</param>
        /// <returns>IEnumerable&lt;DocumentEntity&gt;.</returns>
        public IEnumerable<DocumentEntity> GetByDocumentType(string documentType, bool getContent = true)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetByDocumentType(string): IEnumerable<TEntity> - Entered method.");
            }

            // Collects every page; it is returned only after the loop finishes, so a failure on
            // any page discards the pages already gathered.
            var entities = new List<DocumentEntity>();

            // One session serves all pages, and the whole-table lists below are loaded once per
            // call rather than once per page.
            using (var session = this.sessionFactory.OpenSession())
            {
                // Page index, not a row count: each pass reads up to five rows starting at offset
                // * 5.
                var offset = 0;
                var doGetDocuments = true;
                // Loaded in full and filtered per entity in memory in the branch without content,
                // so a call touches every localised string and product identifier row.
                var localisedStrings = session.Query<LocalisedTextEntity>().ToList();
                var productIdentifiers = session.Query<ProductIdentifierEntity>().ToList();
                while (doGetDocuments)
                {
                    try
                    {
                        // For example, offset 2 gives skip 10, which selects the 11th to 15th
                        // matching rows in Id order; ordering by Id keeps pages from overlapping
                        // or skipping rows.
                        var skip = offset * 5;

                        // Both branches match TypeId case-insensitively by lowering both sides.
                        // Without content, a new DocumentEntity is projected from scalar columns
                        // only, so Document, LocalisedStrings and ProductIdentifiers stay unset
                        // until filled below.
                        var foundEntities = getContent
                            ? session.Query<DocumentEntity>()
                                .Where(dt => dt.TypeId.ToLower() == documentType.ToLower()).OrderBy(dt => dt.Id).Skip(skip).Take(5).ToList()
                            : session.Query<DocumentEntity>()
                                .Where(dt => dt.TypeId.ToLower() == documentType.ToLower()).OrderBy(dt => dt.Id).Skip(skip)
                                .Select(d => new DocumentEntity
                                {
                                    GroupId = d.GroupId,
                                    Id = d.Id,
                                    TypeId = d.TypeId,
                                    CheckSum = d.CheckSum,
                                    DateTime = d.DateTime,
                                    Filename = d.Filename,
                                    Size = d.Size,
                                    LastUpdate = d.LastUpdate,
                                    Version = d.Version,
                                    Url = d.Url,
                                    DocumentLocation = d.DocumentLocation,
                                    IsDeveloperVersion = d.IsDeveloperVersion,
                                    Hash = d.Hash,
                                    Tags = d.Tags,
                                })
                                .Take(5).ToList();
                        foreach (var entity in foundEntities)
                        {
                            if (getContent)
                            {
                                // Content comes from a raw blob read on this session's connection
                                // and is null when that connection is not SQLite or no row
                                // matches.
                                entity.Document = GetDocument(session, entity.Id);
                            }
                            else
                            {
                                // Matches on the document id held in the localised text's
                                // composite key.
                                entity.LocalisedStrings =
                                    localisedStrings
                                        .Where(ls => ls.Id.Entity == entity.Id).ToHashSet();

                                entity.ProductIdentifiers =
                                    productIdentifiers
                                        .Where(pid => pid.DocumentId.DocumentId == entity.Id).ToHashSet();
                            }

                            // Overwrites the stored LastUpdate with the current UTC time on each
                            // returned entity, in both branches.
                            entity.LastUpdate = DateTime.UtcNow;
                        }

                        entities.AddRange(foundEntities);

                        // A short page ends the loop. With exactly 10 matching documents, pages 0
                        // and 1 are full, and page 2 returns none and stops, so one extra empty
                        // query is made.
                        if (foundEntities.Count < 5)
                        {
                            doGetDocuments = false;
                        }
                        offset += 1;

                        // Flush pushes any pending changes on tracked entities; Clear then
                        // detaches them so the session cache does not grow with every page.
                        // Entities already added to the list remain usable as detached objects.
                        session.Flush();
                        session.Clear();

                        if (Log.IsInfoEnabled)
                        {
                            Log.Info("GetByDocumentType(string): IEnumerable<TEntity> - Retrieved and returned item collection from database.");
                        }
                    }
                    catch (Exception exception)
                    {
                        // Logged with the exception and rethrown unchanged, so callers see the
                        // original error and stack.
                        Log.Error("GetByDocumentType(string): IEnumerable<TEntity> - Unable to retrieve items.", exception);
                        throw;
                    }
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetByDocumentType(string): IEnumerable<TEntity> - Leaving method.");
            }

            return entities.AsEnumerable();
        }

        /// <summary>
        /// Clears all of this type of data from this repository. Will not clear any joined entities.
        /// </summary>
        public override void Clear()
        {
            // Removal itself is done by the base helper, which receives a fresh instance; Count
            // uses the same pattern with GetCount.
            DoClear(new DocumentEntity());
        }

        /// <summary>
        /// Determines whether the entity with the specified Id exists.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>True if an item with that Id exists. False otherwise.</returns>
        public override bool Exists(string id)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Exists(string): bool - Entered method.");
            }

            var found = false;

            using (var session = this.sessionFactory.OpenSession())
            {
                try
                {
                    // Loads the whole entity by primary key just to test for it; UniqueResult
                    // yields null when no row matches, which makes found false.
                    var entity = session.CreateCriteria<DocumentEntity>().Add(Restrictions.IdEq(id)).UniqueResult() as DocumentEntity;

                    found = entity != null;

                    if (Log.IsInfoEnabled)
                    {
                        Log.Info("Exists(string): bool - Completed request.");
                    }
                }
                catch (Exception exception)
                {
                    Log.Error("Exists(string): bool - Unable to complete request.", exception);
                    throw;
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Exists(string): bool - Leaving method.");
            }

            return found;
        }

        /// <summary>
        /// Gets the documents for this connection by part number.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <param name="language">The language to filter by, or null for all languages.</param>
        /// <param name="getContent">whether to fetch the document contents.</param>
        /// <returns>IEnumerable&lt;DocumentEntity&gt;.</returns>
        public IEnumerable<DocumentEntity> GetByPartNumberAndLanguage(string partNumber, CultureInfo language, bool getContent = true)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetByPartNumberAndLanguage(string, CultureInfo): IEnumerable<DocumentEntity> - Entered method.");
            }

            IList<DocumentEntity> entities = new List<DocumentEntity>();

            // Only a non-empty, all-digit part number is queried; for example "12A" or "" returns
            // the empty list without opening a session. char.IsDigit also accepts non-ASCII
            // decimal digits.
            if (!string.IsNullOrEmpty(partNumber) && partNumber.All(char.IsDigit))
            {
                using (var session = this.sessionFactory.OpenSession())
                {
                    try
                    {
                        if (getContent)
                        {
                            // Selects documents with at least one product identifier whose
                            // PartNumber equals the argument exactly.
                            entities = session.Query<DocumentEntity>()
                                .Where(d => d.ProductIdentifiers
                                    .Any(pid => pid.DocumentId.PartNumber == partNumber)).ToList();

                            foreach (var entity in entities)
                            {
                                entity.Document = GetDocument(session, entity.Id);
                            }

                            if (language != null)
                            {
                                // Runs after contents are read, so content is read for every
                                // part-number match, including documents that this filter then
                                // drops.
                                entities = entities.ToList().FindAll(f => f.HasLanguageOrDefault(language));
                            }
                        }
                        else
                        {
                            // Projects scalar columns into new entities, as in GetByDocumentType;
                            // the collections are then filled by hand from the lists loaded below.
                            entities = session.Query<DocumentEntity>()
                                .Where(d => d.ProductIdentifiers
                                    .Any(pid => pid.DocumentId.PartNumber == partNumber))
                                .Fetch(d => d.LocalisedStrings)
                                .Fetch(d => d.ProductIdentifiers)
                                .Select(d =>
                                        new DocumentEntity
                                        {
                                            CheckSum = d.CheckSum,
                                            DateTime = d.DateTime,
                                            DocumentLocation = d.DocumentLocation,
                                            Filename = d.Filename,
                                            GroupId = d.GroupId,
                                            Id = d.Id,
                                            IsDeveloperVersion = d.IsDeveloperVersion,
                                            Hash = d.Hash,
                                            Tags = d.Tags,
                                            LastUpdate = d.LastUpdate,
                                            Size = d.Size,
                                            TypeId = d.TypeId,
                                            Url = d.Url,
                                            Version = d.Version
                                        }).ToList();

                            // Both whole tables are loaded and matched per document in memory.
                            var localisedStrings = session.Query<LocalisedTextEntity>().ToList();
                            var productIdentifiers = session.Query<ProductIdentifierEntity>().ToList();

                            foreach (var entity in entities)
                            {
                                var localised = localisedStrings
                                        .Where(ls => ls.Id.Entity == entity.Id).ToList();

                                if (language != null)
                                {
                                    // Matches on the two-letter language code only, so a request
                                    // for fr-CA keeps strings stored for fr-FR as well.
                                    var lang = localised.Where(ls => ls.Id.Language.TwoLetterISOLanguageName.Equals(language.TwoLetterISOLanguageName)).ToList();

                                    // Falls back to English strings when none match. For example,
                                    // a request for de on a document with en and fr strings keeps
                                    // only en. If no English strings exist either, the set ends up
                                    // empty.
                                    if (!lang.Any())
                                    {
                                        localised = localised.Where(ls =>
                                            ls.Id.Language.TwoLetterISOLanguageName.Equals("en")).ToList();
                                    }
                                    else
                                    {
                                        localised = lang;
                                    }
                                }

                                entity.LocalisedStrings = localised.ToHashSet();
                                entity.ProductIdentifiers = productIdentifiers
                                    .Where(pid => pid.DocumentId.DocumentId == entity.Id).ToHashSet();

                                // As in GetByDocumentType, the stored LastUpdate is replaced with
                                // the current UTC time.
                                entity.LastUpdate = DateTime.UtcNow;
                            }

                            // Documents are then filtered by HasLanguageOrDefault. The same filter
                            // is applied when contents are fetched.
                            if (language != null)
                            {
                                entities = entities.ToList().FindAll(f => f.HasLanguageOrDefault(language));
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Errors here are logged and passed on to the caller.
                        if (Log.IsErrorEnabled)
                        {
                            // Only logged when error logging is enabled; the exception is always
                            // rethrown.
                            Log.Error("GetByPartNumberAndLanguage(string, CultureInfo): IEnumerable<DocumentEntity> - ", exception);
                        }
                        throw;
                    }
                    finally
                    {
                        // Runs on both the success and error paths, before the using block
                        // disposes the session.
                        session?.Flush();
                    }
                }
            }

            // Returned without a null check, so callers get an empty list rather than null for a
            // rejected part number or no matches.
            return entities;
        }

        /// <summary>
        /// This method can be overridden to perform further processing after an item has been saved.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="entity">The entity.</param>
        protected override void OnEntitySaved(ISession session, DocumentEntity entity)
        {
            // The base handling runs first; then the entity's content is written with SetDocument,
            // which needs the row to exist already.
            base.OnEntitySaved(session, entity);

            // take the content and save it to the database.
            SetDocument(session, entity.Id, entity.Document);
        }

        /// <summary>
        /// Gets a document asynchronously.
        /// </summary>
        /// <param name="guid">The unique identifier of the document to get.</param>
        /// <returns>Task&lt;IBuffer&gt;.</returns>
        public async Task<IBuffer> GetDocumentAsync(Guid guid)
        {
            using (var session = sessionFactory.OpenSession())
            {
                // Ids are stored as lowercase hyphenated GUID strings, so the key is normalised to
                // match. Awaiting inside the using block keeps the session open until the read
                // completes.
                return await GetDocumentAsync(session, guid.ToString().ToLower());
            }
        }

        /// <summary>
        /// Gets the document.
        /// </summary>
        /// <param name="guid">The unique identifier.</param>
        /// <returns>IBuffer.</returns>
        public IBuffer GetDocument(Guid guid)
        {
            using (var session = sessionFactory.OpenSession())
            {
                return GetDocument(session, guid.ToString().ToLower());
            }
        }
        /// <summary>
        /// Runs the synchronous read on a thread pool thread; the session must not be used
        /// elsewhere meanwhile, as NHibernate sessions are not thread-safe.
        /// </summary>
        private static Task<IBuffer> GetDocumentAsync(ISession session, string id)
        {
            return Task.Run(() => GetDocument(session, id));
        }

        private static IBuffer GetDocument(ISession session, string id)
        {
            // The blob API is specific to System.Data.SQLite, so any other connection type yields
            // null instead of an error.
            if (!(session.Connection is SQLiteConnection connection))
                return null;

            using (var command = new SQLiteCommand("SELECT document FROM documents WHERE id=@id", connection))
            {
                command.Parameters.AddWithValue("@id", id);
                // GetBlob needs the row's key information, which KeyInfo makes available;
                // SequentialAccess lets the column be streamed rather than buffered by the reader.
                using (var reader = command.ExecuteReader(System.Data.CommandBehavior.KeyInfo | System.Data.CommandBehavior.SequentialAccess))
                {
                    if (reader.Read())
                    {
                        // Opened read-only, since the second argument is false for writable.
                        using (var blob = reader.GetBlob(0, false))
                        {
                            // Content under 20,000,000 in size goes into a MemoryBuffer created
                            // with that exact size; anything larger goes into a FileBuffer. For
                            // example, a 5,000,000 blob uses memory and a 25,000,000 blob uses a
                            // file.
                            var size = blob.GetCount();
                            IBuffer buffer = size < 20_000_000 ? 
                                (IBuffer) new MemoryBuffer(size) : 
                                new FileBuffer();
                            blob.CopyToBuffer(buffer);
                            return buffer;
                        }
                    }
                }
            }

            // Reached when no row has this id, including when a row exists but the Read call found
            // nothing.
            return null;
        }

        /// <summary>
        /// Sets the document asynchronously.
        /// </summary>
        /// <param name="guid">The unique identifier.</param>
        /// <param name="document">The document.</param>
        /// <returns>Task.</returns>
        public async Task SetDocumentAsync(Guid guid, IBuffer document)
        {
            using (var session = sessionFactory.OpenSession())
            {
                await SetDocumentAsync(session, guid.ToString().ToLower(), document);
            }
        }

        /// <summary>
        /// Sets the document asynchronously.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="document">The document.</param>
        /// <returns>Task.</returns>
        public static Task SetDocumentAsync(ISession session, string id, IBuffer document)
        {
            // Same threading rule as GetDocumentAsync: the session is used from a thread pool
            // thread until the task finishes.
            return Task.Run(() => { SetDocument(session, id, document); });
        }

        /// <summary>
        /// Sets the document.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="document">The document.</param>
        public static void SetDocument(ISession session, string id, IBuffer document)
        {
            // Without a SQLite connection the content is silently not stored.
            if (!(session.Connection is SQLiteConnection connection))
                return;

            // An incremental blob handle cannot change a value's size, so the column is first set
            // to a zero-filled blob of exactly document.Length. A null document throws here,
            // before anything is written.
            using (var command = new SQLiteCommand("UPDATE documents SET document=zeroblob(@blobsize) WHERE id=@id", connection))
            {
                command.Parameters.AddWithValue("@blobsize", document.Length);
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();
            }

            // Reopens the now-sized column for writing. If no row has this id, the UPDATE above
            // changed nothing and Read returns false, so the call ends without error and without
            // writing.
            using (var command = new SQLiteCommand("SELECT document FROM documents WHERE id=@id", connection))
            {
                command.Parameters.AddWithValue("@id", id);
                using (var reader = command.ExecuteReader(System.Data.CommandBehavior.KeyInfo | System.Data.CommandBehavior.SequentialAccess))
                {
                    if (reader.Read())
                    {
                        // Writable handle (read-only false); CopyToBlob fills the space reserved
                        // by zeroblob.
                        using (var blob = reader.GetBlob(0, false))
                        {
                            document.CopyToBlob(blob);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the document with the given id together with its localised strings for a language.
        /// </summary>
        /// <param name="documentId">The unique identifier of the document.</param>
        /// <param name="language">The language of the localised strings; en-US when null.</param>
        /// <returns>DocumentEntity.</returns>
        public DocumentEntity GetLocalised(Guid documentId, CultureInfo language)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetLocalised(Guid, CultureInfo): DocumentEntity - Entered method.");
            }

            // A null language defaults to en-US; the comparison below is on the full culture, not
            // only its two-letter code.
            language = language ?? new CultureInfo("en-US");

            DocumentEntity entity;
            using (var session = this.sessionFactory.OpenSession())
            {
                try
                {
                    var query = session.CreateCriteria<DocumentEntity>();
                    // The id is lowercased to match the stored form. Because the language
                    // restriction applies to the left-joined strings, a document with no string in
                    // that exact culture produces no row, and the result is null.
                    query.Add(Restrictions.Eq("Id", documentId.ToString().ToLower()))
                        .CreateCriteria("LocalisedStrings", JoinType.LeftOuterJoin)
                        .Add(Restrictions.Eq("Id.Language", language));
                    entity = query.UniqueResult<DocumentEntity>();
                    // Flushes before the session closes, although this method makes no changes
                    // itself.
                    session.Flush();

                    if (Log.IsInfoEnabled)
                    {
                        Log.Info("GetLocalised(Guid, CultureInfo): DocumentEntity - Added item and committed transaction.");
                    }
                }
                catch (Exception exception)
                {
                    // The language name is included so failures for one culture can be told apart;
                    // the exception is rethrown.
                    Log.Error("GetLocalised(Guid, CultureInfo): DocumentEntity - Unable to retrieve document type information for language " + language.Name + ".", exception);
                    throw;
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetLocalised(Guid, CultureInfo): DocumentEntity - Leaving method.");
            }

            return entity;
        }

        /// <summary>
        /// Evaluated on every read, so each access runs a count through the base helper.
        /// </summary>
        public override int Count => GetCount(new DocumentEntity());
    }
}
