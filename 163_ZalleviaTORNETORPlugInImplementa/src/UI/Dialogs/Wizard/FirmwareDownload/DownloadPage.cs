/*
 * A wizard page that shows the current and new firmware versions, starts a firmware download on a
 * background thread and moves on by itself when the download reports back. Clicking the start
 * button sets downloadRunning, which UpdateControls turns into control visibility and locked
 * wizard buttons, and the worker sends a "DownloadFirmware" command with the file path taken from
 * StartPage. The "WizardDownloadFirmwareFinished" handler, registered in InitSP and unregistered
 * in CleanupSP, stores the boolean result and presses Next, and WizardNext then routes to the
 * success or failure page. Before the download starts, a restore warning appears when the new
 * firmware's major.minor is lower than the current one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties;
using Zallevia.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs.Wizard.FirmwareDownload
{
	public class DownloadPage : CmmoBaseFirmwareDownloadWizardPage
	{
		#region Fields

		/// <summary>
		/// True from a start click with a non-empty path until the finished command arrives;
		/// UpdateControls bases all visibility and button locking on it.
		/// </summary>
		private bool downloadRunning;
		/// <summary>
		/// Set only from the finished command's parameter and read by WizardNext to choose the next
		/// page.
		/// </summary>
		private bool firmwareDownloadSucceeded;
		private TextBox textBoxWarning;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconBoxWarning;
		private Zallevia.EditorSDK.Forms.Button buttonStartDownload;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelCurrentFirmwareVersion;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelNewFirmwareVersion;
		private Zallevia.EditorSDK.Forms.Label labelWarningDeviceOn;
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.Label labelMessage;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconboxWarningDeviceOn;
		private PictureBox pictureBoxWait;
		private BackgroundWorker backgroundWorkerDownloadFirmware;
		#endregion

		#region Construction and Destruction

        /// <summary>
        /// Instantiate a Firmware Download Page
        /// </summary>
        /// <remarks>
        /// Do not modify without changing class FirmwareDownloadWizard too !
        /// </remarks>
        public DownloadPage()
		{
			InitializeComponent();

			Banner.Icon = SystemIcons.Exclamation;
			this.iconboxWarningDeviceOn.Icon = SystemIcons.Information;
			iconBoxWarning.Icon = SystemIcons.Warning;

			this.pictureBoxWait.Image = Resources.loadingIcon;
		}
        #endregion

        #region Overrides to Base Methods

        protected override void InitSP()
		{
			HelpInfo.HelpFile = "FirmwareDownloadWizard";

            buttonStartDownload.HelpInfo.Bookmark = "StartDownload";

			// Must be called after all page specific help IDs were initialized,
			// otherwise the page specific id would be overridden by the wizard 
			// with the Wizards HelpID
			base.InitSP();

            // The panels are bound to the variables themselves, so the shown versions are the
            // device's reported version and the version of the firmware file held in the runtime
            // parameters.
            this.readOnlyValuePanelCurrentFirmwareVersion.ValueVarLink = 
                (Zallevia.EditorSDK.Data.Variable)Params.CmmoBase.Device.Information.FirmwareVersion;

            this.readOnlyValuePanelNewFirmwareVersion.ValueVarLink =
				(Zallevia.EditorSDK.Data.Variable)Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareVersion;

			// init translations
			Banner.TitleTranslationKey = Translations.DialogFirmwareDownloadTitle.ID;
			this.Text = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareTitle.ID);
			this.textBoxWarning.Text = Translations.DialogFirmwareWarningDownload.TranslatedMsg;
			this.readOnlyValuePanelCurrentFirmwareVersion.LabelTranslationKey = Translations.DialogFirmwareFirmwareVersionCurrent.ID;
			this.readOnlyValuePanelNewFirmwareVersion.LabelTranslationKey = Translations.DialogFirmwareFirmwareVersionNew.ID;
			this.buttonStartDownload.TranslationKey = Translations.DialogFirmwareDownloadStart.ID;
			this.labelMessage.TranslationKey = Translations.DialogFirmwareDownloadMessage.ID;
			this.labelWarningDeviceOn.TranslationKey = Translations.DialogFirmwareDownloadWarningMessage.ID;

			// This handler is the only place that clears downloadRunning after a start, so without
			// it the page would keep no wizard buttons and a disabled Cancel.
			ServiceProvider.RegCommandHandler("WizardDownloadFirmwareFinished", new CommandEventHandler(WizardDownloadFirmwareFinished));

			this.downloadRunning = false;
			this.firmwareDownloadSucceeded = false;

			UpdateControls();
		}

		protected override void CleanupSP()
		{
			ServiceProvider.UnregCommandHandler("WizardDownloadFirmwareFinished", new CommandEventHandler(WizardDownloadFirmwareFinished));

			base.CleanupSP();
		}
		#endregion

		#region Event Handling
		/// <summary>
		/// Each entry to the page resets both flags, so coming back from another page always starts
		/// idle with only Back enabled.
		/// </summary>
		private void DownloadPage_SetActive(object sender, CancelEventArgs e)
		{
			EnableCancelButton(true);

			SetWizardButtons(WizardButtons.Back);

			this.downloadRunning = false;
			this.firmwareDownloadSucceeded = false;

			UpdateControls();
		}

		private void DownloadPage_WizardBack(object sender, WizardPageEventArgs e)
		{
			e.NewPage = typeof(StartPage).Name;
		}

		/// <summary>
		/// Normally reached through PressButton in the finished handler; the routing depends only
		/// on firmwareDownloadSucceeded, which is still false if no result has arrived.
		/// </summary>
		private void DownloadPage_WizardNext(object sender, WizardPageEventArgs e)
		{
			if (this.firmwareDownloadSucceeded)
			{
                e.NewPage = typeof(DownloadSuccessfulPage).Name;
			}
            else
            {
               e.NewPage = typeof(DownloadFailedPage).Name;
            }

			EnableCancelButton(true);
		}

		#endregion

		#region Command Handling

		/// <summary>
		/// The command can arrive on a non-UI thread, so the handler re-invokes itself on the UI
		/// thread before touching state or controls, and Invoke blocks the sender until that runs.
		/// e.Parameter must be a boxed bool or the cast throws.
		/// </summary>
		private void WizardDownloadFirmwareFinished(string command, CommandEventArgs e)
		{
			// Called in a different thread 
			if (InvokeRequired)
			{
				Invoke(new CommandEventHandler(WizardDownloadFirmwareFinished), new object[] { command, e });
			}
			else
			{
				this.firmwareDownloadSucceeded = (bool)e.Parameter;		

				this.downloadRunning = false;

				SetWizardButtons(WizardButtons.NextFinish);
				// Next is enabled and then pressed at once, so the page leaves for the result page
				// without the user clicking.
				PressButton(WizardButtons.NextFinish);

			}
		}

		#endregion

		#region Helping Methods

		/// <summary>
		/// Maps the running flag to the page state. For example, with downloadRunning true the
		/// wizard buttons become None, Cancel is disabled, the wait image, message and device-on
		/// warning are shown, and the version panels, start button and restore warning are hidden.
		/// </summary>
		private void UpdateControls()
		{
			//Conditional Statement to lock the back and Next Button while Firmware Download is Running
			if (this.downloadRunning)
			{
				SetWizardButtons(WizardButtons.None);

				EnableCancelButton(false);
			}
			else
			{
				SetWizardButtons(WizardButtons.Back);

				EnableCancelButton(true);
			}

			// Activate PictureBox Wait and Warning symbol I of Device when firmware download is Started
			this.pictureBoxWait.Visible = this.downloadRunning;
			this.labelMessage.Visible = this.downloadRunning;

			//Textbox for I of Device
			this.iconboxWarningDeviceOn.Visible = this.downloadRunning;
			this.labelWarningDeviceOn.Visible = this.downloadRunning;

            readOnlyValuePanelCurrentFirmwareVersion.Visible = !downloadRunning;
            readOnlyValuePanelNewFirmwareVersion.Visible = !downloadRunning;

            this.buttonStartDownload.Visible = !downloadRunning;

			//Textbox for ! for restore.
			bool showWarning = CheckForRestore();
			this.iconBoxWarning.Visible = !downloadRunning && showWarning;
			this.textBoxWarning.Visible = !downloadRunning && showWarning;
		}

		/// <summary>
		/// Returns false if either version string is null or empty. Otherwise both are parsed as
		/// Version, and a string the parser rejects makes the constructor throw rather than return
		/// false.
		/// </summary>
		private bool CheckForRestore()
		{
			string currentFirmwareVersionStr = Params.CmmoBase.Device.Information.FirmwareVersion.Value;
			string newFirmwareVersionStr = Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareVersion.Value;

			if (!string.IsNullOrEmpty(currentFirmwareVersionStr)
                &&  !string.IsNullOrEmpty(newFirmwareVersionStr))
			{
				Version currentFirmwareVersion = new Version(currentFirmwareVersionStr);
				Version newFirmwareVersion = new Version(newFirmwareVersionStr);

                // Only Major and Minor are kept, so build and revision never matter. Current
                // "1.2.5" and new "1.1.9" compare as 1.1 < 1.2 and give true, while "1.2.0" and
                // "1.2.9" compare equal and give false.
                Version v1 = new Version(currentFirmwareVersion.Major, currentFirmwareVersion.Minor);
                Version v2 = new Version(newFirmwareVersion.Major, newFirmwareVersion.Minor);

				// Restore of parameters to factory defaults is required if the firmware major or minor version number is decreased
                if (v2.CompareTo(v1) < 0)
                {
                    return true;
                }
			}

			return false;
		}

		#endregion

		#region Component Designer

		private void buttonStartDownload_Click(object sender, EventArgs e)
		{
			// A null or empty path leaves the page idle with nothing started.
			string filePath = StartPage.FirmwareFilePath;

            if (!string.IsNullOrEmpty(filePath))
            {
                this.downloadRunning = true;

                // The controls are locked before RunWorkerAsync so that Back, Next, Cancel and the
                // start button are unavailable while the worker runs.
                UpdateControls();

                //Start Backgroundworker for Firmware Download
                DownloadFirmwareInformation downloadFirmwareInformation = new DownloadFirmwareInformation();
                downloadFirmwareInformation.FilePath = filePath;

                this.backgroundWorkerDownloadFirmware.RunWorkerAsync(downloadFirmwareInformation);
            }
		}

		/// <summary>
		/// Runs on a worker thread and only sends the command. The outcome comes back through the
		/// separate finished command, because no completion handler is attached to the worker.
		/// </summary>
		private void backgroundWorkerDownloadFirmware_DoWork(object sender, DoWorkEventArgs e)
		{
			DownloadFirmwareInformation downloadFirmwareInformation = e.Argument as DownloadFirmwareInformation;

			ServiceProvider.SendCommand("DownloadFirmware", new CommandEventArgs(downloadFirmwareInformation.FilePath));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
			Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
			this.textBoxWarning = new System.Windows.Forms.TextBox();
			this.iconBoxWarning = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
			this.buttonStartDownload = new Zallevia.EditorSDK.Forms.Button();
			this.readOnlyValuePanelCurrentFirmwareVersion = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.readOnlyValuePanelNewFirmwareVersion = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.labelWarningDeviceOn = new Zallevia.EditorSDK.Forms.Label();
			this.labelMessage = new Zallevia.EditorSDK.Forms.Label();
			this.iconboxWarningDeviceOn = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
			this.pictureBoxWait = new System.Windows.Forms.PictureBox();
			this.backgroundWorkerDownloadFirmware = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).BeginInit();
			this.SuspendLayout();
            // 
            // textBoxWarning
            // 
            this.textBoxWarning.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxWarning.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxWarning.Location = new System.Drawing.Point(54, 242);
            this.textBoxWarning.Multiline = true;
            this.textBoxWarning.Name = "textBoxWarning";
            this.textBoxWarning.ReadOnly = true;
            this.textBoxWarning.Size = new System.Drawing.Size(452, 40);
            this.textBoxWarning.TabIndex = 9;
            this.textBoxWarning.TabStop = false;
            // 
            // iconBoxWarning
            // 
            this.iconBoxWarning.Command = null;
            this.iconBoxWarning.Icon = null;
            this.iconBoxWarning.LinkedVar = null;
            this.iconBoxWarning.Location = new System.Drawing.Point(8, 242);
            this.iconBoxWarning.Name = "iconBoxWarning";
            this.iconBoxWarning.Size = new System.Drawing.Size(40, 40);
            this.iconBoxWarning.TabIndex = 8;
            // 
            // buttonStartDownload
            // 
            this.buttonStartDownload.Command = null;
            this.buttonStartDownload.Location = new System.Drawing.Point(351, 134);
            this.buttonStartDownload.MouseDownCommand = null;
            this.buttonStartDownload.MouseUpCommand = null;
            this.buttonStartDownload.Name = "buttonStartDownload";
            this.buttonStartDownload.Size = new System.Drawing.Size(90, 57);
            this.buttonStartDownload.TabIndex = 10;
            this.buttonStartDownload.Text = "Download starten";
            this.buttonStartDownload.UseVisualStyleBackColor = true;
            this.buttonStartDownload.Click += new System.EventHandler(this.buttonStartDownload_Click);
            // 
            // readOnlyValuePanelCurrentFirmwareVersion
            // 
            this.readOnlyValuePanelCurrentFirmwareVersion.Command = null;
            this.readOnlyValuePanelCurrentFirmwareVersion.LabelText = "Aktuelle Firmware-Version:";
            this.readOnlyValuePanelCurrentFirmwareVersion.LabelWidth = 144F;
            this.readOnlyValuePanelCurrentFirmwareVersion.LinkedVar = null;
            this.readOnlyValuePanelCurrentFirmwareVersion.Location = new System.Drawing.Point(54, 134);
            this.readOnlyValuePanelCurrentFirmwareVersion.Name = "readOnlyValuePanelCurrentFirmwareVersion";
            this.readOnlyValuePanelCurrentFirmwareVersion.Size = new System.Drawing.Size(264, 24);
            this.readOnlyValuePanelCurrentFirmwareVersion.TabIndex = 23;
            this.readOnlyValuePanelCurrentFirmwareVersion.UnitText = "";
            this.readOnlyValuePanelCurrentFirmwareVersion.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.readOnlyValuePanelCurrentFirmwareVersion.ValueDisplayFormat = variantFormat1;
            this.readOnlyValuePanelCurrentFirmwareVersion.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelCurrentFirmwareVersion.ValueText = "0,000";
            // 
            // readOnlyValuePanelNewFirmwareVersion
            // 
            this.readOnlyValuePanelNewFirmwareVersion.Command = null;
            this.readOnlyValuePanelNewFirmwareVersion.LabelText = "Neue Firmware-Version:";
            this.readOnlyValuePanelNewFirmwareVersion.LabelWidth = 144F;
            this.readOnlyValuePanelNewFirmwareVersion.LinkedVar = null;
            this.readOnlyValuePanelNewFirmwareVersion.Location = new System.Drawing.Point(54, 167);
            this.readOnlyValuePanelNewFirmwareVersion.Name = "readOnlyValuePanelNewFirmwareVersion";
            this.readOnlyValuePanelNewFirmwareVersion.Size = new System.Drawing.Size(264, 24);
            this.readOnlyValuePanelNewFirmwareVersion.TabIndex = 24;
            this.readOnlyValuePanelNewFirmwareVersion.UnitText = "";
            this.readOnlyValuePanelNewFirmwareVersion.UnitWidth = 0F;
            variantFormat2.ReadOnly = false;
            this.readOnlyValuePanelNewFirmwareVersion.ValueDisplayFormat = variantFormat2;
            this.readOnlyValuePanelNewFirmwareVersion.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelNewFirmwareVersion.ValueText = "0,000";
            // 
            // labelWarningDeviceOn
            // 
            this.labelWarningDeviceOn.AutoSize = true;
            this.labelWarningDeviceOn.DisplayFormat.ReadOnly = false;
            this.labelWarningDeviceOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarningDeviceOn.ForeColor = System.Drawing.Color.Red;
            this.labelWarningDeviceOn.Location = new System.Drawing.Point(51, 253);
            this.labelWarningDeviceOn.Name = "labelWarningDeviceOn";
            this.labelWarningDeviceOn.Size = new System.Drawing.Size(441, 16);
            this.labelWarningDeviceOn.TabIndex = 25;
            this.labelWarningDeviceOn.Text = "Achtung! Das Gerät während des Downloads nicht ausschalten!";
            this.labelWarningDeviceOn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelWarningDeviceOn.TextVarLink = null;
            this.labelWarningDeviceOn.TextWrap = true;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.DisplayFormat.ReadOnly = false;
            this.labelMessage.Location = new System.Drawing.Point(54, 154);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(254, 13);
            this.labelMessage.TabIndex = 26;
            this.labelMessage.Text = "Die Firmware V 1.01 wird auf das Gerät übertragen...";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelMessage.TextVarLink = null;
            // 
            // iconboxWarningDeviceOn
            // 
            this.iconboxWarningDeviceOn.Command = null;
            this.iconboxWarningDeviceOn.Icon = null;
            this.iconboxWarningDeviceOn.LinkedVar = null;
            this.iconboxWarningDeviceOn.Location = new System.Drawing.Point(8, 242);
            this.iconboxWarningDeviceOn.Name = "iconboxWarningDeviceOn";
            this.iconboxWarningDeviceOn.Size = new System.Drawing.Size(40, 40);
            this.iconboxWarningDeviceOn.TabIndex = 27;
            // 
            // pictureBoxWait
            // 
            this.pictureBoxWait.Location = new System.Drawing.Point(351, 154);
            this.pictureBoxWait.Name = "pictureBoxWait";
            this.pictureBoxWait.Size = new System.Drawing.Size(90, 17);
            this.pictureBoxWait.TabIndex = 28;
            this.pictureBoxWait.TabStop = false;
            // 
            // backgroundWorkerDownloadFirmware
            // 
            this.backgroundWorkerDownloadFirmware.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDownloadFirmware_DoWork);
            // 
            // DownloadPage
            // 
            this.Controls.Add(this.pictureBoxWait);
            this.Controls.Add(this.iconboxWarningDeviceOn);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelWarningDeviceOn);
            this.Controls.Add(this.readOnlyValuePanelNewFirmwareVersion);
            this.Controls.Add(this.readOnlyValuePanelCurrentFirmwareVersion);
            this.Controls.Add(this.buttonStartDownload);
            this.Controls.Add(this.textBoxWarning);
            this.Controls.Add(this.iconBoxWarning);
            this.Name = "DownloadPage";
            this.Size = new System.Drawing.Size(520, 296);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.DownloadPage_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.DownloadPage_SetActive);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.DownloadPage_WizardNext);
            this.Controls.SetChildIndex(this.iconBoxWarning, 0);
            this.Controls.SetChildIndex(this.textBoxWarning, 0);
            this.Controls.SetChildIndex(this.buttonStartDownload, 0);
            this.Controls.SetChildIndex(this.readOnlyValuePanelCurrentFirmwareVersion, 0);
            this.Controls.SetChildIndex(this.readOnlyValuePanelNewFirmwareVersion, 0);
            this.Controls.SetChildIndex(this.labelWarningDeviceOn, 0);
            this.Controls.SetChildIndex(this.labelMessage, 0);
            this.Controls.SetChildIndex(this.iconboxWarningDeviceOn, 0);
            this.Controls.SetChildIndex(this.pictureBoxWait, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
    #region DownloadFirmwareInformation

    /// <summary>
    /// Carries the file path from the click handler to the worker through RunWorkerAsync's
    /// argument.
    /// </summary>
    class DownloadFirmwareInformation
    {
        #region Properties

        public string FilePath { get; set; }

        #endregion

    }
    #endregion

}
