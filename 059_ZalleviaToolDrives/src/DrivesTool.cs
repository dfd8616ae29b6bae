/*
 * Hosts a plug-in tool. The constructor wires domain-wide exception logging, the log4net logger,
 * the messenger and a fixed number culture. InitializeAsync then loads the contract assemblies,
 * checks that their file versions match and builds the System.Composition container.
 * GetServiceAsync resolves services from that container on the thread pool and passes each one to
 * InitialiseServices, which injects the messenger, the translations, this provider and delegates
 * to the data model, architecture-specific, communication, user-interface and logic services, each
 * resolved on first use. Messenger notices about data-model and trace-file loading become progress
 * texts on the host's action report logger via the application dispatcher, and Dispose cleans up
 * the user interface and logic services before releasing the container and messenger.
 */
using System;
using Zallevia.Tool.Common;
using Zallevia.Tool.Drives.UIBase.Helpers;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Zallevia.Notifications.Contract;
using Zallevia.Plugin.Contract.Annotations;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Contract;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Exceptions;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using log4net;
using log4net.Config;
using System.Composition;
using System.Composition.Convention;
using System.Composition.Hosting;

namespace Zallevia.Tool.Drives
{
    /// <summary>
    /// Derived tools supply the assembly filters, the application name and whether a model folder
    /// is required; everything else, from service resolution to disposal, is implemented here. One
    /// instance both resolves the services and is handed to them as their host services provider.
    /// </summary>
    public abstract class DrivesTool : ITool, IDisposable, IHostServicesProvider
    {
        //core dll
        private IHost _host;

        /// <summary>
        /// Each entry is either a search pattern passed to Directory.GetFiles in the assembly
        /// folder, or a file name prefixed with '-' that drops that exact file from every list of
        /// loaded assemblies. For example, {"*.Contract.dll", "-Some.dll"} loads every matching
        /// contract assembly and leaves out Some.dll even where the Zallevia.Tool.Drives.*.dll scan
        /// would pick it up.
        /// </summary>
        protected abstract IEnumerable<string> ContractDllFilters { get; } //contract Dlls for service provider (extended contract dlls, etc.)
        protected abstract string ApplicationName { get; }
        /// <summary>
        /// When true, InitializeAsync needs a subfolder beside the assembly whose name ends in
        /// "-Model" and that holds at least one file; otherwise it skips building the container.
        /// </summary>
        protected abstract bool NeedsModelFolder { get; }

        /// <summary>
        /// One lock per lazily resolved service, so resolving one of them never waits on the
        /// creation of another.
        /// </summary>
        private readonly object _creatingDataModelLock = new object();
        private readonly object _creatingArchitectureSpecificLock = new object();
        private readonly object _creatingCommunicationLock = new object();
        private readonly object _creatingUserInterfaceLock = new object();
        private readonly object _creatingLogicLock = new object();

        /// <summary>
        /// Order matters here: the domain exception handlers are hooked first but only log once the
        /// messenger exists, and the logger must be created before the messenger because the
        /// messenger is built on it.
        /// </summary>
        public DrivesTool(Dispatcher dispatcher)
        {
            //Exception handling
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // FirstChanceException fires for every exception thrown in the domain, including ones
            // caught later, so once the messenger exists each of them is logged as a warning.
            AppDomain.CurrentDomain.FirstChanceException += CurrentDomainOnFirstChanceException;
            //Dispatcher Injection
            ApplicationDispatcher.Current = dispatcher;
            //create local Log and Messenger services
            InitLogger();
            //create local Log and Messenger services
            InitMessenger();
            // The culture is logged before and after FixCultureInfo, so the log shows both the
            // system formats and the ones in use.
            PlotCultureInfo(Messenger);
            //sets plattform dependant NumberFormatInfo
            FixCultureInfo();
            PlotCultureInfo(Messenger, "Fixed ");
        }

        /// <summary>
        /// Sets current culture info to a culture which has no special number formats which could have side effects
        /// </summary>
        private static void FixCultureInfo()
        {
            // switches the house internal culture info to a non conflicting culture info version to prevent numeric errors
            CultureInfo.CurrentCulture = CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo();
            CultureInfo.CurrentUICulture = CultureInfo.CurrentUICulture.GetNonConflictingCultureInfoInNumberFormatInfo();
            // The default thread cultures are set as well, so threads that have not set a culture
            // of their own, such as thread-pool threads running the Task.Run work in this class,
            // format numbers the same way.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo();
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentUICulture.GetNonConflictingCultureInfoInNumberFormatInfo();
        }

        /// <summary>
        /// Creates Messenger Service internal
        /// </summary>
        private void InitMessenger()
        {
            // Assigning through the Messenger setter also registers the loading-progress handlers
            // of this instance on the new messenger.
            Messenger = new Sdk.Messenger.Messenger(_logger);
        }

