using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.Wizard.FirmwareDownload
{
	/// <summary>
	/// This page represents the second page of the new internal firmware Download wizard.
	/// It gives the operator the information about the fact that the device data is
	/// read. He has to wait for the read operation to finish. No other control elements
	/// are visible to the operator.
	/// </summary>
	public class ReadDeviceDataPage : CmmpAsFirmwareDownloadWizardPage
	{
		#region GUI-Controls

		private FirmwareDownloadWizardWaitControl waitControl;

		#endregion Gui-Controls

		#region Members

		/// <summary>
		/// Holds the thread, which reads the device data.
		/// </summary>
		private Thread readDeviceDataThread;

		#endregion Members

		#region Constructors

		/// <summary>
		/// Constructor of the class.
		/// </summary>
		public ReadDeviceDataPage()
			: base()
		{
			InitializeComponent();

			// Icon
			Banner.Icon = (Icon) SystemIcons.Information;
		}

		#endregion Constructors

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.waitControl = new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardWaitControl();
			this.SuspendLayout();
			// 
			// waitControl
			// 
			this.waitControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.waitControl.Command = null;
			this.waitControl.LinkedVar = null;
			this.waitControl.Location = new System.Drawing.Point(0, 68);
			this.waitControl.Name = "waitControl";
			this.waitControl.Size = new System.Drawing.Size(520, 228);
			this.waitControl.TabIndex = 1;
			// 
			// ReadDeviceDataPage
			// 
			this.Controls.Add(this.waitControl);
			this.Name = "ReadDeviceDataPage";
			this.Size = new System.Drawing.Size(520, 296);
			this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ReadDeviceDataPage_WizardNext);
			this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ReadDeviceDataPage_WizardBack);
			this.QueryCancel += new System.ComponentModel.CancelEventHandler(this.ReadDeviceDataPage_QueryCancel);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.FirmwareDownloadStartPage_SetActive);
			this.Controls.SetChildIndex(this.waitControl, 0);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Service provider methods

		/// <summary>
		/// Registers command events and initializes GUI elements of the page.
		/// </summary>
		protected override void InitSP()
		{
			HelpInfo.HelpFile = "FirmwareDownloadWizard";
			waitControl.HelpFile = HelpInfo.HelpFile;
			base.InitSP();

			// register command handlers
			ServiceProvider.RegCommandHandler(Commands.ReadDeviceDataCompleted,
				new CommandEventHandler(ReadDeviceDataCompleted));

			// set text of title bar and banner control
			Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerWait.ID;

			// set message control text
			waitControl.MessageTranslationKey = Translations.FirmwareDownloadWizardWaitForDeviceDataText.ID;
			Text = base.ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);
		}

		/// <summary>
		/// Unregisters all previously registered command handlers.
		/// </summary>
		protected override void CleanupSP()
		{
			ServiceProvider.UnregCommandHandler(Commands.ReadDeviceDataCompleted,
				new CommandEventHandler(ReadDeviceDataCompleted));
			base.CleanupSP();
		}

		#endregion Service provider methods

		#region Event and command handling

		/// <summary>
		/// Hides all control and wizard buttons. Starts a thread, which reads
		/// the identification and checks for compatibility. comes to rest until an command is received.
		/// </summary>
		private void FirmwareDownloadStartPage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// All buttons are hidden while the read runs; NextStep brings back Next and Back when
			// the completed command arrives.
			SetWizardButtons(WizardButtons.None);

			// The comm manager is taken offline before the read starts, and the ReadDeviceData
			// command is sent from the worker thread.
			if (((CmmpAsCommManager)((CmmpAsDataManager) ServiceProvider).Plugin.CommManager).IsOnline())
			{
				((CmmpAsCommManager)((CmmpAsDataManager) ServiceProvider).Plugin.CommManager).GoOffline();
			}

			// The page has no reference to an earlier thread, so each activation starts a new one.
			readDeviceDataThread = new Thread(new ThreadStart(ReadDeviceData));
			readDeviceDataThread.Name = "ReadDeviceDataThread";
			// As a background thread it can't keep the process running if the wizard closes while
			// the read is still going.
			readDeviceDataThread.IsBackground = true;
			readDeviceDataThread.Start();
		}

		/// <summary>
		/// Called if the operator clicks on the Cancel button.
		/// </summary>
		private void ReadDeviceDataPage_QueryCancel(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// stop thread if executing
			if(readDeviceDataThread != null)			
			{
				// Abort raises ThreadAbortException in the worker, and ReadDeviceData catches and
				// resets it.
				readDeviceDataThread.Abort();
			}
		}

		/// <summary>
		/// Called if the operator clicks on the Back button.
		/// </summary>
		private void ReadDeviceDataPage_WizardBack(object sender, Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventArgs e)
		{
			// stop thread if executing
			if(readDeviceDataThread != null)			
			{
				readDeviceDataThread.Abort();
			}
			e.NewPage = typeof(Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.StartPage).Name;
		}

		/// <summary>
		/// Called if the operator clicks on the Next button.
		/// </summary>
		private void ReadDeviceDataPage_WizardNext(object sender, Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventArgs e)
		{
			// The Success flag decides the route, so it must be set by the read before the
			// completed command triggers Next.
			if (Params.Runtime.Device.FirmwareDownload.Success.Value)
			{
				e.NewPage = typeof(ShowAvailableFirmwarePage).Name;
			}
			else
			{
				e.NewPage = typeof(Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.ReadDeviceDataErrorPage).Name;
			}
		}

		/// <summary>
		/// This method is called by a thread which gets the identification and checks for compatibility.
		/// </summary>
		private void ReadDeviceData()
		{
			try
			{
				ServiceProvider.SendCommand(Commands.ReadDeviceData, null);
			}
			catch (ThreadAbortException)
			{
				// treat an exception caused by an abort() call
				Thread.ResetAbort();
			}
		}

		/// <summary>
		/// This method is called by the service provider if reading the device
		/// data is completed.
		/// </summary>
		/// <param name="command">The command id.</param>
		/// <param name="e">The command event args.</param>
		private void ReadDeviceDataCompleted(string command, CommandEventArgs e)
		{
			// The completed command may come in on the worker thread, so the page is only touched
			// on the UI thread through BeginInvoke.
			if (InvokeRequired)
			{
				CommandEventHandler cb = new CommandEventHandler(NextStep);
				this.BeginInvoke(cb, new object[] { command, e });
			}
			else
			{
				NextStep(command, e);
			}
		}

		/// <summary>
		/// This method steps to the next wizard page if the commnication loop
		/// is done.
		/// </summary>
		/// <param name="command">The command id.</param>
		/// <param name="e">The command event args.</param>
		private void NextStep(string command, CommandEventArgs e)
		{
			// Next must be enabled before PressButton, so the wizard moves on without the operator
			// clicking.
			SetWizardButtons(WizardButtons.Next | WizardButtons.Back);
			PressButton(WizardButtons.Next);	
		}

		#endregion
	}
}
