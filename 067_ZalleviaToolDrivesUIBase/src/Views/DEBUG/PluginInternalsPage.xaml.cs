namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    using System.Windows.Controls;

    using Zallevia.Tool.Drives.UIBase.Attributes;
    using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

    /// <summary>
    /// <see cref="Page"/> to display a <see cref="PluginInternalsPageViewModel"/>
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.UIBase.Views.BasePage" />
    [PageViewModelType(typeof(PluginInternalsPageViewModel))]
    public partial class PluginInternalsPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginInternalsPage"/> class.
        /// </summary>
        public PluginInternalsPage() => InitializeComponent();
    }
}