        /// <summary>
        /// Creates Logger internal
        /// </summary>
        private void InitLogger()
        {
            // GetCurrentMethod().DeclaringType is DrivesTool itself, so the log4net logger is
            // named after this class even when a derived tool is running.
            var log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            _logger = new ExternalLogger(log);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Both exception handlers use null-conditional calls because they are hooked before
            // the messenger is created and stay hooked until Dispose, which sets the messenger to
            // null.
            Messenger?.Logger?.Fatal(e.ExceptionObject.GetType().FullName + "\n" + e.ExceptionObject.ToString());
        }

        private void CurrentDomainOnFirstChanceException(object sender, FirstChanceExceptionEventArgs e)
        {
            Messenger?.Logger?.Warn(ExceptionPlotHelper.GetExceptionPlot(e.Exception));
        }

        public event EventHandler<ToolStateEventArgs> StateChanged;
        private IExternalLogger _logger;
        /// <summary>
        /// Built only by InitializeAsync and disposed in Dispose; while it is null, GetServiceAsync
        /// returns default values instead of services.
        /// </summary>
        private CompositionHost _container;

        #region TranslationContainer
        /// <summary>
        /// Set inside InitializeAsync just before the container is built, and injected into each
        /// IService by InitialiseServices.
        /// </summary>
        protected ITranslationContainer TranslationContainer { get; set; }
        #endregion

        #region Data Model
        private IDataModel _dataModel;
        /// <summary>
        /// Resolves the data model lazily with double-checked locking. The unlocked null test skips
        /// the lock once a value is cached, and ??= inside the lock stops a second thread that
        /// waited on the lock from resolving it again. If GetServiceAsync yields null, for example
        /// before the container exists, nothing is cached and the next read tries again. The four
        /// properties below follow the same pattern with their own locks.
        /// </summary>
        private IDataModel DataModel
        {
            get
            {
                if (_dataModel == null)
                {
                    lock (_creatingDataModelLock)
                    {
                        _dataModel ??= this.GetServiceAsync<IDataModel>().ResultEx();
                    }
                }
                return _dataModel;
            }
        }
        #endregion

        #region Architecture Specific
        private IArchitectureSpecific _architectureSpecific;
        private IArchitectureSpecific ArchitectureSpecific
        {
            get
            {
                if (_architectureSpecific == null)
                {
                    lock (_creatingArchitectureSpecificLock)
                    {
                        _architectureSpecific ??= this.GetServiceAsync<IArchitectureSpecific>().ResultEx();
                    }
                }
                return _architectureSpecific;
            }
        }
        #endregion

        #region Communication
        private ICommunication _communication;
        private ICommunication Communication
        {
            get
            {
                if (_communication == null)
                {
                    lock (_creatingCommunicationLock)
                    {
                        _communication ??= this.GetServiceAsync<ICommunication>().ResultEx();
                    }
                }
                return _communication;
            }
        }
        #endregion

        #region UserInterface
        private IUserInterface _userInterface;
        private IUserInterface UserInterface
        {
            get
            {
                if (_userInterface == null)
                {
                    lock (_creatingUserInterfaceLock)
                    {
                        _userInterface ??= this.GetServiceAsync<IUserInterface>().ResultEx();
                    }
                }
                return _userInterface;
            }
        }
        #endregion

        #region Logic
        private ILogic _logic;
        private ILogic Logic
        {
            get
            {
                if (_logic == null)
                {
                    lock (_creatingLogicLock)
                    {
                        _logic ??= this.GetServiceAsync<ILogic>().ResultEx();
                    }
                }
                return _logic;
            }
        }
        #endregion

        #region Messenger
        private Messenger _messenger;

