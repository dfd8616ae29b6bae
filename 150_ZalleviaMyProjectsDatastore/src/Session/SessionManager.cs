using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Properties;
using log4net;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Context;
using NHibernate.Tool.hbm2ddl;

namespace Zallevia.MyProjects.Datastore.Session
{
   public sealed class SessionManager : ISessionManager
   {
      private static readonly ILog Log = LogManager.GetLogger(typeof(SessionManager).Name);
      private static readonly object LOCK = new object();
      /// <summary>
      /// Not volatile; readers outside the lock may see the instance before or after it is set.
      /// </summary>
      private static ISessionManager instance;
      private ISessionFactory sessionFactory;
      private readonly Configuration configuration;

      /// <summary>
      /// Makes a new instance of the SessionManager class.
      /// </summary>
      private SessionManager()
      {
         initSessionFactory();
      }

      private SessionManager(Configuration configuration)
      {
         this.configuration = configuration;
         sessionFactory = this.configuration.BuildSessionFactory();
      }

      /// <summary>
      /// Gets the session manager singleton instance.
      /// </summary>
      /// <returns>The instance.</returns>
      public static ISessionManager GetInstance(Configuration cfg = null)
      {
         // Once created, the instance is returned for any configuration; the check is repeated
         // inside the lock so only the first caller builds a factory.
         if (instance != null)
            return instance;
         lock (LOCK)
         {
            if (instance == null)
            {
               if (cfg == null)
                  instance = new SessionManager();
               else
                  instance = new SessionManager(cfg);
            }
         }

         return instance;
      }

      /// <summary>
      /// Builds a configuration.
      /// </summary>
      /// <param name="databasePath">The full path to the database</param>
      /// <returns>The configuration object</returns>
      public static Configuration BuildConfiguration(string databasePath)
      {
         // The stored connection string holds a placeholder that is filled with the database path.
         var connectionString = string.Format(Database.Default.ConnectionString, databasePath);
         IDictionary<string, string> _HibernateProperties = new Dictionary<string, string>();
         _HibernateProperties.Add("connection.connection_string", connectionString);
         _HibernateProperties.Add("connection.driver_class", "NHibernate.Driver.SQLite20Driver");
         _HibernateProperties.Add("dialect", "NHibernate.Dialect.SQLiteDialect");
         // Maps true and false to 1 and 0 in queries, since SQLite has no boolean type.
         _HibernateProperties.Add("query.substitutions", "true 1, false 0");
         _HibernateProperties.Add("show_sql", "false");

         Configuration _Configuration = new Configuration();
         _Configuration.SetProperties(_HibernateProperties);
         // All mappings are loaded from the assembly holding VersionEntity, so every mapped entity
         // must live there.
         _Configuration.AddAssembly(Assembly.GetAssembly(typeof(VersionEntity)));

         return _Configuration;
      }

      /// <summary>
      /// The arguments are ignored. If no factory exists, one is built from the default properties,
      /// which carry no connection string.
      /// </summary>
      public ISessionFactory GetFactory(params string[] args)
      {
         if (sessionFactory != null)
            return sessionFactory;
         initSessionFactory();
         return sessionFactory;
      }

      public Configuration GetConfiguration()
      {
         return configuration;
      }

      /// <summary>
      /// Creates the database volume at specified path.
      /// </summary>
      /// <param name="path">A fully qualified path to the database file.</param>
      /// <param name="updateOnly">if set to <c>true</c> only update the existing database, do not create a new one.</param>
      /// <param name="createFolder">if set to <c>true</c> automatically create the folder if it does not exist.</param>
      /// <returns>The configruation object, or null if an error occured.</returns>
      public static NHibernate.Cfg.Configuration CreateSchema(string path, bool updateOnly = false, bool createFolder = true)
      {
         if (Log.IsDebugEnabled) Log.Debug("CreateSchema(string, bool): bool - Entered method.");

         Configuration _Configura;
         try
         {
            var directoryName = Path.GetDirectoryName(path);
            if (!Directory.Exists(directoryName))
            {
               if (createFolder)
               {
                  Directory.CreateDirectory(directoryName);
               }
               else
               {
                  // With createFolder false a missing folder is an error, caught below so the
                  // method returns null.
                  throw new DirectoryNotFoundException("The folder [" + directoryName + "] does not exists. Unable to create database schema.");
               }
            }

            var connectionString = string.Format(Database.Default.ConnectionString, path);
            IDictionary<string, string> _HibernateProperties = new Dictionary<string, string>();
            _HibernateProperties.Add("connection.connection_string", connectionString);
            _HibernateProperties.Add("connection.driver_class", "NHibernate.Driver.SQLite20Driver");
            _HibernateProperties.Add("dialect", "NHibernate.Dialect.SQLiteDialect");
            _HibernateProperties.Add("query.substitutions", "true 1, false 0");
            _HibernateProperties.Add("show_sql", "false");

            if (updateOnly)
            {
               // This does work with an update of an existing database only
               if (!File.Exists(path))
               {
                  throw new FileNotFoundException("There is no database in [" + directoryName + "] that can be updated.");
               }

               // Update adds missing tables and columns to the existing file but does not drop
               // data.
               _HibernateProperties.Add("hbm2ddl.auto", "update");
            }
            else if (File.Exists(path))
            {
               // An existing file with updateOnly false gets no hbm2ddl setting, so the schema is
               // left untouched and only the configuration is returned.
               if (Log.IsWarnEnabled)
                  Log.Warn(
                     "CreateSchema(string, bool): bool - Database exists. Will not overwrite existing database.\r\nTo create a completely fresh database schema,\r\ndelete existing databse file by hand and restart the application.");
            }
            else
            {
               // This will create a new database schema the first time it is used
               if (Log.IsInfoEnabled) Log.Info("CreateSchema(string, bool): bool - Creating database schema from NHibernate mappings.");
               // Create drops and recreates all mapped tables, so it is set only when no file
               // exists.
               _HibernateProperties.Add("hbm2ddl.auto", "create");
            }

            _Configura = new Configuration();
            _Configura.SetProperties(_HibernateProperties);
            _Configura.AddAssembly(Assembly.GetAssembly(typeof(VersionEntity)));

            // Building the session factory creates or updates the schema
            // according to the hbm2ddl.auto setting and the mappings.
            _Configura.BuildSessionFactory().Dispose();

            // The setting is removed so later factories built from the returned configuration do
            // not create or update the schema again.
            if (_Configura.Properties.ContainsKey("hbm2ddl.auto")) _Configura.Properties.Remove("hbm2ddl.auto");
         }
         catch (Exception ex)
         {
            Log.Fatal($"CreateSchema(string, bool): bool - {ex}.");
            // Any failure, including a missing folder or database file, yields null rather than an
            // exception.
            _Configura = null;
         }

         if (Log.IsDebugEnabled) Log.Debug("CreateSchema(string, bool): bool - Leaving method.");
         return _Configura;
      }

