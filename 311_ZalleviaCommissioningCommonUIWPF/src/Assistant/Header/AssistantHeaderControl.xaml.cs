using System.Windows;
using Zallevia.Theme;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.Header
{
    /// <summary>
    /// This is the header control which is dedicated for the <see cref="Zallevia.Commissioning.Common.UI.WPF.UserControls.AssistantView"/>.
    /// </summary>
    public partial class AssistantPageHeaderControl
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AssistantPageHeaderControl()
        {
            // Resources are loaded before the XAML is parsed.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }
    }
}
