/*
 * Code-behind for the list of assistant step headers. It exposes the header collection, the
 * selected header and two mode flags as dependency properties for the XAML to bind. No change
 * callbacks are registered, so the code-behind does not react to any of them, and resources are
 * loaded before the markup is initialised.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Assistant.ViewModels;
using Zallevia.Theme;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.Views {
    /// <summary>
    /// Interaction logic for AssistantHeaderListControl.xaml
    /// </summary>
    public partial class AssistantHeaderListControl : UserControl {
        public AssistantHeaderListControl() {
            this.LoadApplicationResources();
            InitializeComponent();
        }

        /// <summary>
        /// The collection is typed as IEnumerable, so any sequence is accepted. Nothing here
        /// subscribes to collection changes, so whether later additions appear depends on the
        /// object that is supplied.
        /// </summary>
        public static readonly DependencyProperty AssistantHeaderViewModelsProperty = 
            DependencyProperty.Register(nameof(AssistantHeaderViewModels), typeof(IEnumerable<AssistantHeaderViewModel>), typeof(AssistantHeaderListControl),
                new PropertyMetadata(null));

        public IEnumerable<AssistantHeaderViewModel> AssistantHeaderViewModels {
            get => (IEnumerable<AssistantHeaderViewModel>)GetValue(AssistantHeaderViewModelsProperty);
            set => SetValue(AssistantHeaderViewModelsProperty, value);
        }

        /// <summary>
        /// Defaults to null, meaning no header is selected. The value is whatever is assigned or
        /// bound, and nothing here checks that it belongs to the collection.
        /// </summary>
        public static readonly DependencyProperty SelectedAssistantHeaderViewModelProperty =
            DependencyProperty.Register(nameof(SelectedAssistantHeaderViewModel), typeof(AssistantHeaderViewModel),
                typeof(AssistantHeaderListControl), new PropertyMetadata(null));

        public AssistantHeaderViewModel SelectedAssistantHeaderViewModel {
            get => (AssistantHeaderViewModel)GetValue(SelectedAssistantHeaderViewModelProperty);
            set => SetValue(SelectedAssistantHeaderViewModelProperty, value);
        }

        /// <summary>
        /// Both mode flags default to false. They are registered with this control as owner, so
        /// they are separate from the same-named flags on the header view unless a binding links
        /// them.
        /// </summary>
        public static readonly DependencyProperty IsViewingModeProperty =
            DependencyProperty.Register(nameof(IsViewingMode), typeof(bool), typeof(AssistantHeaderListControl),
                new PropertyMetadata(false));

        public bool IsViewingMode {
            get => (bool)GetValue(IsViewingModeProperty);
            set => SetValue(IsViewingModeProperty, value);
        }

        public static readonly DependencyProperty IsNavigatingViewModeProperty =
            DependencyProperty.Register(nameof(IsNavigatingViewMode), typeof(bool), typeof(AssistantHeaderListControl),
                new PropertyMetadata(false));

        public bool IsNavigatingViewMode {
            get => (bool)GetValue(IsNavigatingViewModeProperty);
            set => SetValue(IsNavigatingViewModeProperty, value);
        }
    }
}
