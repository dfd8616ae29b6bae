using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Zallevia.Common.Messaging;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.ParameterEdit;
using Zallevia.TORNETOR.Interfaces;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication.CMMPPARProtocol.SDO;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInBase.Drives.EditorSDKExtensions.Events;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.Wizard.FirmwareDownload;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.FirmwareManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
	/// <summary>
	/// This class represents the third page of the internal firmware download wizard. It displays
	/// the data from the device or the operator mode and offers the operator the possibility
	/// to select an available firmware file.
	/// </summary>
	public class ShowAvailableFirmwarePage : CmmpAsFirmwareDownloadWizardPage
	{

		#region GUI-Controls

		private FirmwareDownloadWizardSelectionControl selectionControl;

		#endregion Gui-Controls

		#region Members

		/// <summary>
		/// Holds the currently selected header.
		/// </summary>
		private FirmwareHeader header;


		/// <summary>
		/// Holds an instance of an open file dialog for raw data.
		/// </summary>
		private OpenFileDialog openFileDialog;

		// Required designer variable.
		private System.ComponentModel.Container components = null;

		#endregion Members

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public ShowAvailableFirmwarePage() : base()
		{
			// Required designer support.
			InitializeComponent();

			// Adding CMMP-AS specific firmware download header list control
			selectionControl.FirmwareDownloadHeaderListControl = new CmmpAsFirmwareDownloadHeaderListControl();
			// The handler is wired again here because the header list control is swapped for the
			// CMMP-AS one after InitializeComponent.
			selectionControl.FirmwareDownloadHeaderListControl.SelectedFirmwareHeaderChanged +=
				new SelectedFirmwareHeaderChangedHandler(this.selectionControl_SelectedFirmwareChanged);

			selectionControl.RawDataClicked +=
				new RawDataClickedHandler(this.selectionControl_RawDataClicked);

			selectionControl.RawDataButtonVisible = true;
			
			// Icon
			Banner.Icon = (Icon) SystemIcons.Information;

			// Initializing open file dialog for firmware with raw data
			openFileDialog.Filter =
				"CMMP-AS Firmware (*.mot)| *.mot";
		}
		#endregion Constructors

		#region Clean-up code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Clean-up code


		#region Windows Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.selectionControl = new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardSelectionControl();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// selectionControl
			// 
			this.selectionControl.Command = null;
			this.selectionControl.HelpInfo.HelpFile = "FirmwareWizardSelectionControl";
			this.selectionControl.LinkedVar = null;
			this.selectionControl.Location = new System.Drawing.Point(0, 68);
			this.selectionControl.Name = "selectionControl";
			this.selectionControl.Size = new System.Drawing.Size(520, 228);
			this.selectionControl.TabIndex = 1;
			this.selectionControl.SelectedFirmwareChanged += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.SelectedFirmwareHeaderChangedHandler(this.selectionControl_SelectedFirmwareChanged);
			// 
			// ShowAvailableFirmwarePage
			// 
			this.Controls.Add(this.selectionControl);
			this.Name = "ShowAvailableFirmwarePage";
			this.Size = new System.Drawing.Size(520, 296);
			this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ShowAvailableFirmwarePage_WizardNext);
			this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ShowAvailableFirmwarePage_WizardBack);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.ShowAvailableFirmwarePage_SetActive);
			this.Controls.SetChildIndex(this.selectionControl, 0);
			this.ResumeLayout(false);
		}
		#endregion

		#region Service Provider methods

		/// <summary>
		/// Register for events.
		/// </summary>
		protected override void InitSP()
		{
			selectionControl.HelpInfo.Bookmark = "FirmwareHeaderList";
			HelpInfo.HelpFile = "FirmwareDownloadWizard";
			selectionControl.HelpFile = HelpInfo.HelpFile;

			base.InitSP();
			
			Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerAvailableFirmwareEmptyList.ID;

			Text = base.ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);
		}

		#endregion Service Provider methods

		#region Event handling

		/// <summary>
		/// Called if the page becomes visible. Updates the FirmwareFilter for the HeaderList and
		/// enables the cancel button.
		/// </summary>
		private void ShowAvailableFirmwarePage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// set identification information of the firmware file selection control
			// (controller name (e.g. CMMP-AS or CMAX-M3), firmware version and
			// hardware version)
			if (Params.Runtime.Device.FirmwareDownload.DeviceWithoutFirmware.Value ||
				Params.Runtime.Device.FirmwareDownload.ServiceMode.Value)
			{
				selectionControl.DeviceName = Params.Runtime.Device.Data.ExpectedManufacturer.Value;
				selectionControl.FirmwareVersion = 
					base.ServiceProvider.TransTable.Translate(
						Translations.FirmwareDownloadWizardUnknownFirmware.ID);
				selectionControl.HardwareVersion = 
					base.ServiceProvider.TransTable.Translate(
						Translations.FirmwareDownloadWizardUnknownFirmware.ID);
				Params.Runtime.Device.FirmwareDownload.ActualVersion.Value = 
					base.ServiceProvider.TransTable.Translate(
						Translations.FirmwareDownloadWizardUnknownFirmware.ID);
				Params.Runtime.Device.FirmwareDownload.NewVersion.Value = 
					base.ServiceProvider.TransTable.Translate(
						Translations.FirmwareDownloadWizardUnknownFirmware.ID);
				selectionControl.FirmwareFilter = FirmwareFilter.Empty;
			}
			else
			{
				selectionControl.DeviceName = Params.Runtime.Device.Data.Manufacturer.Value;
				selectionControl.FirmwareVersion = Params.Runtime.Device.Data.FirmwareVersionText.Value;
				selectionControl.HardwareVersion = Params.Runtime.Device.Data.HardwareVersionText.Value;
				Params.Runtime.Device.FirmwareDownload.ActualVersion.Value = Params.Runtime.Device.Data.FirmwareVersionText.Value;
				Params.Runtime.Device.FirmwareDownload.NewVersion.Value = base.ServiceProvider.TransTable.Translate(Translations.FirmwareDownloadWizardUnknownFirmware.ID);

				// Controller type 16 is the default, and 20 is used for M3 controllers. The value
				// picks which firmware files the list shows.
				int controllerType = 16;
				if (CmmpAsLogic.IsM3Controller(Params.Runtime.Device.Data.Manufacturer.Value))
				{
					controllerType = 20;
				}
				selectionControl.FirmwareFilter = new FirmwareFilter(controllerType);
			}

			//reset variables
			Params.Runtime.Device.FirmwareDownload.RawDataFile.Value = "";
			Params.Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value = "";


			UpdateBannerText();
			UpdateWizardButtons();
			EnableCancelButton(true);
		}

		/// <summary>
		/// Called if the operator clicks on the Back button.
		/// </summary>
		private void ShowAvailableFirmwarePage_WizardBack(object sender, Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventArgs e)
		{
			e.NewPage = typeof(Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.Wizard.FirmwareDownload.ReadDeviceDataPage).Name;
		}

		/// <summary>
		/// Moves the wizard to the next page, if one is defined during the download process.
		/// </summary>
		private void ShowAvailableFirmwarePage_WizardNext(object sender, Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventArgs e)
		{
			string newVersion;

			// A raw file takes priority over a selected list entry. Its file name becomes the new
			// version, and no header is stored.
			if (Params.Runtime.Device.FirmwareDownload.RawDataFile.Value != "")
			{
				Params.Runtime.Device.FirmwareDownload.NewVersion.Value = Params.Runtime.Device.FirmwareDownload.RawDataFile.Value;
				// if a raw data file is chosen, the header becomes null
				header = null;
			}
			else if (Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value != "")
			{
				if (header != null)
				{
					try
					{
						newVersion = GetFirmwareVersion();
					}
					catch (ArgumentException)
					{
						newVersion = "";
					}
					if (newVersion == "")
					{
						// An empty version means the header didn't match the version-1.0 type, so
						// the page stays where it is.
						e.Cancel = true;
					}
					else
					{
						Params.Runtime.Device.FirmwareDownload.NewVersion.Value = "V" + newVersion;
					}
				}
				else
				{
					// in this case we should cancel, because it means that
					// there is no file selected
					e.Cancel = true;
				}
			}
			else
			{
				// if nothing of both files is selected, we should not go to the next page
				e.Cancel = true;
			}

			if (!e.Cancel)
			{
				// If the version already downloaded, warn
				string actualVersion = "V" + Params.Runtime.Device.FirmwareDownload.ActualVersion.Value;
				newVersion = Params.Runtime.Device.FirmwareDownload.NewVersion.Value;

				// This compare is case-sensitive, so a raw file name only counts as a match if it
				// spells the version exactly.
				if (0 == String.Compare(actualVersion, newVersion))
				{
					// It is the same firmware version
					string strMsg = Translations.FirmwareDownloadWizardFirmwareAlreadyLoaded.TranslatedMsg;
					string strTitle = Translations.FirmwareDownloadWizardFirmwareAlreadyLoadedTitle.TranslatedMsg;
					// Setting NewPage to this page keeps the wizard here after the warning, so the
					// operator can pick a different file.
					e.NewPage = this.Name;
					MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK,	MessageBoxIcon.Hand);
				}
				else
				{
					// we must save the firmware header
					((CmmpAsDataManager) ServiceProvider).FirmwareHeader = header;
					e.NewPage = typeof(Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.WarningPage).Name;
				}
			}
		}

		/// <summary>
		/// Called if the operator selects another valid firmware. Sets the filepath of the
		/// choosen firmware in the runtime parameters.
		/// </summary>
		/// <param name="selectedHeader"></param>
		private void selectionControl_SelectedFirmwareChanged(FirmwareHeader selectedHeader)
		{
			// Check if a valid firmware file is selected
			header = selectedHeader;
			if (header != null)
			{
				Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value = header.FilePath;
				// Choosing a list entry clears any raw file; otherwise the raw file would still
				// win in WizardNext.
				Params.Runtime.Device.FirmwareDownload.RawDataFile.Value = "";
				Params.Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value = "";
			
				string newVersion;
				try
				{
					newVersion = GetFirmwareVersion();
				}
				catch (ArgumentException)
				{
					newVersion = "";
				}
				if (newVersion != "")
				{
					Params.Runtime.Device.FirmwareDownload.NewVersion.Value = "V" + newVersion;
				}
			}
			else
			{
				Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value = "";
			}

			// Update other GUI elements
			UpdateWizardButtons();

			UpdateBannerText();
		}

		/// <summary>
		/// Called if the operator selects new raw data file for firmware download.
		/// </summary>
		private void selectionControl_RawDataClicked()
		{
			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				FileInfo rawDataFileInfo=new FileInfo(openFileDialog.FileName);

				// Only the file name is kept in RawDataFile, which is used for display and as the
				// version; the full path is stored separately for the download.
				Params.Runtime.Device.FirmwareDownload.RawDataFile.Value = rawDataFileInfo.Name;
				Params.Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value = rawDataFileInfo.FullName;
				//unselect item from firmwareHeaderList
				selectionControl.FirmwareDownloadHeaderListControl.DeselectAllItems();
			}
			else
			{
				//reset previous values
				Params.Runtime.Device.FirmwareDownload.RawDataFile.Value = "";
				Params.Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value = "";
			}
			UpdateBannerText();
			UpdateWizardButtons();
		}

		#endregion Event handling

		#region Private members

		/// <summary>
		/// Sets the text of the banner control, according to the selected firmware file.
		/// </summary>
		private void UpdateBannerText()
		{
			Banner.TextWrap = true;
			
			// The banner priority matches WizardNext: a raw file first, then a list selection,
			// then whether the list has any entries.
			if (Params.Runtime.Device.FirmwareDownload.RawDataFile.Value != "")
			{
				Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerAvailableFirmwareRawDataFile.ID;
			}
			else if (Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value != "")
			{
				Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerAvailableFirmwareFirmware.ID;
			}
			else if (selectionControl.HeaderCount > 0)
			{
				Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerAvailableFirmwareNonemptyList.ID;
			}
			else
			{
				Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerAvailableFirmwareEmptyList.ID;
			}
		}

		/// <summary>
		/// Updates the GUI wizard buttons.
		/// </summary>
		private void UpdateWizardButtons()
		{
			// set appropriate wizard buttons
			if (Params.Runtime.Device.FirmwareDownload.RawDataFile.Value != "" ||
				Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value != ""	)
			{
				SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
			}
			else
			{
				SetWizardButtons(WizardButtons.Back);
			}
		}

		/// <summary>
		/// Returns a string containing the firmware version of the header.
		/// </summary>		
		/// <returns>The version of the firmware.</returns> 
		private string GetFirmwareVersion()
		{
			string newVersion = "";

			// Determine type of header
			switch (header.HeaderVersion)
			{
				case 0x00010000:
					CmmpAsFirmwareHeader100 headerVersion100 = header as CmmpAsFirmwareHeader100;
					if (headerVersion100 != null)
					{
						newVersion = headerVersion100.FirmwareVersion;
					}
					break;
				default:
					throw new ArgumentException(
						base.ServiceProvider.TransTable.Translate(
							Translations.FirmwareDownloadWizardUnknownHeaderVersion.ID) + 
						" (" + header.HeaderVersion.ToString() + ")");
			}
			return newVersion;
		}

		#endregion Private members
	}
}
