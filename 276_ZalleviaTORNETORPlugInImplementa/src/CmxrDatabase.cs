/*
 * Builds the database access object by locating a file named cmxr.sqlite in the executing
 * assembly's directory and passing a SQLite connection to it into GenericCmxrDatabase. The result
 * is returned through ICmxrDatabase, and the parameterless overload defaults to SQLite.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Generic;
using System.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Database
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Data.SQLite;
    using Interfaces;

    public class CmxrDatabase
    {
        public enum DatabaseType
        {
            SqLite
        }

        public static ICmxrDatabase CreateInstance()
        {
            return CreateInstance(DatabaseType.SqLite);
        }

        public static ICmxrDatabase CreateInstance(DatabaseType databaseType)
        {
            var path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // For an assembly in directory D this yields "Data Source=D/cmxr" (with the platform
            // separator), and the SQLite branch then appends ".sqlite".
            var connectionString = "Data Source=" + Path.Combine(path, "cmxr");
            IDbConnection connection;
            switch (databaseType)
            {
                case DatabaseType.SqLite:
                    connection = new SQLiteConnection(connectionString + ".sqlite");
                    break;

                // Reached only by an integer cast to DatabaseType, since SqLite is the sole
                // member.
                default:
                    throw new ApplicationException("Unsupported database type!");
            }

            var db = new GenericCmxrDatabase(connection);

            return db;
        }
    }
}
