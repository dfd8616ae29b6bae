#region Using

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

#endregion Using

namespace Zallevia.Tool.Drives.UIBase.Controls.ClosedLoopDiagrams
{
    /// <summary>
    /// Interaction logic for the feed forward control diagram.
    /// </summary>
    public partial class FeedForwardControlDiagram
    {
        #region Dependency Properties

        #region Command

        /// <summary>
        /// Command property.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(FeedForwardControlDiagram));

        #endregion Command

        #endregion Dependency Properties

        #region Constructor

        /// <summary>
        /// ctor.
        /// </summary>
        public FeedForwardControlDiagram()
        {
            InitializeComponent();
            Loaded += ParameterisationFeedForwardControlPage_Loaded;
        }

        #region Event Handling

        /// <summary>
        /// Event caused by load of page.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Optional event arguments.</param>
        private void ParameterisationFeedForwardControlPage_Loaded(object sender, RoutedEventArgs e)
        {
            // The popup's placement target is only set once the control has loaded, when the
            // friction block's highlight border is assumed to be available; before that the popup
            // has no anchor.
            FrictionPopupWizard.PlacementTarget = FrictionBlockDiagramParameter.HighlightBorder;
        }

        /// <summary>
        /// Called when image gets clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Optional event arguments.</param>
        private void OnImageClicked(object sender, System.EventArgs e)
        {
            // Senders that are not FrameworkElements are ignored, so no command runs for them.
            if (sender is FrameworkElement element)
            {
                // The x:Name of the clicked block is the command parameter, so renaming a block in
                // the markup changes what the command receives. If no command is bound, the click
                // is dropped.
                Command?.Execute(element.Name);
            }
        }

        #endregion Event Handling

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Gets or sets the Command.
        /// </summary>
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        #endregion
    }
}
