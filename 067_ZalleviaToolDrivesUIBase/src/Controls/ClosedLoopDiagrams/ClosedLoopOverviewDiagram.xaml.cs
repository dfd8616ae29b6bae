using Zallevia.Tool.Drives.Interfaces;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.UIBase.Controls.ClosedLoopDiagrams
{
    /// <summary>
    /// Interaction logic for ClosedLoopOverviewDiagram.xaml.
    /// Image Click Events also contain a Command which is executed with the Image Name.
    /// The command will be provided by a parent control.
    /// </summary>
    public partial class ClosedLoopOverviewDiagram : UserControl
    {
        /// <summary>
        /// Set by the parent control; left unset, clicks on the diagram images do nothing.
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Command.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(ClosedLoopOverviewDiagram));

        public ClosedLoopOverviewDiagram()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handler for the image clicks, typed with EventArgs so any click event can use it.
        /// </summary>
        private void OnImageClicked(object sender, System.EventArgs e)
        {
            // Senders that are not FrameworkElements carry no name and are ignored.
            if (sender is FrameworkElement fe)
            {
                // The element's x:Name is the only parameter, so renaming an image in the XAML
                // changes what the command receives.
                Command?.Execute(fe.Name);
            }
        }

    }
}
