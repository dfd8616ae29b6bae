using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using JetBrains.Annotations;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using Zallevia.MyProjects.Datastore.Session;
using FluentNHibernate.Utils;

namespace Zallevia.MyProjects.Datastore.Repositories
{
    /// <summary>   Repository for firmwares. </summary>
    public class FirmwareRepository : ContentRepository<FirmwareEntity>, IFirmwareRepository
    {
        /// <summary>   The logger. </summary>
        private static readonly ILog Log = LogManager.GetLogger(nameof(FirmwareRepository));

        /// <summary>   Constructor. </summary>
        /// <param name="sessionManager">   Manager for the session. </param>
        /// <param name="criticalRegion">       (optional) the critical region. </param>
        /// <param name="blobStorage">      (optional) the Blob storage. </param>
        public FirmwareRepository(ISessionManager sessionManager, ICriticalRegion criticalRegion, IBlobStorage blobStorage = null) : base(sessionManager, criticalRegion, blobStorage)
        {
        }

        /// <summary>   Query if a firmware with the given firmware already exists. </summary>
        /// <param name="id">           The firmware to check for. </param>
        /// <returns>   True if the firmware exists, false if it does not. </returns>
        public override bool Exists(string id)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Exists(string): bool - Entered method.");
            }
            // The lookup is serialised through the shared critical region, and each call opens its
            // own short-lived session.
            var result = CriticalRegion.Invoke(new Func<CriticalRegionState, string, bool>((enterState, i) =>
            {
                using (ISession session = SessionFactory.OpenSession())
                {
                    try
                    {
                        // This is a criteria query on the primary key, so it returns at most one
                        // row; a missing id gives null and so false.
                        bool exists = session
                            .CreateCriteria<FirmwareEntity>()
                            .Add(Restrictions.IdEq(i))
                            .UniqueResult() != null;

                        if (Log.IsInfoEnabled)
                        {
                            Log.Info("Exists(string): bool - Completed request.");
                        }
                        return exists;
                    }
                    catch (Exception e)
                    {
                        Log.Error("Exists(string): bool - Unable to complete request.", e);
                        // The exception is logged and rethrown unchanged, so callers see the
                        // original error.
                        throw;
                    }
                }
            }), id);

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Exists(string): bool - Leaving method.");
            }
            return result;
        }

        /// <summary>   Gets a firmware. </summary>
        /// <exception cref="ArgumentException">            Thrown when one or more arguments have
        ///                                                 unsupported or illegal values. </exception>
        /// <exception cref="InvalidOperationException">    Thrown when the requested operation is
        ///                                                 invalid. </exception>
        /// <param name="guid"> The unique identifier of the firmware to retrieve. </param>
        /// <returns>   The firmware. </returns>
        public IBuffer GetFirmware(Guid guid)
        {
            // Ids are stored as lowercase Guid strings, so a Guid in another case would not match
            // a row.
            return GetContent(guid.ToLowerInvariantString()); 
        }

        /// <summary>   Makes sure that all the firmwares in repository have hashes. </summary>
        /// <exception cref="ArgumentException">            Thrown when one or more arguments have
        ///                                                 unsupported or illegal values. </exception>
        /// <exception cref="InvalidOperationException">    Thrown when the requested operation is
        ///                                                 invalid. </exception>
        public void EnsureHash()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("EnsureHash(): void - Entered method.");
            }
             CriticalRegion.Invoke(new Action<CriticalRegionState>((enterState) =>
            {
                using (ISession session = SessionFactory.OpenSession())
                {
                    try
                    {
                        // The hashes are collected first and written afterwards, so no updates run
                        // while the query enumerator is still reading rows.
                        var hashes = new List<(string id, string hash)> ();
                        // When no rows lack a hash, both loops do nothing and only the flushes run.
                        foreach (var entity in session.Query<FirmwareEntity>().Where(d => d.Hash == null))
                        {
                            using (var buffer = GetContent(entity.Id, session))
                            using (var stream = buffer.Open())
                            using (var sha512 = System.Security.Cryptography.SHA512.Create())
                            {
                                // Each document is hashed with SHA-512 and stored as Base64: 64
                                // bytes become an 88-character string.
                                hashes.Add((entity.Id, Convert.ToBase64String(sha512.ComputeHash(stream))));
                            }
                        }
                        // GetContent stamped LastUpdate on the loaded entities; they are written
                        // now, so the final flush cannot write their null hash over the updates.
                        session.Flush();
                        foreach (var hash in hashes)
                        {
                            var id = hash.id;
                            var value = hash.hash;
                            // This is a bulk HQL update, so the session cache is bypassed and only
                            // rows that lacked a hash are touched.
                            session.CreateQuery($"update {nameof(FirmwareEntity)} set Hash = :hash where id = :id")
                                .SetParameter("id", id)
                                .SetParameter("hash", value)
                                .ExecuteUpdate();
                        }
                        // Clear drops entities that were loaded with a null hash, so later work in
                        // this session does not see stale values.
                        session.Flush();
                        session.Clear();

                        if (Log.IsInfoEnabled)
                        {
                            Log.Info("EnsureHash(): void - ensured hash consistency.");
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error("EnsureHash(): void - Unable to ensure hashes.", e);
                        throw;
                    }
                }
            }));

            if (Log.IsDebugEnabled)
            {
                Log.Debug("EnsureHash(): void - Leaving method.");
            }
        }

        /// <summary>   Gets SQLite blob. </summary>
        /// <exception cref="ArgumentException">            Thrown when one or more arguments have
        ///                                                 unsupported or illegal values. </exception>
        /// <exception cref="InvalidOperationException">    Thrown when the requested operation is
        ///                                                 invalid. </exception>
        /// <param name="id">                       The unique identifier. </param>
        /// <param name="session">                  The NHibernate session used. </param>
        /// <param name="cmd">                      [out] The command. </param>
        /// <param name="reader">                   [out] The reader. </param>
        /// <returns>   The SQLite blob. </returns>
        [CanBeNull]
        protected override SQLiteBlob GetSQLiteBlob(string id, ISession session, out SQLiteCommand cmd, out SQLiteDataReader reader)
        {
            var connection = session.Connection as SQLiteConnection;
            cmd = new SQLiteCommand("SELECT document FROM firmwares WHERE id=@id", connection);
            cmd.Parameters.AddWithValue("@id", id);
            // KeyInfo lets SQLiteBlob open the row by its rowid; SequentialAccess streams the
            // column. The caller owns cmd and reader and must dispose them after the blob.
            reader = cmd.ExecuteReader(CommandBehavior.KeyInfo | CommandBehavior.SequentialAccess);
            // A missing row and a NULL document both give null.
            if (reader.Read() && !reader.IsDBNull(0))
            {
                // The blob is opened read-only (false), so writes must go through SetEmptyContent
                // first and then another path.
                return reader.GetBlob(0, false);
            }

            return null;
        }

        /// <summary>   Sets an empty content with a given length. </summary>
        /// <exception cref="ArgumentException">            Thrown when one or more arguments have
        ///                                                 unsupported or illegal values. </exception>
        /// <exception cref="InvalidOperationException">    Thrown when the requested operation is
        ///                                                 invalid. </exception>
        /// <param name="id">       The unique identifier. </param>
        /// <param name="session">  The NHibernate session used. </param>
        /// <param name="length">   The length. </param>
        protected override void SetEmptyContent(string id, ISession session, long length)
        {
            var connection = session.Connection as SQLiteConnection;
            // zeroblob reserves length bytes, so content can later be streamed into place without
            // building it in memory. For example, a length of 1048576 reserves 1 MiB of zeros.
            using (var cmd = new SQLiteCommand("UPDATE firmwares SET document=zeroblob(@blobsize) WHERE id=@id", connection))
            {
                cmd.Parameters.AddWithValue("@blobsize", length);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>   Sets a null content. </summary>
        /// <exception cref="ArgumentException">            Thrown when one or more arguments have
        ///                                                 unsupported or illegal values. </exception>
        /// <exception cref="InvalidOperationException">    Thrown when the requested operation is
        ///                                                 invalid. </exception>
        /// <param name="id">       The unique identifier. </param>
        /// <param name="session">  The NHibernate session used. </param>
        protected override void SetNullContent(string id, ISession session)
        {
            var connection = session.Connection as SQLiteConnection;
            // This clears the document but keeps the row and its metadata.
            using (var cmd = new SQLiteCommand("UPDATE firmwares SET document=null WHERE id=@id", connection))
            {
                cmd.Parameters.AddWithValue("@id", id);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
