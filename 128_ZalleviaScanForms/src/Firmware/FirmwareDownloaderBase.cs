/*
 * Provides the base window for a firmware download GUI. A controller drives it through
 * IFirmwareDownloaderGui callbacks, and it reports user actions back through events such as
 * LoadFirmwareFile, DownloadFirmware, AddFirmware, Initialized and Closing. Callbacks may arrive
 * on worker threads, so members that touch controls check InvokeRequired and move the work onto
 * the UI thread, mostly with BeginInvoke so the caller does not wait. Most callbacks here only
 * repaint the form, and derived forms override them and place the three panels. Firmware metadata
 * dictionaries are written into a text box as aligned, tab-indented key/value lines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Data;

using Zallevia.Scan;
using Zallevia.Scan.Forms.Firmware.Panels;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Communication;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using TextBox = System.Windows.Forms.TextBox;

namespace Zallevia.Scan.Forms.Firmware
{
    public class FirmwareDownloaderBase : BaseForm, IFirmwareDownloaderGui
    {
        /// <summary>
        /// This class creates the panels but never adds them to Controls; derived forms must place
        /// them.
        /// </summary>
        protected readonly DeviceInfoPanel deviceInfoPanel;
        protected readonly FirmwareFileInfoPanel firmwareFileInfoPanel;
        protected readonly LogPanel logPanel;
        /// <summary>
        /// Holds the original anchors saved by SetAnchorBottom so ResetAnchor can restore them.
        /// Each control can be stored only once between resets.
        /// </summary>
        private Dictionary<Control, AnchorStyles> anchorList = new Dictionary<Control, AnchorStyles>();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Properties
        public IFirmwareInformation SelectedInfo 
        { 
            get; set; 
        }
        /// <summary>
        /// When true, a successful EndFirmwareDownload closes the form with DialogResult.OK.
        /// </summary>
        protected bool CloseOnEndFirmwareDownload
        {
            get;
            set;
        }
        protected bool VirginActivated
        {
            get;
            set;
        }
        protected List<string> FirmwareFileExtensions
        {
            get;
            private set;
        }
        /// <summary>
        /// Set just before that automatic close. ConnectionCanceled checks it so it does not
        /// repaint a form that is closing.
        /// </summary>
        protected bool InClosing
        {
            get;
            private set;
        }
        public bool DisableFirmwareCheckOnDownload
        {
            get;
            set;
        }
        #endregion

        #region Constructor
        public FirmwareDownloaderBase()
            : base()
        {
            deviceInfoPanel = new DeviceInfoPanel();
            firmwareFileInfoPanel = new FirmwareFileInfoPanel();
            logPanel = new LogPanel();

            InitializeComponent();
            CloseOnEndFirmwareDownload = false;
            InClosing = false;
        }

        public FirmwareDownloaderBase(IEditorServiceProvider serviceProvider) : this()
        {
            this.ServiceProvider = serviceProvider;
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one. The readonly fields are still
        /// null here, so each ?? always creates a new panel.
        /// </summary>
        public FirmwareDownloaderBase(IModel model) 
            : base(model)
        {
            deviceInfoPanel = deviceInfoPanel ?? new Zallevia.Scan.Forms.Firmware.Panels.DeviceInfoPanel();
            firmwareFileInfoPanel = firmwareFileInfoPanel ?? new Zallevia.Scan.Forms.Firmware.Panels.FirmwareFileInfoPanel();
            logPanel = logPanel ?? new LogPanel();

            InitializeComponent();
            CloseOnEndFirmwareDownload = false;
            InClosing = false;
        }
        #endregion

        #region Change Anchor
        protected void SetAnchorBottom(Control control)
        {
            // Dictionary.Add throws if the control is already stored, so ResetAnchor must run
            // before the same control is anchored again.
            anchorList.Add(control, control.Anchor);
            control.Anchor |= AnchorStyles.Bottom;
            // For example, Top|Left becomes Bottom|Left, so on resize the control keeps its
            // distance from the bottom edge instead of the top.
            control.Anchor &= ~AnchorStyles.Top;
        }

        protected void ResetAnchor()
        {
            // Restores every saved anchor, then empties the list so the controls can be anchored
            // again later.
            foreach (Control control in anchorList.Keys)
            {
                control.Anchor = anchorList[control];
            }
            anchorList.Clear();
        }
        #endregion

        #region Events
        /// <summary>
        /// These events hide the inherited Form events of the same names. Code holding a Form
        /// reference subscribes to the inherited ones instead.
        /// </summary>
        public event EventHandler<EventArgs> Closed;
        public event EventHandler<EventArgs> Load;

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Any exception thrown by a Closed handler is swallowed here, so the close still
            // completes.
            try
            {
                if (Closed != null)
                    Closed(this, e);
            }
            catch (Exception)
            {
                // exception can be thrown, if this method is called from an extern thread.
                return;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (Load != null)
                Load(this, e);
        }

        public event EventHandler<System.ComponentModel.CancelEventArgs> Closing;

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            if (Closing != null)
            {
                Closing(this, e);
            }
        }

        public DialogViewResult ShowMessageBox(string title, string message, MsgBoxButtons messageBoxButton, MsgBoxIcon messageBoxIcon)
        {
            var res = DialogViewResult.OK;
            // Invoke, not BeginInvoke, is used because the answer is needed. A worker thread
            // therefore blocks until the user dismisses the message.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    res = SystemInstances.MessageService.DisplayMessage(message, title, messageBoxButton, messageBoxIcon);
                }));
            }
            else
            {
                res = SystemInstances.MessageService.DisplayMessage(message, title, messageBoxButton, messageBoxIcon);
            }

            return res;
        }

        public virtual void SetProgress(ScanInformationVar device, string actionText, double progress, double subprogress, string additionalInfo)
        {
        }

        public event EventHandler<EventArgs> Initialized;

        protected void OnInitialized()
        {
            if (Initialized != null)
                Initialized(this, EventArgs.Empty);
        }

        public virtual void SetFirmwareFileExtensions(List<string> firmwareFileExtensions)
        {
            this.FirmwareFileExtensions = firmwareFileExtensions;
        }

        public virtual void SetGuiDeviceTypeInformation(ScanInformationVar device, Dictionary<string, object> deviceInfo)
        {
        }

        public virtual void SetGuiFirmwareInformation(Dictionary<string, object> informations, DateTime releaseDate, string shortReleaseInformation, string longReleaseInformation)
        {
            // Off the UI thread, the method queues itself again on the UI thread and returns at
            // once.
            if (this.InvokeRequired)
                this.BeginInvoke((MethodInvoker)(() => SetGuiFirmwareInformation(informations, releaseDate, shortReleaseInformation, longReleaseInformation)));
            else
            {
                // Only the file info box is filled. The release date and release texts are not
                // shown by this base class.
                SetInformationText(firmwareFileInfoPanel.FileInfo, informations, String.Empty);
            }
        }

        public virtual void SetGuiFirmwareInformationList(List<IFirmwareInformation> firmwareInfos, IFirmwareInformation selectedFirmware)
        {
        }

        public virtual object GetWindow()
        {
            return this;
        }

        public virtual void SetTitle(string title)
        {
            if (this.InvokeRequired)
                this.BeginInvoke((MethodInvoker)(() => { this.Text = title; }));
            else
                this.Text = title;
        }

        /// <summary>
        /// Returns "" when count is zero or negative, so a key longer than the width gets no
        /// padding.
        /// </summary>
        private string AddSpaces(int count)
        {
            string ret = "";
            for (int i = 0; i < count; i++)
                ret += " ";
            return ret;
        }

        #region Firmware download
        public event EventHandler<FirmwareInformationEventArgs> LoadFirmwareFile;

        protected virtual FirmwareInformationEventArgs OnLoadFirmwareFile(string firmwareFile)
        {
            FirmwareInformationEventArgs args = new FirmwareInformationEventArgs(firmwareFile);
            if (LoadFirmwareFile != null)
                LoadFirmwareFile(this, args);

            return args;
        }

        public event EventHandler<FirmwareInformationEventArgs> DownloadFirmware;

        public event EventHandler<FirmwareInformationEventArgs> AddFirmware;

        protected virtual FirmwareInformationEventArgs OnDownloadFirmware(FirmwareInformationEventArgs args)
        {
            if (this.DownloadFirmware != null)
                this.DownloadFirmware(this, args);

            return args;
        }

        protected virtual void OnAddFirmware(FirmwareInformationEventArgs args)
        {
            if (this.AddFirmware != null)
                this.AddFirmware(this, args);
        }
        #endregion
        #endregion

        #region IFirmwareDownloaderGui Members

        public virtual void BeforeFirmwareDownload(Zallevia.Scan.ScanInformationVar device, string text)
        {
            Update();
        }

        public virtual void FirmwareDownload(Zallevia.Scan.ScanInformationVar device, string text)
        {
        }

        public virtual void EndFirmwareDownload(Zallevia.Scan.ScanInformationVar device, string text, bool success)
        {
            Update();
            if (success == true && this.CloseOnEndFirmwareDownload == true)
            {
                this.InClosing = true;
                // DialogResult is set before the close so a ShowDialog caller sees OK. The close
                // itself is moved to the UI thread if needed.
                this.DialogResult = DialogResult.OK;
                if (this.InvokeRequired)
                    this.BeginInvoke((MethodInvoker)(() => Close()));
                else
                    this.Close();
            }
        }

        public virtual void Connecting(Zallevia.Scan.ScanInformationVar device, string text)
        {
            Update();
        }

        public virtual void ConnectionCanceled(Zallevia.Scan.ScanInformationVar device, string text)
        {
            if (this.InClosing == false)
            {
                Update();
            }
        }

        public virtual void Connected(Zallevia.Scan.ScanInformationVar device, string text)
        {
            Update();
        }

        public virtual void NotConnected(Zallevia.Scan.ScanInformationVar device, string text, bool checkFailed)
        {
            Update();
        }

        public virtual void SetDeviceFirmwareVersion(Zallevia.Scan.ScanInformationVar scanInformationVar, string firmwareVersion)
        {
            Update();
        }

        public virtual void AddLogMessage(string message)
        {
        }
        #endregion

        private void AddToTextBox(TextBox textBox, KeyValuePair<string, object> pair, int maxStrLength, int depth)
        {
            // Unsupported types show a placeholder naming the type. Empty strings and int.MinValue
            // display as "?". A nested dictionary gets an empty value because its entries follow
            // on their own lines.
            string value = String.Format("Type {0} currently not supported", pair.Value != null ? pair.Value.GetType().ToString() : "?");
            if (pair.Value is string)
                value = !String.IsNullOrEmpty((string)pair.Value) ? (string)pair.Value : "?";
            else if (pair.Value is int)
                value = (int)pair.Value != int.MinValue ? Convert.ToString(pair.Value) : "?";
            else if (pair.Value is uint)
                value = Convert.ToString(pair.Value);
            else if (pair.Value is Dictionary<string, object>)
                value = "";

            // The key is translated only when a service provider exists and the table contains it;
            // otherwise the raw key is shown.
            string key = this.ServiceProvider != null && ((TranslationTable)this.ServiceProvider.TransTable).Contains(pair.Key) ? ((TranslationTable)this.ServiceProvider.TransTable).Translate(pair.Key) : pair.Key;

            // format current line
            for (int i = 0; i < depth; i++) // add tabs
                textBox.Text += "\t";
            // Example: with width 10, key "Version" and value "1.2", AddSpaces adds 3 spaces and
            // the format adds one more, giving "Version:    1.2". At depth 1 a tab comes first.
            textBox.Text += string.Format("{0}:{1} {2}{3}", key, AddSpaces(maxStrLength - key.Length), value, Environment.NewLine);
        }

        private void AddDictionary(TextBox textBox, Dictionary<string, object> dictionary, int depth)
        {
            // The width comes from the translated keys of this level only, so each nested level is
            // aligned on its own.
            int maxStrLength = 0;
            // search for string length
            foreach (var pair in dictionary)
            {
                string key = this.ServiceProvider != null && ((TranslationTable)this.ServiceProvider.TransTable).Contains(pair.Key) ? ((TranslationTable)this.ServiceProvider.TransTable).Translate(pair.Key) : pair.Key;
                maxStrLength = key.Length > maxStrLength ? key.Length : maxStrLength;
            }

            // add string to text box
            foreach (var pair in dictionary)
            {
                AddToTextBox(textBox, pair, maxStrLength, depth);

                // Child entries are written right after their parent line, one tab deeper.
                if (pair.Value is Dictionary<string, object>)
                    AddDictionary(textBox, pair.Value as Dictionary<string, object>, depth + 1);
            }
        }

        protected void SetInformationText(TextBox textBox, Dictionary<string, object> informations, string additionalInformation)
        {
            // The box is cleared first. A null or empty dictionary leaves only the additional
            // information, which then starts with a line break.
            textBox.Text = "";
            if (informations != null && informations.Count > 0)
            {
                AddDictionary(textBox, informations, 0);
            }

            if (!String.IsNullOrEmpty(additionalInformation))
                textBox.Text = textBox.Text + Environment.NewLine + additionalInformation;
        }

        protected string GetDragDropFirmwareFile(DragEventArgs drgevent)
        {
            // Get the files names and store them in a string array.
            string[] FileList = (string[])drgevent.Data.GetData(DataFormats.FileDrop);
            // Only a drop of exactly one file is considered. Several files or no files return an
            // empty string.
            if (FileList != null && FileList.Length == 1)
            {
                string filePath = FileList[0];
                string sExtension = Path.GetExtension(filePath);
                System.Diagnostics.Debug.Assert(sExtension != null, "extension != null");
                // Files without an extension are rejected.
                if (String.IsNullOrEmpty(sExtension))
                    return String.Empty;
                // Example: ".bin" becomes "BIN". Comparing both sides in invariant upper case
                // makes the match case-insensitive.
                string sExt = sExtension.ToUpper(System.Globalization.CultureInfo.InvariantCulture).Substring(1); // remove '.'

                // SetFirmwareFileExtensions must have been called first; if the list is still
                // null, this loop throws NullReferenceException.
                foreach (string allowedExtension in this.FirmwareFileExtensions)
                {
                    if (allowedExtension.ToUpperInvariant() == sExt)
                        return filePath;
                }
            }
            return String.Empty;
        }

        protected void EnableBrowseButton(bool enable)
        {
        } 

        /// <summary>
        /// Hides Control.Update so callers on any thread can request a repaint. From a worker
        /// thread the repaint is queued rather than waited for.
        /// </summary>
        protected void Update()
        {
            if (this.InvokeRequired)
                this.BeginInvoke((MethodInvoker)(() => { base.Update(); }));
            else
                base.Update();
        }

        protected static void EnableControl(Control control, bool enable)
        {
            if (control.InvokeRequired)
                control.BeginInvoke((MethodInvoker)(() => EnableControl(control, enable)));
            else
            {
                // Assigns only when the state actually changes, avoiding redundant Enabled
                // changes.
                if (control.Enabled == !enable)
                    control.Enabled = enable;
            }
        }

        protected static void SetText(Control control, string text)
        {
            // Off the UI thread the call is queued on the control's thread and returns before the
            // text changes.
            if (control.InvokeRequired)
                control.BeginInvoke((MethodInvoker)(() => SetText(control, text)));
            else
                control.Text = text;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FirmwareDownloaderBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 368);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FirmwareDownloaderBase";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.Text = "FirmwareDownloaderBase";
            this.ResumeLayout(false);

        }

        #region IDialogView Members

        void IDialogView.Close()
        {
            this.Close();
        }

        event EventHandler IDialogView.Closed
        {
            // Subscribes to the inherited Form.Closed, not to the EventHandler<EventArgs> Closed
            // event declared in this class.
            add { base.Closed += value; }
            remove { base.Closed -= value; }
        }

        #endregion

        #region IView Members

        bool IView.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        #endregion
    }
}
