using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Zallevia.Theme;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Controls.ThreeContextsPageViewToggleButton
{
    /// <summary>
    /// Interaction logic for ThreeContextsPageViewToggleButton.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ThreeContextsPageViewToggleButton
    {
        /// <summary>
        /// Show warning triangle in front of icon?
        /// </summary>
        public static readonly DependencyProperty HasWarningProperty = DependencyProperty.Register(
            nameof(HasWarning), typeof(bool), typeof(ThreeContextsPageViewToggleButton), new PropertyMetadata(default(bool)));

        /// <summary>
        /// Show error triangle in front of icon?
        /// </summary>
        public static readonly DependencyProperty HasErrorProperty = DependencyProperty.Register(
            nameof(HasError), typeof(bool), typeof(ThreeContextsPageViewToggleButton), new PropertyMetadata(default(bool)));

        /// <summary>
        /// Is it allowed to toggle the button to list view?
        /// </summary>
        public static readonly DependencyProperty AllowListViewProperty = DependencyProperty.Register(
            nameof(AllowListView), typeof(bool), typeof(ThreeContextsPageViewToggleButton),
            new PropertyMetadata(true));

        /// <summary>
        /// Is it allowed to toggle the button to diagram view?
        /// </summary>
        public static readonly DependencyProperty AllowDiagramViewProperty = DependencyProperty.Register(
            nameof(AllowDiagramView), typeof(bool), typeof(ThreeContextsPageViewToggleButton),
            new PropertyMetadata(true));

        /// <summary>
        /// Is it allowed to toggle the button to page view?
        /// </summary>
        public static readonly DependencyProperty AllowPageViewProperty = DependencyProperty.Register(
            nameof(AllowPageView), typeof(bool), typeof(ThreeContextsPageViewToggleButton),
            new PropertyMetadata(true));

        /// <summary>
        /// Is it allowed to toggle the button to diagram view?
        /// </summary>
        public bool AllowDiagramView
        {
            get => (bool)GetValue(AllowDiagramViewProperty);
            set => SetValue(AllowDiagramViewProperty, value);
        }

        /// <summary>
        /// Is it allowed to toggle the button to list view?
        /// </summary>
        public bool AllowListView
        {
            get => (bool) GetValue(AllowListViewProperty);
            set => SetValue(AllowListViewProperty, value);
        }
        
        /// <summary>
        /// Is it allowed to toggle the button to page view?
        /// </summary>
        public bool AllowPageView
        {
            get => (bool)GetValue(AllowPageViewProperty);
            set => SetValue(AllowPageViewProperty, value);
        }

        /// <summary>
        /// Show error triangle in front of icon?
        /// </summary>
        public bool HasError
        {
            get => (bool)GetValue(HasErrorProperty);
            set => SetValue(HasErrorProperty, value);
        }

        /// <summary>
        /// Show warning triangle in front of icon?
        /// </summary>
        public bool HasWarning
        {
            get => (bool)GetValue(HasWarningProperty);
            set => SetValue(HasWarningProperty, value);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ThreeContextsPageViewToggleButton()
        {
            // Load Theme
            ApplicationResourceManager.LoadApplicationResources(this);

            InitializeComponent();
        }
    }
}
