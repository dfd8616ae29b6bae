using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Backup;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Dockable panel with the data a backup takes (one check box per part the device supports) and a browser of the
    /// device's files (filled by the FTP browser manager through FtpBrowser).
    /// </summary>
    public class OptionPanel : BasePanel
    {
        private readonly Dictionary<DeviceType.BackupSelection, CheckBox> boxes = new Dictionary<DeviceType.BackupSelection, CheckBox>();

        public OptionPanel(DeviceType.BackupSelection supported)
        {
            FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, FlowDirection = FlowDirection.TopDown, Name = "options" };
            foreach (DeviceType.BackupSelection part in Enum.GetValues(typeof(DeviceType.BackupSelection)))
            {
                if (part == DeviceType.BackupSelection.None || (supported & part) == 0)
                    continue;
                CheckBox box = new CheckBox { Text = part.ToString(), Checked = true, AutoSize = true };
                box.CheckedChanged += (sender, e) => OnSelectionChanged();
                boxes[part] = box;
                options.Controls.Add(box);
            }
            FtpBrowserControl browser = new FtpBrowserControl { Dock = DockStyle.Fill };
            FtpBrowser = browser;
            Controls.Add(browser);
            Controls.Add(options);
            Name = "OptionPanel";
            Text = "Options";
        }

        public event EventHandler SelectionChanged;

        /// <summary>
        /// The checked parts.
        /// </summary>
        public int Selection
        {
            get
            {
                DeviceType.BackupSelection selection = DeviceType.BackupSelection.None;
                foreach (KeyValuePair<DeviceType.BackupSelection, CheckBox> box in boxes)
                {
                    if (box.Value.Checked)
                        selection |= box.Key;
                }
                return (int)selection;
            }
        }

        public IFtpBrowserGui FtpBrowser { get; private set; }

        private void OnSelectionChanged()
        {
            EventHandler handler = SelectionChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// The device's folders and files; double-clicking a folder asks for its content (OnDirectoryChange),
        /// checked files are the FileList.
        /// </summary>
        private class FtpBrowserControl : UserControl, IFtpBrowserGui
        {
            private readonly Label directory = new Label { Dock = DockStyle.Top, AutoEllipsis = true };
            private readonly Label progress = new Label { Dock = DockStyle.Bottom, AutoEllipsis = true };
            private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.List, CheckBoxes = true };
            private string workingDirectory = "/";

            public FtpBrowserControl()
            {
                Controls.Add(list);
                Controls.Add(directory);
                Controls.Add(progress);
                list.DoubleClick += ListOnDoubleClick;
            }

            public event EventHandler<DirChangeArgs> OnDirectoryChange;

            public List<string> FileList
            {
                get
                {
                    List<string> files = new List<string>();
                    foreach (ListViewItem item in list.CheckedItems)
                    {
                        if (!(item.Tag is bool && (bool)item.Tag))
                            files.Add(CombinePath(workingDirectory, item.Text));
                    }
                    return files;
                }
            }

            public void SetFtpFileList(string[] files)
            {
                Invoke(() => { foreach (string file in files) list.Items.Add(new ListViewItem(file) { Tag = false }); });
            }

            public void SetFtpDirectoryList(string[] directories)
            {
                Invoke(() => { foreach (string dir in directories) list.Items.Add(new ListViewItem(dir + "/") { Tag = true }); });
            }

            public void SetWorkingDirectory(string path)
            {
                Invoke(() =>
                {
                    workingDirectory = string.IsNullOrEmpty(path) ? "/" : path;
                    directory.Text = workingDirectory;
                });
            }

            public void SetProgressText(string text)
            {
                Invoke(() => progress.Text = text);
            }

            public void ClearFileList()
            {
                Invoke(() => list.Items.Clear());
            }

            private void ListOnDoubleClick(object sender, EventArgs e)
            {
                if (list.SelectedItems.Count != 1 || !(list.SelectedItems[0].Tag is bool) || !(bool)list.SelectedItems[0].Tag)
                    return;
                EventHandler<DirChangeArgs> handler = OnDirectoryChange;
                if (handler != null)
                    handler(this, new DirChangeArgs(CombinePath(workingDirectory, list.SelectedItems[0].Text.TrimEnd('/'))));
            }

            private static string CombinePath(string folder, string name)
            {
                return folder.TrimEnd('/') + "/" + name;
            }

            private void Invoke(Action action)
            {
                if (InvokeRequired)
                    BeginInvoke(action);
                else
                    action();
            }
        }
    }
}

namespace Zallevia.Scan.Forms.Backup
{
    /// <summary>
    /// Dockable panel of the backup dialog: target folder and file name of the backup, the login for the device,
    /// start and cancel, and the progress.
    /// </summary>
    public class BackupPanel : BasePanel
    {
        private readonly TextBox directory = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox fileName = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox user = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox password = new TextBox { Dock = DockStyle.Fill, UseSystemPasswordChar = true };
        private readonly Button ok = new Button { Text = "Start" };
        private readonly Button cancel = new Button { Text = "Cancel" };
        private readonly ProgressStatus progress = new ProgressStatus { Dock = DockStyle.Bottom, Height = 80 };

        public BackupPanel(ScanInformationVar scanInformation, string defaultFileName)
        {
            ScanInformation = scanInformation;
            fileName.Text = defaultFileName;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, "Directory", directory);
            AddRow(table, "File name", fileName);
            AddRow(table, "User", user);
            AddRow(table, "Password", password);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            ok.Click += (sender, e) => Raise(OkClicked);
            cancel.Click += (sender, e) => Raise(CancelClicked);
            Controls.Add(progress);
            Controls.Add(buttons);
            Controls.Add(table);
            Name = "BackupPanel";
            Text = "Backup";
        }

        public event EventHandler OkClicked;

        public event EventHandler CancelClicked;

        public ScanInformationVar ScanInformation { get; private set; }

        public IEditorServiceProvider ServiceProvider { get; set; }

        public string BackupDirectory
        {
            get { return directory.Text; }
            set { directory.Text = value; }
        }

        /// <summary>
        /// Directory and file name of the backup file.
        /// </summary>
        public string BackupFullFileName
        {
            get { return Path.Combine(directory.Text, fileName.Text); }
        }

        /// <summary>
        /// Extension of the backup file, as the device type names it.
        /// </summary>
        public string BackupFileExtension
        {
            get { return ScanInformation.DeviceTypeAttached.BackupFileExtension(ScanInformation); }
        }

        public string User
        {
            get { return user.Text; }
            set { user.Text = value; }
        }

        public string Password
        {
            get { return password.Text; }
            set { password.Text = value; }
        }

        public void SetButtonState(bool enabled)
        {
            OnUi(() => ok.Enabled = enabled);
        }

        public void SetProgressStatusText(string text)
        {
            progress.CurrentAction = text;
        }

        public void UpdateProgressBars(double overall, double sub)
        {
            progress.SetProgressBarActionPercentage(overall);
            progress.SetProgressBarSubActionPercentage(sub);
        }

        private static void AddRow(TableLayoutPanel table, string label, Control control)
        {
            table.RowCount++;
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, table.RowCount - 1);
            table.Controls.Add(control, 1, table.RowCount - 1);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void OnUi(Action action)
        {
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }
    }
}