        public Messenger Messenger
        {
            get => _messenger;
            set
            {
                // The setter first detaches the six loading-progress handlers from the previous
                // messenger and then attaches them to the new one, so reassigning, or setting null
                // in Dispose, never leaves the old messenger calling into this instance. Each
                // message type is paired with the argument type its handler expects; the
                // trace-file start and counter messages carry an int.
                _messenger?.Deregister<MessageArgs>(Interfaces.Messenger.MessageTypeDefines.LoadAsyncStarted, LoadAsyncStartedMethod);
                _messenger?.Deregister<MessageArgs>(Interfaces.Messenger.MessageTypeDefines.DefaultDataModelLoadStarted, DefaultDataModelLoadStartedMethod);
                _messenger?.Deregister<MessageArgs>(Interfaces.Messenger.MessageTypeDefines.DefaultDataModelLoadFinished, DefaultDataModelLoadFinishedMethod);
                _messenger?.Deregister<DataMessageArgs<int>>(Interfaces.Messenger.MessageTypeDefines.TraceFilesLoadingFromDataSetsStarted, TraceFilesLoadingFromDataSetsStartedMethod);
                _messenger?.Deregister<DataMessageArgs<int>>(Interfaces.Messenger.MessageTypeDefines.TraceFilesLoadingFromDataSetsCounter, TraceFilesLoadingFromDataSetsCounterMethod);
                _messenger?.Deregister<MessageArgs>(Interfaces.Messenger.MessageTypeDefines.TraceFilesLoadingFromDataSetsFinished, TraceFilesLoadingFromDataSetsFinishedMethod);
                _messenger = value;
                _messenger?.Register<MessageArgs>(Interfaces.Messenger.MessageTypeDefines.LoadAsyncStarted, LoadAsyncStartedMethod);
                _messenger?.Register<MessageArgs>(Interfaces.Messenger.MessageTypeDefines.DefaultDataModelLoadStarted, DefaultDataModelLoadStartedMethod);
                _messenger?.Register<MessageArgs>(Interfaces.Messenger.MessageTypeDefines.DefaultDataModelLoadFinished, DefaultDataModelLoadFinishedMethod);
                _messenger?.Register<DataMessageArgs<int>>(Interfaces.Messenger.MessageTypeDefines.TraceFilesLoadingFromDataSetsStarted, TraceFilesLoadingFromDataSetsStartedMethod);
                _messenger?.Register<DataMessageArgs<int>>(Interfaces.Messenger.MessageTypeDefines.TraceFilesLoadingFromDataSetsCounter, TraceFilesLoadingFromDataSetsCounterMethod);
                _messenger?.Register<MessageArgs>(Interfaces.Messenger.MessageTypeDefines.TraceFilesLoadingFromDataSetsFinished, TraceFilesLoadingFromDataSetsFinishedMethod);
            }
        }

        private ILogger _actionReportService;
        /// <summary>
        /// _loadFromFiles is set when an asynchronous load from stored files starts and is cleared
        /// when the default data model finishes loading. _dataModelLoaded stays true after the
        /// first finished load, so later creation starts are not reported. _numberOfTraces holds
        /// the total shown in the trace-file counter text.
        /// </summary>
        private bool _loadFromFiles;
        private bool _dataModelLoaded;
        private int _numberOfTraces;

        /// <summary>
        /// Each progress handler posts its text synchronously through the application dispatcher
        /// and waits for InfoAsync, so the thread that delivered the message blocks until the text
        /// is reported. With no dispatcher or no action report service the state fields are still
        /// updated, but nothing is shown.
        /// </summary>
        private void TraceFilesLoadingFromDataSetsFinishedMethod(MessageArgs messageArgs)
        {
            // Resetting the total means a counter message that arrives after this one shows n/0.
            _numberOfTraces = 0;
            ApplicationDispatcher.Current?.Invoke(() =>
            {
                _actionReportService?.InfoAsync(Translation.ToolInitialisationSetupInitialValues).Wait();
            });
        }

        private void TraceFilesLoadingFromDataSetsCounterMethod(DataMessageArgs<int> obj)
        {
            ApplicationDispatcher.Current?.Invoke(() =>
            {
                // With a total of 5 from the start message and Data of 2, the text reads the
                // loading-stored-trace-files translation followed by " 2/5".
                _actionReportService?.InfoAsync(Translation.ToolInitialisationLoadingStoredTraceFiles + " " + obj.Data + "/" + _numberOfTraces).Wait();
            });
        }

        private void TraceFilesLoadingFromDataSetsStartedMethod(DataMessageArgs<int> messageArgs)
        {
            // Stores the total before the counter messages arrive, so their texts can show it.
            _numberOfTraces = messageArgs.Data;

            ApplicationDispatcher.Current?.Invoke(() =>
            {
                _actionReportService?.InfoAsync(Translation.ToolInitialisationLoadingStoredTraceFiles).Wait();
            });
        }

        private void DefaultDataModelLoadFinishedMethod(MessageArgs messageArgs)
        {
            // If LoadAsyncStarted came first, the finished load came from stored files, so the
            // stored-files text is shown again and the flag is cleared for the next load;
            // otherwise the text announces setting up initial values.
            if (_loadFromFiles)
            {
                _loadFromFiles = false;

                ApplicationDispatcher.Current?.Invoke(() =>
                {
                    _actionReportService?.InfoAsync(Translation.ToolInitialisationLoadingStoredFiles).Wait();
                });
            }
            else
            {
                ApplicationDispatcher.Current?.Invoke(() =>
                {
                    _actionReportService?.InfoAsync(Translation.ToolInitialisationSetupInitialValues).Wait();
                });
            }

            _dataModelLoaded = true;
        }
        private void DefaultDataModelLoadStartedMethod(MessageArgs messageArgs)
        {
            // The creation text is shown only until the first default data model load has
            // finished.
            if (!_dataModelLoaded)
            {
                ApplicationDispatcher.Current?.Invoke(() =>
                {
                    _actionReportService?.InfoAsync(Translation.ToolInitialisationDataModelCreation).Wait();
                });
            }
        }

