// ScanHandlerContainer's device properties action and the version information of the generic multicast scan handler
// open it by name through the view factory.
using System.Linq;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Forms.View;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Dialog that lists the properties of a device, or the module versions a device reported, one per line.
    /// </summary>
    public class DeviceProperties : DialogView
    {
        public DeviceProperties(IEditorServiceProvider serviceProvider, ScanInformationVar device, DialogStartPosition startPosition)
            : this(device.DeviceName, device.GetDisplayString(false), startPosition)
        {
            ServiceProvider = serviceProvider;
        }

        public DeviceProperties(string title, ModuleVersions moduleVersions, DialogStartPosition startPosition)
            : this(title, string.Join("\n", moduleVersions.Select(module => module.Key + ": " + module.Value)), startPosition)
        {
        }

        private DeviceProperties(string title, string properties, DialogStartPosition startPosition)
        {
            var close = new System.Windows.Forms.Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(new System.Windows.Forms.TextBox
            {
                Name = "properties", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                Text = properties.Replace("\r\n", "\n").Replace("\n", "\r\n")
            });
            Controls.Add(close);
            AcceptButton = close;
            CancelButton = close;
            Text = title;
            StartPosition = (FormStartPosition)startPosition;
            ClientSize = new System.Drawing.Size(420, 360);
        }
    }
}
