// The drive plug-ins' firmware import dialog and firmware download wizard pages place these controls. The firmware
// files of a plug-in lie in its firmware folder (DrivesDataManager.FirmwareFilesPath); the list shows the headers of
// those its plug-in can read.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard
{
    public delegate void SelectedFirmwareHeaderChangedHandler(FirmwareHeader selectedHeader);

    public delegate void RawDataClickedHandler();


    /// <summary>
    /// The firmware files of the plug-in's firmware folder as a list of their headers; files can be imported into the
    /// folder (AddFirmware, only files the plug-in's header template reads) and removed from it.
    /// </summary>
    public class FirmwareDownloadHeaderListControl : BaseUserControl
    {
        protected Zallevia.EditorSDK.Forms.ListView listViewFirmware = new Zallevia.EditorSDK.Forms.ListView();
        private readonly Dictionary<ListViewItem, FirmwareHeader> headers = new Dictionary<ListViewItem, FirmwareHeader>();
        private FirmwareFilter filter = FirmwareFilter.Empty;
        private bool columnsSet;

        public FirmwareDownloadHeaderListControl()
        {
            listViewFirmware.View = View.Details;
            listViewFirmware.FullRowSelect = true;
            listViewFirmware.MultiSelect = false;
            listViewFirmware.HideSelection = false;
            listViewFirmware.Dock = DockStyle.Fill;
            listViewFirmware.SelectedIndexChanged += (sender, e) => OnSelectedFirmwareHeaderChanged();
            Controls.Add(listViewFirmware);
        }

        public event SelectedFirmwareHeaderChangedHandler SelectedFirmwareHeaderChanged;

        /// <summary>The files shown; setting it reads the firmware folder again.</summary>
        public FirmwareFilter Filter
        {
            get { return filter; }
            set
            {
                filter = value ?? FirmwareFilter.Empty;
                Refill();
            }
        }

        public int HeaderCount
        {
            get { return headers.Count; }
        }

        private FirmwareHeader SelectedHeader
        {
            get
            {
                if (listViewFirmware.SelectedItems.Count == 0) return null;
                FirmwareHeader header;
                return headers.TryGetValue(listViewFirmware.SelectedItems[0], out header) ? header : null;
            }
        }

        protected override void InitSP()
        {
            base.InitSP();
            if (!columnsSet)
            {
                columnsSet = true;
                SetupColumns();
            }
        }

        /// <summary>The list's columns (the plug-in's header fields).</summary>
        protected virtual void SetupColumns()
        {
        }

        /// <summary>Imports a firmware file into the firmware folder; false if the plug-in can't read its header.</summary>
        public bool AddFirmware(FileInfo file)
        {
            FirmwareHeader header = Read(file.FullName);
            if (header == null) return false;
            string folder = FirmwareFolder();
            Directory.CreateDirectory(folder);
            string target = Path.Combine(folder, file.Name);
            if (!string.Equals(Path.GetFullPath(target), file.FullName, StringComparison.OrdinalIgnoreCase))
            {
                file.CopyTo(target, true);
            }
            Refill();
            return true;
        }

        /// <summary>Deletes the selected firmware file from the firmware folder.</summary>
        public void RemoveSelectedFirmware()
        {
            FirmwareHeader header = SelectedHeader;
            if (header == null) return;
            if (File.Exists(header.FilePath)) File.Delete(header.FilePath);
            Refill();
        }

        public void DeselectAllItems()
        {
            listViewFirmware.SelectedItems.Clear();
            OnSelectedFirmwareHeaderChanged();
        }

        private void Refill()
        {
            listViewFirmware.Items.Clear();
            headers.Clear();
            string folder = FirmwareFolder();
            if (folder != null && Directory.Exists(folder))
            {
                foreach (string path in Directory.GetFiles(folder))
                {
                    FirmwareHeader header = Read(path);
                    if (header == null || !filter.Matches(header)) continue;
                    var item = new ListViewItem(header.ToStringArray());
                    headers.Add(item, header);
                    listViewFirmware.Items.Add(item);
                }
            }
            OnSelectedFirmwareHeaderChanged();
        }

        private FirmwareHeader Read(string path)
        {
            var dataManager = ServiceProvider as DrivesDataManager;
            FirmwareHeaderTemplate template = dataManager != null ? dataManager.GetFirmwareHeaderTemplate() : null;
            if (template == null) return null;
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    return template.OpenDocument(stream, path) as FirmwareHeader;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string FirmwareFolder()
        {
            var dataManager = ServiceProvider as DrivesDataManager;
            return dataManager != null ? dataManager.FirmwareFilesPath : null;
        }

        private void OnSelectedFirmwareHeaderChanged()
        {
            SelectedFirmwareHeaderChangedHandler handler = SelectedFirmwareHeaderChanged;
            if (handler != null) handler(SelectedHeader);
        }
    }

    /// <summary>A wait message of a firmware download wizard page.</summary>
    public class FirmwareDownloadWizardWaitControl : BaseUserControl
    {
        private readonly System.Windows.Forms.Label message = new System.Windows.Forms.Label();
        private string messageTranslationKey;

        public FirmwareDownloadWizardWaitControl()
        {
            message.SetBounds(16, 8, 480, 120);
            Controls.Add(message);
        }

        public string HelpFile
        {
            get { return HelpInfo.HelpFile; }
            set { HelpInfo.HelpFile = value; }
        }

        public string MessageTranslationKey
        {
            get { return messageTranslationKey; }
            set
            {
                messageTranslationKey = value;
                message.Text = value == null ? string.Empty : ServiceProvider != null ? ServiceProvider.TransTable.Translate(value) : value;
            }
        }
    }

    /// <summary>The progress of a firmware download (percent).</summary>
    public class FirmwareDownloadWizardProgressControl : BaseUserControl
    {
        private readonly System.Windows.Forms.Label message = new System.Windows.Forms.Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private string messageTranslationKey;

        public FirmwareDownloadWizardProgressControl()
        {
            message.SetBounds(16, 8, 480, 60);
            progressBar.SetBounds(16, 80, 480, 23);
            progressBar.Minimum = 0;
            progressBar.Maximum = 100;
            Controls.Add(message);
            Controls.Add(progressBar);
        }

        public string HelpFile
        {
            get { return HelpInfo.HelpFile; }
            set { HelpInfo.HelpFile = value; }
        }

        public string MessageTranslationKey
        {
            get { return messageTranslationKey; }
            set
            {
                messageTranslationKey = value;
                message.Text = value == null ? string.Empty : ServiceProvider != null ? ServiceProvider.TransTable.Translate(value) : value;
            }
        }

        public int Progress
        {
            get { return progressBar.Value; }
            set { progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value)); }
        }
    }

    /// <summary>The choice of the firmware to download: the device's data, the list of firmware files, a raw data file.</summary>
    public class FirmwareDownloadWizardSelectionControl : BaseUserControl
    {
        private readonly System.Windows.Forms.Label deviceName = new System.Windows.Forms.Label();
        private readonly System.Windows.Forms.Label firmwareVersion = new System.Windows.Forms.Label();
        private readonly System.Windows.Forms.Label hardwareVersion = new System.Windows.Forms.Label();
        private readonly Button buttonRawData = new Button();
        private FirmwareDownloadHeaderListControl headerList;

        public FirmwareDownloadWizardSelectionControl()
        {
            deviceName.SetBounds(16, 4, 480, 18);
            firmwareVersion.SetBounds(16, 22, 480, 18);
            hardwareVersion.SetBounds(16, 40, 480, 18);
            buttonRawData.SetBounds(16, 196, 120, 23);
            buttonRawData.Text = "Raw data...";
            buttonRawData.Visible = false;
            buttonRawData.Click += (sender, e) => { if (RawDataClicked != null) RawDataClicked(); };
            Controls.AddRange(new Control[] { deviceName, firmwareVersion, hardwareVersion, buttonRawData });
        }

        public event RawDataClickedHandler RawDataClicked;

        public event SelectedFirmwareHeaderChangedHandler SelectedFirmwareChanged;

        public string HelpFile
        {
            get { return HelpInfo.HelpFile; }
            set { HelpInfo.HelpFile = value; }
        }

        public string DeviceName
        {
            get { return deviceName.Text; }
            set { deviceName.Text = value; }
        }

        public string FirmwareVersion
        {
            get { return firmwareVersion.Text; }
            set { firmwareVersion.Text = value; }
        }

        public string HardwareVersion
        {
            get { return hardwareVersion.Text; }
            set { hardwareVersion.Text = value; }
        }

        public bool RawDataButtonVisible
        {
            get { return buttonRawData.Visible; }
            set { buttonRawData.Visible = value; }
        }

        /// <summary>The list of firmware files (a plug-in's own list control with its columns).</summary>
        public FirmwareDownloadHeaderListControl FirmwareDownloadHeaderListControl
        {
            get { return headerList; }
            set
            {
                if (headerList != null)
                {
                    headerList.SelectedFirmwareHeaderChanged -= OnHeaderChanged;
                    Controls.Remove(headerList);
                }
                headerList = value;
                if (headerList != null)
                {
                    headerList.SetBounds(16, 62, 480, 128);
                    headerList.SelectedFirmwareHeaderChanged += OnHeaderChanged;
                    Controls.Add(headerList);
                    if (ServiceProvider != null) headerList.ServiceProvider = ServiceProvider;
                }
            }
        }

        public FirmwareFilter FirmwareFilter
        {
            get { return headerList != null ? headerList.Filter : FirmwareFilter.Empty; }
            set { if (headerList != null) headerList.Filter = value; }
        }

        public int HeaderCount
        {
            get { return headerList != null ? headerList.HeaderCount : 0; }
        }

        private void OnHeaderChanged(FirmwareHeader header)
        {
            if (SelectedFirmwareChanged != null) SelectedFirmwareChanged(header);
        }
    }
}
