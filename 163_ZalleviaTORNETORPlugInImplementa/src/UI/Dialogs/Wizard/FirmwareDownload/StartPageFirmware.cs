/*
 * Drives the first page of a firmware download wizard: the user picks a firmware file, a firmware
 * file manager reads its information, and the results are written into the runtime firmware-file
 * parameters that the read-only panels are bound to. The chosen path lives in a static property,
 * so SetActive can decide from it alone whether Next is offered, and WizardNext always moves on to
 * the download page. After every import attempt, whether it succeeded or failed, the panels are
 * rebound and a warning is shown or hidden by comparing the file's minimum plugin version with the
 * configured plugin version.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs.Wizard.FirmwareDownload
{
    public partial class StartPage : CmmoBaseFirmwareDownloadWizardPage
    {
        /// <summary>
        /// Static, so the value is shared by every StartPage instance; an empty or null value means
        /// no file has been chosen, and the constructor resets it, so creating a new page discards
        /// any earlier selection.
        /// </summary>
        public static string FirmwareFilePath {get; set;}
        /// <summary>
        /// Initializes a new instance of the <see cref="StartPage"/> class.
        /// </summary>
        public StartPage()
        {

            InitializeComponent();
            Banner.Icon = SystemIcons.Information;
            iconboxWarningTornetorVersion.Icon = SystemIcons.Warning;
            FirmwareFilePath = "";
        }

        /// <summary>
        /// Help bookmarks are assigned before base.InitSP, while the parameter reset, the panel
        /// bindings and the translations are applied after it.
        /// </summary>
        protected override void InitSP()
        {
            // Assign HelpInfo
            HelpInfo.HelpFile = @"FirmwareDownloadWizard";

            textBoxFilePath.HelpInfo.Bookmark = "FirmwareFilePath";
            buttonLoadFirmwareFile.HelpInfo.Bookmark = "LoadFirmwareFile";
            readOnlyValuePanelFirmwareFileVersion.HelpInfo.Bookmark = "FirmwareFileVersion";
            readOnlyValuePanelFirmwareFileCreationDate.HelpInfo.Bookmark = "FirmwareFileCreation";

            base.InitSP();

            // Initialize start values.
            Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareVersion.Value = string.Empty;
            // Both values start empty so the panels show nothing until a file has been loaded
            // successfully.
            Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareCreationDate.Value = string.Empty;
            readOnlyValuePanelFirmwareFileVersion.ValueVarLink = Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareVersion;
            readOnlyValuePanelFirmwareFileCreationDate.ValueVarLink = Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareCreationDate;


            // Set translations
            Banner.TitleTranslationKey = Translations.DialogFirmwareFirmwareFileLoad.ID;
            // Unlike the controls below, which receive translation keys, the page text and the
            // warning text are set to strings already translated at this moment.
            Text = this.ServiceProvider.TransTable.Translate(Translations.DialogFirmwareTitle.ID);

            labelFilePath.TranslationKey = Translations.DialogFirmwareLoadText.ID;
            buttonLoadFirmwareFile.TranslationKey = Translations.DialogFirmwareSearch.ID;
            groupBoxFileInformation.TranslationKey = Translations.DialogFirmwareFileInformation.ID;
            readOnlyValuePanelFirmwareFileVersion.LabelTranslationKey = Translations.DialogFirmwareFileInformationFirmwareVersion.ID;
            readOnlyValuePanelFirmwareFileCreationDate.LabelTranslationKey = Translations.DialogFirmwareFileInformationFirmwareCreationDate.ID;
            textBoxWarningTornetorVersion.Text = Translations.DialogFirmwareVersionConflict.TranslatedMsg;
        }

        /// <summary>
        /// Runs whenever the page becomes active, so returning to it keeps Next available as long
        /// as a file path is still stored; with no path, WizardButtons.None is passed.
        /// </summary>
        private void StartPage_SetActive(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(FirmwareFilePath))
            {
                SetWizardButtons(WizardButtons.None);
            }
            else
            {
                SetWizardButtons(WizardButtons.Next);
            }
        }

        private void StartPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            // The next page is identified by the type name of DownloadPage, not by an instance.
            e.NewPage = typeof(DownloadPage).Name;
        }

        /// <summary>
        /// Updates the file info.
        /// </summary>
        private void UpdateFileInfo()
        {
            // Reassigns the same links as InitSP after an import has changed the underlying
            // values.
            readOnlyValuePanelFirmwareFileVersion.ValueVarLink = Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareVersion;
            readOnlyValuePanelFirmwareFileCreationDate.ValueVarLink = Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareCreationDate;
        }

        /// <summary>
        /// Updates the version information.
        /// </summary>
        private void UpdateVersionInfo()
        {
            // TORNETOR version is newer required
            Version pluginVersion = new Version(Params.CmmoBase.Plugin.Configuration.Version.Major.Value,
                                                Params.CmmoBase.Plugin.Configuration.Version.Minor.Value,
                                                Params.CmmoBase.Plugin.Configuration.Version.Patch.Value,
                                                Params.CmmoBase.Plugin.Configuration.Version.Build.Value);


            // An empty minimum version skips the comparison and hides the warning; this is also
            // the state after a failed import, because the catch block clears MinPluginVersion.
            if (!string.IsNullOrEmpty(Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.MinPluginVersion.Value))
            {
                // The stored string must be one that Version can parse, with two to four
                // dot-separated numeric parts such as 2.1 or 2.1.0.3.
                Version requiredVersion = new Version(Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.MinPluginVersion.Value);
                if (requiredVersion.CompareTo(pluginVersion)==1)
                {
                    iconboxWarningTornetorVersion.Visible = true;
                    textBoxWarningTornetorVersion.Visible = true;
                }
                else
                {
                    iconboxWarningTornetorVersion.Visible = false;
                    textBoxWarningTornetorVersion.Visible = false;
                }
            }
            else
            {
                iconboxWarningTornetorVersion.Visible = false;
                textBoxWarningTornetorVersion.Visible = false;
            }
        }


        /// <summary>
        /// Handles the Click event of the buttonImport control.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the path, the parameters, the buttons and the warning
            // unchanged.
            if (openFileDialogFirmwareFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Read firmware file info
                    ZalleviaFirmwareFileManager firmwareFileManager = new ZalleviaFirmwareFileManager(this.ServiceProvider);
                    // Load runs before anything is stored, so if it throws, no path or parameter
                    // from this file is written before the catch block clears them all.
                    FirmwareInformationResult result = firmwareFileManager.Load(openFileDialogFirmwareFile.FileName);

                    // Save path of firmware file
                    textBoxFilePath.Text = FirmwareFilePath = openFileDialogFirmwareFile.FileName;

                    // Save file infos in result
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareVersion.Value = result.FirmwareVersion;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareCreationDate.Value = result.FirmwareCreationDate;
                    // Numeric values are converted with the invariant culture, so the stored text
                    // does not depend on the user's regional settings.
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.DevicePartNumber.Value = result.DevicePartNumber.ToString(CultureInfo.InvariantCulture);
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.MinPluginVersion.Value = result.MinPluginVersion;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.CircuitBoardPartNumber.Value = result.CircuitBoardPartNumber.ToString(CultureInfo.InvariantCulture);
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.CircuitBoardFCCMin.Value = result.CircuitBoardFCCMin.ToString(CultureInfo.InvariantCulture);
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.CircuitBoardFCCMax.Value = result.CircuitBoardFCCMax.ToString(CultureInfo.InvariantCulture);
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.BusProtocol.Value = result.BusProtocol.ToString(CultureInfo.InvariantCulture);
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.PowerCircuitBoardPartNumber.Value = result.PowerCircuitBoardPartNumber.ToString(CultureInfo.InvariantCulture);
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.PowerCircuitBoardFCCMin.Value = result.PowerCircuitBoardFCCMin.ToString(CultureInfo.InvariantCulture);
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.PowerCircuitBoardFCCMax.Value = result.PowerCircuitBoardFCCMax.ToString(CultureInfo.InvariantCulture);
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.EncoderCircuitBoardPartNumber.Value = result.EncoderCircuitBoardPartNumber.ToString(CultureInfo.InvariantCulture);
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.EncoderCircuitBoardFCCMin.Value = result.EncoderCircuitBoardFCCMin.ToString(CultureInfo.InvariantCulture);
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.EncoderCircuitBoardFCCMax.Value = result.EncoderCircuitBoardFCCMax.ToString(CultureInfo.InvariantCulture);

                    SetWizardButtons(WizardButtons.Next); // enable "next" button
                }
                catch (Exception ex)
                {
                    // Firmware loading failed. Clear all firmware file infos
                    textBoxFilePath.Text = FirmwareFilePath = "";

                    // The same fourteen fields written on success are cleared here, so no
                    // information from a previously loaded file survives a failed load.
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareVersion.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.FirmwareCreationDate.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.DevicePartNumber.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.MinPluginVersion.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.CircuitBoardPartNumber.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.CircuitBoardFCCMin.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.CircuitBoardFCCMax.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.BusProtocol.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.PowerCircuitBoardPartNumber.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.PowerCircuitBoardFCCMin.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.PowerCircuitBoardFCCMax.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.EncoderCircuitBoardPartNumber.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.EncoderCircuitBoardFCCMin.Value = string.Empty;
                    Params.CmmoBase.Runtime.FirmwareDownload.FirmwareFile.EncoderCircuitBoardFCCMax.Value = string.Empty;

                    // Show error dialog
                    string errorText = string.Format(CultureInfo.CurrentCulture,
                        Translations.DialogFirmwareReadFileErrorMessage.TranslatedMsg,
                        ex.Message);

                    // The translated message is used as a format string with the exception message
                    // inserted as its first argument, so it is expected to contain a {0}
                    // placeholder.
                    MessageBox.Show(this, errorText, Translations.DialogFirmwareReadFileErrorCaption.TranslatedMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Matches the rule in StartPage_SetActive: with an empty path, no wizard
                    // buttons are offered.
                    SetWizardButtons(WizardButtons.None); // disable "next" button
                }

                // Runs after both the success and the failure path, so the panels and the version
                // warning always reflect the parameters as they are now.
                UpdateFileInfo(); // update info about firmware file infos in UI
                UpdateVersionInfo();
            }
        }
    }
}