        private void LoadAsyncStartedMethod(MessageArgs messageArgs)
        {
            // Remembered so that the following DefaultDataModelLoadFinished reports stored files
            // instead of initial values.
            _loadFromFiles = true;

            ApplicationDispatcher.Current?.Invoke(() =>
            {
                _actionReportService?.InfoAsync(Translation.ToolInitialisationLoadingStoredFiles).Wait();
            });
        }
        #endregion

        /// <summary>
        /// Initialises the tool
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public async Task InitializeAsync(IHost host)
        {
            // When set, the container work below is skipped: initialisation completes without a
            // container, and later service requests return default values.
            var systemBroken = false;
            //about times
            var start = DateTime.Now.Ticks;

            if (host == null)
                throw new ArgumentNullException(nameof(host));

            _host = host;

            // Takes the Service of the first ILogger token the host offers; if there is none,
            // _actionReportService stays null and the progress handlers show nothing.
            ILogger actionReportService = (await host.GetServicesAsync<ILogger>())?.FirstOrDefault()?.Service;
            _actionReportService = actionReportService;

            //creating logger
            await host.CreateLoggerAsync();

            var executingAssembly = Assembly.GetExecutingAssembly();
            // CodeBase is a file URI, and LocalPath turns it into a file-system path whose
            // directory holds the plug-in assemblies, the log4net file and the model folder. If
            // that directory is null, the whole body below is skipped and the method returns
            // without a container.
            var codeBase = executingAssembly.CodeBase;
            var uri = new Uri(codeBase);
            var uriPath = uri.LocalPath;

            var path = Path.GetDirectoryName(uriPath);

            if (path != null)
            {
                //log4Net for logging
                var assemblyName = executingAssembly.GetName().Name;
                // For an assembly named A, the configuration file is A.log4net in the same folder.
                var configFile = Path.Combine(path, assemblyName + ".log4net");
                XmlConfigurator.Configure(new FileInfo(configFile));

                _logger.Debug($"Initializing {ApplicationName}...");

                //Model directory
                if (NeedsModelFolder)
                {
                    // Takes the first subfolder whose name ends in "-Model". filesExist is null
                    // when no such folder exists, so the test below treats a missing folder and an
                    // empty one alike as damage.
                    var directoryInfo = new DirectoryInfo(path);
                    DirectoryInfo modelDirectory =
                        directoryInfo.EnumerateDirectories()
                            .Where(x => x.Name.EndsWith("-Model"))
                            .FirstOrDefault();

                    var filesExist = modelDirectory?.GetFiles()?.Any();

                    if ((modelDirectory == null) ||
                        (filesExist != true))
                    {
                        // The message box is suppressed under NUnit and for any application name
                        // containing "test" in any letter case; the error is logged and the
                        // container is skipped either way.
                        if (!IsUnitTest && !ApplicationName.ToLower().Contains("test"))
                        {
                            ShowErrorMessageBox(Translation.InstallationDamagedMessageText);
                        }

                        var error = "The plug-in installation is damaged.Please reinstall the plug-in!";
                        _logger.Error(error + ": " + ApplicationName + "-Model does not exist...");

                        systemBroken = true;
                    }
                }

                // The rest runs on a thread-pool thread. Exceptions thrown inside, such as the
                // version mismatch, fault the awaited task and so propagate out of
                // InitializeAsync.
                await Task.Run(() =>
                {
                    if (!systemBroken)
                    {
                        _logger.Debug("Before Creating TranslationContainer");
                        //TranslationContainer for gui translation
                        TranslationContainer =
                            new Localisation.TranslationContainer(); //create translation container of local language

                        _logger.Debug("Before Creating ConventionBuilder");
                        //Filter for determine export parts
                        var conventions = new ConventionBuilder();
                        // The conventions used for the container select only types that carry
                        // ServiceAttribute or UIServiceAttribute.
                        conventions.ForTypesMatching(t =>
                            t.GetTypeInfo().CustomAttributes.Any(a => a.AttributeType == typeof(ServiceAttribute) || a.AttributeType == typeof(UIServiceAttribute)));
                        _logger.Debug("After matching Types for ConventionBuilder");

                        // GetType() is the concrete derived tool, so this is the folder of the
                        // derived tool's assembly. It can differ from path above, which comes from
                        // the assembly containing DrivesTool.
                        var dir = new FileInfo(new Uri(GetType().Assembly.CodeBase).LocalPath).DirectoryName;
                        _logger.Debug("After creating directoryName");

                        if (dir == null)
                        {
                            _logger.Error("DirectoryName is null\n"
                                                     + "UriPath = " + GetType().Assembly.CodeBase + "\n");
                            throw new DirectoryNotFoundException();
                        }

                        // Positive filters are collected first and removals are applied
                        // afterwards, so a '-' entry removes its file wherever it stands in
                        // ContractDllFilters.
                        var assemblyFiles = new List<string>();
                        foreach (var dllFilter in ContractDllFilters)
                        {
                            if (!dllFilter.StartsWith("-"))
                            {
                                assemblyFiles.AddRange(Directory.GetFiles(dir, dllFilter));
                            }
                        }

                        // Every Zallevia.Tool.Drives.*.dll in the folder is loaded for the version
                        // check, but only assemblyFiles go into the container.
                        var downgradedAssemblyFiles = Directory.GetFiles(dir, "Zallevia.Tool.Drives.*.dll").ToList();
                        foreach (var dllFilter in ContractDllFilters)
                        {
                            if (dllFilter.StartsWith("-"))
                            {
                                // Removal compares exact file names with the '-' stripped, not a
                                // pattern: "-A.dll" removes .../A.dll but keeps .../A.Core.dll.
                                var removedFileName = dllFilter.Substring(1);

                                bool SpecificRemoveFilter(string x)
                                {
                                    return Path.GetFileName(x) != removedFileName;
                                }

                                downgradedAssemblyFiles = downgradedAssemblyFiles.Where(SpecificRemoveFilter).ToList();
                                assemblyFiles = assemblyFiles.Where(SpecificRemoveFilter).ToList();
                            }
                        }

                        _logger.Debug($"Found assemblyFiles (Cnt: {assemblyFiles.Count})");
                        foreach (var file in assemblyFiles)
                        {
                            _logger.Debug("Assembly:" + file);
                        }
                        // Assembly.LoadFrom loads each file into the domain; a failing load throws
                        // here and faults InitializeAsync.
                        var assemblies = assemblyFiles.Select(Assembly.LoadFrom).ToList();
                        var downgradedAssemblies = downgradedAssemblyFiles.Select(Assembly.LoadFrom).ToList();

                        var correctAssemblies = assemblies.ToList();
                        correctAssemblies.AddRange(downgradedAssemblies);
                        // LoadFrom returns the same Assembly for the same path, so a file found
                        // both by a filter and by the Drives pattern appears once in the version
                        // check.
                        correctAssemblies = correctAssemblies.Distinct().ToList();

                        //version check for loaded assemblies
                        var versions = new List<KeyValuePair<Assembly, string>>();
                        // A mismatch shows the message box whatever IsUnitTest says and then
                        // throws, so no container is built.
                        if (!VersionCheck(correctAssemblies, versions))
                        {
                            var ex = new AssemblyVersionsException(versions);
                            ShowErrorMessageBox("Your installation is corrupt. Please reinstall " + ApplicationName + " Plug-in\n\n"
                                                  + "Further information:\n"
                                                  + ex.ErrorText);
                            throw ex;
                        }

                        _logger.Debug($"After loading assemblies (Cnt: {assemblies.Count})");
                        try
                        {
                            //create container with services from system contract and plug-in dll
                            var containerConfig = new ContainerConfiguration()
                                .WithAssemblies(assemblies, conventions);

                            _logger.Debug("Container created");

                            // Each assembly gets a container of its own only so that a composition
                            // failure is logged with that assembly's name and loader exceptions.
                            // These containers are discarded and their failures are swallowed,
                            // while a failure of the combined container below is logged and
                            // rethrown. The descending FullName order only sets the order of the
                            // log entries.
                            foreach (Assembly asm in assemblies.OrderByDescending(x => x.FullName))
                            {
                                try
                                {
                                    _logger.Debug("Creating Container for " + asm.FullName);
                                    new ContainerConfiguration()
                                        .WithAssembly(asm, conventions)
                                        .CreateContainer();
                                    _logger.Debug("Container Created for " + asm.FullName);
                                }
                                catch (Exception ex)
                                {
                                    _logger.Debug(ex.Message);
                                    _logger.Debug(ex.StackTrace);
                                    if (ex is ReflectionTypeLoadException ex1)
                                    {
                                        foreach (var e in ex1.LoaderExceptions)
                                        {
                                            _logger.Debug(e.Message + e.InnerException);
                                        }
                                    }
                                }
                            }

                            // From this assignment on, GetServiceAsync resolves real services;
                            // before it, every request returned a default value.
                            _container = containerConfig.CreateContainer();
                            _logger.Debug("Container created 2");
                        }
                        catch (Exception ex)
                        {
                            if (ex is ReflectionTypeLoadException ex1)
                            {
                                foreach (var e in ex1.LoaderExceptions)
                                {
                                    _logger.Debug(e.Message + e.InnerException);
                                }
                            }
                            _logger.Debug(ex.Message);
                            _logger.Debug(ex.StackTrace + ex.InnerException);
                            throw;
                        }

                        _logger.Debug($"After creating ContainerConfiguration {_container != null}");

                        //Measurement ready
                        var ticksAfterRestore = DateTime.Now.Ticks;
                        // Ticks are 100-nanosecond units, and start was taken at the top of
                        // InitializeAsync, so the measurement covers the logger setup, the model
                        // folder check and assembly loading as well.
                        var ti = new TimeMeasureInformation(start, ticksAfterRestore, "Initialise Plug-in");

                        Messenger?.Send(Interfaces.Messenger.MessageTypeDefines.ServiceLoadingTime,
                            new DataMessageArgs<TimeMeasureInformation>(ti, LoggingLevel.Info, ti.DisplayText));
                    }
                });
            }
        }

