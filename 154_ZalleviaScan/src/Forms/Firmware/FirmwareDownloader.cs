/*
 * Runs a Windows Forms dialog that lets the user choose or drop a firmware file, connect to a scan
 * device and download the firmware through an IFirmwareHandler. Each constructor chains through
 * the designer setup and then Initialize, which binds the handler to the device or device type and
 * embeds the handler's information controls. Connecting and downloading subscribe
 * FirmwareHandlerProgress to the handler's Progress event; that callback tracks State, toggles the
 * buttons and unsubscribes on terminal events. State is also read by the drag and closing
 * handlers, and callback updates are marshalled to each control's owning thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Zallevia.Scan.Firmware;

namespace Zallevia.Scan.Forms.Firmware
{
	using Firmware = Zallevia.Scan.Firmware;

     public class FirmwareDownloader : System.Windows.Forms.Form
	{
		#region fields

		/// <summary>
		/// Used untranslated as the caption of every message box; only the window title in OnLoad
		/// translates it.
		/// </summary>
		protected const string AppName = "Firmware downloader";
		/// <summary>
		/// Set on the first Activated event, so the connect or reboot prompt runs once per dialog
		/// even though Activated fires on every refocus.
		/// </summary>
		bool virginActivated;
		/// <summary>
		/// Raised by MainForm_Closing when the user confirms a cancel, and consumed by the next
		/// Connecting progress event, which sets Cancel on its event args and clears this flag.
		/// </summary>
		bool cancelConnecting;

		IDeviceType scanControlDevice;
		/// <summary>
		/// Only the five-argument constructor sets this; the three-argument one leaves it false,
		/// but that path has no ScanInformationVar, so MainForm_Activated never reads it there.
		/// </summary>
		readonly bool immediatlyConnect;
		
		/// <summary>
		/// Set by CloseDialog; once true, Idle progress events no longer reset State or re-enable
		/// the buttons.
		/// </summary>
		bool closing;
		

		private System.ComponentModel.IContainer components;

		private Zallevia.EditorSDK.Forms.Button browse;
		private System.Windows.Forms.PictureBox picFWLoaded;
		private System.Windows.Forms.PictureBox picConnected;
		private System.Windows.Forms.ImageList connectionState;
		private System.Windows.Forms.ImageList fwLoadedState;
		private System.Windows.Forms.ImageList zalleviaLogo;
		private System.Windows.Forms.PictureBox picZalleviaLogo;
		private System.Windows.Forms.Label fwLoadedStatus;
		private Zallevia.EditorSDK.Forms.Label fileLabel;
		private Zallevia.EditorSDK.Forms.TextBox firmware;
		private System.Windows.Forms.Panel firmwareInformation;
		private System.Windows.Forms.Panel deviceInformation;
		protected Zallevia.EditorSDK.Forms.GroupBox deviceConnectionStatusGroup;
		protected Zallevia.EditorSDK.Forms.Button fwDownload;
		protected Zallevia.EditorSDK.Forms.Button connectToDevice;
		protected Zallevia.EditorSDK.Forms.GroupBox firmwareGroup;
		protected ProgressStatus progressStatus;
	        
        #endregion
		
		/// <summary>
		/// Builds the controls; every public constructor chains here before Initialize, so the
		/// close-on-end default of true always applies unless a subclass changes it.
		/// </summary>
		internal FirmwareDownloader()
		{
			InitializeComponent();
		    
			this.CloseOnEndFirwmareDownload = true;
			this.closing = false;
		}
		
		/// <summary>
		/// With connect false and a ScanInformationVar, the first activation does not connect and
		/// the user must start the download, which then connects.
		/// </summary>
		public FirmwareDownloader(EditorSDK.IEditorServiceProvider serviceProvider, ScanInformationVar scanInformationVar, IDeviceType scanControlDevice, Firmware.IFirmwareHandler firmwareHandler, bool connect) : this()
		{
		   immediatlyConnect = connect;
		   Initialize(serviceProvider, scanInformationVar, scanControlDevice, firmwareHandler);
		}
		
		public FirmwareDownloader(EditorSDK.IEditorServiceProvider serviceProvider, ScanInformationVar scanInformationVar, IDeviceType scanControlDevice, Firmware.IFirmwareHandler firmwareHandler) : this(serviceProvider, scanInformationVar, scanControlDevice, firmwareHandler, true)
		{
		}

        /// <summary>
        /// Passes no ScanInformationVar, so the handler receives the DeviceType, the Connect button
        /// stays visible, and first activation asks for a device reboot before connecting.
        /// </summary>
        public FirmwareDownloader(EditorSDK.IEditorServiceProvider serviceProvider, DeviceType scanControlDevice, Firmware.IFirmwareHandler firmwareHandler) : this()
		{
		    Initialize(serviceProvider, null, scanControlDevice, firmwareHandler);
		}

		/// <summary>
		/// Order matters here: the handler's device must be set before its information controls are
		/// requested, and ServiceProvider must be set before SetFirmwareLoadedStatus, which
		/// translates through it.
		/// </summary>
		void Initialize(EditorSDK.IEditorServiceProvider serviceProvider, ScanInformationVar scanInformationVar, IDeviceType scanControlDevice, Firmware.IFirmwareHandler firmwareHandler)
		{
			this.ScanInformationVar = scanInformationVar;
			this.scanControlDevice = scanControlDevice;

            // ScanInformationVar wins when both are given; when both are null the handler's device
            // settings are left untouched.
            if (scanInformationVar != null)
                firmwareHandler.Device = scanInformationVar;
            else if (scanControlDevice != null)
                firmwareHandler.DeviceType = scanControlDevice;

		    SetDeviceInformation(firmwareHandler);
			SetFirmwareInformation(firmwareHandler);
			
			EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);

			// Image 0 of connectionState is the not-connected picture; SetDeviceConnectionState
			// switches to image 1 on a successful check.
			this.picConnected.Image = this.connectionState.Images[0];

			this.State = Firmware.DeviceActions.Idle;
			this.FirmwareHandler = firmwareHandler;
			this.ServiceProvider = serviceProvider;

			InitializeHelpInfo();

			EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);

			// Cancel is the default result, so any close that does not go through CloseDialog
			// reports Cancel to the caller.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.picFWLoaded.Image = null;

			this.picZalleviaLogo.Image = this.zalleviaLogo.Images[0];

			this.cancelConnecting = false;
			// Manual connecting is offered only when no ScanInformationVar was supplied.
			this.connectToDevice.Visible = scanInformationVar == null;

			// Shows whatever file the handler already holds, so a reopened dialog starts with the
			// loaded firmware displayed.
			SetFirmwareLoadedStatus(firmwareHandler.FirmwareFileLoadStatus, firmwareHandler.FirmwareFile);
		}

		void InitializeHelpInfo()
		{
			this.firmware.HelpInfo.HelpFile = "Dialog_FirmwareDownloader";
			this.firmware.HelpInfo.Bookmark = "firmware";
			this.browse.HelpInfo.HelpFile = this.firmware.HelpInfo.HelpFile;
			this.browse.HelpInfo.Bookmark = "browse";
			this.fwDownload.HelpInfo.HelpFile = this.firmware.HelpInfo.HelpFile;
			this.fwDownload.HelpInfo.Bookmark = " ";
			this.connectToDevice.HelpInfo.HelpFile = this.firmware.HelpInfo.HelpFile;
			this.connectToDevice.HelpInfo.Bookmark = " ";
		}

		/// <summary>
		/// The handle exists only once the form is shown, after Initialize has run; the null check
		/// covers a form built with the internal constructor alone.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (FirmwareHandler != null)
				FirmwareHandler.ParentWindow = this;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		
			if (this.scanControlDevice != null && ServiceProvider != null)
				this.Text = string.Format("{0} {1} {2}", scanControlDevice.HardwareTypeName, ServiceProvider.TransTable.Translate(AppName), "");
		}

        protected override void OnDragEnter(System.Windows.Forms.DragEventArgs drgevent)
        {
		    // Copy is offered only while State is Connected and the drop holds exactly one file
		    // with an extension the handler accepts; every other case shows None.
		    if (drgevent.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop) && State == Firmware.DeviceActions.Connected)
				if (GetDragDropFirmwareFile(drgevent) != string.Empty)
					drgevent.Effect = System.Windows.Forms.DragDropEffects.Copy;
				else
					drgevent.Effect = System.Windows.Forms.DragDropEffects.None;
			else
				drgevent.Effect = System.Windows.Forms.DragDropEffects.None;
		}

        /// <summary>
        /// A rejected drop yields an empty path, which LoadFirmware ignores.
        /// </summary>
        protected override void OnDragDrop(System.Windows.Forms.DragEventArgs drgevent)
        {
			LoadFirmware(GetDragDropFirmwareFile(drgevent));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
		
		#region initialization

		/// <summary>
		/// Example: handler control 60 high, panel 34, difference 26. Lower controls are anchored
		/// to the bottom only, so growing the form by 26 moves them down instead of stretching
		/// them. The top panel and group, anchored Top, are grown by 26 explicitly, the connection
		/// picture moves down 13 to stay centred, and the original anchors are then restored.
		/// Smaller controls never shrink the form.
		/// </summary>
		private void SetDeviceInformation(Scan.Firmware.IFirmwareHandler firmwareHandler)
		{
            var control = firmwareHandler.GetDeviceInformation();
            var heightDifference = control.Height - deviceInformation.Height;
            var widthDifference = control.Width - deviceInformation.Width;

            if (heightDifference > 0)
            {
                SetAnchorBottom(firmwareGroup);
                SetAnchorBottom(fileLabel);
                SetAnchorBottom(firmware);
                SetAnchorBottom(browse);
                SetAnchorBottom(picFWLoaded);
                SetAnchorBottom(firmwareInformation);
                SetAnchorBottom(fwLoadedStatus);

                Height += heightDifference;

                picConnected.Location = new System.Drawing.Point(picConnected.Location.X, picConnected.Location.Y + heightDifference / 2);

                deviceInformation.Height += heightDifference;
                deviceConnectionStatusGroup.Height += heightDifference;

                ResetAnchor();
            }

			if (widthDifference > 0)
				this.Width += widthDifference;

            // Docking Fill makes the handler's control take the panel's size, including any growth
            // made above.
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            deviceInformation.Controls.Add(control);
        }

		private void SetFirmwareInformation(Scan.Firmware.IFirmwareHandler firmwareHandler)
		{
		    var control = firmwareHandler.GetFirmwareInformation();
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            firmwareInformation.Controls.Add(control);
        }

        /// <summary>
        /// Holds original anchors between SetAnchorBottom and ResetAnchor; Dictionary.Add throws on
        /// a duplicate key, so each control may be added only once per cycle.
        /// </summary>
        private Dictionary<System.Windows.Forms.Control, System.Windows.Forms.AnchorStyles> anchorList =
            new Dictionary<System.Windows.Forms.Control, System.Windows.Forms.AnchorStyles>();
        void SetAnchorBottom(System.Windows.Forms.Control control)
		{
			this.anchorList.Add(control, control.Anchor);
			// Adding Bottom and removing Top fixes the control's distance to the bottom edge, so a
			// taller form shifts it down.
			control.Anchor |= System.Windows.Forms.AnchorStyles.Bottom;
			control.Anchor &= ~System.Windows.Forms.AnchorStyles.Top;
		}
		
		void ResetAnchor()
		{
			foreach (var c in anchorList.Keys) 
			{
				c.Anchor = anchorList[c];
			}
			// Cleared so the next resize cycle starts with no stale entries.
			anchorList.Clear();
		}

		#endregion
		
		#region firmware file drag & drop

		/// <summary>
		/// Example: "C:\fw\image.Bin" becomes ".Bin", then "BIN" after upper-casing and trimming
		/// the dot; a handler extension "bin" upper-cases to "BIN" and matches. Extensions must
		/// therefore be listed without a leading dot, and zero or several files give an empty
		/// string.
		/// </summary>
		string GetDragDropFirmwareFile(System.Windows.Forms.DragEventArgs drgevent)
		{
			var data = ((string[])drgevent.Data.GetData(System.Windows.Forms.DataFormats.FileDrop));

			if (data != null && data.Length == 1)
			{
				var ext = System.IO.Path.GetExtension(data[0])
				          	.ToUpper(CultureInfo.InvariantCulture).TrimStart('.');
				foreach (string item in FirmwareHandler.GetFirmwareFileExtensions())
					if (item.ToUpper(CultureInfo.InvariantCulture) == ext)
						return data[0];
			}
			
			return string.Empty;
		}
		
		#endregion
		
		#region firmware
		
		/// <summary>
		/// An empty path means nothing to load. The status line is set before the load and then
		/// replaced by SetFirmwareLoadedStatus, which copies the result label.
		/// </summary>
		void LoadFirmware(string fwFile)
		{
			if (fwFile == string.Empty)
				return;
			
			this.progressStatus.CurrentAction = ServiceProvider.TransTable.Translate("LoadingFirmwareFile", fwFile);
		    var fl = FirmwareHandler.LoadFirmware(fwFile);
			SetFirmwareLoadedStatus(fl, fwFile);

		    // The download button is enabled here only in ScanInformationVar mode; without it,
		    // enabling waits for a successful device check.
		    if (fl == Firmware.FirmwareLoadStatus.FirmwareLoaded)
			{
				if (this.ScanInformationVar != null)
					this.fwDownload.Enabled = true;
			}
			else
				System.Windows.Forms.MessageBox.Show(this, ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", fwFile), AppName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
		}
		
		#endregion

		#region UI events

		/// <summary>
		/// With a ScanInformationVar the dialog connects at once if asked to; otherwise it asks for
		/// a device reboot first, and Update repaints the form after the message box before the
		/// connection starts.
		/// </summary>
		void MainForm_Activated(object sender, System.EventArgs e)
		{
			if (!virginActivated)
			{
				virginActivated = true;
				if (this.ScanInformationVar != null)
				{
                    if (immediatlyConnect)
						ConnectToDevice();
				}
				else
				{
					if (System.Windows.Forms.MessageBox.Show(this, ServiceProvider.TransTable.Translate("RebootDeviceForConnection"), AppName, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
					{
						this.Update();
						ConnectToDevice();
					}
				}
				this.BringToFront();
			}
		}

		/// <summary>
		/// Closing is refused during any download. While connecting it is refused unless the
		/// handler allows aborting and the user confirms; the flag set then is acted on by the next
		/// Connecting progress event, and the half-second pause gives that event time to arrive.
		/// Other states close freely.
		/// </summary>
		void MainForm_Closing(object sender, CancelEventArgs e)
		{
			switch (State)
			{
				case Firmware.DeviceActions.Connecting: // don't want to close
					e.Cancel = true;
					if (FirmwareHandler.AbortConnectingAllowed)
					{
						if (System.Windows.Forms.MessageBox.Show(this, ServiceProvider.TransTable.Translate("CancelConnection"), AppName, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.OK)
						{
							e.Cancel = false;
							this.cancelConnecting = true;
						    System.Threading.Thread.Sleep(500);
						}
					}
					else
						System.Windows.Forms.MessageBox.Show(this, ServiceProvider.TransTable.Translate("ClosingWhileConnectingNotAllowed"), AppName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					break;
				case Firmware.DeviceActions.StartFirmwareDownload:
				case Firmware.DeviceActions.FirmwareDownload:
					// don't want to close
					System.Windows.Forms.MessageBox.Show(this, ServiceProvider.TransTable.Translate("DownloadingFirmwareClosingNotAllowed"), AppName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					e.Cancel = true;
					break;
			}
		}

        #region UI elements

        /// <summary>
        /// Builds the controls and layout; all three buttons and the form's Activated and Closing
        /// events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareDownloader));
            this.fwDownload = new Zallevia.EditorSDK.Forms.Button();
            this.connectToDevice = new Zallevia.EditorSDK.Forms.Button();
            this.firmwareGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.firmwareInformation = new System.Windows.Forms.Panel();
            this.firmware = new Zallevia.EditorSDK.Forms.TextBox();
            this.fwLoadedStatus = new System.Windows.Forms.Label();
            this.picFWLoaded = new System.Windows.Forms.PictureBox();
            this.browse = new Zallevia.EditorSDK.Forms.Button();
            this.fileLabel = new Zallevia.EditorSDK.Forms.Label();
            this.deviceConnectionStatusGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.deviceInformation = new System.Windows.Forms.Panel();
            this.picConnected = new System.Windows.Forms.PictureBox();
            this.connectionState = new System.Windows.Forms.ImageList(this.components);
            this.fwLoadedState = new System.Windows.Forms.ImageList(this.components);
            this.picZalleviaLogo = new System.Windows.Forms.PictureBox();
            this.zalleviaLogo = new System.Windows.Forms.ImageList(this.components);
            this.progressStatus = new Zallevia.Scan.Forms.ProgressStatus();
            this.firmwareGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFWLoaded)).BeginInit();
            this.deviceConnectionStatusGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConnected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZalleviaLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // fwDownload
            // 
            this.fwDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.fwDownload.Command = null;
            this.fwDownload.Enabled = false;
            this.fwDownload.Location = new System.Drawing.Point(664, 385);
            this.fwDownload.MouseDownCommand = null;
            this.fwDownload.MouseUpCommand = null;
            this.fwDownload.Name = "fwDownload";
            this.fwDownload.Size = new System.Drawing.Size(120, 20);
            this.fwDownload.TabIndex = 3;
            this.fwDownload.Text = "Download Firmware";
            this.fwDownload.TranslationKey = "DownloadFirmware";
            this.fwDownload.Click += new System.EventHandler(this.FirmwareDownloadClick);
            // 
            // connectToDevice
            // 
            this.connectToDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.connectToDevice.Command = null;
            this.connectToDevice.Location = new System.Drawing.Point(592, 385);
            this.connectToDevice.MouseDownCommand = null;
            this.connectToDevice.MouseUpCommand = null;
            this.connectToDevice.Name = "connectToDevice";
            this.connectToDevice.Size = new System.Drawing.Size(64, 20);
            this.connectToDevice.TabIndex = 2;
            this.connectToDevice.Text = "Connect";
            this.connectToDevice.TranslationKey = "Connect";
            this.connectToDevice.Click += new System.EventHandler(this.ConnectToDeviceClick);
            // 
            // firmwareGroup
            // 
            this.firmwareGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareGroup.ComponentsEnabled = true;
            this.firmwareGroup.Controls.Add(this.firmwareInformation);
            this.firmwareGroup.Controls.Add(this.firmware);
            this.firmwareGroup.Controls.Add(this.fwLoadedStatus);
            this.firmwareGroup.Controls.Add(this.picFWLoaded);
            this.firmwareGroup.Controls.Add(this.browse);
            this.firmwareGroup.Controls.Add(this.fileLabel);
            this.firmwareGroup.Location = new System.Drawing.Point(7, 86);
            this.firmwareGroup.Name = "firmwareGroup";
            this.firmwareGroup.Size = new System.Drawing.Size(779, 198);
            this.firmwareGroup.TabIndex = 25;
            this.firmwareGroup.TabStop = false;
            this.firmwareGroup.Text = "Firmware information";
            this.firmwareGroup.TranslationKey = "FirmwareInformation";
            // 
            // firmwareInformation
            // 
            this.firmwareInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareInformation.Location = new System.Drawing.Point(14, 60);
            this.firmwareInformation.Name = "firmwareInformation";
            this.firmwareInformation.Size = new System.Drawing.Size(750, 113);
            this.firmwareInformation.TabIndex = 45;
            // 
            // firmware
            // 
            this.firmware.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.firmware.BackColor = System.Drawing.SystemColors.Control;
            this.firmware.Location = new System.Drawing.Point(86, 24);
            this.firmware.Name = "firmware";
            this.firmware.ReadOnly = true;
            this.firmware.Size = new System.Drawing.Size(604, 20);
            this.firmware.TabIndex = 42;
            this.firmware.TabStop = false;
            this.firmware.ValueVarLink = null;
            // 
            // fwLoadedStatus
            // 
            this.fwLoadedStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fwLoadedStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fwLoadedStatus.Location = new System.Drawing.Point(13, 176);
            this.fwLoadedStatus.Name = "fwLoadedStatus";
            this.fwLoadedStatus.Size = new System.Drawing.Size(752, 19);
            this.fwLoadedStatus.TabIndex = 41;
            this.fwLoadedStatus.Text = "no firmware loaded";
            this.fwLoadedStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picFWLoaded
            // 
            this.picFWLoaded.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picFWLoaded.Image = ((System.Drawing.Image)(resources.GetObject("picFWLoaded.Image")));
            this.picFWLoaded.Location = new System.Drawing.Point(733, 21);
            this.picFWLoaded.Name = "picFWLoaded";
            this.picFWLoaded.Size = new System.Drawing.Size(33, 28);
            this.picFWLoaded.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picFWLoaded.TabIndex = 33;
            this.picFWLoaded.TabStop = false;
            // 
            // browse
            // 
            this.browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browse.Command = null;
            this.browse.Location = new System.Drawing.Point(696, 24);
            this.browse.MouseDownCommand = null;
            this.browse.MouseUpCommand = null;
            this.browse.Name = "browse";
            this.browse.Size = new System.Drawing.Size(26, 20);
            this.browse.TabIndex = 1;
            this.browse.Text = "...";
            this.browse.Translate = false;
            this.browse.Click += new System.EventHandler(this.BrowseClick);
            // 
            // fileLabel
            // 
            this.fileLabel.Location = new System.Drawing.Point(13, 24);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(72, 20);
            this.fileLabel.TabIndex = 25;
            this.fileLabel.Text = "Datei:";
            this.fileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fileLabel.TextVarLink = null;
            this.fileLabel.TranslationKey = "File:";
            // 
            // deviceConnectionStatusGroup
            // 
            this.deviceConnectionStatusGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceConnectionStatusGroup.ComponentsEnabled = true;
            this.deviceConnectionStatusGroup.Controls.Add(this.deviceInformation);
            this.deviceConnectionStatusGroup.Controls.Add(this.picConnected);
            this.deviceConnectionStatusGroup.Location = new System.Drawing.Point(7, 24);
            this.deviceConnectionStatusGroup.Name = "deviceConnectionStatusGroup";
            this.deviceConnectionStatusGroup.Size = new System.Drawing.Size(779, 56);
            this.deviceConnectionStatusGroup.TabIndex = 26;
            this.deviceConnectionStatusGroup.TabStop = false;
            this.deviceConnectionStatusGroup.Text = "Device information";
            this.deviceConnectionStatusGroup.TranslationKey = "DeviceInformation";
            // 
            // deviceInformation
            // 
            this.deviceInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceInformation.Location = new System.Drawing.Point(13, 16);
            this.deviceInformation.Name = "deviceInformation";
            this.deviceInformation.Size = new System.Drawing.Size(701, 34);
            this.deviceInformation.TabIndex = 35;
            // 
            // picConnected
            // 
            this.picConnected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picConnected.Image = ((System.Drawing.Image)(resources.GetObject("picConnected.Image")));
            this.picConnected.Location = new System.Drawing.Point(720, 16);
            this.picConnected.Name = "picConnected";
            this.picConnected.Size = new System.Drawing.Size(53, 34);
            this.picConnected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picConnected.TabIndex = 34;
            this.picConnected.TabStop = false;
            // 
            // connectionState
            // 
            this.connectionState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("connectionState.ImageStream")));
            this.connectionState.TransparentColor = System.Drawing.Color.Transparent;
            this.connectionState.Images.SetKeyName(0, "");
            this.connectionState.Images.SetKeyName(1, "");
            // 
            // fwLoadedState
            // 
            this.fwLoadedState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fwLoadedState.ImageStream")));
            this.fwLoadedState.TransparentColor = System.Drawing.Color.Lime;
            this.fwLoadedState.Images.SetKeyName(0, "");
            this.fwLoadedState.Images.SetKeyName(1, "");
            // 
            // picZalleviaLogo
            // 
            this.picZalleviaLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picZalleviaLogo.Image = ((System.Drawing.Image)(resources.GetObject("picZalleviaLogo.Image")));
            this.picZalleviaLogo.Location = new System.Drawing.Point(728, 7);
            this.picZalleviaLogo.Name = "picZalleviaLogo";
            this.picZalleviaLogo.Size = new System.Drawing.Size(59, 10);
            this.picZalleviaLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picZalleviaLogo.TabIndex = 34;
            this.picZalleviaLogo.TabStop = false;
            // 
            // zalleviaLogo
            // 
            this.zalleviaLogo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("zalleviaLogo.ImageStream")));
            this.zalleviaLogo.TransparentColor = System.Drawing.Color.Red;
            this.zalleviaLogo.Images.SetKeyName(0, "");
            // 
            // progressStatus
            // 
            this.progressStatus.ActionMaxValue = 1000;
            this.progressStatus.ActionMinValue = 0;
            this.progressStatus.ActionTranslationKey = "State:";
            this.progressStatus.ActionValue = 0;
            this.progressStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressStatus.CurrentAction = "";
            this.progressStatus.Location = new System.Drawing.Point(7, 290);
            this.progressStatus.Name = "progressStatus";
            this.progressStatus.ProgressTranslationKey = "Progress:";
            this.progressStatus.Size = new System.Drawing.Size(779, 80);
            this.progressStatus.SubActionMaxValue = 1000;
            this.progressStatus.SubActionMinValue = 0;
            this.progressStatus.SubActionValue = 0;
            this.progressStatus.TabIndex = 35;
            this.progressStatus.Title = "";
            this.progressStatus.TitleTranslationKey = "DownloadStatus";
            // 
            // FirmwareDownloader
            // 
            this.AllowDrop = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 418);
            this.Controls.Add(this.progressStatus);
            this.Controls.Add(this.picZalleviaLogo);
            this.Controls.Add(this.deviceConnectionStatusGroup);
            this.Controls.Add(this.firmwareGroup);
            this.Controls.Add(this.connectToDevice);
            this.Controls.Add(this.fwDownload);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 445);
            this.Name = "FirmwareDownloader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = AppName;
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.firmwareGroup.ResumeLayout(false);
            this.firmwareGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFWLoaded)).EndInit();
            this.deviceConnectionStatusGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picConnected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZalleviaLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
		

        #region properties

        protected EditorSDK.IEditorServiceProvider ServiceProvider { get; private set; }

		/// <summary>
		/// Set once in Initialize; the progress callback is subscribed to and removed from this
		/// handler's Progress event.
		/// </summary>
		protected Firmware.IFirmwareHandler FirmwareHandler { get; private set; }
        
		/// <summary>
		/// Read only on EndFirmwareDownload; when true the dialog closes itself with OK.
		/// </summary>
		protected bool CloseOnEndFirwmareDownload { get; set; }

	    public bool DisableFirmwareCheckOnDownload { get; set; }

		/// <summary>
		/// Changed only from Initialize and the progress callback; the drag and closing handlers
		/// read it to decide what the user may do.
		/// </summary>
		protected Firmware.DeviceActions State { get; private set; }

		/// <summary>
		/// A non-null value selects the automatic connect path and allows the download button to be
		/// enabled after a file load or an Idle event.
		/// </summary>
		protected ScanInformationVar ScanInformationVar { get; set; }

		#endregion

        #region 

        /// <summary>
        /// All buttons are disabled until progress events re-enable them; the callback is
        /// subscribed before Connect so the connection's own events are received.
        /// </summary>
        protected void ConnectToDevice()
        {
            this.browse.Enabled = false;
            this.fwDownload.Enabled = false;
            this.connectToDevice.Enabled = false;
            
            FirmwareHandler.Progress += FirmwareHandlerProgress;

            this.progressStatus.CurrentAction = ServiceProvider.TransTable.Translate("Waiting for device connection ...");
            FirmwareHandler.Connect();
        }

        /// <summary>
        /// Shows an error box and status when nothing is loaded; the result is the handler's flag
        /// itself.
        /// </summary>
        protected bool IsFirmwareLoaded()
		{
            if (!FirmwareHandler.IsFirmwareLoaded)
            {
                System.Windows.Forms.MessageBox.Show(this, ServiceProvider.TransTable.Translate("NoFirmwareLoaded"), AppName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                this.progressStatus.CurrentAction = ServiceProvider.TransTable.Translate("NoFirmwareLoaded");
            }		    
		    
		    return FirmwareHandler.IsFirmwareLoaded;
		}

        /// <summary>
        /// Errors from the progress control are written to the debug output and dropped, so a bad
        /// value cannot stop the progress callback; the repaint runs through Invoke because
        /// progress may arrive on another thread.
        /// </summary>
        protected virtual void UpdateProgressBars(double progress, double subProgress)
		{
			try
			{
				this.progressStatus.SetProgressBarActionPercentage(progress);
				this.progressStatus.SetProgressBarSubActionPercentage(subProgress);
				this.progressStatus.ActionPercent = progress;
				this.progressStatus.SubActionPercent = subProgress;
			}
			catch (Exception e)
			{
				System.Diagnostics.Debug.WriteLine(e);
			}
			finally
			{
				if (!this.IsDisposed) 
                    this.Invoke(new System.Windows.Forms.MethodInvoker(this.Update));
			}
		}
		
        /// <summary>
        /// The file check comes first. When connected, the callback is subscribed before the
        /// download starts; a false result shows the handler's LastError, and an exception
        /// unsubscribes and shows its message. When not connected, ScanInformationVar mode connects
        /// instead of downloading, and other modes do nothing.
        /// </summary>
        protected virtual void DownloadFirmware()
		{
		    if (!IsFirmwareLoaded())
                return;

            if (FirmwareHandler.IsConnected)
            {
                try
                {
                    FirmwareHandler.Progress += FirmwareHandlerProgress;
                    if (!FirmwareHandler.DownloadFirmware())
                        progressStatus.CurrentAction = FirmwareHandler.LastError;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("DownloadFirmware(): FirmwareHandler.Progress -= FirmwareHandlerProgress");
                    FirmwareHandler.Progress -= FirmwareHandlerProgress;
                    progressStatus.CurrentAction = ex.Message;
                }
            }
            else if (ScanInformationVar != null)
                ConnectToDevice();
		}

        /// <summary>
        /// Mismatch on connection shows image 1, a successful load image 0, and the three failure
        /// statuses clear the picture; any other status leaves picture and labels unchanged,
        /// although the status line is still refreshed.
        /// </summary>
        protected virtual void SetFirmwareLoadedStatus(Firmware.FirmwareLoadStatus status, string fwFile)
		{
			switch (status)
			{
				case Firmware.FirmwareLoadStatus.FirmwareMismatchOnDeviceConnection:
					this.picFWLoaded.Image = this.fwLoadedState.Images[1];
					BeginInvoke(fwLoadedStatus, ServiceProvider.TransTable.Translate("NoSuitableFirmwareFound"));
					BeginInvoke(firmware, "");
					break;
				case Firmware.FirmwareLoadStatus.FirmwareLoaded:
					this.picFWLoaded.Image = this.fwLoadedState.Images[0];
					// Only the file name is shown; an empty path passes an empty name to the
					// translation.
					BeginInvoke(fwLoadedStatus, ServiceProvider.TransTable.Translate("FirmwareFileLoaded", fwFile != string.Empty ? System.IO.Path.GetFileName(fwFile) : ""));
					BeginInvoke(firmware, fwFile);
					break;
                case Firmware.FirmwareLoadStatus.FirmwareFileNotFound:
                case Firmware.FirmwareLoadStatus.OtherLoadingError:
                case Firmware.FirmwareLoadStatus.FirmwareMismatch:
					this.picFWLoaded.Image = null;
					BeginInvoke(fwLoadedStatus, ServiceProvider.TransTable.Translate("NoFirmwareLoaded"));
					BeginInvoke(firmware, "");
					break;
			}			
			// Reads back the label just set, relying on the helper below completing before it
			// returns.
			this.progressStatus.CurrentAction = fwLoadedStatus.Text;
		}

	    /// <summary>
	    /// Sets the text on the thread that owns the control. Off that thread the call waits until
	    /// the change is applied, so reading Text right after this call gives the new value.
	    /// </summary>
	    private static void BeginInvoke(System.Windows.Forms.Control control, string text)
		{
			if (control.InvokeRequired)
                control.Invoke(new System.Windows.Forms.MethodInvoker(() => control.Text = text));
			else
				control.Text = text;
		}

        /// <summary>
        /// Each Invoke waits for the owning thread, so the download button, connect button and
        /// picture are updated before the status line. Connected enables Download and disables
        /// Connect; not connected does the reverse.
        /// </summary>
        void SetDeviceConnectionState(bool connected)
        {
            this.fwDownload.Invoke(new System.Windows.Forms.MethodInvoker(() => this.fwDownload.Enabled = connected));

            this.connectToDevice.Invoke(new System.Windows.Forms.MethodInvoker(() => this.connectToDevice.Enabled = !connected));
            
            this.picConnected.Invoke(new System.Windows.Forms.MethodInvoker(() => this.picConnected.Image = connected ? this.connectionState.Images[1] : this.connectionState.Images[0]));

            this.progressStatus.CurrentAction = connected ? ServiceProvider.TransTable.Translate("ConnectedToDevice")
                                                          : ServiceProvider.TransTable.Translate("NotConnectedWithDevice");
        }

        /// <summary>
        /// The closing flag is raised first so Idle events arriving while the form closes leave
        /// State and buttons alone; off the owning thread the close is queued with BeginInvoke.
        /// </summary>
        protected void CloseDialog(System.Windows.Forms.DialogResult result)
		{
			this.closing = true;
			
            // DialogResult is set before Close, so ShowDialog returns the given result.
            this.DialogResult = result;
			if (this.InvokeRequired)
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.Close()));
			else
				this.Close();
		}
		

		
		/// <summary>
		/// The handler chooses and loads the file and reports the status. Unlike LoadFirmware, this
		/// path neither enables the download button nor shows an error box.
		/// </summary>
		void BrowseClick(object sender, System.EventArgs e)
		{
			Firmware.FirmwareLoadStatus status;
			var fwFile = FirmwareHandler.BrowseFirmware(out status);
			SetFirmwareLoadedStatus(status, fwFile);
		}


		void ConnectToDeviceClick(object sender, System.EventArgs e)
		{
			ConnectToDevice();
		}
		
		void FirmwareDownloadClick(object sender, System.EventArgs e)
		{
			DownloadFirmware();
		}

		/// <summary>
		/// Runs on whatever thread raises Progress, so button changes are queued with BeginInvoke.
		/// Terminal events (NotConnected, the two check results, download error and end)
		/// unsubscribe this callback; Idle unsubscribes only outside a download.
		/// </summary>
		protected virtual void FirmwareHandlerProgress(object sender, Scan.Firmware.FirmwareHandlerProgressEventArgs e)
		{
			// An empty message keeps the previous status text.
			if (e.ActionMessage != string.Empty)
				progressStatus.CurrentAction = e.ActionMessage;
			
			this.UpdateProgressBars(e.Progress, e.SubProgress);
		    Debug.WriteLine(string.Format("Progress: {0}, SubProgress: {1}, Action: {2}", e.Progress, e.SubProgress, e.ActionMessage != string.Empty ? e.ActionMessage : ""));
			
			switch (e.Action)
			{
				case Firmware.DeviceActions.Connected:
					this.State = e.Action;
					// Queued through the download button, which belongs to the form's thread, to
					// re-enable Browse.
					this.fwDownload.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.browse.Enabled = true));
					break;
				case Firmware.DeviceActions.Idle:
					if (!closing)
					{
                        // During a download the subscription is kept, because the download's end
                        // or error event removes it.
                        if (State != Firmware.DeviceActions.FirmwareDownload)
						{
                            Debug.WriteLine("DeviceActions.Idle: FirmwareHandler.Progress -= FirmwareHandlerProgress");
							FirmwareHandler.Progress -= FirmwareHandlerProgress;
						}
					    State = e.Action;
						SetDeviceConnectionState(false);
                        this.browse.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.browse.Enabled = true));
                        this.connectToDevice.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.connectToDevice.Enabled = true));
						if (this.ScanInformationVar != null)
                            this.fwDownload.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.fwDownload.Enabled = true));
					}
					break;
                // The cast requires connecting events to carry
                // FirmwareHandlerProgressCancelEventArgs; other args throw InvalidCastException
                // once a cancel is pending. The flag is cleared so only one cancel is sent.
                case Firmware.DeviceActions.Connecting:
                    this.State = Firmware.DeviceActions.Connecting;

                    if (cancelConnecting)
                    {
                        ((Scan.Firmware.FirmwareHandlerProgressCancelEventArgs)e).Cancel = true;   // don't wait until timeout
                        progressStatus.CurrentAction = "Canceling the connection ...";

                        this.fwDownload.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.fwDownload.Enabled = false));
                        this.browse.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.browse.Enabled = true));
                        this.cancelConnecting = false;
                    }
				    break;
				case Firmware.DeviceActions.NotConnected:
                case Firmware.DeviceActions.CheckOK:
                case Firmware.DeviceActions.CheckNotOK:
					this.State = e.Action;
					Debug.WriteLine("DeviceActions.NotConnected: FirmwareHandler.Progress -= FirmwareHandlerProgress");
					FirmwareHandler.Progress -= FirmwareHandlerProgress;
                    // Only CheckOK counts as connected; NotConnected and CheckNotOK both show the
                    // disconnected state.
                    SetDeviceConnectionState(this.State == Firmware.DeviceActions.CheckOK);
                        if (State == Firmware.DeviceActions.CheckOK)
                    {
                        // A loaded file that does not suit the device just checked is reported as
                        // a mismatch, clearing the file display.
                        if (!FirmwareHandler.IsFirmwareCompatible())
                        {
                            SetFirmwareLoadedStatus(Firmware.FirmwareLoadStatus.FirmwareMismatchOnDeviceConnection, string.Empty);
                        }
                    }
					break;
				// Browse and Download are disabled for the whole download and re-enabled by the
				// end or error events.
				case Firmware.DeviceActions.StartFirmwareDownload:
					this.State = e.Action;
                    this.browse.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.browse.Enabled = false));
                    this.fwDownload.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.fwDownload.Enabled = false));
					if (this.InvokeRequired)
                        this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.Update()));
					else
						this.Update(); // so Progressbar gets no Flicker!
					break;
				case Firmware.DeviceActions.FirmwareDownload:
					this.State = e.Action;
				    break;
				// State returns to Idle so the dialog may be closed again; Browse and Connect come
				// back, while Download keeps its current state.
				case Firmware.DeviceActions.ErrorDownloading:
                        Debug.WriteLine("DeviceActions.ErrorDownloading: FirmwareHandler.Progress -= FirmwareHandlerProgress");
					FirmwareHandler.Progress -= FirmwareHandlerProgress;
					this.State = Firmware.DeviceActions.Idle;
                    this.browse.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.browse.Enabled = true));
                    this.connectToDevice.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.connectToDevice.Enabled = true));
					break;
				case Firmware.DeviceActions.EndFirmwareDownload:
					Debug.WriteLine("DeviceActions.EndFirwmareDownload: FirmwareHandler.Progress -= FirmwareHandlerProgress");
					FirmwareHandler.Progress -= FirmwareHandlerProgress;
					this.State = Firmware.DeviceActions.Idle;
                    this.browse.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.browse.Enabled = true));
                    this.connectToDevice.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => this.connectToDevice.Enabled = true));
					// The result is OK, so a caller of ShowDialog can tell a finished download
					// from a cancel.
					if (CloseOnEndFirwmareDownload)
						CloseDialog(System.Windows.Forms.DialogResult.OK);
					break;
			}
			// Sleep(0) gives up the rest of the time slice to any other thread ready to run.
			System.Threading.Thread.Sleep(0);
		}

        #endregion
    }
}
