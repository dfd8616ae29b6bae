/*
 * Runs the splash window on its own STA worker thread, so it stays responsive while the main
 * thread starts up. The constructor blocks only to capture the worker's dispatcher and queues the
 * window creation without waiting for it. Window is therefore null, and ElapsedMilliseconds has no
 * view model behind it, until that queued work has run. When the window closes, the handler
 * detaches its events, forgets the window and shuts the worker down.
 */
using System;
using System.Threading;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels;
using Zallevia.ToolSuite.Views;
using System.Windows.Threading;

namespace Zallevia.ToolSuite
{

	public class Splash
    {
        private Splashscreen _splashScreen;

        private readonly SynchronizedWorker _worker;

        private readonly Action _activated;

        private SplashScreenViewModel _splashScreenViewModel;

        public Splash(Action activated = null)
        {
            _activated = activated;

            // invoke splashscreen creation in a new thread
            _worker = new SynchronizedWorker("Splash", ThreadPriority.Normal, ApartmentState.STA);

            // Invoke waits for the delegate, so Dispatcher is set when the constructor returns.
            _worker.Invoke(() => (Dispatcher = Dispatcher.CurrentDispatcher));
            _worker.InvokeAsync(() => 
            {
                // create splashscreen
                _splashScreenViewModel = new SplashScreenViewModel(BootstrapperBase.SettingsManager.LastStartupDuration);
                _splashScreen = new Splashscreen { DataContext = _splashScreenViewModel };
                _splashScreen.Activated += OnSplashScreenActivated;
                _splashScreen.Closed += OnSplashScreenClosed;
                _splashScreen.Show();
            });
        }

        /// <summary>
        /// Runs on the worker thread; after this, Close finds no window and returns false.
        /// </summary>
        private void OnSplashScreenClosed(object sender, EventArgs e)
        {
            _splashScreen.Closed -= OnSplashScreenClosed;
            _splashScreen.Activated -= OnSplashScreenActivated;
            _splashScreen = null;
            _worker.ShutdownAsync();
        }

        /// <summary>
        /// Forwards every activation of the window, not only the first, to the optional callback.
        /// </summary>
        private void OnSplashScreenActivated(object sender, EventArgs e)
        {
            _activated?.Invoke();
        }

        public Dispatcher Dispatcher { get; private set; }

        public System.Windows.Window Window => _splashScreen;

        public long ElapsedMilliseconds => _splashScreenViewModel.ElapsedMilliseconds;
     
        public bool BootstrapperCreated { get; set; }

        /// <summary>
        /// Returns true when a close was dispatched, and false when the window is not yet created
        /// or has already closed. Dispatcher.Invoke blocks the caller until Close has run on the
        /// worker thread. The null check inside handles a window that closed in the meantime.
        /// </summary>
        public bool Close()
        {
            if (_splashScreen != null && _splashScreen.Dispatcher != null)
            {
                _splashScreen.Dispatcher.Invoke(() =>
                {
                    _splashScreen?.Close();
                });
                return true;
            }

            return false;
        }
    }
}
