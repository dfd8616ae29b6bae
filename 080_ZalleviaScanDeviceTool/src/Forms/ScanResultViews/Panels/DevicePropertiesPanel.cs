using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Zallevia.Scan.DeviceTool.Forms.ScanResultViews.Panels
{
    /// <summary>
    /// Docked panel that lists the properties of the one selected device (empty without one).
    /// </summary>
    public class DevicePropertiesPanel : DockContent
    {
        private readonly TextBox text;
        private ScanInformationVar device;

        public DevicePropertiesPanel()
        {
            text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, BorderStyle = BorderStyle.None };
            Controls.Add(text);
            Text = "Properties";
            CloseButton = false;
            CloseButtonVisible = false;
        }

        public ScanInformationVar Device
        {
            get { return device; }
            set
            {
                device = value;
                text.Text = device == null ? string.Empty : device.GetDisplayString(false).Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
        }

        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; text.BackColor = value; }
        }
    }
}
