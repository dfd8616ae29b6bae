/*
 * Code-behind for the assistant's title bar. It exposes a cancel command and a title as dependency
 * properties for its XAML, loads resources before the markup is initialised, and runs no code when
 * either property changes.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Theme;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.Views {
    /// <summary>
    /// Interaction logic for AssistantTitleBarUserControl.xaml
    /// </summary>
    public partial class AssistantTitleBarUserControl : UserControl {
        public AssistantTitleBarUserControl() {
            this.LoadApplicationResources();
            InitializeComponent();
        }

        // Using a DependencyProperty as the backing store for CancelCommand.
        // This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CancelCommandProperty =
            DependencyProperty.Register(nameof(CancelCommand), typeof(RelayCommand),
                typeof(AssistantTitleBarUserControl));

        public RelayCommand CancelCommand {
            get => (RelayCommand)GetValue(CancelCommandProperty);
            set => SetValue(CancelCommandProperty, value);
        }
        /// <summary>
        /// The title defaults to an empty string, unlike the bottom bar's captions, which default
        /// to null. Reading it before a title is set therefore yields empty text, not null.
        /// </summary>
        public static readonly DependencyProperty AssistantTitleProperty = DependencyProperty.Register(
            nameof(AssistantTitle), typeof(string),
            typeof(AssistantTitleBarUserControl), new PropertyMetadata(string.Empty));

        public string AssistantTitle {
            get => (string)GetValue(AssistantTitleProperty);
            set => SetValue(AssistantTitleProperty, value);
        }
    }
}
