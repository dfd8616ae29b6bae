/*
 * Sets up log4net from an embedded configuration and logs the command-line arguments. It then
 * checks that exactly one argument names an existing file and hands that file to
 * Converter.ConvertProject, returning its result as the exit code.
 */
using log4net;
using System;
using System.IO;
using System.Reflection;

namespace Zallevia.ProjectConverter
{
    public static class ProgramHandler
    {
        private static ILog _log;

        public static int HandleProject(string[] args)
        {
            // This must run before any logging, since _log stays null until ConfigureLogging
            // assigns it.
            ConfigureLogging();
            _log.Info("argsCount=" + args.Length);

            for (var i = 0; i < args.Length; i++)
            {
                _log.Info("arg" + i + "=" + args[i]);
            }

            // Any count other than one fails. With two arguments, both are still logged one by
            // one, then -1 is returned.
            if (args.Length != 1)
            {
                _log.Error("1 Arguments expected");
                return -1;
            }

            var projectFileName = args[0];
            if (!File.Exists(projectFileName))
            {
                _log.Error("ToolSuiteProject-File: " + projectFileName + " does not exists");
                return -1;
            }

            _log.Info("Start ConvertProject");
            var errorCode = Converter.ConvertProject(projectFileName);
            _log.Info("ErrorCode = " + errorCode);
            return errorCode;
        }

        private static void ConfigureLogging()
        {
            // CodeBase is a URI string. Converting it through Uri.LocalPath gives a plain
            // file-system path, whose directory is checked here.
            var path = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            if (string.IsNullOrEmpty(path))
            {
                throw new FileNotFoundException("Could not determine the local path for the application.");
            }

            var assemblyName = Assembly.GetExecutingAssembly();
            var resources = assemblyName.GetManifestResourceNames();
            const string resName = "Zallevia.ProjectConverter.ProjectConverter.log4net";
            log4net.Config.XmlConfigurator.Configure(assemblyName.GetManifestResourceStream(resName));

            _log = LogManager.GetLogger(typeof(Program));
            _log.Info("configureLogging(): void - Logging initialised.");
        }
    }
}
