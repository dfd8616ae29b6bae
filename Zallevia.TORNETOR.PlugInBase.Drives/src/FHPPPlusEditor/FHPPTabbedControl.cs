// The FHPP telegram in two tabs, one per direction (control bytes from the PLC, status bytes to the PLC); the export
// writes the bytes shown into a text file. The CMMP-AS's FHPP monitor page places it and shows its export buttons.
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPControls
{
    /// <summary>The bytes of one direction of the FHPP telegram.</summary>
    public class FHPPModeControl : Zallevia.EditorSDK.Forms.UserControl
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly Button exportButton = new Button { Text = "Export...", Dock = DockStyle.Bottom, Visible = false };
        private byte[] bytes = new byte[8];

        public FHPPModeControl()
        {
            list.Columns.Add("Byte", 60);
            list.Columns.Add("Value", 80);
            Controls.Add(list);
            Controls.Add(exportButton);
            exportButton.Click += (sender, e) => Export();
            ShowBytes();
        }

        public bool ExportButtonVisible
        {
            get { return exportButton.Visible; }
            set { exportButton.Visible = value; }
        }

        /// <summary>The bytes shown.</summary>
        public byte[] Bytes
        {
            get { return bytes; }
            set
            {
                bytes = value ?? new byte[8];
                ShowBytes();
            }
        }

        private void ShowBytes()
        {
            list.Items.Clear();
            for (int i = 0; i < bytes.Length; i++)
            {
                list.Items.Add(new ListViewItem(new[] { (i + 1).ToString(CultureInfo.InvariantCulture), "0x" + bytes[i].ToString("X2", CultureInfo.InvariantCulture) }));
            }
        }

        private void Export()
        {
            using (var dialog = new SaveFileDialog { Filter = "Text (*.txt)|*.txt" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                using (var writer = new StreamWriter(dialog.FileName))
                {
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}\t0x{1:X2}", i + 1, bytes[i]));
                    }
                }
            }
        }
    }

    /// <summary>The FHPP telegram in two tabs: the control bytes from the PLC and the status bytes to the PLC.</summary>
    public class FHPPTabbedControl : Zallevia.EditorSDK.Forms.UserControl
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public FHPPTabbedControl()
        {
            ModeControlFromPLC = new FHPPModeControl { Dock = DockStyle.Fill };
            ModeControlToPLC = new FHPPModeControl { Dock = DockStyle.Fill };
            var fromPlc = new TabPage("From PLC");
            fromPlc.Controls.Add(ModeControlFromPLC);
            var toPlc = new TabPage("To PLC");
            toPlc.Controls.Add(ModeControlToPLC);
            tabs.TabPages.Add(fromPlc);
            tabs.TabPages.Add(toPlc);
            Controls.Add(tabs);
        }

        public FHPPModeControl ModeControlFromPLC { get; private set; }

        public FHPPModeControl ModeControlToPLC { get; private set; }
    }
}
