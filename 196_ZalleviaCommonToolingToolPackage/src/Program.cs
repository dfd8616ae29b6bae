/*
 * Runs the package tool. Main loads each embedded .dll resource into memory, resolves assembly
 * requests from them, and then hands over to AfterBootstrap. AfterBootstrap parses the arguments
 * and waits on a named mutex. It then either prints help, relaunches itself elevated with the same
 * options, shows a WPF progress window over an ApplicationRunner, or runs ApplicationRunner
 * directly. Steps append to the shared static Results list, which is serialized as hand-built JSON
 * to stdout on error and to the -o file. The mutex is released before an optional follow-up
 * program given with -l is started.
 */
using Fclp;
using Zallevia.Common.Commandline;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using System.Web;

namespace Zallevia.Common.Tooling.ToolPackager
{
    public class Program
    {
        #region Private Fields

        /// <summary>
        /// Name of the mutex that AfterBootstrap waits on, so that instances of this tool do their
        /// work one at a time unless -x is given.
        /// </summary>
        private const string InstallMutex = "DF7E31A0-96DB-4535-BCF8-6FC58E3FC036";

        #endregion Private Fields

        #region Private Properties

        /// <summary>
        /// Collects the Result entries of this process and is also handed to ApplicationRunner.
        /// SerializeResultsToJsonString turns its contents into the JSON that goes to stdout and to
        /// the -o file.
        /// </summary>
        private static List<Result> Results { get; set; } = new();

        #endregion Private Properties

        #region Private Methods

        /// <summary>
        /// Entry point.
        /// Set up all necessary assembly stuff
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // unpacks all ressource dlls into the memory as bytearray and loads them into the assembly list.          
            var assemblies = new Dictionary<string, Assembly>();
            // Only manifest resources whose name ends in .dll are read. Each one is loaded from a
            // byte array and stored under its full manifest resource name.
            var thisAssembly = Assembly.GetExecutingAssembly();
            foreach (var name in thisAssembly
              .GetManifestResourceNames()
              .Where(n => n.EndsWith(".dll")))
            {
                using (var stream = thisAssembly.GetManifestResourceStream(name))
                {
                    if (stream == null)
                    {
                        continue;
                    }

                    var assemblyData = new byte[stream.Length];
                    stream.Read(assemblyData, 0, assemblyData.Length);
                    try
                    {
                        assemblies.Add(name, Assembly.Load(assemblyData));
                    }
                    catch (Exception)
                    {
                        //we could have something like ressource types (like images) indexed as dll.
                        //since the system tries to load all resources flagged as dll, we might catch
                        //plenty of exceptions here...
                    }
                }
            }

            // resolves assemblies that could not be found from the embedded ones loaded above
            AppDomain.CurrentDomain.AssemblyResolve += (_, e) =>
            {
                // The key is the simple name of the requested assembly plus ".dll"; for example, a
                // request for "Fclp, Version=..., Culture=neutral" gives "Fclp.dll". Only a
                // resource whose whole manifest name equals that key is returned. Returning null
                // otherwise lets the runtime report the failure.
                var an = new AssemblyName(e.Name);
                var key = $"{an.Name}.dll";
                if (assemblies.ContainsKey(key))
                {
                    return assemblies[key];
                }
                return null;
            };

            // Main itself refers only to framework types. The work sits in a separate method so
            // that types from embedded assemblies, such as the Fclp-based PackagerParser, are
            // resolved when AfterBootstrap is compiled, which happens after the handler above is
            // registered.
            return AfterBootstrap(args);
        }

        #endregion Private Methods


        #region Internationalization

