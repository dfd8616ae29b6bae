/*
 * Code-behind for the main application window, bound to the injected MainWindowViewModel, that
 * rearranges, adjusts and tracks parts of the shell once they exist. On first load it moves the
 * login and notification controls into the window's title-bar button row and adjusts the backstage
 * list. It also adds a feedback button once the view model's feedback URL task finishes. Key
 * handlers show an open-hand cursor while Space is held over the topology designer's scroll area.
 * Closing the window also closes every other window of the application.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using Zallevia.CustomWindow;
using Zallevia.CustomWindow.BackstageViews;
using Zallevia.Suite.Design.Extensions;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SuiteManagement;
using Zallevia.ToolSuite.TopologyEditor.Helpers;
using Zallevia.ToolSuite.TopologyEditor.Views;
using Zallevia.ToolSuite.ViewModels;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        #region Fields

        private readonly MainWindowViewModel _viewModel;

        /// <summary>
        /// Both designer lookups search the application's main window again on each access and
        /// yield null when no matching child is found.
        /// </summary>
        private FrameworkElement DesignerArea
        {
            get { return (FrameworkElement)Application.Current.MainWindow.FindChild<TopologyDesignerCanvas>(); }
        }

        private FrameworkElement TopologyDesigner
        {
            get { return (FrameworkElement)Application.Current.MainWindow.FindChild<TopologyDesigner>(); }
        }

        /// <summary>
        /// Built once per window from the embedded cursor bytes and reused on each Space press.
        /// </summary>
        private readonly Cursor _openHandCursor = CursorHelper.FromByteArray(Properties.Resources.HandOpened);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindow"/> class.
        /// </summary>
        /// <param name="mainWindowViewModel">MainWindowViewModel is passed Via Constructor Dependency Injection</param>
        public MainWindow(MainWindowViewModel mainWindowViewModel)
        {
            _viewModel = mainWindowViewModel;
            // The DataContext is set before InitializeComponent so bindings created from XAML
            // resolve against the view model from the start.
            DataContext = _viewModel;

            InitializeComponent();
            StateChanged += OnStateChanged;
            Loaded += OnLoaded;
        }

        #endregion

        #region Private Methods

        private void OnStateChanged(object sender, EventArgs e)
        {
            // Forces a re-render after the window is minimized, maximized or restored.
            InvalidateVisual();
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            var backstageToggleButton = this.FindChild<BackstageToggleButton>();
            if (backstageToggleButton != null)
            {
                backstageToggleButton.Focusable = false;
            }

            var backstageMainView = this.FindChild<BackstageMainView>()?.Content as Grid;
            if (backstageMainView != null)
            {
                var listBox = backstageMainView.FindChild<ListBox>();
                if (listBox != null)
                {
                    listBox.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                }
                InitFeedbackLinkAsync(backstageMainView).ApplyExceptionHandler();
            }

            // Both ancestor grids are looked up before the controls are detached, because a
            // control removed from its parent no longer has ancestors to search.
            var windowTitleGrid = StartPageLoginControl.FindParent<Grid>("ContentGrid");
            var notificationContentGrid = NotificationViewControl.FindParent<Grid>("ContentGrid");

            var logInGrid = StartPageLoginControl.Parent as Grid;
            // A WPF element can have only one parent, so each control is removed from its XAML
            // grid before being inserted elsewhere; if no ContentGrid ancestor was found, it stays
            // detached.
            logInGrid?.Children.Remove(StartPageLoginControl);

            if (windowTitleGrid != null)
            {
                var loginStackPanel = windowTitleGrid.FindChild<Button>("MinButton")?.Parent as StackPanel;
                // Index 0 places the control ahead of the minimize button and the other buttons in
                // that panel.
                loginStackPanel?.Children.Insert(0, StartPageLoginControl);
            }

            var notificationGrid = NotificationViewControl.Parent as Grid;
            notificationGrid?.Children.Remove(NotificationViewControl);

            if (notificationContentGrid != null)
            {
                var notificationStackPanel = notificationContentGrid.FindChild<Button>("MinButton")?.Parent as StackPanel;
                notificationStackPanel?.Children.Insert(0, NotificationViewControl);
            }

            // Unsubscribing keeps the rearrangement from running again if the window raises Loaded
            // a second time.
            Loaded -= OnLoaded;
        }

        /// <summary>
        /// Inserts a button with a feedback hyperlink into the grid of the backstage menu.
        /// </summary>
        /// <param name="backstageGrid">The grid into which the feedback button is inserted.</param>
        private async Task InitFeedbackLinkAsync(Grid backstageGrid)
        {
            // Awaiting the view model's task lets the window finish loading first; a null or empty
            // URL means no button is added.
            var feedbackUrl = await _viewModel.FeedbackUrlTask;

            if (string.IsNullOrEmpty(feedbackUrl))
            {
                return;
            }

            var feedbackHyperlink = new Button() { Focusable = false };
            // The template's inner button binds FeedbackString, which resolves through this
            // DataContext.
            feedbackHyperlink.DataContext = _viewModel;
            // The inner button's Click bubbles up to this templated button, so this handler fires
            // when the visible link is clicked.
            feedbackHyperlink.Click += ClickFeedbackHyperlink;

            const string template =
                "<ControlTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" TargetType=\"Button\">" +
                    "<Grid>" +
                        "<Grid.RowDefinitions>" +
                            "<RowDefinition Height=\"Auto\"/> " +
                            "<RowDefinition Height=\"*\" />" +
                            "<RowDefinition Height=\"Auto\" />" +
                        "</Grid.RowDefinitions>" +
                        "<StackPanel Grid.Row=\"1\" Orientation=\"Horizontal\" VerticalAlignment=\"Bottom\"  HorizontalAlignment=\"Right\">" +
                        "<Button Margin=\"0,0,10,5\"  Content=\"{Binding FeedbackString}\" HorizontalAlignment=\"Right\" VerticalAlignment=\"Bottom\" Style=\"{DynamicResource Zallevia.HyperlinkButton}\" IsHitTestVisible=\"True\"/>" +
                        "</StackPanel>" +
                        "<Frame Grid.Row=\"1\" />" +
                    "</Grid>" +
                "</ControlTemplate>";

            feedbackHyperlink.Template = (ControlTemplate)XamlReader.Parse(template);

            backstageGrid.Children.Add(feedbackHyperlink);
            // Row 1 and column 2 of the backstage grid; inside the template the link sits at the
            // bottom right of the star-sized middle row.
            Grid.SetRow(feedbackHyperlink, 1);
            Grid.SetColumn(feedbackHyperlink, 2);
        }

        private void OnTimer(object sender, EventArgs e)
        {
            // Each tick retries until the backstage ListBox exists, then stops the timer and
            // detaches itself so the alignment is set only once.
            var listBox = this.FindChild<BackstageMainView>()?.FindChild<ListBox>();
            if (listBox != null)
            {
                var timer = (DispatcherTimer)sender;
                listBox.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                // remove event
                timer.Tick -= OnTimer;
                timer.Stop();
            }
        }

        /// <summary>
        /// Records the startup event and starts the session-duration timer, then stretches the
        /// backstage list items if the list is already present.
        /// </summary>
        private void OnRendered(object sender, EventArgs e)
        {
            _viewModel.TrackSuiteStartupEvent();
            _viewModel.StartSessionDurationTimer();

            var listBox = this.FindChild<BackstageMainView>()?.FindChild<ListBox>();
            if (listBox != null)
            {
                listBox.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            }
        }

        //Closes all child window
        protected override void OnClosed(EventArgs e)
        {
            // Every other open window of the application is closed before the base close logic
            // runs.
            var mainWindow = Application.Current.MainWindow;
            foreach (var window in Application.Current.Windows)
            {
                var childWindow = window as Window;
                if (!Equals(childWindow, mainWindow))
                {
                    childWindow?.Close();
                }
            }

            base.OnClosed(e);
        }

        private void MainWindow_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space shows the open-hand cursor only when the backstage is hidden, no TextBox has
            // focus, the designer canvas exists, the mouse is over its scroll viewer and the
            // TopologyDesigner itself is not the focused element.
            if (e.Key == Key.Space)
            {
                if (_viewModel.BackstageViewModel.IsBackstageVisible)
                {
                    return;
                }

                if (Keyboard.FocusedElement is TextBox)
                {
                    return;
                }

                var scrollViewer = ((TopologyDesignerCanvas)DesignerArea)?.ScrollViewer;
                if (scrollViewer == null)
                {
                    return;
                }

                var mousePositionRelativeToDesigner = Mouse.GetPosition(scrollViewer);
                var hitTest = VisualTreeHelper.HitTest(scrollViewer, mousePositionRelativeToDesigner);

                if (hitTest != null)
                {
                    var focusedElement = System.Windows.Input.FocusManager.GetFocusedElement(this);
                    if (TopologyDesigner == focusedElement)
                    {
                        return;
                    }

                    // Mouse.OverrideCursor applies to the whole application until it is cleared on
                    // key up.
                    Mouse.OverrideCursor = _openHandCursor;
                }
            }
        }

        private void MainWindow_OnPreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // Clearing the override and resetting Cursor to Arrow ends the hand cursor whether
                // or not the matching key down set it.
                Mouse.OverrideCursor = null;
                Cursor = Cursors.Arrow;
            }
        }

        private void ClickFeedbackHyperlink(object sender, EventArgs args)
        {
            // Result does not block here, because the button exists only after FeedbackUrlTask has
            // completed with a non-empty URL; shell execution hands the URL to the system's
            // default handler.
            ProcessStartInfo sInfo = new ProcessStartInfo(_viewModel.FeedbackUrlTask.Result)
            {
                UseShellExecute = true
            };
            Process.Start(sInfo);
        }

        private void OnActivationChanged(object sender, EventArgs e)
        {
            // Copies the window's activation state to the view model whenever it changes.
            var viewModel = DataContext as MainWindowViewModel;
            if (viewModel != null)
            {
                viewModel.IsActive = IsActive;
            }
        }
        #endregion
    }
}