      /// <summary>
      /// Exports a database volume to a specified path.
      /// </summary>
      /// <param name="connectionString">The connection string to the database source.</param>
      /// <param name="outputPath">The output path for the new database.</param>
      /// <param name="dataOnly">if set to <c>true</c> skip the check for an existing database at the output path.</param>
      /// <param name="createFolder">if set to <c>true</c> automatically create the folder if it does not exist.</param>
      public static void ExportSchema(string connectionString, string outputPath, bool dataOnly = false, bool createFolder = true)
      {
         if (Log.IsDebugEnabled) Log.Debug("ExportSchema(string, bool): bool - Entered method.");

         try
         {
            IDictionary<string, string> _HibernateProperties = new Dictionary<string, string>();
            _HibernateProperties.Add("connection.connection_string", connectionString);
            _HibernateProperties.Add("connection.driver_class", "NHibernate.Driver.SQLite20Driver");
            _HibernateProperties.Add("dialect", "NHibernate.Dialect.SQLiteDialect");
            _HibernateProperties.Add("query.substitutions", "true 1, false 0");
            _HibernateProperties.Add("show_sql", "true");
            // Export recreates the schema when the factory is built; createFolder and outputPath
            // are not used to build the connection, which comes only from connectionString.
            _HibernateProperties.Add("hbm2ddl.auto", "export");

            if (!dataOnly)
            {
               if (File.Exists(outputPath))
               {
                  if (Log.IsWarnEnabled)
                     Log.Warn(
                        "ExportSchema(string, bool): bool - Database exists. Will not overwrite existing database.\r\nTo create a completely fresh database schema,\r\ndelete existing databse file by hand and restart the application.");
                  return;
               }
               else if (Log.IsInfoEnabled)
               {
                  Log.Info("ExportSchema(string, bool): bool - Creating database schema from NHibernate mappings.");
               }
            }

            Configuration configuration = new Configuration();

            configuration.SetProperties(_HibernateProperties);
            configuration.AddAssembly(Assembly.GetAssembly(typeof(VersionEntity)));

            configuration.BuildSessionFactory().Dispose();

            // export the schema based on the mappings
            var export = new SchemaExport(configuration);

            // Writes the script to the console and runs it against the database, dropping and
            // recreating all mapped tables.
            export.Execute(true, true, false);
         }
         catch (Exception ex)
         {
            // Failures are logged and swallowed.
            Log.Fatal($"ExportSchema(string, bool): bool - {ex}.");
         }

         if (Log.IsDebugEnabled) Log.Debug("ExportSchema(string, bool): bool - Leaving method.");
      }

      /// <summary>
      /// Builds the session factory.
      /// </summary>
      private void initSessionFactory()
      {
         try
         {
            var _Configuration = new Configuration();
            _Configuration.SetProperties(getProperties());
            _Configuration.AddAssembly(Assembly.GetAssembly(typeof(VersionEntity)));
            sessionFactory = _Configuration.BuildSessionFactory();
         }
         catch (Exception ex)
         {
            Log.Fatal($"initSessionFactory(): void - {ex}.");
            Console.WriteLine(ex);
            // Rethrows so the constructor fails rather than leaving the manager without a factory.
            throw;
         }
      }

      /// <summary>
      /// Gets the configuration properties.
      /// </summary>
      /// <returns>Returns all connection information and further configuration.</returns>
      private static IDictionary<string, string> getProperties()
      {
         Dictionary<string, string> _HibernateProperties = new Dictionary<string, string>();
         // No connection string is set here, so the factory depends on a connection configured
         // elsewhere.
         _HibernateProperties.Add("connection.driver_class", Database.Default.ConnectionDriver);
         _HibernateProperties.Add("dialect", Database.Default.Dialect);
         _HibernateProperties.Add("query.substitutions", Database.Default.QuerySubstitutions);
         _HibernateProperties.Add("show_sql", Database.Default.ShowSql);
         return _HibernateProperties;
      }
   }
}
