using System.Windows.Controls;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    /// <summary>
    /// Interaction logic for CodesysPLCView.xaml
    /// </summary>
    public partial class CodesysPLCView : UserControl
    {
        public CodesysPLCView()
        {
            InitializeComponent();
        }
    }

}
