/*
 * Code-behind whose click handlers raise exceptions. One throws directly on the UI thread and
 * reaches the dispatcher's unhandled-exception path. The other throws inside an un-awaited
 * Task.Run, so the exception surfaces only through TaskScheduler.UnobservedTaskException after the
 * task is collected.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for CoDeSysRepositoriesView.xaml
    /// </summary>
    public partial class CoDeSysRepositoriesView : UserControl
    {
        public CoDeSysRepositoriesView()
        {
            InitializeComponent();

        }

        private void ThrowException_Click(object sender, RoutedEventArgs e)
        {
            throw new Exception("Just a test");
        }

        private void ThrowUnobservedTaskException_Click(object sender, RoutedEventArgs e)
        {
            Task.Run(() => 
            {
                throw new Exception("Unobserved Task Exception");
            });
        }
    }
}
