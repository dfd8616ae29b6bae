namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    using System.Windows.Controls;

    using Zallevia.Tool.Drives.UIBase.Attributes;
    using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

    /// <summary>
    /// <see cref="Page"/> to display a <see cref="OptionalTranslationCsvPageViewModel"/>
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.UIBase.Views.BasePage" />
    [PageViewModelType(typeof(OptionalTranslationCsvPageViewModel))]
    public partial class OptionalTranslationCsvPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OptionalTranslationCsvPage"/> class.
        /// </summary>
        public OptionalTranslationCsvPage() => InitializeComponent();
    }
}
