/*
 * Provides the wizard title bar. WizardTitle holds the title text and defaults to an empty string.
 * CancelCommand is the command the parent binds for the close button and defaults to null.
 * Application resources are loaded before InitializeComponent, so the markup can use them while it
 * is parsed.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Theme;
using Zallevia.Tool.CommonUIComponents.Helpers;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.Views
{
    /// <summary>
    /// Wizard Title with Button Close
    /// </summary>
    public partial class WizardTitleBarUserControl : UserControl
    {
        /// <summary>
        /// Typed as RelayCommand, so only that type can be bound; until one is bound the property
        /// is null and no command runs.
        /// </summary>
        public static readonly DependencyProperty CancelCommandProperty =
            DependencyProperty.Register(nameof(CancelCommand), typeof(RelayCommand), typeof(WizardTitleBarUserControl), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to string.Empty rather than null, so WizardTitle reads as an empty string until
        /// the parent sets a title.
        /// </summary>
        public static readonly DependencyProperty WizardTitleProperty =
            DependencyProperty.Register(nameof(WizardTitle), typeof(string), typeof(WizardTitleBarUserControl), new PropertyMetadata(string.Empty));

        /// <summary>
        ///     Initializes a new instance of the <see cref="WizardTitleBarUserControl" /> class.
        /// </summary>
        public WizardTitleBarUserControl()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        public RelayCommand CancelCommand
        {
            get => (RelayCommand)GetValue(CancelCommandProperty);
            set => SetValue(CancelCommandProperty, value);
        }

        public string WizardTitle
        {
            get => (string)GetValue(WizardTitleProperty);
            set => SetValue(WizardTitleProperty, value);
        }
    }
}
