namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Threading;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.Focus;
    using Portable;
    using Portable.Native;

    /// <summary>
    /// Runs in the isolated plugin domain: finds the plugin type, builds it on the UI dispatcher,
    /// and returns the generated remote object.
    /// </summary>
    internal abstract class PluginLoader : MarshalByRefObject, IPluginLoader
    {
        private PluginKeyboardHook _pluginKeyboardHook;
        private PluginFocus _pluginFocus;

        protected PluginLoader() : this(Dispatcher.CurrentDispatcher)
        {
        }

        protected PluginLoader(Dispatcher dispatcher)
        {
            this.UiDispatcher = dispatcher;
            this.Resolver = new AssemblyResolver();
        }

        public IsolationType IsolationType { get; private set; }

        protected Dispatcher UiDispatcher { get; set; }

        protected IErrorReporter ErrorReporter { get; private set; }

        protected AssemblyResolver Resolver { get; }

        public object LoadPlugin(IPluginStartupInfo startupInfo, IErrorReporter errorReporter)
        {
            if (startupInfo == null)
            {
                throw new ArgumentNullException(nameof(startupInfo));
            }

            // The plugin folder goes first in the search order so that its own dependencies are
            // found before others.
            this.Resolver.InsertSearchPath(new FileInfo(startupInfo.PluginAssemblyPath).DirectoryName, 0);
            // The first reporter given is kept; later ones are ignored.
            if (this.ErrorReporter == null)
            {
                this.ErrorReporter = errorReporter;
            }

            this.IsolationType = startupInfo.IsolationType;
            var result = this.LoadPluginInternal(startupInfo);
            // An exception returned as a value is rethrown wrapped, so callers never get it back
            // as a plugin object.
            if (result is Exception e)
            {
                throw new TargetInvocationException(e);
            }

            return result;
        }

        public virtual IPluginKeyboardHook GetKeyboardHook()
        {
            // Created lazily and kept, so every caller shares one hook.
            return this._pluginKeyboardHook ?? (this._pluginKeyboardHook = new PluginKeyboardHook(this.UiDispatcher));
        }

        public virtual IPluginFocus GetFocus()
        {
            return this._pluginFocus ?? (this._pluginFocus = new PluginFocus());
        }

        /// <summary>
        /// Clearing both callbacks removes the global hook before the reference is dropped.
        /// </summary>
        public virtual void CleanUp()
        {
            if (this._pluginKeyboardHook != null)
            {
                this._pluginKeyboardHook.RegisterCallbacks(null, null);
                this._pluginKeyboardHook = null;
            }
        }

        /// <summary>
        /// Must run before LoadPlugin: it sets the process default cultures, registers the resolver
        /// paths, and hooks unhandled exceptions.
        /// </summary>
        public void Init(string currentCultureString, string currentUiCultureString)
        {
            var dispatcher = Dispatcher.FromThread(System.Threading.Thread.CurrentThread);
            // With no dispatcher on this thread, one is created here; the queued callback only
            // clears the local variable.
            if (dispatcher == null)
            {
                dispatcher = Dispatcher.CurrentDispatcher;
                dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { dispatcher = null; }));
            }

            // An invalid culture name throws CultureNotFoundException before any resolver setup.
            SetCurrentCulture(new CultureInfo(currentCultureString));
            SetCurrentUiCulture(new CultureInfo(currentUiCultureString));
            var pluginAssemblyCodeBase = new Uri(Assembly.GetExecutingAssembly().CodeBase);
            var runtimeAssemblyFile = new FileInfo(pluginAssemblyCodeBase.LocalPath);
            if (runtimeAssemblyFile.Directory == null)
            {
                this.ErrorReporter?.ReportUnhandledException(new ErrorReport { Exception = new DirectoryNotFoundException("The directory of the plugin was not found.") });
                // Without a runtime folder, dependencies cannot be resolved, so the process exits
                // with -1.
                Environment.Exit(-1);
            }

            this.Resolver.Setup();
            this.Resolver.AddSearchPath(runtimeAssemblyFile.Directory.FullName, 0);
            AppDomain.CurrentDomain.UnhandledException += this.OnUnhandledException;
        }

        /// <summary>
        /// Sets the process (or plug-in domain) cultures and prepares assembly resolution, as <see cref="Init"/>
        /// does. Where the runtime has no private default-culture field to set (Mono), the public
        /// process defaults are set instead and the rest of the preparation is done here.
        /// </summary>
        internal void InitProcess(string currentCultureString, string currentUiCultureString)
        {
            try
            {
                Init(currentCultureString, currentUiCultureString);
            }
            catch (CultureNotFoundException e) when (e.InnerException is TargetInvocationException || e.InnerException is MissingFieldException)
            {
                CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(currentCultureString);
                CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(currentUiCultureString);
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture;
                var runtimeAssemblyFile = new FileInfo(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                Resolver.Setup();
                Resolver.AddSearchPath(runtimeAssemblyFile.Directory.FullName, 0);
                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        protected object LoadPluginInternal(IPluginStartupInfo startupInfo)
        {
            var manifestAssemblyPath = startupInfo.PluginAssemblyPath;
            try
            {
                var interfaceType = Type.GetType(startupInfo.InterfaceAssemblyQualifiedName);
                if (interfaceType == null)
                {
                    throw new InvalidOperationException("Interface type '" + startupInfo.InterfaceAssemblyQualifiedName + "' is unknown!");
                }

                // Only exported types that implement the interface count, and there must be
                // exactly one.
                var implementationTypes = Assembly.LoadFrom(startupInfo.PluginAssemblyPath).GetExportedTypes().Where(type => interfaceType.IsAssignableFrom(type)).ToList();
                if (implementationTypes.Count > 1)
                {
                    throw new InvalidOperationException("Object of type " + startupInfo.PluginInterfaceFullName + " cannot be loaded as plugin. Multiple plugin implementations were found in " + startupInfo.PluginAssemblyPath);
                }

                if (implementationTypes.Count == 0)
                {
                    throw new InvalidOperationException("Object of type " + startupInfo.PluginInterfaceFullName + " cannot be loaded as plugin. No implementation was found in assembly " + startupInfo.PluginAssemblyPath);
                }

                object localPlugin = null;
                var pluginType = implementationTypes[0];
                try
                {
                    // A constructor taking a Dispatcher is preferred; otherwise the type needs a
                    // public parameterless one. Both run on the UI thread.
                    var dispatcherConstructor = pluginType.GetConstructor(new[] { typeof(Dispatcher) });
                    if (dispatcherConstructor != null)
                    {
                        localPlugin = DispatcherService.InvokeOn(this.UiDispatcher, () => dispatcherConstructor.Invoke(new object[] { this.UiDispatcher }));
                    }
                    else
                    {
                        localPlugin = DispatcherService.InvokeOn(this.UiDispatcher, () => Activator.CreateInstance(pluginType));
                    }
                }
                catch
                {
                    throw;
                }

                // A construction that yields no instance shows up here as a missing
                // implementation.
                if (localPlugin == null)
                {
                    throw new InvalidOperationException("Object of type " + startupInfo.PluginInterfaceFullName + " cannot be loaded as plugin. No implementation was found in assembly " + startupInfo.PluginAssemblyPath);
                }

                // An optional ResolveAssembly(ResolveEventArgs) method on the plugin, returning
                // Assembly, takes part in assembly resolution.
                var customResolver = pluginType.GetMethod(
                    "ResolveAssembly",
                    BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    new[] { typeof(ResolveEventArgs) },
                    null);
                if (customResolver?.ReturnType == typeof(Assembly))
                {
                    this.Resolver.SetCustomResolver(r => (Assembly)customResolver.Invoke(localPlugin, new object[] { r }));
                }

                // The order must match the constructor of the generated remote object class.
                var activationParameters = new[] { localPlugin, new PipeElementResolver(startupInfo.HostBasePath), new DispatcherService(this.UiDispatcher) };
                // Example: for interface full name X.IFoo the class sought is
                // X.IFooGeneratedRemoteObject.
                var generatedAssemblyPath = AssemblyPathHelper.GetGeneratedAssemblyPath(startupInfo);
                var classFullName = PluginSegmentNames.GetRemoteObjectClassFullName(startupInfo.PluginInterfaceFullName);
                return InstanceLoader.CreateObjectInstance(generatedAssemblyPath, classFullName, activationParameters);
            }
            catch (Exception ex)
            {
                // Every failure, including the checks above, reaches the caller as a
                // TypeLoadException that carries the path and inner message.
                throw new TypeLoadException("Error loading type '" + startupInfo.PluginInterfaceFullName + "' from assembly '" + manifestAssemblyPath + "'. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Reporting is best effort, and the domain is always unloaded afterwards, even if
        /// reporting throws.
        /// </summary>
        protected void ReportFatalError(Exception exception)
        {
            try
            {
                var errorReport = new ErrorReport
                {
                    Message = exception.Message,
                    ExceptionType = exception.GetType().ToString(),
                    StackTrace = exception.StackTrace,
                };

                // The exception object is attached only if it can cross the domain boundary; its
                // text fields are always sent.
                if (exception.IsSerializable())
                {
                    errorReport.Exception = exception;
                }

                this.ErrorReporter?.ReportUnhandledException(errorReport);
            }

            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
            }

            this.HandleFatalError();
        }

        protected virtual void HandleFatalError()
        {
            try
            {
                // Unloading the current domain from inside it raises errors that are swallowed
                // here; subclasses can override this.
                AppDomain.Unload(AppDomain.CurrentDomain);
            }

            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
            }
        }

        protected virtual void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // A non-Exception thrown object is replaced so the report always has a message and a
            // type.
            var exception = e.ExceptionObject as Exception ?? new NotSupportedException("Unknown error. Exception object is null");
            this.ReportFatalError(exception);
        }

        private static void SetCurrentCulture(CultureInfo culture)
        {
            var type = typeof(CultureInfo);

            try
            {
                // Sets the private static default for every thread that has no explicit culture,
                // and depends on that field name in the framework.
                type.InvokeMember("s_userDefaultCulture", BindingFlags.SetField | BindingFlags.Static | BindingFlags.NonPublic, null, culture, new object[] { culture });
            }
            catch (Exception e)
            {
                throw new CultureNotFoundException("Unable to set culture", e);
            }
        }

        private static void SetCurrentUiCulture(CultureInfo culture)
        {
            var type = typeof(CultureInfo);

            try
            {
                type.InvokeMember("s_userDefaultUICulture", BindingFlags.SetField | BindingFlags.Static | BindingFlags.NonPublic, null, culture, new object[] { culture });
            }
            catch (Exception e)
            {
                throw new CultureNotFoundException("Unable to set culture", e);
            }
        }
    }
}
