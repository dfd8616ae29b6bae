/*
 * A single wizard header view that exposes IsViewingMode and IsNavigatingViewMode as dependency
 * properties, both false by default, for its parent and XAML to bind. It loads application
 * resources before InitializeComponent builds the markup.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Theme;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.Views
{
    /// <summary>
    ///     Interaction logic for WizardHeaderView.xaml
    /// </summary>
    public partial class WizardHeaderView : UserControl
    {
        /// <summary>
        /// Names are string literals, so renaming a wrapper property requires the matching string
        /// to change as well.
        /// </summary>
        public static readonly DependencyProperty IsViewingModeProperty =
            DependencyProperty.Register("IsViewingMode", typeof(bool), typeof(WizardHeaderView), new PropertyMetadata(false));

        public static readonly DependencyProperty IsNavigatingViewModeProperty =
            DependencyProperty.Register("IsNavigatingViewMode", typeof(bool), typeof(WizardHeaderView), new PropertyMetadata(false));

        public WizardHeaderView()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        public bool IsViewingMode
        {
            get => (bool)GetValue(IsViewingModeProperty);
            set => SetValue(IsViewingModeProperty, value);
        }

        public bool IsNavigatingViewMode
        {
            get => (bool)GetValue(IsNavigatingViewModeProperty);
            set => SetValue(IsNavigatingViewModeProperty, value);
        }
    }
}
