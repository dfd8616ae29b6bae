/*
 * Code-behind whose constructor only loads the control's markup.
 */
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Backstage
{
    public partial class InformationView : UserControl
    {
        public InformationView()
        {
            InitializeComponent();
        }
    }
}
