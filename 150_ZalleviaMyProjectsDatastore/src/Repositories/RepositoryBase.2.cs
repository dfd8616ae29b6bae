/*
 * Gives generic NHibernate create, read, update and delete operations for one entity type. Each
 * call opens and disposes its own session from the factory taken from the session manager at
 * construction. Writes run in a transaction: they set LastUpdate to the UTC time before commit,
 * and on failure they log, roll back and rethrow. After Save, SaveOrUpdate and Delete commit, the
 * still-open session is passed to the virtual OnEntitySaved or OnEntityDeleted hook. GetStatistics
 * and OptimizeSize work on the SQLite file directly and do nothing when the connection is not
 * SQLite. Clear, Count and Exists throw unless they are overridden.
 */
namespace Zallevia.MyProjects.Datastore.Repositories
{
    using Zallevia.MyProjects.Datastore.Entities;
    using Zallevia.MyProjects.Datastore.Helpers;
    using Zallevia.MyProjects.Datastore.Session;
    using log4net;
    using NHibernate;
    using NHibernate.Criterion;
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Represents a repository for <code>TEntity</code> entities.
    /// </summary>
    /// <typeparam name="TId">The type of the primary identifier of the <code>TEntity</code> entity.</typeparam>
    /// <typeparam name="TEntity">The type of the <code>TEntity</code> entity, must be a domain object deriving from <code>EntityBase</code>.</typeparam>
    public class RepositoryBase<TId, TEntity> : IRepository<TId, TEntity> where TEntity : EntityBase
    {
        /// <summary>
        /// A static field in a generic class exists once per closed type, so each
        /// RepositoryBase&lt;TId, TEntity&gt; holds its own reference, all under the same logger
        /// name.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("RepositoryBase");

        /// <summary>
        /// Field sessionFactory.
        /// </summary>
        protected readonly ISessionFactory sessionFactory;

        /// <summary>
        /// Field persistentType.
        /// </summary>
        protected readonly Type persistentType = typeof(TEntity);

        /// <summary>
        /// Initializes a new instance of the <see cref="RepositoryBase{TId,TEntity}"/> class using the specified session manager.
        /// </summary>
        /// <param name="sessionManager">The session manager.</param>
        /// <exception cref="ArgumentNullException">ISessionManager</exception>
        public RepositoryBase(ISessionManager sessionManager)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("RepositoryBase(ISessionManager) - Entered constructor.");
            }

            // A null session manager is logged as fatal and rejected before any field is set.
            if (sessionManager == null)
            {
                Log.Fatal("RepositoryBase(ISessionManager) - Parameter sessionManager must not be null.");
                throw new ArgumentNullException("sessionManager");
            }

            // The factory is fetched once and kept, and every operation below opens a new session
            // from it.
            this.sessionFactory = sessionManager.GetFactory();

