/*
 * Main loads every embedded ".dll" resource into memory and registers an AssemblyResolve handler
 * that serves those assemblies when the runtime cannot find a dependency, and only then calls
 * AfterBootstrap. AfterBootstrap parses the command line, resolves relative folder, output and log
 * paths against the executable's own directory, and lists generated ".g.dll" and ".g.pdb" files,
 * each after its plain counterpart, plus a fixed set of names. It writes that list to the output
 * file. Log lines pile up in the shared _outputList and are sent once at the end to the console or
 * appended to a log file. The shared _errorOccured flag, also set on a log-write failure, decides
 * whether usage text is printed and whether the exit code is -1 or 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using FolderChecker;

namespace Zallevia.Common.Tooling.WhitelistCreator
{
    class Program
    {
        /// <summary>
        /// Shared parser whose Object property is read throughout AfterBootstrap after Parse has
        /// filled it.
        /// </summary>
        static readonly CommandLineParser Parser = new CommandLineParser();

        /// <summary>
        /// Buffer of every log line; nothing is printed until AfterBootstrap flushes it in one
        /// block.
        /// </summary>
        private static List<string> _outputList = new List<string>();

        /// <summary>
        /// Set by any failure along the way and turned into exit code -1 at the end.
        /// </summary>
        private static bool _errorOccured = false;

        [STAThread]
        public static int Main(string[] args)
        {
            // Keyed by full manifest resource name, which is what the resolve handler below looks
            // up.
            var assemblies = new Dictionary<string, Assembly>();

            var currentAssembly = Assembly.GetExecutingAssembly();

            foreach (var resource in currentAssembly.GetManifestResourceNames().Where(n => n.EndsWith(".dll")))
            {
                using (var stream = currentAssembly.GetManifestResourceStream(resource))
                {
                    if (stream == null)
                    {
                        continue;
                    }
                    var data = new byte[stream.Length];
                    stream.Read(data, 0, data.Length);

                    try
                    {
                        // A resource that is not a loadable assembly is skipped silently rather
                        // than stopping startup.
                        assemblies.Add(resource, Assembly.Load(data));
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }

            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var name = new AssemblyName(e.Name);
                // A request such as "Fclp, Version=..., Culture=neutral" becomes "Fclp.dll", so a
                // match needs a resource named exactly that.
                var dllName = string.Format("{0}.dll", name.Name);

                if (assemblies.ContainsKey(dllName))
                {
                    return assemblies[dllName];
                }

                // Returning null hands the request back to the runtime's normal failure handling.
                return null;
            };

            return AfterBootstrap(args);
        }

        public static int AfterBootstrap(string[] args)
        {
            var result = Parser.Parse(args);

            // The start timestamp is always the first log line, whichever branch follows.
            _outputList.Add(string.Format("Started at {0}", DateTime.Now));

            // The help path sets no error flag, so it ends with exit code 0.
            if (result.HelpCalled)
            {
                PrintUsage();
            }
            else if (result.HasErrors)
            {
                _outputList.Add(string.Format("WhitelistCreator - Checks given folder to create a ."
                                               + " Version: {0}",
                                               Assembly.GetExecutingAssembly().GetName().Version
                                               ));
                _outputList.Add("one or more commandline options were not recognised: ");

                _outputList.Add(result.ErrorText);

                _errorOccured = true;
            }
            else
            {
                _outputList.Add(string.Format("FolderChecker - Checks given folder for presence of files extracted from file. Version: {0}", Assembly.GetExecutingAssembly().GetName().Version));

                string folder;

                // A relative folder is resolved against the directory holding this executable, not
                // the working directory. With the executable in C:\tools and "-f bin", the result
                // is C:\tools\bin. Unescaping turns "%20" from the code-base URI back into spaces.
                if (!Path.IsPathRooted(Parser.Object.Folder))
                {
                    var uriCodeBase = new Uri(Assembly.GetAssembly(typeof(Program)).CodeBase);
                    // GetDirectoryName returns null for a root path, which is turned into an
                    // exception here.
                    folder = Path.Combine(Path.GetDirectoryName(Uri.UnescapeDataString(uriCodeBase.AbsolutePath)) ?? throw new InvalidOperationException(), Parser.Object.Folder);
                }
                else
                {
                    folder = Parser.Object.Folder;
                }

                // A missing folder only sets the flag, so the output path is still resolved, but
                // the scan below is skipped.
                if (!Directory.Exists(folder))
                {
                    _outputList.Add("Could not find directory " + folder + "!");
                    _errorOccured = true;
                }

                string outputFile;

                if (!Path.IsPathRooted(Parser.Object.OutputFile))
                {
                    var uriCodeBase = new Uri(Assembly.GetAssembly(typeof(Program)).CodeBase);
                    outputFile = Path.Combine(Path.GetDirectoryName(Uri.UnescapeDataString(uriCodeBase.AbsolutePath)) ?? throw new InvalidOperationException(), Parser.Object.OutputFile);
                }
                else
                {
                    outputFile = Parser.Object.OutputFile;
                }

                if (!_errorOccured)
                {
                    var list = new List<string>();
                    // Only the top directory is searched. For a match "A.Foo.g.dll", "A.Foo.dll"
                    // is added first if present, then "A.Foo.g.dll", which keeps each pair
                    // together.
                    foreach (var dllWithPattern in Directory.GetFiles(folder, "Zallevia.*.g.dll", SearchOption.TopDirectoryOnly))
                    {
                        var file = Path.GetFileName(dllWithPattern);

                        if (file == null)
                        {
                            continue;
                        }

                        // The pattern built from a generated name, for example "Zallevia.Foo.g.dll"
                        // to "Zallevia.Foo.dll", holds no wildcard, so this adds the plain
                        // counterpart at most once and only when it exists.
                        foreach (var dllWithoutPattern in Directory.GetFiles(folder, file.Replace(".g.", "."), SearchOption.TopDirectoryOnly))
                        {
                            list.Add(Path.GetFileName(dllWithoutPattern));
                        }

                        list.Add(file);
                    }

                    // Same pairing as the DLL loop, applied to symbol files, so all DLL names come
                    // before all PDB names.
                    foreach (var pdbWithPattern in Directory.GetFiles(folder, "Zallevia.*.g.pdb", SearchOption.TopDirectoryOnly))
                    {
                        var file = Path.GetFileName(pdbWithPattern);

                        if (file == null)
                        {
                            continue;
                        }

                        foreach (var pdbWithoutPattern in Directory.GetFiles(folder, file.Replace(".g.", "."), SearchOption.TopDirectoryOnly))
                        {
                            list.Add(Path.GetFileName(pdbWithoutPattern));
                        }

                        list.Add(file);
                    }

                    // These names are added whether or not they exist in the folder.
                    list.Add("Zallevia.Plugin.Hosting.dll");
                    list.Add("Zallevia.Plugin.Hosting.pdb");
                    list.Add("Zallevia.Plugin.Hosting.Portable.dll");
                    list.Add("Zallevia.Plugin.Hosting.Portable.pdb");
                    list.Add("Zallevia.PclExtensions.dll");

                    // FileMode.Create truncates an existing file, so each run replaces the
                    // previous list.
                    using (var writer = new StreamWriter(new FileStream(outputFile, FileMode.Create, FileAccess.ReadWrite)))
                    {
                        _outputList.Add("Adding filenames to " + outputFile + ":");
                        foreach (var filename in list)
                        {
                            writer.WriteLineAsync(filename).Wait();
                            // Each written name is echoed into the log as well.
                            _outputList.Add(filename ?? "");
                        }
                    }
                    // The count includes the five fixed names, so it is at least 5 even for an
                    // empty folder.
                    _outputList.Add(string.Format("Added {0} files!", list.Count));
                }
            }

            var output = new StringBuilder();
            foreach (var log in _outputList)
            {
                output.AppendLine(log);
            }


            // The log file option defaults to an empty string, so without -l the log goes to the
            // console.
            if (string.IsNullOrWhiteSpace(Parser.Object.Logfile))
            {
                Console.WriteLine(output.ToString());
            }
            else
            {
                string path;

                if (Path.IsPathRooted(Parser.Object.Logfile))
                {
                    path = Parser.Object.Logfile;
                }
                else
                {
                    var uriCodeBase = new Uri(Assembly.GetAssembly(typeof(Program)).CodeBase);
                    path = Path.Combine(Path.GetDirectoryName(Uri.UnescapeDataString(uriCodeBase.AbsolutePath)) ?? throw new InvalidOperationException(), Parser.Object.Logfile);
                }

                try
                {
                    // Append mode makes successive runs accumulate in the same log file.
                    using (var writer = new StreamWriter(new FileStream(path, FileMode.Append)))
                    {
                        writer.Write(output);
                    }
                }
                catch (Exception e)
                {
                    // A failed log write is shown on the console and turns the exit code into -1.
                    Console.WriteLine(e);
                    _errorOccured = true;
                }
            }

            // Every error path ends with the usage text after the log has been sent.
            if (_errorOccured)
            {
                PrintUsage();
            }

            return _errorOccured ? -1 : 0;
        }

        /// <summary>
        /// Reads the embedded resource named after Program's namespace plus ".manpage.txt" and
        /// prints it. If the resource is missing, nothing is printed. Empty text or a read failure
        /// is caught and recorded in _outputList.
        /// </summary>
        private static void PrintUsage()
        {
            var currentAssembly = Assembly.GetExecutingAssembly();
            var sb = new StringBuilder(typeof(Program).Namespace);

            sb.Append('.').Append("manpage.txt");

            try
            {
                using (var stream = currentAssembly.GetManifestResourceStream(sb.ToString()))
                {
                    if (stream != null)
                    {
                        using (var r = new StreamReader(stream))
                        {
                            var manPageText = r.ReadToEnd();
                            if (string.IsNullOrEmpty(manPageText))
                            {
                                throw new FileNotFoundException("Unable to load man page for this command.");
                            }

                            Console.Out.WriteLine();
                            Console.Out.Write(manPageText);
                            Console.Out.WriteLine();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                _outputList.Add("Error occured while trying to read/write manpage file.\n" + e.StackTrace);
            }
        }
    }
}