        /// <summary>
        /// Current keywords are
        /// - Name
        /// - Status
        /// - Message
        /// - UnName
        /// - UnStatus
        /// - UnMessage
        /// - Section
        /// - CloseNotPossibleCaption
        /// - CloseNotPossibleMessage
        /// - UACError
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> Localization =
      new()
      {
        {
          "Name", new Dictionary<string, string>
          {
            {string.Empty, "Zallevia Automation Suite - Package Install"},
            {"de", "Zallevia Automation Suite - Erweiterungspaket"}
          }
        },
        {
          "Status", new Dictionary<string, string>
          {
            {string.Empty, "Installation in progress..."},
            {"de", "Installation in Arbeit..."}
          }
        },
        {
          "Message", new Dictionary<string, string>
          {
            {string.Empty, "Extracting and processing package..."},
            {"de", "Erweiterung wird entpackt und verarbeitet..."}
          }
        },
        {
          "UnName", new Dictionary<string, string>
          {
            {string.Empty, "Zallevia Automation Suite - Package Uninstall"},
            {"de", "Zallevia Automation Suite - Paketentfernung"}
          }
        },
        {
          "UnStatus", new Dictionary<string, string>
          {
            {string.Empty, "Uninstallation in progress..."},
            {"de", "Deinstallation in Arbeit..."}
          }
        },
        {
          "UnMessage", new Dictionary<string, string>
          {
            {string.Empty, "Preparing uninstall..."},
            {"de", "Deinstallation wird vorbereitet..."}
          }
        },
        {
          "Section", new Dictionary<string, string>
          {
            {string.Empty, "Processing section {0} of type {1}..."},
            {"de", "Sektion {0} vom Typ {1} wird verarbeitet..."}
          }
        },
        {
          "UACError", new Dictionary<string, string>
          {
            {string.Empty, "User denied elevated privileges."},
            {"de", "Administratoranforderung wurde vom Benutzer abgelehnt."}
          }
        },
        {
          "CloseNotPossibleCaption", new Dictionary<string, string>
          {
            {string.Empty, "Closing not possible"},
            {"de", "Beenden nicht möglich"}
          }
        },
        {
          "CloseNotPossibleMessage", new Dictionary<string, string>
          {
            {string.Empty, "Abort of process not possible"},
            {"de", "Ein Abbruch des Vorgangs ist nicht möglich."}
          }
        }
      };

        /// <summary>
        /// Keys into Localization; each must match a dictionary key exactly, or Translate returns
        /// the key text itself.
        /// </summary>
        private const string Name = "Name";
        private const string Status = "Status";
        private const string Message = "Message";
        private const string UnName = "UnName";
        private const string UnStatus = "UnStatus";
        private const string UnMessage = "UnMessage";
        private const string Section = "Section";
        private const string CloseNotPossibleCaption = "CloseNotPossibleCaption";
        private const string CloseNotPossibleMessage = "CloseNotPossibleMessage";
        private const string UACError = "UACError";
        /// <summary>
        /// Compared with Win32Exception.NativeErrorCode in AfterBootstrap to tell a declined
        /// elevation prompt apart from other start failures.
        /// </summary>
        private const int UACCanceled = 1223;

        #endregion Internationalization

        #region Private Methods

