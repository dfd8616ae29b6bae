using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Theme;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.Header
{
    /// <summary>
    /// This is the header control which is dedicated for the <see cref="Zallevia.Commissioning.Common.UI.WPF.UserControls.AssistantView"/>.
    /// </summary>
    [System.Obsolete("Do not build a \"multi page assistant\" yourself anymore. Use MultiPageAssistantView instead.")]
    public partial class AssistantHeaderListControl
    {
        /// <summary>
        /// <see cref="DependencyProperty"/> for the <see cref="AssistantHeaderViewModels"/>.
        /// </summary>
        public static readonly DependencyProperty AssistantHeaderViewModelsProperty =
            DependencyProperty.Register("AssistantHeaderViewModels", typeof(IEnumerable<AssistantHeaderViewModel>),
                typeof(AssistantHeaderListControl), new PropertyMetadata(null));

        /// <summary>
        /// <see cref="DependencyProperty"/> for the <see cref="SelectedAssistantHeaderViewModel"/>.
        /// </summary>
        public static readonly DependencyProperty SelectedAssistantHeaderViewModelProperty =
            DependencyProperty.Register("SelectedAssistantHeaderViewModel", typeof(AssistantHeaderViewModel),
                typeof(AssistantHeaderListControl), new PropertyMetadata(null));

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AssistantHeaderListControl()
        {
            // Application resources are loaded before InitializeComponent so that the XAML can
            // resolve its resource references.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        /// <summary>
        /// The selected <see cref="AssistantHeaderViewModel"/>.
        /// </summary>
        public AssistantHeaderViewModel SelectedAssistantHeaderViewModel
        {
            get => (AssistantHeaderViewModel)GetValue(SelectedAssistantHeaderViewModelProperty);
            set => SetValue(SelectedAssistantHeaderViewModelProperty, value);
        }

        /// <summary>
        /// The <see cref="IEnumerable{T}"/> of <see cref="AssistantHeaderViewModel"/>.
        /// </summary>
        public IEnumerable<AssistantHeaderViewModel> AssistantHeaderViewModels
        {
            get => (IEnumerable<AssistantHeaderViewModel>)GetValue(AssistantHeaderViewModelsProperty);
            set => SetValue(AssistantHeaderViewModelsProperty, value);
        }
    }
}
