/*
 * Stores firmware entities through the base repository's NHibernate operations, but keeps each
 * firmware's binary document in the document column of the SQLite firmwares table, using
 * incremental blob reads and writes. After the base class commits a save, OnEntitySaved sizes that
 * column with zeroblob and then streams the entity's buffer into it. Reads stream the blob back
 * into an in-memory or file-backed buffer. GetAll keeps its result in a field that saves, deletes
 * and EnsureHash reset to null. EnsureHash fills each missing Hash with the Base64 SHA-512 of that
 * row's stored document.
 */
namespace Zallevia.MyProjects.Datastore.Repositories
{
    using Cloud.Interfaces;
    using Entities;
    using log4net;
    using NHibernate;
    using NHibernate.Criterion;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using Zallevia.MyProjects.Datastore.Session;

    /// <summary>
    /// Represents a firmware repository.
    /// </summary>
    public class FirmwaresRepository : RepositoryBase<string, FirmwareEntity>, IFirmwaresRepository
    {
        private static readonly ILog Log = LogManager.GetLogger("FirmwaresRepository");
        /// <summary>
        /// Holds the full firmware list between calls; any save, delete or EnsureHash through this
        /// repository sets it back to null.
        /// </summary>
        private List<FirmwareEntity> _firmwareCache = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwaresRepository"/> class.
        /// </summary>
        /// <param name="sessionManager">The session manager.</param>
        public FirmwaresRepository(ISessionManager sessionManager) : base(sessionManager) { }

        /// <inheritdoc />
        public override IEnumerable<FirmwareEntity> GetAll() => _firmwareCache ?? (_firmwareCache = base.GetAll().ToList());

        /// <inheritdoc />
        public override bool Exists(string id)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Exists(string): bool - Entered method.");
            }

            bool result;
            using (ISession session = this.sessionFactory.OpenSession())
            {
                try
                {
                    // UniqueResult loads the mapped entity with that id or returns null, so
                    // existence is just a non-null result; this loads the whole mapped row, not
                    // only the key.
                    result = session.CreateCriteria<FirmwareEntity>().Add(Restrictions.IdEq(id))
                        .UniqueResult() != null;

                    if (Log.IsInfoEnabled)
                    {
                        Log.Info("Exists(string): bool - Completed request.");
                    }
                }
                catch (Exception exception)
                {
                    Log.Error("Exists(string): bool - Unable to complete request.", exception);
                    // The failure is logged here and then rethrown with its stack trace intact, so
                    // callers still see the original exception.
                    throw;
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Exists(string): bool - Leaving method.");
            }

            return result;
        }