        /// <summary>
        /// Returns an unknown key unchanged. Otherwise it lower-cases the language, matches it
        /// exactly, and falls back to the string.Empty entry. Examples: ("Status", "DE") gives the
        /// German text, while ("Status", "de-DE") and ("Status", "") give the English text.
        /// language must not be null because of ToLower; the parser default is "".
        /// </summary>
        private static string Translate(string key, string language)
        {
            if (!Localization.ContainsKey(key))
            {
                return key;
            }

            language = language.ToLower();
            var dict = Localization[key];
            if (dict.ContainsKey(language))
            {
                return dict[language];
            }

            if (!dict.ContainsKey(string.Empty))
            {
                return key;
            }

            return dict[string.Empty];
        }
        //this one is called after bootstrapping
        public static int AfterBootstrap(string[] args)
        {
            // Decides the exit code (1 or 0). Each branch below sets it, and the cleanup steps
            // after the main try can still turn it to true.
            var errorOccured = false;
            Mutex mutex = null;

            // creates the "parser" instance to extract info from the commandline
            var parser = new PackagerParser();
            Fclp.ICommandLineParserResult parserResult;

            bool displayHelp;

            //let's see if we can parse the commandline
            try
            {
                // The first entry records the start with the single code 0, so the serialized
                // Results always holds at least this entry.
                Results.Add(new Result
                {
                    Source = "Runner",
                    Codes = new int[1],
                    Logs = new[] { "Started in working directory " + Environment.CurrentDirectory }
                });
                // The launch, development, options, nomutex and help switches must be registered
                // before Parse, or they are not bound.
                configureParser(parser);
                parserResult = parser.Parse(args);

                // -x skips the mutex. The elevated child started below gets -x because this
                // process still holds the mutex while it waits for the child's exit code; without
                // -x the child would wait on it indefinitely.
                if (!parser.Object.NoMutex)
                {
                    // The rule grants Modify and Synchronize to the world SID, so instances
                    // running elevated or under another account can open and wait on the same
                    // mutex.
                    var mutexSecurity = new MutexSecurity();
                    mutexSecurity.AddAccessRule(new MutexAccessRule(
                      new SecurityIdentifier(
                        WellKnownSidType.WorldSid,
                        null),
                      MutexRights.Modify |
                      MutexRights.Synchronize,
                      AccessControlType.Allow));
                    // initiallyOwned is false, so ownership is taken only by WaitOne, which blocks
                    // until no other instance holds the mutex.
                    mutex = new Mutex(false, InstallMutex, out _, mutexSecurity);

                    mutex.WaitOne();
                }

                //figure out if the output required is output_to_commandline or the help for the commandline
                displayHelp = string.IsNullOrWhiteSpace(parser.Object.File);
                // displayHelp is true exactly when no -f was given. The version banner goes to
                // stdout only with -f; the parse-error branch prints it to stderr in the other
                // case.
                if (!displayHelp)
                {
                    Console.Out.WriteLine(
                      $"toolpackager - Packs/unpacks FAS containers. Version: {Assembly.GetExecutingAssembly().GetName().Version}");
                }

                // The SetupHelp callback has already printed the man page during Parse. The run
                // records code 1 under the Parser source but still exits with 0.
                if (parserResult.HelpCalled)
                {
                    //the user has requested help - not an error
                    errorOccured = false;
                    Results.Add(new Result
                    {
                        Source = "Parser",
                        Codes = new[] { 1 },
                        Logs = new[] { "Help called" }
                    });
                }
                else if (parserResult.HasErrors)
                {
                    if (displayHelp)
                    {
                        Console.Error.WriteLine(
                          $"toolpackager - Packs/unpacks FAS containers. Version: {Assembly.GetExecutingAssembly().GetName().Version}");
                    }

                    Console.Error.Write("one or more commandline options were not recognised: ");
                    Console.Error.WriteLine(parserResult.ErrorText);

                    errorOccured = true;
                    Results.Add(new Result
                    {
                        Source = "Parser",
                        Codes = new[] { -2 },
                        Logs = new[] { parserResult.ErrorText }
                    });
                    
                    //outputting the help to stdWrite because there was something wrong with the configuration of packagertools.
                    printUsage();
                }
                else if (!string.IsNullOrWhiteSpace(parser.Object.LaunchCli))
                {
                    // With both -l and -f, this process installs nothing itself. It starts a
                    // hidden, elevated copy of its own executable with the core options plus -x,
                    // waits for its exit code, and leaves the -l program to the cleanup step
                    // below. The child gets no -l, so it takes the GUI or the plain branch.
                    if (!string.IsNullOrWhiteSpace(parser.Object.File))
                    {
                        var fp = FluentProcess.Create().WithFileName(Process.GetCurrentProcess().MainModule
                              .FileName).WithArgument($"-d \"{parser.Object.Directory}\"")
                          .WithArgument($"-f \"{parser.Object.File}\"")//here is file
                          .WithArgument($"-n {parser.Object.SectionName}")
                          .WithArgument($"-s {parser.Object.Session}")
                          .WithArgument($"-u \"{parser.Object.User}\"")
                          .WithArgument($"-m {parser.Object.Mode}")
                          .WithArgument($"-S {parser.Object.SectionType}").WithArgument("-x")
                          .HideConsole()
                          .AsAdministrator();//uac changed context to administrator
                        fp.WithWorkingDirectory(Environment.CurrentDirectory);
                        if (parser.Object.Gui)
                        {
                          fp.WithArgument("-g");
                        }

                        if (parser.Object.Cleanup)
                        {
                          fp.WithArgument("-c");
                        }

                        if (!string.IsNullOrWhiteSpace(parser.Object.Language))
                        {
                          fp.WithArgument($"-L {parser.Object.Language}");
                        }

                        if (!string.IsNullOrWhiteSpace(parser.Object.WaitPid))
                        {
                          fp.WithArgument($"-p {parser.Object.WaitPid}");
                        }

                        if (!string.IsNullOrWhiteSpace(parser.Object.Output))
                        {
                          // The child writes its result JSON to the -o path with "2" appended; for
                          // example, -o C:\out\res.json gives the child C:\out\res.json2. This
                          // process writes its own Results to the plain path and reads the child's
                          // file when reporting an error.
                          fp.WithArgument($"-o \"{parser.Object.Output}2\"");
                        }

                        if (!string.IsNullOrWhiteSpace(parser.Object.KeyPath))
                        {
                          fp.WithArgument($"-k \"{parser.Object.KeyPath}\"");
                        }

                        if (!string.IsNullOrWhiteSpace(parser.Object.Text))
                        {
                          fp.WithArgument($"-T \"{parser.Object.Text}\"");
                        }

                        if (parser.Object.Development)
                        {
                          fp.WithArgument("--development");
                        }

                        if (parser.Object.Insecure)
                        {
                          fp.WithArgument("-i");
                        }

                        if (parser.Object.Linger)
                        {
                          fp.WithArgument("-I");
                        }

                        // The child's exit code is cut to its low byte before being matched
                        // against ExitCodeType; for example, 257 is treated as 1.
                        var result = (ExitCodeType)(byte)fp.Start(null, true);
                        switch (result)
                        {
                            case ExitCodeType.NoError:
                                errorOccured = false;
                                break;

                            // This case adds no Result; any details come from the child's result
                            // file, which is printed further below on error.
                            case ExitCodeType.UnknownError:
                                errorOccured = true;
                                break;

                            // Any other value is recorded with code -4 and the exit code's text.
                            default:
                                errorOccured = true;
                                Results.Add(new Result { Source = "Runner", Codes = new[] { -4 }, Logs = new[] { $"Unknown exit code from cascaded call: {result}" } });
                                break;
                        }
                    }
                    else
                    {
                        // With -l but no -f there is nothing to install; only an optional -p
                        // process is waited for before the -l program starts below. A non-numeric
                        // -p makes Convert.ToInt32 throw, which lands in the generic catch with
                        // code -3. An id with no running process is skipped.
                        if (!string.IsNullOrWhiteSpace(parser.Object.WaitPid))
                        {
                          var pid = Convert.ToInt32(parser.Object.WaitPid);
                          Process.GetProcesses().FirstOrDefault(process => process.Id == pid)?.WaitForExit();
                        }

                        errorOccured = false;
                    }
                }
                else if (parser.Object.Gui)
                {
                    // -g without -l shows the WPF progress window; RunWithProgressWindow returns
                    // true on failure.
                    errorOccured = RunWithProgressWindow(parser);
                }
                else
                {
                    // Run returns true on success, hence the negation. Passing null for all three
                    // callbacks gives no progress display.
                    errorOccured = !new ApplicationRunner(parser.Object, Results).Run(null, null, null);
                }

                // On error with -f given, stdout receives this process's Results as JSON, followed
                // by the child's result file (the -o path plus "2") if that file exists. On
                // success nothing is printed here.
                if(!displayHelp && errorOccured)
                {
                  //we are printing json output to stdout only in case we are expected to, i.e. on an erroneous outcome. the display_help-state is deducted above from the
                  //input; this is ugly, but it works
                  Console.Out.WriteLine("packager ended with error, result data:");
                  Console.Out.WriteLine(SerializeResultsToJsonString());
                  if(!string.IsNullOrWhiteSpace(parser.Object.Output) && File.Exists(parser.Object.Output + "2"))//this is very ugly. we are not outputting the json result object,
                                                                                                                //instead we are abusing the "output" argument to carry the outout of the contained app through
                                                                                                                //appending 2 to the filename.
                  {
                    using (var sr = new StreamReader(File.OpenRead(parser.Object.Output + "2"), Encoding.UTF8))
                    {
                      Console.Out.Write(sr.ReadToEnd());
                    }

                  }
                }
            }
            catch (Win32Exception w32Exc)
            {
                errorOccured = true;
                // A UACCanceled error from starting the elevated child is logged as the localized
                // UACError text with code -1. Any other Win32 error is logged as the full
                // exception with code -2.
                if (w32Exc.NativeErrorCode == UACCanceled)
                {
                    Results.Add(new Result
                    {
                        Source = "Runner",
                        Codes = new[] { -1 },
                        Logs = new[] { Translate(UACError, parser.Object.Language) }
                    });
                }
                else
                {
                    Console.Error.WriteLine($"Win32Exception occured: {w32Exc}");
                    Results.Add(new Result
                    {
                        Source = "Runner",
                        Codes = new[] { -2 },
                        Logs = new[] { w32Exc.ToString() }
                    });
                }
            }
            catch (Exception exc)
            {
                // Other failures end here with code -3, for example a non-numeric -p, or a worker
                // exception that task.Wait rethrows in the progress window run.
                errorOccured = true;
                Console.Error.WriteLine($"Exception occured: {exc}");
                Results.Add(new Result
                {
                    Source = "Runner",
                    Codes = new[] { -3 },
                    Logs = new[] { exc.ToString() }
                });
            }

            try
            {
                // The mutex is released before the -l program starts, so a further instance,
                // including one started by that program, does not block on it.
                mutex?.ReleaseMutex();
                // The -l program starts whenever -l was parsed, even after an error or a help
                // request. The -t text is unescaped first. A failure here is recorded under the
                // LaunchCli source with code -1.
                if (!string.IsNullOrWhiteSpace(parser.Object.LaunchCli))
                {
                    var fp = FluentProcess.Create().WithFileName(parser.Object.LaunchCli).HideConsole();
                    if (!string.IsNullOrWhiteSpace(parser.Object.Options))
                    {
                        // The unescaped -t text is passed to the -l program as a single
                        // WithArgument call.
                        fp.WithArgument(UnescapeOptionString(parser.Object.Options));
                    }
                    fp.Start(null, false);
                }
            }
            catch (Exception exc)
            {
                errorOccured = true;
                Console.Error.WriteLine($"Exception occured while launching CLI: {exc}");
                Results.Add(new Result
                {
                    Source = "LaunchCLI",
                    Codes = new[] { -1 },
                    Logs = new[] { exc.ToString() }
                });
            }

            // The -o file is written last, so it includes failures of the launch step.
            // FileMode.Create replaces an existing file. A write failure only reaches stderr and
            // the exit code, because Results is already serialized at that point.
            if (!string.IsNullOrWhiteSpace(parser.Object.Output))
            {
                try
                {
                    using (var outputFile = new StreamWriter(
                      new FileStream(parser.Object.Output, FileMode.Create), Encoding.UTF8))
                    {
                        outputFile.Write(SerializeResultsToJsonString());
                    }
                }
                catch (Exception exc)
                {
                    errorOccured = true;
                    Console.Error.WriteLine(
                      $"Exception occured while writing result output: {exc}");
                }
            }

            // Any recorded error gives exit code 1; success and a help request give 0.
            return errorOccured ? 1 : 0;
        }