        // The message box stays in a method of its own, so the start above runs where the WPF framework is missing
        // (Mono) and only a shown error needs it.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ShowErrorMessageBox(string text)
        {
            MessageBox.Show(text, "Error", MessageBoxButton.OK);
        }

        /// <summary>
        /// Called with and without the "Fixed " prefix so the two entries can be told apart in the
        /// log; a null messenger or logger skips logging.
        /// </summary>
        private void PlotCultureInfo(Sdk.Messenger.Messenger messenger, string prefix = "")
        {
            messenger?.Logger?.Info($"{prefix}CurrentCulture of system (not assuredly used by the plug-in.)\n" +
                $"Decimal separator sign: {System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ?? string.Empty}\n" +
                $"Group separator sign: {System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator ?? string.Empty}\n" +
                $"Number negative pattern: {System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberNegativePattern}\n" +
                $"Negative sign: {System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NegativeSign ?? string.Empty}");
        }

        /// <summary>
        /// Verifies if all assemblies have the same version
        /// </summary>
        /// <param name="assemblies">List of assemblies to verify</param>
        /// <param name="versions">Output-Parameter for the loaded versions</param>
        /// <returns>True - if all assemblies has the same version
        /// False - if versions are different</returns>
        protected virtual bool VersionCheck(IList<Assembly> assemblies, List<KeyValuePair<Assembly, string>> versions)
        {
            foreach (Assembly asm in assemblies)
            {
                versions.Add(new KeyValuePair<Assembly, string>(asm, asm?.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version));
            }

            if (versions.Select(x => x.Value).Distinct().Count() > 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolution runs on a thread-pool thread through Task.Run. Before InitializeAsync has
        /// built the container, or after Dispose, an error is logged and default is returned. A
        /// faulted resolution is logged as fatal by TaskExceptionHandler, and the exception still
        /// reaches the caller through await.
        /// </summary>
        public async Task<TService> GetServiceAsync<TService>()
        {
            if (_container == null)
            {
                var name = typeof(TService).Name;
                _logger?.Error("GetServiceAsync call before InitializeAsync finished, with service request of service: \"" + name + "\"!");

                var t = Task.Run(() =>
                    {
                        return default(TService);
                    }
                );

                t.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);

                return await t;
            }
            else
            {
                var t = Task.Run(TLocalGetServiceAsync<TService>);

                t.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);

                return await t;
            }
        }

