/*
 * Code-behind for the view of an action function; the constructor loads its XAML layout and does
 * nothing else.
 */
using System.Windows.Controls;

namespace Zallevia.Suite.Design.ComponentDetails.Views.Functions
{
    /// <summary>
    /// Interaction logic for ActionFunctionView.xaml
    /// </summary>
    public partial class ActionFunctionView : UserControl
    {
        public ActionFunctionView()
        {
            InitializeComponent();
        }
    }
}