        /// <summary>
        /// Runs the install with the WPF progress window; kept apart from AfterBootstrap so that a run without -g
        /// loads no WPF type.
        /// </summary>
        private static bool RunWithProgressWindow(PackagerParser parser)
        {
            bool errorOccured;
            Progress progress;
            // A -T text starting with "uninstall" switches the window title, status and message to
            // the uninstall variants.
            var uninstall = IsUninstall(parser);
            progress = new Progress
            {
                ApplicationName = Translate(uninstall ? UnName : Name, parser.Object.Language),
                InstallTitle = Translate(uninstall ? UnName : Name, parser.Object.Language),
                Status =
              Translate(uninstall ? UnStatus : Status, parser.Object.Language),
                Message = Translate(uninstall ? UnMessage : Message, parser.Object.Language),
                ProgressVisible = false,
                CancelNotPossibleMessage =
              Translate(CloseNotPossibleMessage, parser.Object.Language),
                CancelNotPossibleCaption =
              Translate(CloseNotPossibleCaption, parser.Object.Language)
            };
            // Starts as true and is captured by the worker lambda; it changes only when Run
            // returns.
            errorOccured = true;
            // The install runs on a worker thread while app.Run below keeps the STA main thread
            // for the window. The callbacks show or hide progress, set the current section text,
            // and sync the window position and state with the runner.
            var task = Task.Run(() =>
            {
                errorOccured =
              !new ApplicationRunner(parser.Object, Results)
                .Run(show => { progress.ShowProgress(show); },
                    (type, name) =>
                    {
                        // Arguments are passed as name, then type, to fill {0} and {1}; for
                        // example, name "Core" and type XCopy give "Processing section Core of
                        // type XCopy...".
                        progress.Message =
                          string.Format(Translate(Section, parser.Object.Language), name,
                            type);
                    },
                    information =>
                    {
                        // A non-null state from the runner is applied in two UI-thread steps. The
                        // first sets the position, and the visibility unless minimized; the second
                        // sets WindowState after the pause.
                        if (information != null)
                        {
                            //tell ui thread to move to new Windowstate
                            progress.Dispatcher.Invoke(() =>
                            {
                                progress.Top = information.Top;
                                progress.Left = information.Left;

                                if (information.State != WindowState.Minimized)
                                {
                                  progress.ShowInTaskbar = true;
                                  progress.Visibility = Visibility.Visible;
                                }
                            });

                            //let it settle because we need additional events
                            Thread.Sleep(100);

                            progress.Dispatcher.Invoke(() =>
                            {
                                progress.WindowState = information.State;
                            });
                        }

                        // Whether or not a state was given, the current Top, Left and WindowState
                        // are read on the UI thread and returned to the runner.
                        WindowStateInformation state = null;
                        progress.Dispatcher.Invoke(() => { state = new WindowStateInformation(progress.Top, progress.Left, progress.WindowState); });

                        return state;
                    });

                // If the window has not stopped already, Stopped and CloseFromCode are set before
                // Close on the UI thread. Closing the window lets app.Run on the main thread
                // return.
                if (!progress.Stopped)
                {
                    //tell ui thread to close
                    progress.Dispatcher.Invoke(() =>
                    {
                        progress.Stopped = true;
                        progress.CloseFromCode = true;
                        progress.Close();
                    });
                }
            });
            // app.Run blocks the main thread until the application shuts down. task.Wait then
            // ensures errorOccured holds the worker's final value, and it rethrows any worker
            // exception, wrapped as AggregateException, to AfterBootstrap's catch.
            var app = new Application();
            app.Run(progress);
            task.Wait();
            return errorOccured;
        }

