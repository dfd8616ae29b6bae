/*
 * Shows the context selected in the ContextBar inside the ContentPresenter: a shared loading view
 * while the context is not initialized, otherwise a ContextView created once per context and
 * reused. A DataContext change schedules a delayed re-layout of the application's main window, and
 * becoming visible reports a tab event to the ToolViewModel.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using log4net;

namespace Zallevia.SuiteFundamentals.Presentation.Views
{
    public partial class ToolView
    {
        /// <summary>
        /// True while a delayed redraw waits or runs; it is read and written only on the dispatcher
        /// thread, so requests made during that time are dropped.
        /// </summary>
        private bool _redrawRunning;
        /// <summary>
        /// One view per context view model; nothing in this class removes entries, so each
        /// ContextView stays referenced while this view exists.
        /// </summary>
        private readonly Dictionary<ContextViewModel, UIElement> _contextViews = new Dictionary<ContextViewModel, UIElement>();
        private readonly UIElement _pluginContextLoadingView = new PluginContextLoadingView();

        readonly ILog _log = LogManager.GetLogger(typeof(ToolView));

        public ToolView()
        {
            InitializeComponent();
            ContextBar.SelectionChanged += ContextBarOnSelectionChanged;
            DataContextChanged += OnDataContextChanged;
            IsVisibleChanged += ToolView_OnIsVisibleChanged;
        }


        private void ForceMainWindowRedraw()
        {
            if (Dispatcher == null) return;

            // The lambda is async, so the dispatcher call returns at the first await while the
            // flag stays set across the 2-second delay; for example, a second DataContext change
            // one second later returns at once and no second redraw follows.
            Action executeAction = async () =>
            {
                if (_redrawRunning)
                    return;

                _log.Info($"ForceMainWindowRedraw entered");
                _redrawRunning = true;

                // The main window is read before the delay, and the null checks skip the redraw
                // when there is none.
                Window rootWindow = Application.Current.MainWindow;
                await Task.Delay(2000);
                rootWindow?.InvalidateVisual();
                rootWindow?.InvalidateMeasure();
                rootWindow?.UpdateLayout();

                _redrawRunning = false;

                _log.Info($"ForceMainWindowRedraw finished");
            };

            Dispatcher.InvokeAsync(executeAction, System.Windows.Threading.DispatcherPriority.Render);
        }
        
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ForceMainWindowRedraw();
        }

        private void ContextBarOnSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            // Any other selection leaves the content unchanged, though InvalidateVisual still
            // runs.
            if (ContextBar.SelectedItem is ContextViewModel selectedContext)
            {
                var contextName = selectedContext.Name;

                //Show loading screen
                if (selectedContext.IsInitialized == false)
                {
                    ContentPresenter.Content = _pluginContextLoadingView;
                    _log.Info($"SelectedContextChange: {contextName} <PluginContextLoadingView>");
                }
                else
                {
                    //Create or instantiate view according to content in description
                    if (!_contextViews.ContainsKey(selectedContext))
                    {
                        _contextViews.Add(selectedContext, new ContextView { DataContext = selectedContext });
                    }

                    ContentPresenter.Content = _contextViews[selectedContext];
                    _log.Info($"SelectedContextChange: {contextName}");
                }
            }

            InvalidateVisual();
        }

        /// <summary>
        /// The <see cref="ContextBar"/> does not send the selection change event when only switching between Workspace and Context.
        /// This workaround on top of the ToolView (from the view to the view) forces the context bar to pass on the event as well.
        /// </summary>
        private void ContextBarPresenterView_OnMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = false;
        }

        private void ToolView_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the change to visible reports; the cast assumes the DataContext is a
            // ToolViewModel and throws if it is null or of another type.
            if ((bool)e.NewValue == true)
            {
                ((ToolViewModel)DataContext).TrackTabEvent();
            }
        }
    }
}
