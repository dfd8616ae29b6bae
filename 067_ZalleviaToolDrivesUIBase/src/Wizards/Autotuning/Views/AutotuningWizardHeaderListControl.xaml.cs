/*
 * Code-behind for a WPF user control that exposes the wizard header list, the selected header and
 * two mode flags as dependency properties, so its XAML and a parent view can bind them to a view
 * model; apart from loading theme resources before its markup, the control holds no logic.
 */
using Zallevia.Theme;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.Views
{
    public partial class AutotuningWizardHeaderListControl : UserControl
    {
        public AutotuningWizardHeaderListControl()
        {
            // Runs before InitializeComponent so that any resources it adds are already present
            // when the markup loads and its resource references are resolved.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        public IEnumerable<WizardHeaderViewModel> WizardHeaderViewModels
        {
            get { return (IEnumerable<WizardHeaderViewModel>)GetValue(WizardHeaderViewModelsProperty); }
            set { SetValue(WizardHeaderViewModelsProperty, value); }
        }
        public static readonly DependencyProperty WizardHeaderViewModelsProperty =
            DependencyProperty.Register("WizardHeaderViewModels", typeof(IEnumerable<WizardHeaderViewModel>), typeof(AutotuningWizardHeaderListControl), new PropertyMetadata(null));

        public WizardHeaderViewModel SelectedWizardHeaderViewModel
        {
            get { return (WizardHeaderViewModel)GetValue(SelectedWizardHeaderViewModelProperty); }
            set { SetValue(SelectedWizardHeaderViewModelProperty, value); }
        }
        /// <summary>
        /// Registered with plain PropertyMetadata rather than a two-way default, so a binding to it
        /// stays one-way unless the binding sets Mode=TwoWay; its default value is null.
        /// </summary>
        public static readonly DependencyProperty SelectedWizardHeaderViewModelProperty =
            DependencyProperty.Register("SelectedWizardHeaderViewModel", typeof(WizardHeaderViewModel), typeof(AutotuningWizardHeaderListControl), new PropertyMetadata(null));

        public bool IsViewingMode
        {
            get { return (bool)GetValue(IsViewingModeProperty); }
            set { SetValue(IsViewingModeProperty, value); }
        }
        /// <summary>
        /// Both mode flags default to false until they are bound or set.
        /// </summary>
        public static readonly DependencyProperty IsViewingModeProperty =
            DependencyProperty.Register("IsViewingMode", typeof(bool), typeof(AutotuningWizardHeaderListControl), new PropertyMetadata(false));

        public bool IsNavigatingViewMode
        {
            get { return (bool)GetValue(IsNavigatingViewModeProperty); }
            set { SetValue(IsNavigatingViewModeProperty, value); }
        }
        public static readonly DependencyProperty IsNavigatingViewModeProperty =
            DependencyProperty.Register("IsNavigatingViewMode", typeof(bool), typeof(AutotuningWizardHeaderListControl), new PropertyMetadata(false));
    }
}
