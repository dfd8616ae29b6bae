/*
 * Two click handlers that raise exceptions on purpose: one is thrown straight from the UI-thread
 * click handler, and one is thrown inside a background task whose result is discarded.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    ///     Interaction logic for CoDeSysTestView.xaml
    /// </summary>
    public partial class CoDeSysTestView : UserControl
    {
        public CoDeSysTestView()
        {
            InitializeComponent();
        }

        private void ThrowException_Click(object sender, RoutedEventArgs e)
        {
            throw new System.Exception("Just a test");
        }

        private void ThrowUnobservedTaskException_Click(object sender, RoutedEventArgs e)
        {
            // The task is neither awaited nor stored, so its exception never reaches this handler
            // and surfaces only as an unobserved task exception.
            _ = Task.Run(() => { throw new System.Exception("Unobserved Task Exception"); });
        }
    }
}
