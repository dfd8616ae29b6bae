using System;
using System.Data.SQLite;
using System.Linq;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Session;
using log4net;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Tool.hbm2ddl;

namespace Zallevia.MyProjects.Datastore
{
   /// <summary>
   /// Records which suite and datastore versions last updated the database. InitProvider must run
   /// before any other member, because the session factory and configuration are only set there.
   /// </summary>
   public static class VersionProvider
   {
      private static readonly ILog Log = LogManager.GetLogger(typeof(VersionProvider).Name);

      private const string VERSION_TABLE_NAME = "version";

      private static ISessionFactory sessionFactory;
      private static Configuration configuration;

      /// <summary>
      /// Initialize the instance of the Version provider class.
      /// </summary>
      /// <param name="config">The configuration</param>
      public static void InitProvider(Configuration config)
      {
	      configuration = config;
         // The factory comes from the session manager singleton, so a configuration differing from
         // the one it was first built with is not used for sessions.
         sessionFactory = SessionManager.GetInstance(config).GetFactory();
      }

      /// <summary>
      /// Saves or updates the specified object of the database.
      /// </summary>
      /// <param name="entity">The entity to save.</param>
      public static void SaveOrUpdate(VersionEntity entity)
      {
         SaveOrUpdate(entity.SuiteVersion, entity.DatastoreVersion);
      }

      /// <summary>
      /// Saves the a new version entry.
      /// </summary>
      /// <param name="suiteVersion">The version of the suite the datastore was updated with</param>
      /// <param name="datastoreVersion">The new version of the datastore</param>
      public static void SaveOrUpdate(Version suiteVersion, Version datastoreVersion)
      {
         if (Log.IsDebugEnabled) Log.Debug("SaveOrUpdate(Guid, Version, Version): void - Entered method.");

         // LastUpdate is always stamped with the current UTC time; any value on a passed entity is
         // ignored.
         var entity = new VersionEntity { SuiteVersion = suiteVersion, DatastoreVersion = datastoreVersion, LastUpdate = DateTime.UtcNow };

         using (var session = sessionFactory.OpenSession())
         using (var transaction = session.BeginTransaction())
         {
            try
            {
               session.SaveOrUpdate(entity);
               transaction.Commit();

               if (Log.IsInfoEnabled) Log.Info("SaveOrUpdate(Guid, Version, Version): void - Added item and committed transaction.");
            }
            catch (Exception ex)
            {
               // Failures are logged, the transaction is rolled back and the exception is rethrown
               // to the caller.
               Log.Error($"SaveOrUpdate(Guid, Version, Version): void - Unable to add '{entity}'. Rolling back transaction.", ex);

               try
               {
                  transaction.Rollback();
               }
               catch (Exception ex2)
               {
                  Log.Error($"SaveOrUpdate(Guid, Version, Version): void - Unable to rollback transaction '{transaction}'.", ex2);
               }

               throw;
            }
         }

         if (Log.IsDebugEnabled) Log.Debug("SaveOrUpdate(Guid, Version, Version): void - Leaving method.");
      }

      /// <summary>
      /// Reads the last saved version info entry from database
      /// </summary>
      /// <returns>The last entry, if there was any or null</returns>
      public static VersionEntity Get()
      {
         if (Log.IsDebugEnabled) Log.Debug($"Get(): VersionEntity - Entered method.");
         // The entity is looked up by the Id of a freshly created instance, so the stored row must
         // use that same default Id to be found.
         var entity = new VersionEntity();
         using (var session = sessionFactory.OpenSession())
         {
            try
            {
               Log.Info($"Get(): VersionEntity - EntityId: {entity.Id}");
               // Get returns null when no row exists, and the method then returns null; on an
               // exception null is returned as well.
               entity = session.Get<VersionEntity>(entity.Id);
               if (Log.IsInfoEnabled) Log.Info("Get(): VersionEntity - Added item and committed transaction.");
            }
            catch (Exception ex)
            {
               Log.Error($"Get(): VersionEntity - Unable to fetch '{entity}'. Rolling back transaction.", ex);
               entity = null;
            }
         }

         if (Log.IsDebugEnabled) Log.Debug($"Get(): VersionEntity - Leaving method.");
         return entity;
      }

      /// <summary>
      /// Validates the database schema for a version table.
      /// </summary>
      /// <returns>true if schema is valid, false if schema is corrupted or does not exist.</returns>
      public static bool HasValidSchema()
      {
         using (var session = sessionFactory.OpenSession())
         {
            // The dialect is resolved from the stored configuration while the connection comes
            // from the shared factory, so both must point at the same database.
            var dbMetadata = new DatabaseMetadata(session.Connection, Dialect.GetDialect(configuration.Properties));
            // Only the presence of the table is checked, not its columns.
            return dbMetadata.IsTable(VERSION_TABLE_NAME);
         }
      }
   }
}