        /// <summary>
        /// Returns <c>true</c> if Text option is uninstall
        /// </summary>
        /// <param name="parser"></param>
        /// <returns></returns>
        private static bool IsUninstall(PackagerParser parser)
        {
            // Case-insensitive prefix test on -T. "Uninstall package X" is true; " uninstall" with
            // a leading space, and an empty text, are false.
            return !string.IsNullOrWhiteSpace(parser.Object.Text) &&
                 parser.Object.Text.ToLower().StartsWith("uninstall");
        }


        /// <summary>
        /// Builds indented JSON by hand: an array with one object per Result, holding Source,
        /// SourceName, Codes and Logs. The first and firstLog flags put a comma only between
        /// elements, so two Results give [ {...}, {...} ].
        /// </summary>
        private static string SerializeResultsToJsonString()
        {
            var sb = new StringBuilder();
            sb.Append("[");
            var first = true;
            foreach (var result in Results)
            {
                if (!first)
                {
                    sb.Append(',');
                }
                sb.Append("\n  {\n");
                sb.Append($"    \"Source\": \"{result.Source}\",\n");
                sb.Append($"    \"SourceName\": \"{result.SourceName}\",\n");
                // Codes use the invariant culture, so a code such as -4 is written with a plain
                // minus sign whatever the current culture.
                sb.Append($"    \"Codes\": [{string.Join(",", result.Codes.Select(i => i.ToString(CultureInfo.InvariantCulture)))}],\n");
                sb.Append("    \"Logs\":\n    [");
                var firstLog = true;
                foreach (var entry in result.Logs)
                {
                    if (!firstLog)
                    {
                        sb.Append(',');
                    }

                    // Log entries go through JavaScriptStringEncode, so quotes, backslashes and
                    // newlines in exception texts keep each string valid JSON. Source and
                    // SourceName are inserted as they are.
                    sb.Append($"\n      \"{HttpUtility.JavaScriptStringEncode(entry)}\"");
                    firstLog = false;
                }

                sb.Append("\n    ]\n");
                sb.Append("  }");
                first = false;
            }

            sb.Append("\n]");
            return sb.ToString();
        }