            if (Log.IsDebugEnabled)
            {
                Log.Debug("RepositoryBase(ISessionManager) - Leaving constructor.");
            }
        }

        /// <inheritdoc />
        public TId Save(TEntity entity)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Save(TEntity): TId - Entered method.");
            }

            TId result;
            using (ISession session = this.sessionFactory.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // session.Save returns the identifier as an object. If the id type does
                        // not match TId, the cast throws inside the try, so the transaction is
                        // rolled back.
                        result = (TId)session.Save(entity);

                        // The session tracks the saved entity, so this LastUpdate change is
                        // written when Commit flushes.
                        entity.LastUpdate = DateTime.UtcNow;
                        transaction.Commit();
                        if (Log.IsInfoEnabled)
                        {
                            Log.Info("Save(TEntity): TId - Added item and committed transaction.");
                        }
                    }
                    catch (Exception exception)
                    {
                        string error = string.Format($"Save(TEntity): TId - Unable to persist {entity}. Rolling back transaction.", exception);
                        Console.WriteLine(error);
                        Log.Error(error);
                        // On failure the hook below is never reached, because the exception leaves
                        // the method after rollback.
                        transaction.Rollback();
                        throw;
                    }
                }

                // The hook runs after commit, outside any transaction but with the session still
                // open, so overrides can use its connection for extra writes.
                this.OnEntitySaved(session, entity);
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Save(TEntity): TId - Leaving method.");
            }

            return result;
        }

        /// <summary>
        /// Both hooks do nothing by default; overrides receive the session before it is disposed.
        /// </summary>
        protected virtual void OnEntitySaved(ISession session, TEntity entity) { }

        protected virtual void OnEntityDeleted(ISession session, TEntity entity) { }

        /// <inheritdoc />
        public void SaveOrUpdate(TEntity entity)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("SaveOrUpdate(TEntity): void - Entered method.");
            }

            using (ISession session = this.sessionFactory.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // NHibernate chooses between insert and update from the entity's
                        // identifier and unsaved-value mapping.
                        session.SaveOrUpdate(entity);

                        entity.LastUpdate = DateTime.UtcNow;
                        transaction.Commit();
                        if (Log.IsInfoEnabled)
                        {
                            Log.Info("SaveOrUpdate(TEntity): void - Added item and committed transaction.");
                        }
                    }
                    catch (Exception exception)
                    {
                        Log.Error(string.Format($"SaveOrUpdate(TEntity): void - Unable to persist {entity}. Rolling back transaction."), exception);
                        transaction.Rollback();
                        throw;
                    }
                }

                // The same hook as Save is called, so an override cannot tell whether an insert or
                // an update took place.
                this.OnEntitySaved(session, entity);
            }


            if (Log.IsDebugEnabled)
            {
                Log.Debug("SaveOrUpdate(TEntity): void - Leaving method.");
            }
        }

        /// <inheritdoc />
        public void Delete(TEntity entity)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Delete(TEntity): void - Entered method.");
            }

            using (ISession session = this.sessionFactory.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The delete is issued at commit; on failure it is rolled back before the
                        // rethrow.
                        session.Delete(entity);

                        transaction.Commit();
                        if (Log.IsInfoEnabled)
                        {
                            Log.Info("Delete(TEntity): void - Deleted item and committed transaction.");
                        }
                    }
                    catch (Exception exception)
                    {
                        Log.Error(string.Format($"Delete(TEntity): void - Unable to delete {entity}. Rolling back transaction."), exception);
                        transaction.Rollback();
                        throw;
                    }
                }

                // By the time the hook runs, the row has been removed and the transaction
                // committed.
                this.OnEntityDeleted(session, entity);
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Delete(TEntity): void - Leaving method.");
            }
        }

        /// <inheritdoc />
        public void Update(TEntity entity)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Update(TEntity): void - Entered method.");
            }

            // Unlike Save and SaveOrUpdate, this method never calls OnEntitySaved, so override
            // logic there does not run on Update.
            using (ISession session = this.sessionFactory.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // As of NH 1.2.0 update will flat out fail if the entity doesn't already exist.
                        // SaveOrUpdate will handle whether or not to update or insert.
                        session.SaveOrUpdate(entity);

                        entity.LastUpdate = DateTime.UtcNow;
                        transaction.Commit();
                        if (Log.IsInfoEnabled)
                        {
                            Log.Info("Update(TEntity): void - Updated (or saved) item and committed transaction.");
                        }
                    }
                    catch (Exception exception)
                    {
                        Log.Error(string.Format($"Update(TEntity): void - Unable to update {entity}. Rolling back transaction."), exception);
                        transaction.Rollback();
                        throw;
                    }
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Update(TEntity): void - Leaving method.");
            }
        }

        /// <inheritdoc />
        public TEntity GetById(TId id)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetById(TId): TEntity - Entered method.");
            }

            TEntity result;
            using (ISession session = this.sessionFactory.OpenSession())
            {
                try
                {
                    // Get returns null when no row has this id; in that case nothing is stamped.
                    result = session.Get<TEntity>(id);
                    if (result != null)
                    {
                        result.LastUpdate = DateTime.UtcNow;
                    }

                    // The flush writes pending changes, including the new LastUpdate if that
                    // property is mapped, so a read can also update the row.
                    session.Flush();

                    if (Log.IsInfoEnabled)
                    {
                        Log.Info("GetById(TId): TEntity - Retrieved and returned item from database.");
                    }
                }
                catch (Exception exception)
                {
                    Log.Error(string.Format($"GetById(TId): TEntity - Unable to retrieve item {id}."), exception);
                    throw;
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetById(TId): TEntity - Leaving method.");
            }

            return result;
        }

        /// <inheritdoc />
        public virtual IEnumerable<TEntity> GetAll()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetAll(): IEnumerable<TEntity> - Entered method.");
            }

            IList<TEntity> result;
            using (ISession session = this.sessionFactory.OpenSession())
            {
                try
                {
                    // The list is fully loaded before the session is disposed, so the caller
                    // receives entities that are no longer attached to any session.
                    result = session.Query<TEntity>().ToList();

                    if (Log.IsInfoEnabled)
                    {
                        Log.Info("GetAll(): IEnumerable<TEntity> - Retrieved and returned item collection from database.");
                    }
                }
                catch (Exception exception)
                {
                    Log.Error("GetAll(): IEnumerable<TEntity> - Unable to retrieve items.", exception);
                    throw;
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetAll(): IEnumerable<TEntity> - Leaving method.");
            }

            return result;
        }

        /// <inheritdoc />
        public IEnumerable<TEntity> GetByExample(TEntity exampleInstance, params string[] propertiesToInclude)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetByExample(TEntity, params string[]): IEnumerable<TEntity> - Entered method.");
            }

            // Every public property of TEntity not named in propertiesToInclude is excluded from
            // the comparison. For example, passing only "Name" compares Name alone. Passing no
            // names excludes everything, so every row matches. An explicit null array makes
            // Contains throw.
            IList<string> propertiesToExclude = this.persistentType.GetProperties()
                                                         .Where(p => !propertiesToInclude.Contains(p.Name))
                                                         .Select(p => p.Name)
                                                         .ToList();

            IList<TEntity> classes;
            using (ISession session = this.sessionFactory.OpenSession())
            {
                try
                {
                    ICriteria rows = session.CreateCriteria(this.persistentType);
                    // NHibernate's Example also skips null-valued properties by default, so a null
                    // in the example never restricts the query.
                    Example filter = Example.Create(exampleInstance);

                    foreach (string property in propertiesToExclude)
                    {
                        filter.ExcludeProperty(property);
                    }

                    rows.Add(filter);

                    classes = rows.List<TEntity>();
                    foreach (TEntity entityBase in classes)
                    {
                            // Loaded entities are stamped and then flushed, just like GetById.
                            entityBase.LastUpdate = DateTime.UtcNow;
                    }

                    session.Flush();

                    if (Log.IsInfoEnabled)
                    {
                        Log.Info("GetByExample(TEntity, params string[]): IEnumerable<TEntity> - Retrieved and returned item collection from database.");
                    }
                }
                catch (Exception exception)
                {
                    Log.Error("GetByExample(TEntity, params string[]): IEnumerable<TEntity> - Unable to retrieve items.", exception);
                    throw;
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetByExample(TEntity, params string[]): IEnumerable<TEntity> - Leaving method.");
            }

            return classes;
        }

        /// <inheritdoc />
        public IStatistics GetStatistics()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetStatistics(): IStatistics - Entered method.");
            }

            IStatistics statistics = null;
            using (ISession session = this.sessionFactory.OpenSession())
            {
                try
                {
                    // Returning here from inside the using still disposes the session; callers get
                    // null for a non-SQLite connection.
                    SQLiteConnection connection = session.Connection as SQLiteConnection;
                    if (connection == null)
                    {
                        return null;
                    }

                    FileInfo file = new FileInfo(connection.FileName);

                    // This reads SQLite's dbstat virtual table, which is present only when SQLite
                    // is built with it, and sums unused bytes and page sizes over all pages.
                    using (SQLiteCommand command = new SQLiteCommand("select sum(unused), sum(pgsize) from \"dbstat\"", connection))
                    {
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // The first value adds the file bytes not covered by any page to
                                // the pages' unused bytes. For example, a 10,000,000-byte file
                                // whose pages total 9,500,000 bytes, with 1,200,000 unused, gives
                                // 1,700,000.
                                statistics = new Statistics(reader.GetInt64(0) + file.Length - reader.GetInt64(1), file.Length);
                            }
                        }
                    }

                    session.Flush();

                    if (Log.IsInfoEnabled)
                    {
                        Log.Info(string.Format($"GetStatistics(): IStatistics - Retrieved statistics from database: efficiency {statistics.StorageEfficiency}, total {statistics.TotalBytes} bytes, unused {statistics.UnusedBytes} bytes."));
                    }
                }
                catch (Exception exception)
                {
                    Log.Error("GetStatistics(): IStatistics - Unable to retrieve statistics.", exception);
                    throw;
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetStatistics(): IStatistics - Leaving method.");
            }

            return statistics;
        }

        /// <inheritdoc />
        public void OptimizeSize()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("OptimizeSize(): void - Entered method.");
            }

            using (ISession session = this.sessionFactory.OpenSession())
            {
                try
                {
                    SQLiteConnection connection = session.Connection as SQLiteConnection;
                    if (connection == null)
                    {
                        return;
                    }

                    // SQLite cannot run VACUUM inside a transaction, so none is opened here; the
                    // command rebuilds the file and drops free pages.
                    using (SQLiteCommand command = new SQLiteCommand("VACUUM", connection))
                    {
                        command.ExecuteNonQuery();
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

            if (Log.IsDebugEnabled)
            {
                Log.Debug("OptimizeSize(): void - Leaving method.");
            }
        }

        /// <inheritdoc />
        public virtual void Clear()
        {
            // The base class gives no table-wide clear; an override has to supply one, such as a
            // call to DoClear.
            throw new NotImplementedException("This method must be overridden.");
        }

        /// <inheritdoc />
        public virtual int Count
        {
            get
            {
                throw new NotImplementedException("This method must be overridden.");
            }
        }

        /// <inheritdoc />
        public virtual bool Exists(TId id)
        {
            throw new NotImplementedException("This method must be overridden.");
        }

        /// <summary>
        /// The argument is never used. Every entity is loaded and deleted one at a time in a single
        /// transaction, so mapped cascades apply, but OnEntityDeleted is not called.
        /// </summary>
        internal void DoClear(TEntity classToClear)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("doClear(TEntity): void - Entered method.");
            }

            using (ISession session = this.sessionFactory.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (TEntity c in session.Query<TEntity>().ToList())
                        {
                            session.Delete(c);
                        }

                        transaction.Commit();
                        if (Log.IsInfoEnabled)
                        {
                            Log.Info("doClear(TEntity): void - Deleted item and committed transaction.");
                        }
                    }
                    catch (Exception exception)
                    {
                        Log.Error("doClear(TEntity): void - Unable to clear table. Rolling back transaction.", exception);
                        transaction.Rollback();
                        throw;
                    }
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("doClear(TEntity): void - Leaving method.");
            }
        }

        internal int GetCount(TEntity classToCount)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("getCount(TEntity): int - Entered method.");
            }

            long results;
            using (ISession session = this.sessionFactory.OpenSession())
            {
                try
                {
                    // The HQL entity name is the runtime type's simple class name, so this works
                    // only when that name is how the entity is known to NHibernate.
                    results = session.CreateQuery("SELECT count(*) FROM " + classToCount.GetType().Name).UniqueResult<long>();
                    if (Log.IsInfoEnabled)
                    {
                        Log.Info(string.Format($"getCount(TEntity): int - Found {results} records."));
                    }
                }
                catch (Exception exception)
                {
                    Log.Error("getCount(TEntity): int - Unable to perform a count.", exception);
                    throw;
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("getCount(TEntity): int - Leaving method.");
            }

            // A count above 2,147,483,647 makes Convert.ToInt32 throw an OverflowException.
            return Convert.ToInt32(results);
        }
    }
}
