using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Zallevia.Scan.Firmware;

namespace Zallevia.Scan.Forms.Firmware
{
    /// <summary>
    /// List of the firmware files offered for a download (version, release date, file); a file can be chosen by a
    /// click or dropped onto the list. SelectionChanged passes the chosen file's information.
    /// </summary>
    public class FirmwareFileSelection : UserControl
    {
        private readonly ListView list;
        private readonly List<IFirmwareInformation> infos = new List<IFirmwareInformation>();
        private bool closing;

        public FirmwareFileSelection()
        {
            list = new ListView
            {
                View = System.Windows.Forms.View.Details,
                FullRowSelect = true,
                MultiSelect = false,
                HideSelection = false,
                Dock = DockStyle.Fill,
                AllowDrop = true,
                Name = "list"
            };
            list.Columns.Add("Version", 120);
            list.Columns.Add("Release date", 120);
            list.Columns.Add("File", 400);
            list.SelectedIndexChanged += ListOnSelectedIndexChanged;
            list.Click += (sender, e) => OnSelectionClicked();
            list.DragEnter += (sender, e) => Raise(OnFileDragEnter, e);
            list.DragDrop += (sender, e) => Raise(OnFileDragDrop, e);
            Controls.Add(list);
        }

        public event EventHandler<FirmwareFileSelectionArgs> SelectionChanged;

        public event EventHandler<EventArgs> SelectionClicked;

        public event EventHandler<DragEventArgs> OnFileDragEnter;

        public event EventHandler<DragEventArgs> OnFileDragDrop;

        /// <summary>
        /// Shows the files and selects the given one (if listed).
        /// </summary>
        public void ShowFirmwareFiles(List<IFirmwareInformation> firmwareInfos, IFirmwareInformation selectedFirmwareFile)
        {
            list.BeginUpdate();
            try
            {
                list.Items.Clear();
                infos.Clear();
                foreach (IFirmwareInformation info in firmwareInfos ?? new List<IFirmwareInformation>())
                {
                    infos.Add(info);
                    ListViewItem item = new ListViewItem(new[]
                    {
                        info.Version, info.ReleaseDate == DateTime.MinValue ? string.Empty : info.ReleaseDate.ToShortDateString(), info.File
                    }) { Tag = info };
                    list.Items.Add(item);
                    if (ReferenceEquals(info, selectedFirmwareFile))
                        item.Selected = true;
                }
            }
            finally
            {
                list.EndUpdate();
            }
        }

        /// <summary>
        /// Selects the entry of the file (compared by full path); a file that does not exist is shown greyed.
        /// </summary>
        public void SelectFirmwareFile(string firmwareFile, bool exists)
        {
            foreach (ListViewItem item in list.Items)
            {
                IFirmwareInformation info = (IFirmwareInformation)item.Tag;
                bool match = !string.IsNullOrEmpty(firmwareFile) && info.File != null &&
                             string.Equals(Path.GetFullPath(info.File), Path.GetFullPath(firmwareFile), StringComparison.OrdinalIgnoreCase);
                item.Selected = match;
                if (match && !exists)
                    item.ForeColor = System.Drawing.SystemColors.GrayText;
            }
        }

        /// <summary>
        /// The dialog closes: no more selection events.
        /// </summary>
        public void BeforeClosing()
        {
            closing = true;
        }

        private void ListOnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (closing || list.SelectedItems.Count == 0)
                return;
            EventHandler<FirmwareFileSelectionArgs> handler = SelectionChanged;
            if (handler != null)
                handler(this, new FirmwareFileSelectionArgs((IFirmwareInformation)list.SelectedItems[0].Tag));
        }

        private void OnSelectionClicked()
        {
            EventHandler<EventArgs> handler = SelectionClicked;
            if (!closing && handler != null)
                handler(this, EventArgs.Empty);
        }

        private void Raise(EventHandler<DragEventArgs> handler, DragEventArgs e)
        {
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// The firmware file chosen in the list.
        /// </summary>
        public class FirmwareFileSelectionArgs : EventArgs
        {
            public FirmwareFileSelectionArgs(IFirmwareInformation firmwareInfo)
            {
                FirmwareInfo = firmwareInfo;
            }

            public IFirmwareInformation FirmwareInfo { get; private set; }
        }
    }
}
