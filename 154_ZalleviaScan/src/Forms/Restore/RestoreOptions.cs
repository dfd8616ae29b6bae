using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms.Restore
{
    /// <summary>
    /// The data a restore writes back: one check box per part of the backup the device supports, checked as the device
    /// type's defaults say.
    /// </summary>
    public class RestoreOptions : UserControl, IRestoreOptions
    {
        private readonly Dictionary<DeviceType.BackupSelection, CheckBox> boxes = new Dictionary<DeviceType.BackupSelection, CheckBox>();
        private readonly FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };

        public delegate void SelectionHandler(object sender, EventArgs e);

        public RestoreOptions()
        {
            Controls.Add(options);
        }

        public event SelectionHandler SelectionChanged;

        public DeviceType.BackupSelection Selection
        {
            get
            {
                DeviceType.BackupSelection selection = DeviceType.BackupSelection.None;
                foreach (KeyValuePair<DeviceType.BackupSelection, CheckBox> box in boxes)
                {
                    if (box.Value.Checked)
                        selection |= box.Key;
                }
                return selection;
            }
        }

        public void Initialize(ScanInformationVar scanInformation)
        {
            options.Controls.Clear();
            boxes.Clear();
            DeviceType.BackupSelection supported = scanInformation.DeviceTypeAttached.SupportedBackupData(scanInformation);
            DeviceType.BackupSelection defaults = scanInformation.DeviceTypeAttached.DefaultBackupData(scanInformation);
            foreach (DeviceType.BackupSelection part in Enum.GetValues(typeof(DeviceType.BackupSelection)))
            {
                if (part == DeviceType.BackupSelection.None || (supported & part) == 0 || boxes.ContainsKey(part))
                    continue;
                CheckBox box = new CheckBox { Text = part.ToString(), Checked = (defaults & part) != 0, AutoSize = true };
                box.CheckedChanged += (sender, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
                boxes[part] = box;
                options.Controls.Add(box);
            }
        }
    }
}
