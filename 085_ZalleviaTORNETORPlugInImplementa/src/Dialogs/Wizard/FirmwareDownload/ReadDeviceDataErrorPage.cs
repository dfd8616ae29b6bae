/*
 * Error page shown when reading device data fails. Each activation disables all wizard buttons,
 * clears both flags and unticks the box. It then builds the message from the runtime Message
 * parameter plus the translated error text, and shows the no-firmware check box only if that
 * message starts with the translated box label. Retry sets its flag and presses Next to return to
 * ReadDeviceDataPage. Ticking the box writes DeviceWithoutFirmware into the runtime parameters and
 * enables Next toward NoCompatibilityCheckPage. Params and Translations fetch through
 * ServiceProvider on every access.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication.Parameters;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload
{
    #region Class ReadDeviceDataErrorPage

    public partial class ReadDeviceDataErrorPage : FirmwareDownloadWizardPage
    {
		#region Constructor

        public ReadDeviceDataErrorPage()
        {
            InitializeComponent();        
       		// The visibility of the check box set here is replaced on every activation by the
       		// prefix test in SetActive.
       		Banner.Icon = SystemIcons.Error;      		
			messageControl.ButtonRetryVisible = true;
            messageControl.CheckBoxNoFirmwareVisible = true;
			HelpInfo.HelpFile = "FirmwareDownloadWizard";
		}
		
		#endregion
		#region EditorSDK

		protected override void InitSP()
		{
			base.InitSP();
			Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerReadDeviceDataError.ID;
			// SetActive also writes MessageText directly on each activation.
			messageControl.MessageTranslationKey = Translations.FirmwareDownloadWizardReadDeviceDataErrorText.ID;
			Text = this.ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);
		}
		
		#region Task-Implementation
		
		private void FirmwareDownloadStartPage_SetActive(object sender, CancelEventArgs e)
		{
            // No button is offered until the user either retries or ticks the no-firmware box.
            SetWizardButtons(WizardButtons.None);
			messageControl.CheckBoxNoFirmwareChecked = false;
			_retryClicked = false;
			_noFirmwareClicked = false;        	
			string message = Params.Runtime.Device.FirmwareDownload.Message.Value;

            // When a message from the firmware download wizard starts with "Device without firmware", show the check box "Device without firmware".
            string deviceWithoutFirmware = this.ServiceProvider.TransTable.Translate(Translations.FirmwareWizardMessageControlCheckBoxNoFirmware.ID);
            // StartsWith with a plain string uses a culture-sensitive comparison, and the label is
            // translated, so the prefix test follows the current translation table.
            messageControl.CheckBoxNoFirmwareVisible = message.StartsWith(deviceWithoutFirmware);
          
            // For example, a Message of "X" gives "X", a blank line, then the error text; an empty
            // Message gives only the error text.
            if (message == string.Empty)
			{
				messageControl.MessageText = this.ServiceProvider.TransTable.Translate(Translations.FirmwareDownloadWizardReadDeviceDataErrorText.ID);
			}
			else
			{
				messageControl.MessageText = message + Environment.NewLine + Environment.NewLine + this.ServiceProvider.TransTable.Translate(Translations.FirmwareDownloadWizardReadDeviceDataErrorText.ID);
			}

		}

		#endregion
		#endregion

		#region private Properties

		/// <summary>
		/// Each access calls ParamsAccessor again; nothing is cached on the page.
		/// </summary>
		private ICMMXBaseVarsT Params
		{
			get
			{
				return ParamsAccessor.GetParams(this.ServiceProvider);
			}
		}

		private CMMXBaseTranslationTable Translations
		{
			get
			{
				return TranslationsAccessor.GetTranslations(this.ServiceProvider);
			}
		}

		#endregion

		#region private Member

		/// <summary>
		/// Both flags are cleared on every activation and read only by
		/// ReadDeviceDataErrorPage_WizardNext.
		/// </summary>
		private bool _retryClicked;
		private bool _noFirmwareClicked;

		#endregion

        #region Eventhandler

		private void MessageControl_RetryButtonClick()
		{
			_retryClicked = true;
            // Next is enabled and pressed straight away, so _retryClicked is already set when
            // WizardNext picks ReadDeviceDataPage.
            messageControl.CheckBoxNoFirmwareVisible = true;
            SetWizardButtons(WizardButtons.Next);
            PressButton(WizardButtons.Next); 
		}

        private void MessageControl_NoFirmware(bool isChecked)
        {
            if (isChecked)
            {
                _noFirmwareClicked = true;
				// The choice is stored in the runtime parameters as well as in the page flag, so
				// it outlives this page; unticking writes false back.
				Params.Runtime.Device.FirmwareDownload.DeviceWithoutFirmware.Value = true;
                SetWizardButtons(WizardButtons.Next);
            }
            else
            {
                _noFirmwareClicked = false;
                Params.Runtime.Device.FirmwareDownload.DeviceWithoutFirmware.Value = false;
                // Unticking returns the buttons to None, the same state as on activation.
                SetWizardButtons(WizardButtons.None);
            }
        }

        /// <summary>
        /// If both flags are set, the retry target wins. If neither flag is set, NewPage is left
        /// unchanged.
        /// </summary>
        private void ReadDeviceDataErrorPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (_retryClicked)
            {
                e.NewPage = typeof(ReadDeviceDataPage).Name;
            }
            else if (_noFirmwareClicked)
            {
                e.NewPage = typeof(NoCompatibilityCheckPage).Name;
            }
        }
		#endregion
    }

    #endregion
}
