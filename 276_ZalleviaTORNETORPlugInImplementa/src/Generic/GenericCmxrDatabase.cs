/*
 * Serves lookups from the database. The constructor opens the connection and prepares five
 * commands once for the object's lifetime, four of them with a single positional parameter. Each
 * lookup writes its command's shared parameter value, runs the reader and returns the first column
 * of the first row; the module list instead reads every row. Because parameters are shared fields,
 * overlapping calls on one instance would overwrite each other's values. Four template properties
 * share one command and differ only in the name they look up. Dispose closes the connection, while
 * the finalizer only sets the disposed flag.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Generic.OptionModules;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Generic
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Interfaces;

    internal class GenericCmxrDatabase : ICmxrDatabase
    {
        /// <summary>
        /// Set once Dispose(bool) has run, so later calls return early.
        /// </summary>
        private bool disposed;
        private readonly IDbCommand commandGetCardTypes;
        private readonly IDbCommand commandGetCardXmlTemplate;
        private readonly IDbCommand commandGetFileContent;
        private readonly IDbCommand commandGetTripodConfig;

        /// <summary>
        /// Each parameter belongs to the command created just before it in the constructor and is
        /// rewritten on every call that uses it.
        /// </summary>
        private readonly IDbDataParameter parameterXmlTemplateModuleType;
        private readonly IDbCommand commandGetTemplate;
        private readonly IDbDataParameter parameterGetTemplate;
        private readonly IDbDataParameter parameterFileName;
        private readonly IDbDataParameter parameterTripodType;
        private IDbConnection dbConnection;

        protected IDbConnection Connection
        {
            get => dbConnection;
            private set => dbConnection = value;
        }

        internal GenericCmxrDatabase(IDbConnection connection)
        {
            Connection = connection;
            // Opened here and kept open until Dispose(true); every prepared command runs on this
            // connection.
            Connection.Open();

            commandGetTripodConfig = Connection.CreateCommand();
            // The ? placeholder is positional and binds to the single parameter added next.
            commandGetTripodConfig.CommandText = "SELECT Config FROM TripodSizes WHERE Type = ?";
            parameterTripodType = commandGetTripodConfig.CreateParameter();
            commandGetTripodConfig.Parameters.Add(parameterTripodType);

            commandGetCardTypes = Connection.CreateCommand();
            commandGetCardTypes.CommandText = "SELECT Type FROM OptionModules";

            commandGetCardXmlTemplate = Connection.CreateCommand();
            commandGetCardXmlTemplate.CommandText = "SELECT XmlTemplate FROM OptionModules WHERE Type = ?";
            parameterXmlTemplateModuleType = commandGetCardXmlTemplate.CreateParameter();
            commandGetCardXmlTemplate.Parameters.Add(parameterXmlTemplateModuleType);

            commandGetTemplate = Connection.CreateCommand();
            // SQLite treats == as equality, the same as the = used by the other queries.
            commandGetTemplate.CommandText = "SELECT Template FROM XmlTemplates WHERE Name == ?";
            parameterGetTemplate = commandGetTemplate.CreateParameter();
            commandGetTemplate.Parameters.Add(parameterGetTemplate);

            commandGetFileContent = Connection.CreateCommand();
            commandGetFileContent.CommandText = "SELECT Content FROM Files WHERE Name = ?";
            parameterFileName = commandGetFileContent.CreateParameter();
            commandGetFileContent.Parameters.Add(parameterFileName);
        }

        /// <summary>
        /// Runs only if Dispose() was never called, since Dispose() suppresses finalization.
        /// </summary>
        ~GenericCmxrDatabase()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false, as from the finalizer, the connection is left as it is and only
        /// the flag is set.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Dispose managed resources.
                Connection.Close();
                Connection = null;
            }

            // Note that this is not thread safe.
            // Another thread could start disposing the object
            // after the managed resources are disposed,
            // but before the disposed flag is set to true.
            // If thread safety is necessary, it must be
            // implemented by the client.

            disposed = true;
        }

        /// <summary>
        /// Runs the query on each access and returns a new array with one entry per OptionModules
        /// row, in reader order; it is empty if the table has no rows.
        /// </summary>
        public string[] AvailableModules
        {
            get
            {
                var l = new List<string>();

                using (var r = commandGetCardTypes.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var typeName = r.GetString(0);
                        l.Add(typeName);
                    }
                }

                return l.ToArray();
            }
        }

        /// <summary>
        /// The returned Type is the argument exactly as passed; it is not checked against
        /// AvailableModules before the template query runs.
        /// </summary>
        public IModuleDescription GetModuleDescription(string moduleType)
        {
            var d = new ModuleDescription { Type = moduleType };

            parameterXmlTemplateModuleType.Value = moduleType;
            using (var r = commandGetCardXmlTemplate.ExecuteReader())
            {
                // With no matching row there is no current row, so GetString throws and an unknown
                // module type surfaces as an exception.
                r.Read();
                d.XmlTemplate = r.GetString(0);
            }

            return d;
        }

        /// <summary>
        /// Runs the same query and parameter as GetModuleDescription and returns only the template
        /// text.
        /// </summary>
        public string GetProfibusDescription(string typeName)
        {
            parameterXmlTemplateModuleType.Value = typeName;
            var t = string.Empty;
            using (var r = commandGetCardXmlTemplate.ExecuteReader())
            {
                r.Read();
                t = r.GetString(0);
            }

            return t;
        }

        public string UpdateOutputsProgram
        {
            get
            {
                // The string is the Name key in XmlTemplates; the other template properties differ
                // only in this key.
                parameterGetTemplate.Value = "UpdateOutputsProgram";
                using (var r = commandGetTemplate.ExecuteReader())
                {
                    r.Read();
                    return r.GetString(0);
                }
            }
        }

        public string UpdateOutputsVariables
        {
            get
            {
                parameterGetTemplate.Value = "UpdateOutputsVariables";
                using (var r = commandGetTemplate.ExecuteReader())
                {
                    r.Read();
                    return r.GetString(0);
                }
            }
        }

        public string CodesysPlcContent
        {
            get
            {
                // The key is spelled CoDeSysPlcContent, unlike the property name; SQLite's default
                // text comparison is case-sensitive, so the stored name must match this exact
                // casing.
                parameterGetTemplate.Value = "CoDeSysPlcContent";
                using (var r = commandGetTemplate.ExecuteReader())
                {
                    r.Read();
                    return r.GetString(0);
                }
            }
        }

        public string CommunicationDefaultEntry
        {
            get
            {
                parameterGetTemplate.Value = "CommunicationDefaultEntry";
                using (var r = commandGetTemplate.ExecuteReader())
                {
                    r.Read();
                    return r.GetString(0);
                }
            }
        }

        /// <summary>
        /// Returns the Content of the Files row with this name; an absent name throws, as in the
        /// other single-row lookups.
        /// </summary>
        public string GetFileContent(string fileName)
        {
            parameterFileName.Value = fileName;
            using (var r = commandGetFileContent.ExecuteReader())
            {
                r.Read();
                return r.GetString(0);
            }
        }

        public string GetTripodSizeConfig(string type)
        {
            // A request for Userdefined is looked up under the expt45 key, so it returns the same
            // text as expt45; every other string is passed through unchanged.
            if (type == "Userdefined")
            {
                type = "expt45";
            }

            parameterTripodType.Value = type;
            using (var r = commandGetTripodConfig.ExecuteReader())
            {
                r.Read();
                return r.GetString(0);
            }
        }
    }
}