        /// <summary>
        /// The injection order matters. The messenger, this provider and the translation container
        /// are set first, then the delegates for the other services, and Initialise is called last
        /// so it can rely on all of them. Dependencies are injected as delegates rather than
        /// instances, so a service resolves another one only when it calls the delegate, through
        /// the lazy cached properties. A null service matches none of the checks and is left
        /// untouched.
        /// </summary>
        public void InitialiseServices<TService>(TService service)
        {
            if (service is IService ser)
            {
                //inject Messenger service
                AddMessenger(ser);

                ser.HostServicesProvider = this;

                //Inject TranslationContainer
                ser.TranslationContainer = TranslationContainer;
            }

            if (service is INeedDataModel serDm)
            {
                //inject DataModel Delegate
                serDm.DataModelRequestDelegate = GetDataModel;
            }

            if (service is INeedArchitectureSpecific serAs)
            {
                //inject ArchitectureSpecific Delegate
                serAs.ArchitectureSpecificRequestDelegate = GetArchitectureSpecific;
            }

            if (service is INeedCommunication serCom)
            {
                //inject Communication Delegate
                serCom.CommunicationRequestDelegate = GetCommunication;
            }

            if (service is INeedUserInterface serUi)
            {
                //inject UserInterface Delegate
                serUi.UserInterfaceRequestDelegate = GetUserInterface;
            }

            if (service is INeedLogic serLogic)
            {
                //inject Logic Delegate
                serLogic.LogicRequestDelegate = GetLogic;
            }

            if (service is INeedInitialise inService)
            {
                //initialise
                inService.Initialise();
            }
        }

