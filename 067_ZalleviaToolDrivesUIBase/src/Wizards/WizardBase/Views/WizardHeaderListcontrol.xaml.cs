/*
 * Hosts the wizard's list of step headers. The parent binds a sequence of WizardHeaderViewModel
 * items and the currently selected item, and the XAML renders them. IsViewingMode and
 * IsNavigatingViewMode, both false by default, are passed in for the markup to adjust its
 * presentation. Application resources are loaded before InitializeComponent, so the XAML can use
 * them while it is built.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Theme;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.Views
{
    /// <summary>
    ///     Interaction logic for WizardHeaderListControl.xaml
    /// </summary>
    public partial class WizardHeaderListControl : UserControl
    {
        /// <summary>
        /// Registered with string literals instead of nameof, so each string must exactly match its
        /// wrapper property's name; renaming one without the other breaks the link between XAML and
        /// the wrapper.
        /// </summary>
        public static readonly DependencyProperty WizardHeaderViewModelsProperty =
            DependencyProperty.Register("WizardHeaderViewModels", typeof(IEnumerable<WizardHeaderViewModel>), typeof(WizardHeaderListControl), new PropertyMetadata(null));

        /// <summary>
        /// The selection is stored separately and is null by default. Nothing here checks that the
        /// selected item belongs to WizardHeaderViewModels.
        /// </summary>
        public static readonly DependencyProperty SelectedWizardHeaderViewModelProperty =
            DependencyProperty.Register("SelectedWizardHeaderViewModel", typeof(WizardHeaderViewModel), typeof(WizardHeaderListControl), new PropertyMetadata(null));

        public static readonly DependencyProperty IsViewingModeProperty =
            DependencyProperty.Register("IsViewingMode", typeof(bool), typeof(WizardHeaderListControl), new PropertyMetadata(false));

        public static readonly DependencyProperty IsNavigatingViewModeProperty =
            DependencyProperty.Register("IsNavigatingViewMode", typeof(bool), typeof(WizardHeaderListControl), new PropertyMetadata(false));

        public WizardHeaderListControl()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        /// <summary>
        /// Like every wrapper in this control, it only forwards to GetValue and SetValue, so
        /// bindings that set the property skip any code placed here.
        /// </summary>
        public IEnumerable<WizardHeaderViewModel> WizardHeaderViewModels
        {
            get => (IEnumerable<WizardHeaderViewModel>)GetValue(WizardHeaderViewModelsProperty);
            set => SetValue(WizardHeaderViewModelsProperty, value);
        }

        public WizardHeaderViewModel SelectedWizardHeaderViewModel
        {
            get => (WizardHeaderViewModel)GetValue(SelectedWizardHeaderViewModelProperty);
            set => SetValue(SelectedWizardHeaderViewModelProperty, value);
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
