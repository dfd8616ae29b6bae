/*
 * Activates and deactivates one plugin instance described by a token, choosing an activator from
 * the native service factory by isolation type. Activation runs on the thread pool and stores its
 * result in Instance. While active, reports from an error reporter are forwarded as
 * UnhandledException. DeactivateAsync needs a prior successful activation, and it releases the
 * instance, the activator and the reporter.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Plugin.Hosting.Portable.Native;

namespace Zallevia.Plugin.Hosting.Portable
{
    public class PluginMonitor<TPluginInterface, TPluginManifest>
        where TPluginInterface : class
        where TPluginManifest : Zallevia.Plugin.Contract.Metadata.PluginManifest
    {
        private readonly INativeServiceFactory _nativeServiceFactory;
        private readonly IPluginStartupInfo _startupInfo;
        /// <summary>
        /// Chosen on the caller's thread by ActivateAsync and cleared by DeactivateAsync.
        /// </summary>
        private IPluginActivator _activator;
        private INotifyingErrorReporter _errorReporter;
        /// <summary>
        /// Kept only so a later ActivateAsync can see whether this one is still running.
        /// </summary>
        private Task<TPluginInterface> _activationTask;

        internal PluginMonitor(PluginToken<TPluginInterface, TPluginManifest> pluginToken, INativeServiceFactory nativeServiceFactory, IPluginStartupInfo startupInfo)
        {
            Token = pluginToken;
            _nativeServiceFactory = nativeServiceFactory;
            _startupInfo = startupInfo;
        }

        public event EventHandler<IErrorReport> UnhandledException;

        public TPluginInterface Instance { get; private set; }

        public PluginToken<TPluginInterface, TPluginManifest> Token { get; }

        public IsolationContext IsolationContext
        {
            // A new context is built on each read from the activator's loader for the current
            // Instance and the current reporter. It is therefore only meaningful after activation.
            get { return new IsolationContext(_activator.GetPluginLoader(Instance), _errorReporter); }
        }

        public Task<TPluginInterface> ActivateAsync(IsolationType isolationType)
        {
            // This check runs on the caller's thread, so a second activation, also one made while
            // the first is still running, fails before any work starts.
            if (Instance != null || (_activationTask != null && !_activationTask.IsCompleted))
            {
                throw new PluginActivationException("Plugin has already been activated. Deactivate plugin before activating it again.", Token);
            }

            // Chosen before Task.Run, so a missing or unsupported activator throws directly to the
            // caller, not through the returned task.
            _activator = GetMatchingActivator(isolationType);

            // The culture names are read on the calling thread and handed to the activator
            // explicitly.
            var currentCultureString = CultureInfo.CurrentCulture.Name;
            var currentUiCultureString = CultureInfo.CurrentUICulture.Name;

            return _activationTask = Task.Run(() =>
            {
                // A fresh reporter is made for each activation. The forwarding handler is attached
                // first, so reports raised during startup also reach UnhandledException.
                _errorReporter = _nativeServiceFactory.CreateErrorReporterInstance();
                AttachErrorReporterEvent();

                Exception initializationException = null;

                // Remembers the last report raised during activation. If activation then throws,
                // that report's exception becomes the inner exception instead of the thrown one.
                EventHandler<IErrorReport> tempErrorHandler = (sender, report) =>
                                                              {
                                                                  initializationException = report.Exception;
                                                              };

                _errorReporter.OnUnhandeledException += tempErrorHandler;

                try
                {
                    Instance = _activator.ActivatePlugin<TPluginInterface>(CreateStartupInfo(isolationType), _errorReporter, _nativeServiceFactory.AssemblyLoader, currentCultureString, currentUiCultureString, Token.PluginWrapperCreator);
                }
                catch (Exception e)
                {
                    if (initializationException == null)
                    {
                        throw new PluginActivationException("Unable to activate plugin. See inner exception for further details.", e, Token);
                    }

                    throw new PluginActivationException("Unable to activate plugin. See inner exception for further details.", initializationException, Token);
                }
                finally
                {
                    // Removed in every case, so later reports cannot overwrite the captured
                    // variable. The forwarding handler stays attached.
                    _errorReporter.OnUnhandeledException -= tempErrorHandler;
                }

                return Instance;
            });
        }

        public Task<TPluginInterface> ActivateAsync(IsolationContext isolationContext)
        {
            if (Instance != null || (_activationTask != null && !_activationTask.IsCompleted))
            {
                throw new PluginActivationException("Plugin has already been activated. Deactivate plugin before activating it again.", Token);
            }

            // The activator follows the shared loader's isolation type. The shared reporter is
            // used as is, with no capture of startup reports, so activation exceptions reach the
            // task unwrapped.
            _activator = GetMatchingActivator(isolationContext.PluginLoader.IsolationType);

            return _activationTask = Task.Run(() =>
            {
                _errorReporter = isolationContext.ErrorReporter;
                AttachErrorReporterEvent();

                Instance = _activator.ActivatePlugin<TPluginInterface>(CreateStartupInfo(isolationContext.PluginLoader.IsolationType), isolationContext, _nativeServiceFactory.AssemblyLoader, Token.PluginWrapperCreator);

                return Instance;
            });
        }

        public Task DeactivateAsync()
        {
            if (Instance == null)
            {
                throw new PluginDeactivationException("Plugin has not been activate and thus it cannot be deactivated.", Token);
            }

            return Task.Run(() =>
            {
                // State is cleared only when an activator is set, but the reporter is detached
                // either way.
                var activator = _activator;
                if (activator != null)
                {
                    activator.DeactivatePlugin(Instance);
                    _activator = null;
                    Instance = null;
                }
                DetachErrorReporter();
            });
        }

        protected virtual void OnUnhandledException(IErrorReport errorReport)
        {
            UnhandledException?.Invoke(this, errorReport);
        }

        private void DetachErrorReporter()
        {
            if (_errorReporter != null)
            {
                _errorReporter.OnUnhandeledException -= OnUnhandledExceptionOccured;
                _errorReporter = null;
            }
        }

        private void AttachErrorReporterEvent()
        {
            if (_errorReporter != null)
            {
                _errorReporter.OnUnhandeledException += OnUnhandledExceptionOccured;
            }
        }

        private IPluginActivator GetMatchingActivator(IsolationType isolationType)
        {
            var activators = _nativeServiceFactory.GetPluginActivators();

            if (activators == null || activators.Any() == false)
            {
                throw new PluginActivationException("No Plugin activators found!", Token);
            }

            // The first activator, in factory order, that supports the isolation type wins. A null
            // or empty list and a lack of any match each throw.
            var matchingActivator = activators.FirstOrDefault(item => item.IsIsolationTypeSupported(isolationType));

            if (matchingActivator == null)
            {
                throw new PluginActivationException("No matching plugin activator found!", Token);
            }

            return matchingActivator;
        }

        private void OnUnhandledExceptionOccured(object sender, IErrorReport errorReport)
        {
            OnUnhandledException(errorReport);
        }

        private IPluginStartupInfo CreateStartupInfo(IsolationType isolationType)
        {
            // Mutates the startup info that the token gives every monitor it creates, so all of
            // them see the isolation type set last.
            _startupInfo.IsolationType = isolationType;
            return _startupInfo;
        }
    }
}
