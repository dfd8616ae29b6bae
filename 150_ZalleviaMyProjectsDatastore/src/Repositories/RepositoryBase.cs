/*
 * Generic NHibernate repository for EntityBase entities. Each data operation runs its body as a
 * delegate through CriticalRegion.Invoke and opens a short-lived session from the factory fetched
 * in the constructor. Writes run in a transaction that is rolled back and rethrown on any
 * exception. Save, SaveOrUpdate and Update stamp LastUpdate with UTC time and commit, then pass
 * the still-open session to the OnEntitySaved hook; if that hook fails, the write is undone by
 * deleting the entity. Size statistics and VACUUM act only on SQLite connections, and Clear, Count
 * and Exists throw unless overridden.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Session;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using NHibernate;
using NHibernate.Criterion;

namespace Zallevia.MyProjects.Datastore.Repositories
{
    public class RepositoryBase<TEntity> : IRepository<TEntity>
        where TEntity : EntityBase
    {
        /// <summary>
        /// One log4net logger, looked up by the fixed name RepositoryBase, is used for every entity
        /// type; each closed generic type holds its own static reference to it.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("RepositoryBase");

        protected readonly ISessionFactory SessionFactory;
        
        /// <summary>
        /// Runtime entity type that GetByExample uses both to list properties by reflection and to
        /// create the criteria query.
        /// </summary>
        protected readonly Type PersistentType = typeof(TEntity);

        /// <summary>
        /// The critical region is stored first and is never tested for null. A null sessionManager
        /// is logged as fatal and raises ArgumentNullException before any factory is fetched.
        /// </summary>
        public RepositoryBase(ISessionManager sessionManager, ICriticalRegion criticalRegion)
        {
            CriticalRegion = criticalRegion;
            if (Log.IsDebugEnabled)
            {
                Log.Debug("RepositoryBase(ISessionManager) - Entered constructor.");
            }
            if (sessionManager == null)
            {
                Log.Fatal("RepositoryBase(ISessionManager) - Parameter sessionManager must not be null.");
                throw new ArgumentNullException(nameof(sessionManager));
            }

            // The factory is read once here and shared by every operation, each of which opens and
            // disposes its own session.
            SessionFactory = sessionManager.GetFactory();

            if (Log.IsDebugEnabled)
            {
                Log.Debug("RepositoryBase(ISessionManager) - Leaving constructor.");
            }
        }

        /// <summary>
        /// Each operation hands its body and arguments to Invoke and returns Invoke's result as its
        /// own, except GetByExample, which reads a captured variable instead.
        /// </summary>
        protected ICriticalRegion CriticalRegion { get; }

        #region IRepository<Entity> Members

        /// <summary>
        /// Inserts the entity and returns its identifier. The entity reaches the lambda as ent. The
        /// identifier from session.Save is cast to string, so a non-string identifier throws
        /// InvalidCastException inside the try and causes a rollback.
        /// </summary>
        public string Save(TEntity entity)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Save(TEntity): TId - Entered method.");
            }
            var result = CriticalRegion.Invoke((CriticalRegionState enterState, TEntity ent) =>
            {
                string savedEntityId;
                using (var session = SessionFactory.OpenSession())
                {
                    using (var tx = session.BeginTransaction())
                    {
                        try
                        {
                            // Stamped before Save so the timestamp is written in the same commit;
                            // after a rollback, the in-memory entity still carries the new value.
                            ent.LastUpdate = DateTime.UtcNow;
                            savedEntityId = (string)session.Save(ent);
                            tx.Commit();
                            if (Log.IsInfoEnabled)
                            {
                                Log.Info("Save(TEntity): TId - Added item and committed transaction.");
                            }
                        }
                        catch (Exception ex)
                        {
                            var message = string.Format("Save(TEntity): TId - Unable to persist {0}. Rolling back transaction.", ent);
                            // The failure goes to both the console and the error log; on this path
                            // only the message text is logged, without the exception object.
                            Console.WriteLine(message);
                            Log.Error(message);

                            tx.Rollback();
                            throw;
                        }
                    }

                    // Runs after the transaction has committed and been disposed but within the
                    // same session, so the hook sees the saved entity and any compensating delete
                    // starts a new transaction on that session.
                    EntitySaved(session, ent);
                }

                return savedEntityId;
            }, entity);

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Save(TEntity): TId - Leaving method.");
            }

            return result;
        }

        /// <summary>
        /// Calls the OnEntitySaved hook. If the hook throws, this method removes the just-committed
        /// entity through the static Delete, which skips OnDeletingEntity. If that delete fails as
        /// well, its exception leaves this method in place of the hook's exception.
        /// </summary>
        private void EntitySaved(ISession session, TEntity entity)
        {
            try
            {
                OnEntitySaved(session, entity);
            }
            catch
            {
                // If something goes wrong with propagating to linked entities, delete the entity again to
                // leave the datastore in a consistent state. But do not catch any further and leave the 
                // original exception to be propagated upwards.
                Delete(session, entity);
                throw;
            }
        }

        /// <summary>
        /// Empty by default. Overrides receive the session that performed the save, after commit
        /// and outside any transaction opened here.
        /// </summary>
        protected virtual void OnEntitySaved(ISession session, TEntity entity)
        {
        }

        /// <summary>
        /// Called only by the public Delete, with the session open but before the delete
        /// transaction begins; an exception here stops the delete before anything is removed.
        /// </summary>
        protected virtual void OnDeletingEntity(ISession session, TEntity entity)
        {
        }

        /// <summary>
        /// Inserts or updates through NHibernate's SaveOrUpdate. It uses the same timestamp,
        /// rollback and after-save hook steps as Save, but returns no identifier and writes no info
        /// log.
        /// </summary>
        public void SaveOrUpdate(TEntity entity)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("SaveOrUpdate(TEntity): void - Entered method.");
            }
            CriticalRegion.Invoke((CriticalRegionState enterState, TEntity ent) => 
            {
                using (var session = SessionFactory.OpenSession())
                {
                    using (var tx = session.BeginTransaction())
                    {
                        try
                        {
                            ent.LastUpdate = DateTime.UtcNow;
                            session.SaveOrUpdate(ent);
                            tx.Commit();
                        }
                        catch (Exception ex)
                        {
                            Log.Error(
                                string.Format(
                                    "SaveOrUpdate(TEntity): void - Unable to persist {0}. Rolling back transaction.",
                                    ent), ex);
                            tx.Rollback();
                            throw;
                        }
                    }

                    EntitySaved(session, ent);
                }
            }, entity);

            if (Log.IsDebugEnabled)
            {
                Log.Debug("SaveOrUpdate(TEntity): void - Leaving method.");
            }
        }

        /// <summary>
        /// Runs the OnDeletingEntity hook and then the shared static Delete, both on one session
        /// opened for this call.
        /// </summary>
        public void Delete(TEntity entity)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Delete(TEntity): void - Entered method.");
            }
            CriticalRegion.Invoke((CriticalRegionState enterState, TEntity ent) =>
            {
                using (var session = SessionFactory.OpenSession())
                {
                    OnDeletingEntity(session, ent);
                    Delete(session, ent);
                }
            }, entity);

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Delete(TEntity): void - Leaving method.");
            }
        }

        /// <summary>
        /// Deletes inside its own transaction on the caller's session, rolling back and rethrowing
        /// on failure. It is static and calls no hook, so EntitySaved also uses it to undo a save.
        /// </summary>
        private static void Delete(ISession session, TEntity entity)
        {
            using (var tx = session.BeginTransaction())
            {
                try
                {
                    session.Delete(entity);
                    tx.Commit();
                    if (Log.IsInfoEnabled)
                    {
                        Log.Info("Delete(TEntity): void - Deleted item and committed transaction.");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(
                        string.Format(
                            "Delete(TEntity): void - Unable to delete {0}. Rolling back transaction.",
                            entity), ex);
                    tx.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Same steps as SaveOrUpdate, including the call to session.SaveOrUpdate, so an entity
        /// NHibernate treats as transient is inserted rather than updated; it adds an info log on
        /// success.
        /// </summary>
        public void Update(TEntity entity)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Update(TEntity): void - Entered method.");
            }
            CriticalRegion.Invoke((CriticalRegionState enterState, TEntity ent) =>
            {
                using (var session = SessionFactory.OpenSession())
                {
                    using (var tx = session.BeginTransaction())
                    {
                        try
                        {
                            ent.LastUpdate = DateTime.UtcNow;
                            session.SaveOrUpdate(ent);
                            tx.Commit();
                            if (Log.IsInfoEnabled)
                            {
                                Log.Info("Update(TEntity): void - Updated (or saved) item and committed transaction.");
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error(
                                string.Format(
                                    "Update(TEntity): void - Unable to update {0}. Rolling back transaction.", ent),
                                ex);
                            tx.Rollback();
                            throw;
                        }
                    }

                    EntitySaved(session, ent);
                }
            }, entity);

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Update(TEntity): void - Leaving method.");
            }
        }

        /// <summary>
        /// Loads by identifier through the protected static overload in a fresh session and returns
        /// null when no row matches. The lambda ignores its i argument and uses the captured id,
        /// which holds the same value.
        /// </summary>
        public TEntity GetById(string id)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetById(TId): TEntity - Entered method.");
            }
            var result = CriticalRegion.Invoke((CriticalRegionState enterState, string i) =>
            {
                using (var session = SessionFactory.OpenSession())
                {
                    var r = GetById(id, session);
                    // Flushes after the overload has changed LastUpdate on the loaded entity,
                    // before the session is disposed.
                    session.Flush();
                    return r;
                }
            }, id);

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetById(TId): TEntity - Leaving method.");
            }
            return result;
        }

        /// <summary>
        /// session.Get returns null for an unknown id, and that null is passed back unchanged; only
        /// a found entity gets LastUpdate set to the current UTC time. Errors are logged with the
        /// id and rethrown.
        /// </summary>
        protected static TEntity GetById(string id, ISession session)
        {
            TEntity result;
            try
            {
                result = session.Get<TEntity>(id);
                if (result != null)
                {
                    result.LastUpdate = DateTime.UtcNow;
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetById(TId): TEntity - Unable to retrieve item " + id + ".", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Materialises every row with ToList while the session is still open, so callers can
        /// enumerate after it is disposed. An empty table gives an empty list, and AsEnumerable
        /// hands back that same list. Unlike the other reads, it leaves LastUpdate untouched.
        /// </summary>
        public virtual IEnumerable<TEntity> GetAll()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetAll(): IEnumerable<TEntity> - Entered method.");
            }
            var result = CriticalRegion.Invoke((_) =>
            {
                using (var session = SessionFactory.OpenSession())
                {
                    try
                    {
                        var r = session.Query<TEntity>().ToList();

                        if (Log.IsInfoEnabled)
                        {
                            Log.Info(
                                "GetAll(): IEnumerable<TEntity> - Retrieved and returned item collection from database.");
                        }

                        return r;
                    }
                    catch (Exception exception)
                    {
                        Log.Error("GetAll(): IEnumerable<TEntity> - Unable to retrieve items.", exception);
                        throw;
                    }
                }
            });

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetAll(): IEnumerable<TEntity> - Leaving method.");
            }

            return result.AsEnumerable();
        }

        public IEnumerable<TEntity> GetByExample(TEntity exampleInstance, params string[] propertiesToInclude)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetByExample(TEntity, params string[]): IEnumerable<TEntity> - Entered method.");
            }

            // Every public property of TEntity whose name is not in propertiesToInclude is
            // excluded from the example. With properties Filename, Hash and Size and
            // propertiesToInclude of Filename, Hash and Size are excluded, so rows match on
            // Filename alone. Names are compared case-sensitively, and an empty array excludes
            // every property.
            var exceptionProperties = PersistentType.GetProperties().Where(p => !propertiesToInclude.Contains(p.Name)).Select(p => p.Name).ToList();
            // Captured by the lambda and replaced there with the query result; this variable, not
            // Invoke's return value, is what the method returns.
            IEnumerable<TEntity> entities = Enumerable.Empty<TEntity>();
            // The example and the exclusion list reach the lambda as the named tuple p.
            CriticalRegion.Invoke((_, p) =>
             {
                 using (var session = SessionFactory.OpenSession())
                 {
                     try
                     {
                         var criteria = session.CreateCriteria(PersistentType);
                         var example = Example.Create(p.exampleInstance);
                         foreach (string it in p.exceptionProperties)
                         {
                             example.ExcludeProperty(it);
                         }

                         criteria.Add(example);
                         // criteria.List returns a materialised list, so the entities stay usable
                         // after the session closes; the loop below stamps each one's LastUpdate
                         // before the flush.
                         entities = criteria.List<TEntity>();
                         foreach (var item in entities)
                         {
                             item.LastUpdate = DateTime.UtcNow;
                         }

                         session.Flush();
                         if (Log.IsInfoEnabled)
                         {
                             Log.Info(
                                 "GetByExample(TEntity, params string[]): IEnumerable<TEntity> - Retrieved and returned item collection from database.");
                         }
                     }
                     catch (Exception exception)
                     {
                         Log.Error("GetByExample(TEntity, params string[]): IEnumerable<TEntity> - Unable to retrieve items.", exception);
                         throw;
                     }
                 }
             }, (exampleInstance, exceptionProperties));

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetByExample(TEntity, params string[]): IEnumerable<TEntity> - Leaving method.");
            }

            return entities;
        }

        public IStatistics GetStatistics()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetStatistics(): IStatistics - Entered method.");
            }
            // Returns null when the session's connection is not a SQLiteConnection or when the
            // dbstat query yields no row. Otherwise it builds Statistics from page data and the
            // current file size on disk.
            var statistics = CriticalRegion.Invoke(enterState =>
            {
                IStatistics storageStatistics = null;
                using (var session = SessionFactory.OpenSession())
                {
                    try
                    {
                        if (!(session.Connection is SQLiteConnection connection))
                        {
                            return null;
                        }
                        var fileInfo = new FileInfo(connection.FileName);
                        // Sums, over the pages listed in SQLite's dbstat virtual table, the unused
                        // bytes inside pages and the page sizes.
                        using (var statsCommand = new SQLiteCommand("select sum(unused), sum(pgsize) from \"dbstat\"", connection))
                        {
                            using (var reader = statsCommand.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    // Unused bytes are the free space inside pages plus the file
                                    // bytes not covered by any listed page. Example: a
                                    // 10,000,000-byte file with 9,000,000 bytes of pages and
                                    // 500,000 unused bytes in them gives 1,500,000 unused of
                                    // 10,000,000, an efficiency of 0.85.
                                    storageStatistics = new Statistics(reader.GetInt64(0) + fileInfo.Length - reader.GetInt64(1), fileInfo.Length);
                                }
                            }
                        }

                        session.Flush();
                        if (Log.IsInfoEnabled)
                        {
                            // The null-conditional fallbacks cover the case where no row was read
                            // and storageStatistics is still null.
                            Log.Info(
                                $"GetStatistics(): IStatistics - Retrieved statistics from database: efficiency {storageStatistics?.StorageEfficiency ?? 0}, total {storageStatistics?.TotalBytes ?? 0} bytes, unused {storageStatistics?.UnusedBytes ?? 0} bytes.");
                        }
                    }
                    catch (Exception exception)
                    {
                        Log.Error("GetStatistics(): IStatistics - Unable to retrieve statistics.", exception);
                        throw;
                    }
                }

                return storageStatistics;
            });

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetStatistics(): IStatistics - Leaving method.");
            }

            return statistics;
        }

        /// <summary>
        /// Runs VACUUM to rebuild the SQLite file and give back the space that GetStatistics
        /// reports as unused; with a non-SQLite connection it returns without doing anything. No
        /// transaction is opened here, because SQLite refuses VACUUM inside one.
        /// </summary>
        public void OptimizeSize()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("OptimizeSize(): void - Entered method.");
            }
            CriticalRegion.Invoke(enterState =>
            {
                using (var session = SessionFactory.OpenSession())
                {
                    try
                    {
                        if (!(session.Connection is SQLiteConnection connection))
                        {
                            return;
                        }

                        using (var optimizeCommand = new SQLiteCommand("VACUUM", connection))
                        {
                            optimizeCommand.ExecuteNonQuery();
                        }

                        session.Flush();
                        if (Log.IsInfoEnabled)
                        {
                            Log.Info("OptimizeSize(): void - optimized the database size.");
                        }
                    }
                    catch (Exception exception)
                    {
                        Log.Error("OptimizeSize(): void - Unable to optimize database size.", exception);
                        throw;
                    }
                }
            });

            if (Log.IsDebugEnabled)
            {
                Log.Debug("OptimizeSize(): void - Leaving method.");
            }
        }

        /// <summary>
        /// Clear, Count and Exists throw NotImplementedException until a derived repository
        /// overrides them; DoClear and GetCount are internal helpers that such overrides in this
        /// assembly can call.
        /// </summary>
        public virtual void Clear()
        {
            throw new NotImplementedException("This method must be overridden.");
        }

        public virtual int Count
        {
            get { throw new NotImplementedException("This method must be overridden."); }
        }

        public virtual bool Exists(string id)
        {
            throw new NotImplementedException("This method must be overridden.");
        }
        #endregion

        /// <summary>
        /// Loads every entity of the type into memory and deletes them one by one in a single
        /// transaction, so either all are removed or, after rollback, none. No hook is called,
        /// including OnDeletingEntity.
        /// </summary>
        internal void DoClear()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("doClear(TEntity): void - Entered method.");
            }
            CriticalRegion.Invoke(enterState =>
            {
                using (var session = SessionFactory.OpenSession())
                {
                    using (var tx = session.BeginTransaction())
                    {
                        try
                        {
                            var items = session.Query<TEntity>().ToList();
                            foreach (var param in items)
                            {
                                session.Delete(param);
                            }

                            tx.Commit();
                            if (Log.IsInfoEnabled)
                            {
                                Log.Info("doClear(TEntity): void - Deleted item and committed transaction.");
                            }
                        }
                        catch (Exception exception)
                        {
                            Log.Error(
                                "doClear(TEntity): void - Unable to clear table. Rolling back transaction.",
                                exception);
                            tx.Rollback();
                            throw;
                        }
                    }
                }
            });

            if (Log.IsDebugEnabled)
            {
                Log.Debug("doClear(TEntity): void - Leaving method.");
            }
        }

        /// <summary>
        /// Counts rows with an HQL query built from the runtime class name of the argument, not
        /// from TEntity. The instance only chooses which entity to count, and it must be non-null
        /// and mapped under its class name. A null argument fails inside the try and is logged and
        /// rethrown.
        /// </summary>
        internal int GetCount(TEntity classToCount)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("getCount(TEntity): int - Entered method.");
            }
            var recordCount = CriticalRegion.Invoke((_, item) =>
            {
                long count;
                using (var session = SessionFactory.OpenSession())
                {
                    try
                    {
                        count = session.CreateQuery("SELECT count(*) FROM " + item.GetType().Name).UniqueResult<long>();
                        if (Log.IsInfoEnabled)
                        {
                            Log.Info(string.Format("getCount(TEntity): int - Found {0} records.", count));
                        }
                    }
                    catch (Exception exception)
                    {
                        Log.Error("getCount(TEntity): int - Unable to perform a count.", exception);
                        throw;
                    }
                }

                return count;
            }, classToCount);

            if (Log.IsDebugEnabled)
            {
                Log.Debug("getCount(TEntity): int - Leaving method.");
            }
            // Convert.ToInt32 throws OverflowException if the count exceeds int.MaxValue.
            return Convert.ToInt32(recordCount);
        }
    }
}
