using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using _3S.CoDeSys.DeviceEditor;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    /// <summary>
    /// The device editor page of the HMI device: hosts the WPF configuration page.
    /// </summary>
    public class HMIConfigurationPage : UserControl, IEditorPage
    {
        public HMIConfigurationPage()
        {
            ElementHost host = new ElementHost { Dock = DockStyle.Fill, Child = new HMIConfigurationPageWPF() };
            Controls.Add(host);
            Name = "HMIConfigurationPage";
            Size = new Size(640, 480);
        }

        public string PageName
        {
            get { return "HMI Configuration"; }
        }

        public string PageIdentifier
        {
            get { return "HMIConfigurationPage"; }
        }

        public Control Control
        {
            get { return this; }
        }

        public Icon Icon
        {
            get { return null; }
        }
    }
}
