using System.Windows.Forms;

namespace Zallevia.Scan.Forms.Firmware.Panels
{
    /// <summary>
    /// Dockable panel with the information the connected device reports (filled by the dialog through DeviceInfo).
    /// </summary>
    public class DeviceInfoPanel : BasePanel
    {
        public DeviceInfoPanel()
        {
            DeviceInfo = NewInfoBox("deviceInfo");
            Controls.Add(DeviceInfo);
            Name = "DeviceInfoPanel";
            Text = "Device information";
        }

        public TextBox DeviceInfo { get; private set; }

        internal static TextBox NewInfoBox(string name)
        {
            return new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                Dock = DockStyle.Fill,
                Name = name
            };
        }
    }

    /// <summary>
    /// Dockable panel with the information of the selected firmware file (filled by the dialog through FileInfo).
    /// </summary>
    public class FirmwareFileInfoPanel : BasePanel
    {
        public FirmwareFileInfoPanel()
        {
            FileInfo = DeviceInfoPanel.NewInfoBox("fileInfo");
            Controls.Add(FileInfo);
            Name = "FirmwareFileInfoPanel";
            Text = "Firmware information";
        }

        public TextBox FileInfo { get; private set; }
    }
}
