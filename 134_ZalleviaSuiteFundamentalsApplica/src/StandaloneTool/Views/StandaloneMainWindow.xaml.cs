using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using Zallevia.CustomWindow;
using Zallevia.SuiteFundamentals.Application.StandaloneTool.ViewModels;
using Zallevia.SuiteFundamentals.Logic;
using Zallevia.Plugin.Hosting.Portable.Extension;
using Zallevia.ProjectModel.Core;

namespace Zallevia.SuiteFundamentals.Application.StandaloneTool.Views
{
    [Export]
    public partial class StandaloneMainWindow : ZalleviaMainWindow
    {
        /// <summary>
        /// Set through ViewModel before the window opens; OnClosing and OnClosed assume it is
        /// non-null.
        /// </summary>
        private StandaloneMainWindowViewModel _viewModel;

        public StandaloneMainWindow()
        {
            InitializeComponent();
        }

        public StandaloneMainWindowViewModel ViewModel
        {
            get { return this._viewModel; }
            set
            {
                this._viewModel = value;
                this.DataContext = this._viewModel;
            }
        }

        public void OnImportsSatisfied()
        {
            this.DataContext = this._viewModel;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The view model can set e.Cancel before the base class sees the event.
            _viewModel.OnClosing(e);
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Avoid to dispose ViewModel of MainWindow while OnClosed is still called. 
            Window mainWindow = System.Windows.Application.Current.MainWindow;

            // When main window will be closed all tool windows also will be closed.
            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                // All Zallevia dialogs will be closed expect MainWindow.
                var zalleviaMainWindow = window as ZalleviaMainWindow;
                // Every other ZalleviaMainWindow is closed; windows of other types are left open.
                if (!Equals(zalleviaMainWindow, mainWindow))
                {
                    zalleviaMainWindow?.Close();
                }
            }

            // Disposed only after the other windows are closed; nulling it makes a later help
            // command do nothing.
            _viewModel.Dispose();
            _viewModel = null;
            base.OnClosed(e);
        }

        private void CommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            _viewModel?.OpenHelp();
        }
        private void CommandBinding_OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
    }
}
