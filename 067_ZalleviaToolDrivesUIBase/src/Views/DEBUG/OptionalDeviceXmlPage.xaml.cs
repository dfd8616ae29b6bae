namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    using System.Windows.Controls;

    using Zallevia.Tool.Drives.UIBase.Attributes;
    using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

    /// <summary>
    /// <see cref="Page"/> to display a <see cref="OptionalDeviceXmlPageViewModel"/>
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.UIBase.Views.BasePage" />
    [PageViewModelType(typeof(OptionalDeviceXmlPageViewModel))]
    public partial class OptionalDeviceXmlPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OptionalDeviceXmlPage"/> class.
        /// </summary>
        public OptionalDeviceXmlPage() => InitializeComponent();
    }
}
