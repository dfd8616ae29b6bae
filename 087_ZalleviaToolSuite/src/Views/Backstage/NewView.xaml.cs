/*
 * Code-behind for a user control whose constructor only loads its markup and adds no handlers.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.ToolSuite.ViewModels.Backstage;
using NBug;

namespace Zallevia.ToolSuite.Views.Backstage
{
    public partial class NewView : UserControl
    {
        public NewView()
        {
            InitializeComponent();
        }
    }
}
