/*
 * Code-behind for a context menu that derives from BaseToolContextMenu rather than a page class,
 * yet still uses PageViewModelType to name ParameterisationToolContextMenuViewModel. It only loads
 * its XAML.
 */
namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    using Zallevia.Tool.Drives.UIBase.Attributes;
    using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

    /// <summary>
    /// Interaktionslogik für ParameterisationToolContextMenu.xaml
    /// </summary>
    [PageViewModelType(typeof(ParameterisationToolContextMenuViewModel))]
    public partial class ParameterisationToolContextMenu : BaseToolContextMenu
    {
        public ParameterisationToolContextMenu()
        {
            // Creates the menu's elements from its XAML markup.
            InitializeComponent();
        }
    }
}
