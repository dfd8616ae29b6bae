using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    ///     Interaction logic for MessageSystemView.xaml
    /// </summary>
    public partial class MessageSystemView : UserControl
    {
        public MessageSystemView()
        {
            InitializeComponent();
        }
    }
}