        /// <summary>
        /// These getters are the delegates injected by InitialiseServices; the first call resolves
        /// and caches the service, and later calls return the same instance.
        /// </summary>
        public IDataModel GetDataModel()
        {
            return DataModel;
        }

        public IArchitectureSpecific GetArchitectureSpecific()
        {
            return ArchitectureSpecific;
        }

        public ICommunication GetCommunication()
        {
            return Communication;
        }

        public IUserInterface GetUserInterface()
        {
            return UserInterface;
        }

        public ILogic GetLogic()
        {
            return Logic;
        }

        private void AddMessenger(IService service)
        {
            if (service != null)
            {
                //add messenger service
                service.Messenger = Messenger;
            }
        }

        /// <summary>
        /// Reading UserInterface and Logic here resolves them through the container if they were
        /// never requested. Any exception from resolving or cleaning up is caught and logged, so
        /// both cleanups are attempted and disposal continues.
        /// </summary>
        public void Dispose()
        {
            Messenger?.Logger?.Info(" Disposing plug-in...");
            //dispose services

            try
            {
                UserInterface.CleanUp();
            }
            catch (Exception ex)
            {
                Messenger?.Logger?.Info(" Disposing UserInterface failed..." + ExceptionPlotHelper.GetExceptionPlot(ex));
            }

            try
            {
                Logic.CleanUp();
            }
            catch (Exception ex)
            {
                Messenger?.Logger?.Info(" Disposing plugin failed..." + ExceptionPlotHelper.GetExceptionPlot(ex));
            }

            // Counts still above zero after the cleanups mean some registration was not removed;
            // this is only logged.
            if (Messenger?.CallbacksCount > 0 ||
                Messenger?.RequestCallbacksCount > 0)
            {
                Messenger?.Logger?.Warn(" Messenger not cleaned on Dispose. CallbacksCount = " + Messenger.CallbacksCount + ", RequestCallbacksCount = " + Messenger.RequestCallbacksCount);
            }

            Messenger?.Logger?.Info(" Plug-in disposed!");

            // Unhooked so the domain stops calling into this instance; the cached service fields
            // are kept, so the getters still return services resolved earlier, while new
            // resolutions return default once the container is gone.
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            AppDomain.CurrentDomain.FirstChanceException -= CurrentDomainOnFirstChanceException;
            _container?.Dispose();
            _container = null;

            // Setting null goes through the setter, which deregisters the loading-progress
            // handlers; Unloaded is raised only after everything else has been released.
            Messenger = null;

            //notify state ToolState.Unloaded
            OnStateChanged(new ToolStateEventArgs { State = ToolState.Unloaded });
        }

        /// <summary>
        /// Only raises Started for the host and returns a completed task; StopAsync likewise only
        /// raises Stopped.
        /// </summary>
        public Task StartAsync()
        {
            //notify state ToolState.Started
            OnStateChanged(new ToolStateEventArgs { State = ToolState.Started });

            return Task.FromResult(0);
        }

        public Task StopAsync()
        {
            //notify state tool stopped
            OnStateChanged(new ToolStateEventArgs { State = ToolState.Stopped });

            return Task.FromResult(0);
        }

        //helper method to stop visual studio getting stuck for exceptions
        private void TaskExceptionHandler(Task task)
        {
            // Only the first inner exception of the faulted task is logged.
            Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString());
        }

        private DrivesHostServiceCompositor DrivesHostServiceCompositor { get; set; }

