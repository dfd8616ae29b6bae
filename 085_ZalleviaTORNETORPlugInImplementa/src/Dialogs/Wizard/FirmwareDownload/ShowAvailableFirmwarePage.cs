/*
 * Lets the user choose the firmware to download, either as a header from the list control or as a
 * raw "*.s" file picked in an open-file dialog. The choice is kept in shared parameters:
 * FirmwareFile for a list entry, RawDataFile and RawDataFileFullPath for a raw file, and
 * NewVersion for the version to show. Selection handlers update these values and then refresh the
 * banner title and the wizard buttons. A raw file takes precedence over a list entry in the Next
 * handler and the banner. Next checks the choice and moves on to WarningPage.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.FirmwareManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload {
  public partial class ShowAvailableFirmwarePage : FirmwareDownloadWizardPage {
    /// <summary>
    /// Header chosen in the list, or null; GetFirmwareVersion reads it and WizardNext requires it
    /// for a list choice.
    /// </summary>
    private FirmwareHeader _header;

        #region Constructors
    public ShowAvailableFirmwarePage() {
      InitializeComponent();

      this.selectionControl.FirmwareDownloadHeaderListControl = new CmmxFirmwareDownloadHeaderListControl();
      // The designer wires selectionControl.SelectedFirmwareChanged to the same handler, so a
      // selection can reach it through either control. The handler only overwrites state, so a
      // repeated call with the same header gives the same result.
      this.selectionControl.FirmwareDownloadHeaderListControl.SelectedFirmwareHeaderChanged += new SelectedFirmwareHeaderChangedHandler(this.SelectionControl_SelectedFirmwareChanged);
      this.selectionControl.RawDataClicked += new RawDataClickedHandler(this.SelectionControl_RawDataClicked);
      this.selectionControl.RawDataButtonVisible = true;

      Banner.Icon = SystemIcons.Information;

      this.openFileDialog.Filter = "Firmware (*.s)| *.s";
    }
      #endregion

      #region Properties
      /// <summary>
      /// Params for easier access throughout this class.
      /// </summary>
    private ICMMXBaseVarsT Params {
        // Fetched anew on every access rather than cached.
        get{return ParamsAccessor.GetParams(this.ServiceProvider);}
    }

      /// <summary>
      /// Translations for easier access throughout this class.
      /// </summary>
    private CMMXBaseTranslationTable Translations {
        get{return TranslationsAccessor.GetTranslations(this.ServiceProvider);}
    }
      #endregion

      #region Methods
      #region Initialisation and cleanup
      /// <summary>
      /// Init the query data.
      /// </summary>
    protected override void InitSP() {
      base.InitSP();
      // This is only the starting title; UpdateBannerText replaces it each time the page is
      // activated.
      Banner.TitleTranslationKey = this.Translations.FirmwareDownloadWizardBannerAvailableFirmwareEmptyList.ID;
      this.selectionControl.HelpInfo.Bookmark = "FirmwareHeaderList";
      HelpInfo.HelpFile = "FirmwareDownloadWizard";
      this.selectionControl.HelpFile = this.HelpInfo.HelpFile;

      this.Text = this.Translations.FirmwareDialogTitle.TranslatedMsg;
    }
      #endregion

      #region Event handler for wizard buttons
    private void ShowAvailableFirmwarePage_SetActive(object sender, CancelEventArgs e) {
      // A device without firmware, or one in service mode, provides no version data, so the
      // expected manufacturer and the translated "unknown" text are shown instead.
      if (ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.DeviceWithoutFirmware.Value ||
          this.Params.Runtime.Device.FirmwareDownload.ServiceMode.Value) {
        this.selectionControl.DeviceName = this.Params.Runtime.Device.Data.ExpectedManufacturer.Value;
        this.selectionControl.FirmwareVersion = this.ServiceProvider.TransTable.Translate(this.Translations.FirmwareDownloadWizardUnknownFirmware.ID);
        this.selectionControl.HardwareVersion = this.ServiceProvider.TransTable.Translate(this.Translations.FirmwareDownloadWizardUnknownFirmware.ID);
        this.Params.Runtime.Device.FirmwareDownload.ActualVersion.Value = this.ServiceProvider.TransTable.Translate(this.Translations.FirmwareDownloadWizardUnknownFirmware.ID);
        this.Params.Runtime.Device.FirmwareDownload.NewVersion.Value = this.ServiceProvider.TransTable.Translate(this.Translations.FirmwareDownloadWizardUnknownFirmware.ID);
      } else {
        this.selectionControl.DeviceName = this.Params.Runtime.Device.Data.Manufacturer.Value;
        this.selectionControl.FirmwareVersion = this.Params.Runtime.Device.Data.FirmwareVersionText.Value;
        this.selectionControl.HardwareVersion = this.Params.Runtime.Device.Data.HardwareVersionText.Value;
        this.Params.Runtime.Device.FirmwareDownload.ActualVersion.Value = this.Params.Runtime.Device.Data.FirmwareVersionText.Value;
        this.Params.Runtime.Device.FirmwareDownload.NewVersion.Value = this.ServiceProvider.TransTable.Translate(this.Translations.FirmwareDownloadWizardUnknownFirmware.ID);
      }
      // Only the raw-file choice is cleared here. FirmwareFile and _header keep their values from
      // an earlier visit, and FirmwareFile is cleared in StartPage.
      this.Params.Runtime.Device.FirmwareDownload.RawDataFile.Value = string.Empty;
      this.Params.Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value = string.Empty;
      this.selectionControl.FirmwareFilter = FirmwareFilter.Empty;
      UpdateBannerText();
      UpdateWizardButtons();
      EnableCancelButton(true);
    }

      /// <summary>
      /// Backbutton event handler.
      /// </summary>
    private void ShowAvailableFirmwarePage_WizardBack(object sender, WizardPageEventArgs e) {
      e.NewPage = typeof(ReadDeviceDataPage).Name;
    }

      /// <summary>
      /// Nextbutton event handler.
      /// </summary>
    private void ShowAvailableFirmwarePage_WizardNext(object sender, WizardPageEventArgs e) {
      // A raw file wins over a list entry: its file name becomes NewVersion, and the list header
      // is dropped.
      if (Params.Runtime.Device.FirmwareDownload.RawDataFile.Value != string.Empty) {
        this.Params.Runtime.Device.FirmwareDownload.NewVersion.Value = this.Params.Runtime.Device.FirmwareDownload.RawDataFile.Value;
        _header = null;
      } else if (Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value != string.Empty) {
        if (_header != null) {
          string version;
          try {
            version = GetFirmwareVersion();
          } catch (ArgumentException) {
            version = string.Empty;
          }
          // An unreadable version, whether from an unknown header version or a header of another
          // type, keeps the user on this page by cancelling the move.
          if (version == string.Empty) {
            e.Cancel = true;
          } else {
            // For example, a header reporting FirmwareVersion "1.2" gives NewVersion "V1.2".
            this.Params.Runtime.Device.FirmwareDownload.NewVersion.Value = "V" + version;
          }
        } else {
          e.Cancel = true;
        }
      } else {
        // Neither a raw file nor a list entry is chosen, so the page stays put.
        e.Cancel = true;
      }
      if (!e.Cancel) {
        e.NewPage = typeof(WarningPage).Name;
      }
    }
      #endregion

      #region Event handler for wizard controls
    private void SelectionControl_SelectedFirmwareChanged(FirmwareHeader selectedHeader) {
      _header = selectedHeader;
      if (_header != null) {
        this.Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value = _header.FilePath;
        // Choosing a list entry overrides any raw file picked before.
        this.Params.Runtime.Device.FirmwareDownload.RawDataFile.Value = string.Empty;
        this.Params.Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value = string.Empty;
        string version;
        try {
          version = GetFirmwareVersion();
        } catch (ArgumentException) {
          version = string.Empty;
        }
        // If the version cannot be read, NewVersion keeps its earlier value. WizardNext checks the
        // version again and blocks the move.
        if (version != string.Empty) {
          this.Params.Runtime.Device.FirmwareDownload.NewVersion.Value = "V" + version;
        }
      } else {
        // A null header clears only FirmwareFile; a raw file already chosen remains in effect.
        this.Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value = string.Empty;
      }

      UpdateWizardButtons();
      UpdateBannerText();
    }

    private void SelectionControl_RawDataClicked() {
      DialogResult result = openFileDialog.ShowDialog();
      if (result == DialogResult.OK) {
        FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
        this.Params.Runtime.Device.FirmwareDownload.RawDataFile.Value = fileInfo.Name;
        this.Params.Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value = fileInfo.FullName;
        // Clears the list selection so that the list and the raw file do not both appear chosen.
        this.selectionControl.FirmwareDownloadHeaderListControl.DeselectAllItems();
      } else {
        // Cancelling the dialog drops any earlier raw file but leaves a list choice intact.
        this.Params.Runtime.Device.FirmwareDownload.RawDataFile.Value = string.Empty;
        this.Params.Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value = string.Empty;
      }
      UpdateBannerText();
      UpdateWizardButtons();
    }
      #endregion

      #region Utility
    private void UpdateBannerText() {
      Banner.TextWrap = true;
      // The title follows the same precedence as WizardNext: raw file, then list entry, then
      // whether the list holds any headers.
      if (Params.Runtime.Device.FirmwareDownload.RawDataFile.Value != string.Empty) {
        Banner.TitleTranslationKey = this.Translations.FirmwareDownloadWizardBannerAvailableFirmwareRawDataFile.ID;
      } else if (Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value != string.Empty) {
        Banner.TitleTranslationKey = this.Translations.FirmwareDownloadWizardBannerAvailableFirmwareFirmware.ID;
      } else if (this.selectionControl.HeaderCount > 0) {
        Banner.TitleTranslationKey = this.Translations.FirmwareDownloadWizardBannerAvailableFirmwareNonemptyList.ID;
      } else {
        Banner.TitleTranslationKey = this.Translations.FirmwareDownloadWizardBannerAvailableFirmwareEmptyList.ID;
      }
    }

    private void UpdateWizardButtons() {
      if (Params.Runtime.Device.FirmwareDownload.RawDataFile.Value != string.Empty ||
          Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value != string.Empty) {
        // Next is offered only when a raw file or a list entry is chosen; Cancel is always
        // offered.
        SetWizardButtons(WizardButtons.Next | WizardButtons.Cancel);
      } else {
        SetWizardButtons(WizardButtons.Cancel);
      }
    }

    /// <summary>
    /// Expects _header to be non-null. It returns an empty string when the header is not a
    /// CmmxBaseFirmwareHeader. It throws ArgumentException for any other header version, and both
    /// callers turn that into an empty version.
    /// </summary>
    private string GetFirmwareVersion() {
      string version = string.Empty;
      switch (this._header.HeaderVersion) {
        case 0x00010000u:
          CmmxBaseFirmwareHeader header = this._header as CmmxBaseFirmwareHeader;
          if (header != null) {
            version = header.FirmwareVersion;
          }
          break;
        default:
          // The message combines the translated text with the numeric header version, so the
          // unsupported value can be seen.
          throw new ArgumentException(this.ServiceProvider.TransTable.Translate(this.Translations.FirmwareDownloadWizardUnknownHeaderVersion.ID) + " (" + this._header.HeaderVersion.ToString() + ")");
      }
      return version;
    }
      #endregion
      #endregion
  }
}
