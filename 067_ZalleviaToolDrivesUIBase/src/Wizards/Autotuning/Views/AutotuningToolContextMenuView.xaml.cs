/*
 * Code-behind for the autotuning context menu view. It only loads its XAML, and its attribute
 * names AutotuningToolContextMenuViewModel as the page view model type.
 */
using System.Windows.Controls.Ribbon;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.Views
{
    /// <summary>
    /// Contextmenu of the autotuning tool.
    /// </summary>
    [PageViewModelType(typeof(AutotuningToolContextMenuViewModel))]
    public partial class AutotuningToolContextMenuView
    {
        /// <summary>
        /// C'tor.
        /// </summary>
        public AutotuningToolContextMenuView()
        {
            // Builds the elements declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
