/*
 * Starts the desktop application and drives its startup sequence. The constructor starts profiler
 * collection and a stopwatch. OnStartup then registers the timer services, waits on a named
 * system-wide mutex, creates the splash screen, configures log4net and parses the command line. If
 * the arguments parse, it builds a Bootstrapper from them, runs it and autostarts the project; if
 * not, it writes a console message and exits once the user presses enter. Splash activation brings
 * the first dialog window to the front, splash closing saves the measured startup duration, and
 * the bootstrapper is disposed on either exit path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Versioning;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using log4net;
using Zallevia.CustomWindow;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Extensions;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Core.Managers.Timer;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.PropertyModels;
using Zallevia.ToolSuite.SDK.Threading;
using JetBrains.Profiler.Api;
using log4net.Config;

namespace Zallevia.ToolSuite
{
    /// <summary>
    /// The WelmeTor application.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Installation Mutex to hold the application in shutdown-mode till the installation is finished.
        /// </summary>
        private const string InstallMutex = "DF7E31A0-96DB-4535-BCF8-6FC58E3FC036";
        /// <summary>
        /// Captured in the constructor, before OnStartup, and handed to TimerManager as the start
        /// reference.
        /// </summary>
        private readonly DateTimeOffset _applicationStartTimeStamp;
        /// <summary>
        /// Started in the constructor and later registered under the startup timer key, so the
        /// measurement also covers framework work done before OnStartup.
        /// </summary>
        private readonly Stopwatch _applicationStartupStopwatch = new Stopwatch();
        /// <summary>
        /// Stays null until argument parsing succeeds, which is why OnSplashClosed and
        /// DisposeBootstrapper check for null.
        /// </summary>
        private Bootstrapper? _bootstrapper;
        private readonly ILog _logger;
        /// <summary>
        /// Assigned early in OnStartup and used by the activation and close handlers afterwards.
        /// </summary>
        private Splash _splash;

        public App()
        {
            // Called first so that profiling also covers the rest of construction and startup.
            MeasureProfiler.StartCollectingData();
            _applicationStartTimeStamp = DateTimeOffset.Now;
            _applicationStartupStopwatch.Start();
            _logger = LogManager.GetLogger(typeof(App));
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // The handler queues the message box on the dispatcher, so it shows on the UI thread
            // whichever thread raised the exception.
            UIContext.CreationException += exception => this.Dispatcher.InvokeAsync(() => MessageBox.Show(exception.StackTrace, exception.Message, MessageBoxButton.OK, MessageBoxImage.Hand));

            var systemInstances = new SystemInstances();
            // The debug timer manager receives the instance container itself.
            systemInstances.Register<IGlobalDebugTimerManager>(new GlobalDebugTimerManager(systemInstances));
            systemInstances.Register<ITimerManager>(new TimerManager(_applicationStartTimeStamp));
            systemInstances.TimerManager.Add(TimerEnum.WelmeTorStartup, _applicationStartupStopwatch);

            // Grants the world SID Synchronize and Modify, so processes under other accounts can
            // wait on and release the same named mutex.
            var mutexSecurityAccessControl = new System.Security.AccessControl.MutexSecurity();
            mutexSecurityAccessControl.AddAccessRule(new System.Security.AccessControl.MutexAccessRule(
                new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                System.Security.AccessControl.MutexRights.Synchronize | System.Security.AccessControl.MutexRights.Modify,
                System.Security.AccessControl.AccessControlType.Allow));
            // Not initially owned; the wait blocks while another process holds the mutex. The
            // immediate release makes it a gate rather than a lock: with no holder, startup passes
            // straight through.
            var inistallationMutex = new Mutex(false, InstallMutex, out var isMutexCreated, mutexSecurityAccessControl);
            inistallationMutex.WaitOne();
            inistallationMutex.ReleaseMutex();
            inistallationMutex.Dispose();

            // Created before base.OnStartup so the splash appears as early as possible; the
            // callback runs when the splash is activated.
            _splash = new Splash(_splashScreen_Activated);
            base.OnStartup(e);

            // Logger instances exist from the constructor, but output is configured only from here
            // on.
            ConfigureLogging();

            var commandLineParser = new CommandLineParser();
            var commandLineSucceeded = commandLineParser.Parse(e.Args);
            var commandLineArguments = commandLineParser.CommandLineArguments;
            if (!commandLineSucceeded)
            {
                ConsoleManager.Show();
                //none wpf app
                Console.WriteLine("UnknownError command line parameters!");
                _splash.Close();

                // Environment.Exit inside WaitForShutdown ends the process, so the normal WPF
                // startup below is skipped.
                WaitForShutdown();
                return;
            }

            if (commandLineArguments.StartGlobalDebugTimer)
            {
                systemInstances.GlobalDebugTimerManager.Start();
            }

            // Sets the working directory to the assembly's folder. Unescaping turns URI escapes
            // such as %20 back into characters, and a null directory throws.
            Environment.CurrentDirectory = Path.GetDirectoryName(Uri.UnescapeDataString(new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath)) ?? throw new InvalidOperationException();

            // get the user
            using (var identity = WindowsIdentity.GetCurrent())
            {
                // get the authorisation principal
                var principal = new WindowsPrincipal(identity);
                // Only logs whether the user is in the Administrators role; nothing below depends
                // on it.
                _logger.Info($"IsAdmin: {principal.IsInRole(WindowsBuiltInRole.Administrator)}");
            }

            // A class handler applies to every TextBox in the application, including windows
            // created later.
            EventManager.RegisterClassHandler(typeof(TextBox), UIElement.LostKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(TextBox_OnLostKeyboardFocus));

            // Uses the same parsed arguments object as commandLineArguments.
            _bootstrapper = new Bootstrapper(_splash, commandLineArguments.IsolationType, commandLineArguments.DevDeploy, commandLineArguments.OpenCodesys, commandLineParser.CommandLineArguments.FileToOpen, commandLineParser.CommandLineArguments.FileToImport, systemInstances);
            // Set only after construction succeeds, telling the splash that the bootstrapper
            // exists.
            _splash.BootstrapperCreated = true;

            // Run must precede ProjectAutostart, which works on the initialised bootstrapper.
            _bootstrapper.Run();

            _bootstrapper.ProjectAutostart();
        }

        /// <summary>
        /// Keyboard focus can leave a TextBox without logical focus leaving it, for example into
        /// another focus scope, so LostFocus bindings would not commit. This pushes the value for
        /// LostFocus and Default triggers. PropertyChanged bindings are skipped because they
        /// already update, and Explicit ones are left to their owner.
        /// </summary>
        private void TextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs)
        {
            if (sender is TextBox txtb)
            {
                var be = txtb.GetBindingExpression(TextBox.TextProperty);
                if (be != null && (be.ParentBinding.UpdateSourceTrigger == UpdateSourceTrigger.LostFocus ||
                                   be.ParentBinding.UpdateSourceTrigger == UpdateSourceTrigger.Default))
                {
                    be.UpdateSource();
                }
            }
        }

        /// <summary>
        /// Configures the logging for the application.
        /// </summary>
        private void ConfigureLogging()
        {
            // LocalPath is already unescaped, unlike the AbsolutePath used for the working
            // directory.
            string? platformSdkPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            if (string.IsNullOrEmpty(platformSdkPath))
            {
                throw new FileNotFoundException("Could not determine the local path for the application.");
            }

            // Reads the log4net configuration file that sits next to the executing assembly.
            XmlConfigurator.Configure(new FileInfo(Path.Combine(platformSdkPath, "ToolSuite.log4net")));

            _logger.Info("configureLogging(): void - Logging initialised.");
        }

        private void _splashScreen_Activated()
        {
            // Hooks the splash close so the startup duration can be recorded.
            _splash.Window.Closed += OnSplashClosed;

            //close splash-screen after first shown window is activated
            //login window must stay top, splash screen must not 
            //cause the focus to switch away from the login window which prevents
            //the windows hello dialog from showing up.
            this.Dispatcher.InvokeAsync(() =>
            {
                // Runs queued on the dispatcher after the activation handler, then looks for the
                // first open dialog window.
                var windows = Application.Current.Windows;
                var firstWindow = windows.OfType<ZalleviaDialogWindow>().FirstOrDefault();
                if (firstWindow != null)
                {
                    firstWindow.Activated += zalleviaDialogWindow_Activated;
                    // Topmost plus Activate is used only when the dialog lacks focus, forcing it
                    // in front of the splash.
                    if (!firstWindow.IsFocused)
                    {
                        // Topmost is set only until the dialog is activated;
                        // zalleviaDialogWindow_Activated clears it so the window does not stay on
                        // top permanently.
                        firstWindow.Topmost = true; //to bring the window to the front
                        firstWindow.Activate();
                        firstWindow.Focus();
                    }

                    // Removes the activation handler when the dialog closes, so the closed window
                    // no longer references the App.
                    firstWindow.Closed += (sender2, e2) =>
                    {
                        firstWindow.Activated -= zalleviaDialogWindow_Activated;
                    };
                }
            });
        }
        
        private void zalleviaDialogWindow_Activated(object sender, EventArgs e)
        {
            if (sender is ZalleviaDialogWindow dialog)
            {
                // Clears Topmost on activation, so the forced front position lasts only until the
                // dialog is actually active.
                dialog.Topmost = false;
            }
        }

        /// <summary>
        /// Called when the splash screen is closed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnSplashClosed(object sender, EventArgs e)
        {
            if (_bootstrapper is not null)
            {
                // Read before queuing, so the stored value is the elapsed time at the moment the
                // splash closed.
                var startupTime = _splash.ElapsedMilliseconds;

                this.Dispatcher.InvokeAsync(() =>
                {
                    // Save the last startup time for appX startup time estimation.
                    BootstrapperBase.SettingsManager.LastStartupDuration = startupTime;
                    // Persists the duration so a later start can estimate its length.
                    BootstrapperBase.SettingsManager.Save();
                });
            }
        }

        private void WaitForShutdown()
        {
            // in case of console we wait here to give the user the chance to read the output
            Console.WriteLine("Please press <enter> to exit!");
            // Blocks until the user presses enter, keeping the console output readable.
            Console.ReadLine();

            // Reached only from the failed-parse path, where the bootstrapper is still null, so
            // the null-conditional call does nothing.
            DisposeBootstrapper();

            // When using global mutexes Enviroment.Exit should be used instead of Application.Shutdown
            // refer: https://stackoverflow.com/a/11239782/9242796
            Environment.Exit(0);
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // Disposes before the base handler on a normal WPF shutdown.
            DisposeBootstrapper();

            base.OnExit(e);
        }

        private void DisposeBootstrapper()
        {
            _bootstrapper?.Dispose();
        }
    }

    public static class BackstageItemExtensions
    {
        /// <summary>
        /// A positive count sets the badge: 1 uses the singular resource, and 3 formats the plural
        /// message with 3. Zero or negative clears both badge and tooltip.
        /// </summary>
        public static void MapUpdateCountToBadge(this BackstageItemViewModel vm, int updateCount)
        {
            if (updateCount > 0)
            {
                vm.NotificationBadge = updateCount;
                vm.NotificationBadgeToolTip = updateCount == 1 ? Resources.SuiteCore_1UpdateAvailable : string.Format(Resources.SuiteCore_UpdatesAvailableMessage, updateCount);
            }
            else
            {
                // The chained assignment sets both nullable properties to null.
                vm.NotificationBadge = vm.NotificationBadgeToolTip = null;
            }
        }
    }
}
