using System;
using System.Reflection;
using log4net;
using Log4NetLogManager = log4net.LogManager;

namespace Zallevia.ToolLog4Net
{
    /// <summary>
    /// Logger manager with id info.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// Performs extra operations before Log4Net LogManager.GetLogger(Assembly assembly, string name) is called.
        /// </summary>
        /// <param name="assembly">The assembly to use to lookup the repository.</param>
        /// <param name="name">The name of the logger to retrieve.</param>
        /// <returns>The logger with the name specified.</returns>
        public static ILog GetLogger(int id, Assembly assembly, string name)
        {
            // Each call makes a new wrapper around the shared log4net logger, so two ids can log
            // through the same named logger and be told apart only by the prefix.
            return new IdLog(id, Log4NetLogManager.GetLogger(assembly, name));
        }

        /// <summary>
        /// Performs extra operations before Log4Net LogManager.GetLogger(string name) is called.
        /// </summary>
        /// <param name="name">The name of the logger to retrieve.</param>
        /// <returns>The logger with the name specified.</returns>
        public static ILog GetLogger(int id, string name)
        {
            // The id is not part of the logger name, so log4net configuration applies by name
            // alone and cannot filter by id.
            return new IdLog(id, Log4NetLogManager.GetLogger(name));
        }

        /// <summary>
        /// Performs extra operations before Log4Net LogManager.GetLogger(System.Reflection.Assembly assembly, System.Type type) is called.
        /// </summary>
        /// <param name="assembly">The assembly to use to lookup the repository.</param>
        /// <param name="type">The type to use as the logger name.</param>
        /// <returns>The logger with the name specified.</returns>
        public static ILog GetLogger(int id, Assembly assembly, Type type)
        {
            return new IdLog(id, Log4NetLogManager.GetLogger(assembly, type));
        }

        /// <summary>
        /// Performs extra operations before Log4Net LogManager.GetLogger(System.Type type) is called.
        /// </summary>
        /// <param name="type">The type to use as the logger name.</param>
        /// <returns>The logger with the name specified.</returns>
        public static ILog GetLogger(int id, Type type)
        {
            // The logger is named after the full name of the type, as in log4net; the id only
            // changes the message text.
            return new IdLog(id, Log4NetLogManager.GetLogger(type));
        }

        /// <summary>
        /// Performs extra operations before Log4Net LogManager.GetLogger(string repository, System.Type type) is called.
        /// </summary>
        /// <param name="repository">repository The repository to use to lookup the logger.</param>
        /// <param name="type">type The type to use as the logger name.</param>
        /// <returns>The logger with the name specified.</returns>
        public static ILog GetLogger(int id, string repository, Type type)
        {
            // The repository is looked up by name, as in log4net; the id has no part in the
            // lookup.
            return new IdLog(id, Log4NetLogManager.GetLogger(repository, type));
        }
        /// <summary>
        /// Performs extra operations before Log4Net LogManager.GetLogger(string repository, string name) is called.
        /// </summary>
        /// <param name="repository">The repository to use to lookup the logger.</param>
        /// <param name="name">The name of the logger to retrieve.</param>
        /// <returns>The logger with the name specified.</returns>
        public static ILog GetLogger(int id, string repository, string name)
        {
            return new IdLog(id, Log4NetLogManager.GetLogger(repository, name));
        }
    }
}
