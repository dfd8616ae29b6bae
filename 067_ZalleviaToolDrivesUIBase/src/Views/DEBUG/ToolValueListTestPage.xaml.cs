namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    using System.Windows.Controls;

    using Zallevia.Tool.Drives.UIBase.Attributes;
    using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

    /// <summary>
    /// A Test <see cref="Page"/> to display a <see cref="Controls.ValueSelection.ToolValueList"/>
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.UIBase.Views.BasePage" />
    [PageViewModelType(typeof(ToolValueListTestPageViewModel))]
    public partial class ToolValueListTestPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolValueListTestPage"/> class.
        /// </summary>
        public ToolValueListTestPage() => InitializeComponent();
    }
}