        /// <summary>
        /// Removes one level of backslash escaping from the -t text before it becomes the -l
        /// program's arguments. A backslash is dropped and the next character is kept, whatever it
        /// is. So backslash-quote becomes a quote, two backslashes become one, and a lone trailing
        /// backslash disappears.
        /// </summary>
        private static string UnescapeOptionString(string input)
        {
            var sb = new StringBuilder();

            var length = input.Length;
            var isEscaped = false;

            for (var i = 0; i < length; i++)
            {
                var c = input[i];
                if (isEscaped)
                {
                    isEscaped = false;
                }
                else if (c == '\\')
                {
                    isEscaped = true;
                    continue;
                }

                sb.Append(c);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Adds the switches that PackagerParser's constructor leaves out: -l/--launch,
        /// --development, -t/--options and -x/--nomutex, plus the help switch. It must be called
        /// before Parse.
        /// </summary>
        private static void configureParser(PackagerParser parser)
        {
            parser.Setup(args => args.LaunchCli).As('l', "launch")
              .SetDefault("");
            parser.Setup(args => args.Development).As("development")
              .SetDefault(false);
            parser.Setup(args => args.Options).As('t', "options")
              .SetDefault("");
            parser.Setup(args => args.NoMutex).As('x', "nomutex")
              .SetDefault(false);
            //the help/usage printout is triggered by the help options
            parser.SetupHelp("h", "?", "--help").Callback(help =>
              {
                  // Runs during Parse, so the man page is already printed when AfterBootstrap
                  // checks HelpCalled.
                  printUsage();
              });
        }

        /// <summary>
        /// Prints the embedded resource named after this namespace plus ".manpage.txt", that is
        /// Zallevia.Common.Tooling.ToolPackager.manpage.txt, to stdout. A missing resource
        /// (StreamReader throws on the null stream) or an empty one is not propagated; it is
        /// written to stderr and recorded under the Usage source with code -1.
        /// </summary>
        private static void printUsage()
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            var usagePath = new StringBuilder(typeof(Program).Namespace);
            usagePath.Append('.')
              .Append("manpage.txt");
            try
            {
                using (var stream = executingAssembly.GetManifestResourceStream(
                  usagePath.ToString()))
                {
                    using (var reader = new StreamReader(stream))
                    {
                        var man = reader.ReadToEnd();
                        if (string.IsNullOrEmpty(man))
                        {
                            throw new FileNotFoundException(
                              "Unable to load man page for this command.");
                        }
                        Console.Out.WriteLine();
                        Console.Out.Write(man);
                        Console.Out.WriteLine();
                    }
                }
            }
            catch (Exception exc)
            {
                Console.Error.WriteLine(exc);
                Results.Add(new Result
                {
                    Source = "Usage",
                    Codes = new[] { -1 },
                    Logs = new[] { exc.ToString() }
                });
            }
        }

        #endregion Private Methods
    }
}
