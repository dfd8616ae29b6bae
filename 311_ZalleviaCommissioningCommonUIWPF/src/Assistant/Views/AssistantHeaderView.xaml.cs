/*
 * Code-behind for a single assistant header. It registers two boolean mode flags as dependency
 * properties for its XAML to bind, both false by default, and loads resources before the markup is
 * initialised. The flags have no change callbacks, so the code does nothing when they change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Zallevia.Theme;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.Views {
    /// <summary>
    /// Interaction logic for AssistantHeaderView.xaml
    /// </summary>
    public partial class AssistantHeaderView : UserControl {
        public AssistantHeaderView() {
            this.LoadApplicationResources();
            InitializeComponent();
        }

        /// <summary>
        /// Registered with this view as owner, so it is a separate property from the same-named
        /// flag on the header list control.
        /// </summary>
        public static readonly DependencyProperty IsViewingModeProperty = DependencyProperty.Register(
            nameof(IsViewingMode),
            typeof(bool),
            typeof(AssistantHeaderView),
            new PropertyMetadata(false));

        public bool IsViewingMode {
            get => (bool)GetValue(IsViewingModeProperty);
            set => SetValue(IsViewingModeProperty, value);
        }

        public static readonly DependencyProperty IsNavigatingViewModeProperty = DependencyProperty.Register(
            nameof(IsNavigatingViewMode),
            typeof(bool),
            typeof(AssistantHeaderView),
            new PropertyMetadata(false));

        public bool IsNavigatingViewMode {
            get => (bool)GetValue(IsNavigatingViewModeProperty);
            set => SetValue(IsNavigatingViewModeProperty, value);
        }
    }
}