        /// <summary>
        /// Notifies the host that the Plug-In state has changed.
        /// </summary>
        /// <param name="e">The toolstate</param>
        protected virtual void OnStateChanged(ToolStateEventArgs e)
        {
            StateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The host dialog service is looked up once with this host instance's Guid, blocking on
        /// the host call. It is wrapped in a compositor and passed through InitialiseServices. The
        /// compositor is cached even when the host offered no such service, or when InitializeAsync
        /// had not yet set _host; in that case it wraps null and is never looked up again. The
        /// navigation and notification getters below work the same way.
        /// </summary>
        public IHostDialogService GetHostDialogService()
        {
            if (DrivesHostServiceCompositor == null)
            {
                // subscribe service
                IServiceToken<IHostDialogService> service = _host?.GetServicesAsync<IHostDialogService>(_host.InstanceGuid)?.Result?.FirstOrDefault();
                DrivesHostServiceCompositor = new DrivesHostServiceCompositor(GetHostService(service));
                InitialiseServices(DrivesHostServiceCompositor);
            }

            return DrivesHostServiceCompositor;
        }

        private NavigationServiceCompositor NavigationServiceCompositor { get; set; }

        public INavigationService GetNavigationService()
        {
            if (NavigationServiceCompositor == null)
            {
                // subscribe service
                IServiceToken<INavigationService> service = _host?.GetServicesAsync<INavigationService>(_host.InstanceGuid)?.Result?.FirstOrDefault();
                NavigationServiceCompositor = new NavigationServiceCompositor(GetHostService(service));
                InitialiseServices(NavigationServiceCompositor);
            }

            return NavigationServiceCompositor;
        }

        private NotificationServiceCompositor NotificationServiceCompositor { get; set; }

        public Zallevia.Tool.Drives.Interfaces.ToolService.IDrivesNotificationService GetNotificationService()
        {
            if (NotificationServiceCompositor == null)
            {
                // subscribe service
                IServiceToken<INotificationService> service =
                    _host?.GetServicesAsync<INotificationService>(_host.InstanceGuid)?.Result?.FirstOrDefault();
                NotificationServiceCompositor = new NotificationServiceCompositor(GetHostService(service));
                InitialiseServices(NotificationServiceCompositor);
            }

            return NotificationServiceCompositor;
        }

        /// <summary>
        /// Looks up a host service registered for this host instance;
        /// GetHostServiceWithoutInstanceId below differs only in leaving out the instance Guid. A
        /// faulted lookup is logged by TaskExceptionHandler, and Result then throws an
        /// AggregateException to the caller. No host or no token yields default.
        /// </summary>
        public TService GetOtherHostService<TService>()
        {
            //tries to get the host service

            // subscribe service
            Task<IEnumerable<IServiceToken<TService>>> hostServicesAsync =
                _host?.GetServicesAsync<TService>(_host.InstanceGuid);

            hostServicesAsync?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);

            IServiceToken<TService> serviceToken = hostServicesAsync?.Result?.FirstOrDefault();

            return GetHostService(serviceToken: serviceToken);
        }

        public TService GetHostServiceWithoutInstanceId<TService>()
        {
            //tries to get the host service

            // subscribe service
            Task<IEnumerable<IServiceToken<TService>>> hostServicesAsync =
                _host?.GetServicesAsync<TService>();

            hostServicesAsync?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);

            IServiceToken<TService> serviceToken = hostServicesAsync?.Result?.FirstOrDefault();

            return GetHostService(serviceToken: serviceToken);
        }

        /// <summary>
        /// Any exception from reading the token's Service is swallowed, so the caller gets default,
        /// the same as when no token exists.
        /// </summary>
        private TService GetHostService<TService>(IServiceToken<TService> serviceToken)
        {
            if (serviceToken != null)
            {
                try
                {
                    return serviceToken.Service;
                }
                catch
                {
                    //nothing
                }
            }

            return default;
        }

        /// <summary>
        /// determines if currently executing assembly is a unit test instead of using compiler directives
        /// </summary>
        protected virtual bool IsUnitTest =>
                    AppDomain.CurrentDomain.GetAssemblies()
                        .Any(assembly => assembly.FullName.ToLowerInvariant().StartsWith("nunit.framework"));

        /// <summary>
        /// Runs on the thread pool from GetServiceAsync. TryGetExport fetches an export of TService
        /// and SatisfyImports fills its imports. When no export exists, the error is logged and
        /// default goes on through InitialiseServices, which leaves it untouched. The loading time
        /// is sent as a ServiceLoadingTime message in both cases, labelled with the concrete type
        /// name or "service is null".
        /// </summary>
        private TService TLocalGetServiceAsync<TService>()
        {
            long start = DateTime.Now.Ticks;

            var service = default(TService);

            if (_container.TryGetExport(out service))
            {
                //inject imports
                _container.SatisfyImports(service);
                _logger.Debug($"Service {typeof(TService).FullName} is returned.");
            }
            else
            {
                _logger.Error($"Service {typeof(TService).FullName} is not supported!");
                service = default(TService);
            }

            // inject dependencies
            InitialiseServices(service);

            long ticksAfterRestore = DateTime.Now.Ticks;
            var ti = new TimeMeasureInformation(start, ticksAfterRestore, (service != null) ? service.GetType().FullName : "service is null");

            Messenger?.Send(Interfaces.Messenger.MessageTypeDefines.ServiceLoadingTime,
                            new DataMessageArgs<TimeMeasureInformation>(ti, LoggingLevel.Info, ti.DisplayText));

            return service;
        }
    }
}