        /// <summary>
        /// Ensures every firmware entity has a hash.
        /// </summary>
        public void EnsureHash()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("EnsureHash(): void - Entered method.");
            }

            // All reads and updates share this one session, and no explicit transaction is opened
            // around them.
            using (ISession session = this.sessionFactory.OpenSession())
            {
                try
                {
                    // Populate the in-memory conversion
                    List<(string id, string hash)> conversion = new List<(string, string)>();
                    // Only rows whose Hash is null are selected, so running this again touches
                    // only rows still lacking a hash. Every pair is collected before any update
                    // runs, so the query result is read to the end before the table is written.
                    foreach (FirmwareEntity firmwareEntity in session.Query<FirmwareEntity>().Where(d => d.Hash == null))
                    {
                        // The document is read through this same session's SQLite connection by
                        // the private GetDocument overload.
                        using (IBuffer document = GetDocument(session, firmwareEntity.Id))
                        {
                            using (Stream stream = document.Open())
                            using (SHA512 sha512 = SHA512.Create())
                            {
                                // A SHA-512 digest is 64 bytes, and Base64 turns it into a string
                                // of 88 characters.
                                conversion.Add((firmwareEntity.Id, Convert.ToBase64String(sha512.ComputeHash(stream))));
                            }
                        }
                    }

                    // Rebuild the database
                    foreach ((string id, string hash) valueTuple in conversion)
                    {
                        string id = valueTuple.id;
                        string hash = valueTuple.hash;
                        // The HQL names the mapped Hash property rather than the sha512 column.
                        session.CreateQuery("update FirmwareEntity set Hash = :hash where id = :id")
                            .SetParameter("id", id)
                            .SetParameter("hash", hash)
                            .ExecuteUpdate();
                    }

                    // The HQL bulk updates go straight to the database and do not change entities
                    // already loaded in this session, which still hold Hash null in memory.
                    // Clearing the session drops those entities, and resetting the cache makes the
                    // next GetAll reload the new hashes.
                    session.Flush();
                    session.Clear();
                    _firmwareCache = null;
                    if (Log.IsInfoEnabled)
                    {
                        Log.Info("EnsureHash(): void - ensured hash consistency.");
                    }
                }
                catch (Exception exception)
                {
                    Log.Error("EnsureHash(): void - Unable to ensure hashes.", exception);
                    throw;
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("EnsureHash(): void - Leaving method.");
            }
        }

        /// <summary>
        /// Retrieve the document-binary that belongs to the specified guid.
        /// </summary>
        public IBuffer GetDocument(Guid guid)
        {
            // The session closes when this returns, after the buffer has been filled. The id is
            // the Guid's hyphenated string in lower case, so it matches only rows whose id is
            // stored in that form.
            using (ISession session = this.sessionFactory.OpenSession())
            {
                return GetDocument(session, guid.ToString().ToLower());
            }
        }

        /// <summary>
        /// Retrieves the document-binary from the specified firmware entity.
        /// </summary>
        private static IBuffer GetDocument(ISession session, string id)
        {
            // When the session's connection is not a SQLiteConnection, no document is returned.
            SQLiteConnection connection = session.Connection as SQLiteConnection;
            if (connection == null)
            {
                return null;
            }

            Int32 blobSize;
            using (SQLiteCommand command = new SQLiteCommand("SELECT document FROM firmwares WHERE id=@id", connection))
            {
                command.Parameters.AddWithValue("@id", id);
                // GetBlob in System.Data.SQLite needs the reader opened with KeyInfo, which gives
                // it the row id for incremental blob access.
                using (SQLiteDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess | CommandBehavior.KeyInfo))
                {
                    if (reader.Read())
                    {
                        using (SQLiteBlob blob = reader.GetBlob(0, false))
                        {
                            blobSize = blob.GetCount();

                            // create in-memory buffer if the firmware document is smaller than 20 Mb, otherwise create file buffer
                            IBuffer result = blobSize < 20000000 ? new MemoryBuffer(blobSize) : (IBuffer)new FileBuffer();
                            blob.CopyToBuffer(result);
                            return result;
                        }
                    }
                }
            }

            // Null is returned when no row has this id.
            return null;
        }

        /// <inheritdoc />
        protected override void OnEntitySaved(ISession session, FirmwareEntity entity)
        {
            _firmwareCache = null;
            base.OnEntitySaved(session, entity);
            // The document is written only after the base save has committed, using the same
            // still-open session. A null Document leaves the stored column as it was.
            SetDocument(session, entity.Id, entity.Document);
        }

        /// <inheritdoc />
        protected override void OnEntityDeleted(ISession session, FirmwareEntity entity)
        {
            _firmwareCache = null;
            base.OnEntityDeleted(session, entity);
        }

        /// <summary>
        /// Sets the document byte array to MemoryBlob
        /// </summary>
        /// <param name="session">NHibernate SQLite session</param>
        /// <param name="id">Entity id</param>
        /// <param name="document">The byte array to store</param>
        private static void SetDocument(ISession session, string id, IBuffer document)
        {
            // Without a SQLite connection or a document, the column is not touched.
            SQLiteConnection connection = session.Connection as SQLiteConnection;
            if (connection == null || document == null)
            {
                return;
            }

            // Incremental blob I/O cannot change a blob's length, so the column is first replaced
            // with zeros of exactly the document's length. For example, a 1,024-byte document
            // reserves 1,024 zero bytes, which the copy below then overwrites in place.
            using (SQLiteCommand command = new SQLiteCommand("UPDATE firmwares SET document=zeroblob(@blobsize) WHERE id=@id", connection))
            {
                command.Parameters.AddWithValue("@blobsize", document.Length);
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();
            }

            // The row is read again to open that reserved blob for writing; GetBlob with readOnly
            // false gives a writable handle.
            using (SQLiteCommand command = new SQLiteCommand("SELECT document FROM firmwares WHERE id=@id", connection))
            {
                command.Parameters.AddWithValue("@id", id);
                using (SQLiteDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess | CommandBehavior.KeyInfo))
                {
                    // If no row has this id, the update above changed nothing and no bytes are
                    // written.
                    if (reader.Read())
                    {
                        using (SQLiteBlob blob = reader.GetBlob(0, false))
                        {
                            document.CopyToBlob(blob);
                        }
                    }
                }
            }
        }
    }
}
