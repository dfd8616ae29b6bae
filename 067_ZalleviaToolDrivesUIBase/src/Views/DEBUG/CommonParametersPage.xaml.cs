/*
 * Code-behind for a debug page that only loads its XAML. Unlike most pages here, it derives from
 * ParameterisationPage, and its attribute names CommonParametersPageViewModel.
 */
namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    using Zallevia.Tool.Drives.UIBase.Attributes;
    using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

    /// <summary>
    /// Interaktionslogik für CommonParametersPage.xaml
    /// </summary>
    [PageViewModelType(typeof(CommonParametersPageViewModel))]
    public partial class CommonParametersPage : ParameterisationPage
    {
        public CommonParametersPage()
        {
            // Creates the elements declared in the XAML.
            InitializeComponent();
        }
    }
}
