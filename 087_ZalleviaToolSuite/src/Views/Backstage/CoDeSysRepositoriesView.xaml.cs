/*
 * Two test buttons raise exceptions: one throws directly on the UI thread from its click handler,
 * the other throws inside a Task.Run task that is never awaited, leaving that exception
 * unobserved.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using NBug;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Backstage
{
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
            Task.Run(() => { throw new Exception("Unobserved Task Exception"); });
        }
    }
}
