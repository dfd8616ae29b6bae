using System;
using System.Diagnostics;

namespace Zallevia.Common.Logging
{
    /// <summary>
    /// Zentrale Klasse zum aufbauen von Instanzen der ILogger Objekte
    /// </summary>
    public class LoggerFactory
    {
        /// <summary>
        /// gibt das Konfigurationssetting fuer das Logging an
        /// </summary>
        /// <returns>logging unterstuetzt</returns>
        public static bool LoggingEnabled
        {
            // Reads the same setting that GetLogger checks.
            get
            {
                return LoggingLog4Net.LoggingEnabled;
            }
        }

        /// <summary>
        /// One shared instance is enough because the empty logger does nothing.
        /// </summary>
        private static LoggerEmpty emptyLogger = new LoggerEmpty();

        /// <summary>
        /// Annfrage einer Logger Instanz
        /// </summary>
        /// <param name="name">logger name</param>
        /// <returns>ILogger Objekt</returns>
        public static ILogger GetLogger(string name)
        {
            // Any exception while checking or creating the logger is swallowed, so getting a
            // logger never throws.
            try
            {
                if (LoggingLog4Net.LoggingEnabled)
                {
                    return new LoggingLog4Net(name);
                }
            }
            catch (Exception ex)
            {
                // Failures go only to debug output, since no logger is available at this point.
                Debug.WriteLine(ex.ToString());
            }

            // auch wenn geloggt werden soll, aber eine Exception beim Erstellen des Logger Objekts auftritt muss eine Kopie des
            // dummy Loggers zurueckgegeben werden
            return emptyLogger;
        }

        /// <summary>
        /// Listener failures are swallowed the same way, so a broken logging setup never reaches
        /// the caller.
        /// </summary>
        public static void AddListener(LogLevel level, string matchFilter, LoggingEventHandler handler)
        {
            try 
            {
                LoggingLog4Net.AddListener(level, matchFilter, handler);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        public static void RemoveListener(LoggingEventHandler handler)
        {
            try
            {
                LoggingLog4Net.RemoveListener(handler);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }


    }
}
