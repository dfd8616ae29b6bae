/*
 * Runs a backup dialog that lays out three docked panels, collects a target file, credentials and
 * a data selection, and copies them into a backup/restore model before raising OnStart. The owner
 * builds it with a model and must call Initialize before showing it, because the panel fields stay
 * null until then. Background work reports back through the progress, log and button methods,
 * which move onto the UI thread before touching the panels. The model is the shared state: option
 * changes and the start button write user, password, selection, file name and directory into it.
 * Closing raises OnClose, whose handlers can cancel it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using WeifenLuo.WinFormsUI.Docking;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.BaseModels;
using Zallevia.Scan.Backup;
using Zallevia.Scan.Restore;
using Zallevia.EditorSDK;
using System.IO;

namespace Zallevia.Scan.Forms.Backup
{
    /// <summary>
    /// A form that provides an environment to do backups and restores.
    /// </summary>
    /// <seealso cref="BaseForm" />
    /// <seealso cref="IBackupGui" />
	/// <seealso cref="IRestoreGui" />
    public class Backup : BaseForm, IBackupGui, IRestoreGui
    {
        /// <summary>
        /// The three dock contents are created and wired in Initialize, not in InitializeComponent,
        /// so they are null before that call.
        /// </summary>
        private BackupPanel backupPanel;
        private OptionPanel optionPanel;
		private LogPanel logPanel;
        private ImageList imageListFolders;
        private DockPanelBase dockPanelBase;

        /// <summary>
        /// Initializes a new instance of the <see cref="Backup"/> class.
        /// </summary>
        public Backup() : this(null)
        { }

        /// <summary>
        /// Designer container; Dispose releases it together with the image list it owns.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="Backup"/> class.
        /// </summary>
        /// <param name="model">The backup restore model.</param>
        public Backup(IModel model) : base(model)
        {
            InitializeComponent();
            RecoverWindowSize();
            // The form only works with a backup/restore model: every model access goes through the
            // cast in BackupRestoreManager.
            Debug.Assert(model is IBackupRestoreModel);
        }

        /// <summary>
        /// Gets the FTP browser GUI.
        /// </summary>
        public IFtpBrowserGui FtpBrowserGui
        {
            // Reads through optionPanel, so it is only valid after Initialize.
            get { return optionPanel.FtpBrowser; }
        }
        /// <summary>
        /// Gets the list of files.
        /// </summary>
        public List<string> FileList
        {
            get { return optionPanel.FtpBrowser.FileList; }
        }

        private IBackupRestoreModel BackupRestoreManager
        {
            // Direct cast: a model of another type throws InvalidCastException on first use.
            get { return (IBackupRestoreModel)Model; }
        }

        /// <summary>
        /// Sets the progress status text.
        /// </summary>
        /// <param name="text">The text.</param>
        public void SetProgressStatusText(string text)
        {
            // Called from worker threads; BeginInvoke queues the same call on the UI thread
            // without blocking the caller, which then runs the else branch.
            if (InvokeRequired)
			{
				BeginInvoke(new System.Windows.Forms.MethodInvoker(() => { SetProgressStatusText(text); }));
			}
			else
				backupPanel.SetProgressStatusText(text);
        }

        /// <summary>
        /// Adds the log message.
        /// </summary>
        /// <param name="text">The text.</param>
        public void AddLogMessage(string text)
        {
			if (InvokeRequired)
			{
				BeginInvoke(new System.Windows.Forms.MethodInvoker(() => { AddLogMessage(text); }));
			}
			else 
				logPanel.AddLogMessage(text);
        }
        /// <summary>
        /// Updates the progress bars.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="subProgress">The sub progress.</param>
        public void UpdateProgressBars(double progress, double subProgress)
        {
			if (InvokeRequired)
			{
				BeginInvoke(new System.Windows.Forms.MethodInvoker(() => { UpdateProgressBars(progress, subProgress); }));
			}
			else 
				backupPanel.UpdateProgressBars(progress, subProgress);
        }

        /// <summary>
        /// Sets the state of the ok button.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> the button is enabled.</param>
        public void SetButtonState(bool enabled)
        {
			if (InvokeRequired)
			{
				BeginInvoke(new System.Windows.Forms.MethodInvoker(() => { SetButtonState(enabled); }));
			}
			else 
				backupPanel.SetButtonState(enabled);
        }

        /// <summary>
        /// Shows the backup dialog.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public void ShowDialog(IWin32Window parent)
        {
            base.ShowDialog(parent);
        }

		/// <summary>
		/// Shows a message box using the parameters
		/// </summary>
		/// <param name="title">The messageboxes title</param>
		/// <param name="message">The message within the messagebox</param>
		/// <param name="messageBoxButton">Button style of the messagebox</param>
		/// <param name="messageBoxIcon">Icon style of the messagebox</param>
		/// <returns></returns>
		public DialogViewResult ShowMessageBox(string title,
                                            string message,
                                            MsgBoxButtons messageBoxButton,
                                            MsgBoxIcon messageBoxIcon)
		{
			// Invoke, unlike BeginInvoke in the other methods, blocks until the message box
			// closes, so the lambda has set ret before it is returned.
			var ret = DialogViewResult.OK;
			if (this.InvokeRequired)
			{
				this.Invoke(new System.Windows.Forms.MethodInvoker(() => {
					ret = SystemInstances.MessageService.DisplayMessage(message, title, messageBoxButton, messageBoxIcon);
				}));
			}
			else
			{
				ret=SystemInstances.MessageService.DisplayMessage(message, title, messageBoxButton, messageBoxIcon);
			}
			return ret;
		}

		/// <summary>
		/// Occurs when user clicks on the ok event.
		/// </summary>
		public event EventHandler<EventArgs> OnStart;
		/// <summary>
		/// Occurs when closing the window.
		/// </summary>
		public event EventHandler<CancelEventArgs> OnClose;

        /// <summary>
        /// Occurs when the file list browser options selection changes.
        /// </summary>
        public event EventHandler<EventArgs> OptionSelectionChanged;
        /// <summary>
        /// Initializes this instance.
        /// Uses and initializes the model.
        /// Call this first!
        /// </summary>
        public void Initialize()
        {
            // The default file name is the device name, an underscore and today's date as
            // day_month_year.
            backupPanel = new BackupPanel(BackupRestoreManager.ScanInformation,
                String.Format("{0}_{1}", BackupRestoreManager.ScanInformation.DeviceName,
                    DateTime.Now.ToString("dd_MM_yyyy")));
            // The option panel only offers the data kinds the attached device type reports as
            // supported for this scan information.
            optionPanel = new OptionPanel(BackupRestoreManager.ScanInformation.DeviceTypeAttached.SupportedBackupData(BackupRestoreManager.ScanInformation))
            { DockAreas = DockAreas.DockRight, AutoHidePortion = 0.7 };
            logPanel = new LogPanel
            { DockAreas = DockAreas.DockBottom };

            // Right dock takes 70% and bottom dock 30% of the panel; users cannot move the panes.
            dockPanelBase.DockRightPortion = 0.7;
            dockPanelBase.DockBottomPortion = 0.3;
            dockPanelBase.AllowEndUserDocking = false;

            backupPanel.Show(dockPanelBase, DockState.Document);
            optionPanel.Show(dockPanelBase, DockState.DockRightAutoHide);
            logPanel.Show(dockPanelBase, DockState.DockBottom);

            // Clearing the active auto-hide content keeps the auto-hidden option panel collapsed
            // after Show instead of slid out.
            dockPanelBase.ActiveAutoHideContent = null;

            backupPanel.OkClicked += BackupPanelStartBackup;
            backupPanel.CancelClicked += BackupPanelCancelBackup;
            optionPanel.SelectionChanged += OptionPanelSelectionChanged;

            // Seeds the panel from the model; the values go back to the model on selection change
            // or start.
            backupPanel.User = BackupRestoreManager.User;
            backupPanel.Password = BackupRestoreManager.Password;
            backupPanel.BackupDirectory = BackupRestoreManager.Directory;

            dockPanelBase.ServiceProvider = ServiceProvider;
        }

        /// <summary>
        /// The model is only updated when something is subscribed to OptionSelectionChanged;
        /// without a subscriber the panel values are not copied.
        /// </summary>
        private void OptionPanelSelectionChanged(object sender, EventArgs e)
        {
            if (OptionSelectionChanged != null)
            {
                BackupRestoreManager.User = backupPanel.User;
                BackupRestoreManager.Password = backupPanel.Password;
                BackupRestoreManager.Selection = optionPanel.Selection;
                OptionSelectionChanged(this, e);
            }
        }

        private void BackupPanelStartBackup(object sender, EventArgs e)
        {
            // Blocks the start only when the device offers backup data but the user chose none; a
            // device that supports nothing may start with an empty selection.
            if (BackupRestoreManager.ScanInformation.DeviceTypeAttached.SupportedBackupData(BackupRestoreManager.ScanInformation) != DeviceType.BackupSelection.None && optionPanel.Selection == (int)DeviceType.BackupSelection.None)
            {
                SystemInstances.MessageService.DisplayMessage(ServiceProvider.TransTable.Translate("Please select which data to backup!"),
                                                                        ServiceProvider.TransTable.Translate("Nothing selected for backup."),
                                                                        MsgBoxButtons.OK,
                                                                        MsgBoxIcon.Error);
            }
            else
            {
                string completeFileName = string.Empty;
        
                try
                {
                    string directory = backupPanel.BackupDirectory;
                    logPanel.ClearLogMessages();
                    backupPanel.SetProgressStatusText(ServiceProvider.TransTable.Translate("Connecting"));

                    // The name must be longer than its extension, e.g. just ".bak" with extension
                    // ".bak" is rejected by the throw below, which ends in the generic catch and
                    // its invalid file name message.
                    if (backupPanel.BackupFullFileName.Length > backupPanel.BackupFileExtension.Length)
                    {
                        //will throw exceptions on invalid paths and filenames
                        completeFileName = Path.Combine(directory,backupPanel.BackupFullFileName);
                    
                        // The overwrite prompt only aborts on No; on Yes the flow continues with
                        // the existing file.
                        if (File.Exists(completeFileName))
                        {
                            if (SystemInstances.MessageService.DisplayMessage(ServiceProvider.TransTable.Translate("FileExists"),
                                                                ServiceProvider.TransTable.Translate("Backup", ""),
                                                                MsgBoxButtons.YesNo,
                                                                MsgBoxIcon.Warning) == Zallevia.Scan.Interfaces.DialogViewResult.No)
                                return;
                        }
                        // Creating and deleting the file tests that the path is writable, letting
                        // the catch blocks report errors before the model is touched; an existing
                        // file the user agreed to overwrite is removed here.
                        var stream = File.Create(Path.Combine(directory, backupPanel.BackupFullFileName));
                        stream.Close();
                        File.Delete(Path.Combine(directory, backupPanel.BackupFullFileName));

                        // The model is filled only after all checks pass, so OnStart handlers read
                        // the final values.
                        BackupRestoreManager.Selection = optionPanel.Selection;
                        BackupRestoreManager.User = backupPanel.User;
                        BackupRestoreManager.Password = backupPanel.Password;
                        BackupRestoreManager.FileName = backupPanel.BackupFullFileName;
                        BackupRestoreManager.Directory = directory;

                        if (OnStart != null)
                            OnStart(this, EventArgs.Empty);

                    } else
                        throw new Exception();
                }
                catch (IOException ex) when (!(ex is DirectoryNotFoundException) && !(ex is PathTooLongException))
                {
                    SystemInstances.MessageService.DisplayMessage(ServiceProvider.TransTable.Translate("Cannot overwrite the given file, because it is used by another process."),
                        ServiceProvider.TransTable.Translate("Invalid operation!"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                }
                catch (UnauthorizedAccessException)
                {
                    // completeFileName is set before any file access, so its directory names the
                    // path that was refused.
                    SystemInstances.MessageService.DisplayMessage(ServiceProvider.TransTable.Translate("Access to the path denied!", Path.GetDirectoryName(completeFileName)),
                        ServiceProvider.TransTable.Translate("Invalid path!"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                }
                catch (Exception)
                {
                    SystemInstances.MessageService.DisplayMessage(ServiceProvider.TransTable.Translate("Please provide a valid file name."),
                        ServiceProvider.TransTable.Translate("Invalid file name!"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                }
			}
        }
        
        private void BackupPanelCancelBackup(object sender, EventArgs e)
        {
            Close();
        }

	    protected override void OnClosing(CancelEventArgs e)
	    {
			// Raised before the base call so handlers can set e.Cancel and keep the dialog open.
			OnClose?.Invoke(this,e);
			base.OnClosing(e);
		}

	    public override IEditorServiceProvider ServiceProvider
        {
            get { return base.ServiceProvider; }
            set
            {
                base.ServiceProvider = value;
                // Without a provider the title falls back to the untranslated text.
                Text = ServiceProvider != null ? ServiceProvider.TransTable.Translate("Backup", string.Empty) : "Backup";
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog from any focused child, going through the same OnClosing
            // path as the cancel button.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The panels only exist after Initialize, so the handlers are removed only when they
            // were attached.
            if (backupPanel != null)
            {
                backupPanel.OkClicked -= BackupPanelStartBackup;
                backupPanel.CancelClicked -= BackupPanelCancelBackup;
            }
            if (optionPanel != null)
                optionPanel.SelectionChanged -= OptionPanelSelectionChanged;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the folder image list and the fill-docked panel with a system-colour skin; the
        /// content panels are added later by Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Backup));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.imageListFolders = new ImageList(this.components);
            this.dockPanelBase = new Zallevia.Scan.Forms.DockPanelBase();
            this.SuspendLayout();
            // 
            // imageListFolders
            // 
            this.imageListFolders.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListFolders.ImageStream")));
            this.imageListFolders.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFolders.Images.SetKeyName(0, "Folder_closed_32x32.ico");
            this.imageListFolders.Images.SetKeyName(1, "Folder_open_32x32.ico");
            // 
            // dockPanelBase
            // 
            this.dockPanelBase.ActiveAutoHideContent = null;
            this.dockPanelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanelBase.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanelBase.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanelBase.Location = new System.Drawing.Point(10, 10);
            this.dockPanelBase.Name = "dockPanelBase";
            this.dockPanelBase.ServiceProvider = null;
            this.dockPanelBase.Size = new System.Drawing.Size(644, 446);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanelBase.Skin = dockPanelSkin1;
            this.dockPanelBase.TabIndex = 0;
            // 
            // Backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 466);
            this.Controls.Add(this.dockPanelBase);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(680, 500);
            this.Name = "Backup";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup";
            this.ResumeLayout(false);
        }

        #region IDialogView
        #region explicit interface
        /// <summary>
        /// Explicit interface members forward to the Form's own Close, Closed event and Enabled.
        /// </summary>
        void IDialogView.Close() => Close();
        event EventHandler IDialogView.Closed
        {
            add
            {
                Closed += value;
            }

            remove
            {
                Closed -= value;
            }
        }
        #endregion
        #region explicit interface
        bool IView.Enabled { get => Enabled; set => Enabled = value; }
        #endregion
        #endregion
    }
}
