/*
 * Builds the controller page of the device editor, which binds module position, controller
 * language and project firmware version to configuration variables and shows device, compatibility
 * and CPX node data in three grids. InitSP sets translation keys and bindings, subscribes to
 * language, online, device info, COM port, IP and firmware variable changes, registers a command
 * handler and runs every update method once; CleanupSP removes the same subscriptions. The
 * handlers send control back into the same few update methods. The firmware radio buttons and the
 * ProjectFirmwareVersion variable update each other through their change events. The page also
 * supplies a communication adapter for upload and download and a cached list of PNU items for
 * export.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Templates;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.Notifications;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties;
using RadioButton = Zallevia.EditorSDK.Forms.RadioButton;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    /// <summary>
    /// Represents the controller page where the Language and CP module position can be set.
    /// </summary>
    public partial class ControllerPage : CMAXMainPage, Classes.PNU.IPNUExportable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerPage"/> class.
        /// </summary>
        public ControllerPage()
        {
            // The designer-built controls must exist before the help bookmarks below are assigned
            // to them.
            InitializeComponent();

            // The page uses the shared main context menu, and its reset action stays hidden.
            ContextMenu = MainContextMenu;

            ResetVisible = false;

            // The page's help file and bookmark apply to the whole page; the bookmarks that follow
            // give each control its own help entry.
            HelpInfo.HelpFile = "ControllerPage";
            HelpInfo.Bookmark = "ControllerPage";

            vpModulPosition.HelpInfo.Bookmark = "ControllerPageModulPosition";
            cpLanguage.HelpInfo.Bookmark = "ControllerLanguage";
            cpFirmware.HelpInfo.Bookmark = "ProjectFirmwareVersion";
            rbSpecificVersion.HelpInfo.Bookmark = "UseSpecificVersion";
            rbUnspecificVersion.HelpInfo.Bookmark = "UseUnspecificVersion";
            btnImportFirmwareFiles.HelpInfo.Bookmark = "ManageFirmwareFiles";
            sDataGridDeviceData.HelpInfo.Bookmark = "ControllerPageGridDeviceData";
            sDataGridCompatibility.HelpInfo.Bookmark = "ControllerPageGridCompatibility";
            sDataGridCPXNode.HelpInfo.Bookmark = "ControllerPageGridCPXNode";
        }

        /// <summary>
        /// Initialize the controller page with starting data.
        /// </summary>
        protected override void InitSP()
        {
            // The base initialisation runs before any of the page's own setup.
            base.InitSP();

            // Set InfoControls TranslationKey
            InfoLabelTranslationKey = Translations.ControllerInfoTitle.ID;

            // Set Groups and ValuePanel TranslationKeys
            vpModulPosition.LabelTranslationKey = Translations.ControllerModulPositionValuePanel.ID;
            // The notice label starts with the file-transfer text; UpdateVersionGrids later
            // switches its key depending on the CPX module code.
            labelNotice.TranslationKey = Translations.ControllerFileTransferNotice.ID;
            cpLanguage.LabelTranslationKey = Translations.ControllerLanguage.ID;

            // controller protocol version
            gbFirmware.TranslationKey = Translations.ControllerFirmwareDescription.ID;
            rbUnspecificVersion.TranslationKey = Translations.ControllerFirmwareUnspecificOption.ID;
            rbSpecificVersion.TranslationKey = Translations.ControllerFirmwareSpecificOption.ID;
            cpFirmware.LabelTranslationKey = Translations.ControllerFirmwareToUse.ID;
            btnImportFirmwareFiles.TranslationKey = Translations.ControllerFirmwareManageButton.ID;
            infoControl0.TranslationKey = Translations.NotSupportedByFirmwareVersionProjectFirmwareVersion.ID;

            // Attach variables via bindings
            vpModulPosition.ValueVarLink = Params.CMAX.Configuration.ModulPosition;
            // Binding the combo panels and the value panel to the configuration variables makes
            // edits in the controls write straight to those variables.
            cpLanguage.ValueVarLink = Params.CMAX.Configuration.ControllerLanguage;
            cpFirmware.ValueVarLink = Params.CMAX.Configuration.ProjectFirmwareVersion;

            // Load images in image control
            LoadImages(ipbCMAX, Params.Images.CMAXTypes.FullName);

            // Register events for update device data and compatibility at runtime
            ServiceProvider.TransTable.LanguageChanged += TransTableLanguageChanged;
            // Each subscription made here is removed again in CleanupSP; if one is added here and
            // not removed there, the handler stays attached after the page is cleaned up.
            Params.Drives.Device.Status.Online.ValueChanged += OnlineValueChanged;
            Params.CMAX.Info.GetVar().ValueChanged += InfoValueChanged;
            Params.Drives.Plugin.Configuration.ActiveComport.ValueChanged += ActiveComportValueChanged;
            Params.Interface.IP.ValueChanged += IpValueChanged;

            // Refresh FirmwareComboBox if variable is changed
            Params.CMAX.Configuration.ProjectFirmwareVersion.ValueChanged += ProjectFirmwareVersionValueChanged;

            // Register commandHandler
            ServiceProvider.RegCommandHandler("UpdateFirmwareVersionsCommand", UpdateFirmwareVersions);

            // Do the update stuff for the first startup
            UpdateModuleControls();
            // These calls fill the page once at start-up, because the events above only fire on
            // later changes. UpdateFirmwareComboBox sets the radio buttons before
            // UpdateInfoControl reads the firmware variable.
            UpdateControllerImage();
            UpdateTabPageTranslations();
            UpdateVersionGrids();
            UpdateFirmwareComboBox();
            UpdateInfoControl();
        }

        /// <summary>
        /// Cleanup the controller page after finish.
        /// </summary>
        protected override void CleanupSP()
        {
            // Unregister events for update device data and compatibility at runtime
            ServiceProvider.TransTable.LanguageChanged -= TransTableLanguageChanged;
            // Every handler that InitSP attached is detached here before the base cleanup runs.
            // This includes the command handler, which is unregistered under the same command
            // name.
            Params.CMAX.Info.GetVar().ValueChanged -= InfoValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged -= OnlineValueChanged;
            Params.Drives.Plugin.Configuration.ActiveComport.ValueChanged -= ActiveComportValueChanged;
            Params.Interface.IP.ValueChanged -= IpValueChanged;
            Params.CMAX.Configuration.ProjectFirmwareVersion.ValueChanged -= ProjectFirmwareVersionValueChanged;

            // Unregister commandHandler
            ServiceProvider.UnregCommandHandler("UpdateFirmwareVersionsCommand", UpdateFirmwareVersions);

            // Base cleanup comes last, after the page has released its own subscriptions.
            base.CleanupSP();
        }

        /// <summary>
        /// Gets the communication adapter with usefull comport settings for the whole media.
        /// </summary>
        /// <value>The communication adapter.</value>
        public override CommunicationAdapter CommunicationAdapter
        {
            // A new adapter is built on every read, so the synchronisation units always follow the
            // device's current support flags.
            get
            {
                // The first unit, for the device instance name, is always present; the language
                // and firmware units are added only when the device reports support for them.
                var synchronisationUnits = new System.Collections.ArrayList
                    {
                        new SynchronisationUnit(Translations.PluginName.ID,
                                                Params.System.DeviceInstanceName.FullName, "")
                    };

                if (Params.Runtime.DeviceSupports.Languages.Value)
                {
                    synchronisationUnits.Add(new SynchronisationUnit(cpLanguage));
                }

                if (Params.Runtime.DeviceSupports.ProjectFirmwareVersion.Value)
                {
                    synchronisationUnits.Add(new SynchronisationUnit(cpFirmware));
                }

                // ArrayList.ToArray with the element type gives back a typed array, and the cast
                // turns it into the SynchronisationUnit[] the adapter expects.
                return new CommunicationAdapter(
                    Translations.ControllerName.ID,
                    new[] {"UploadDevicename", UploadMethod},
                    new[] {"WriteDevicenameUser", DownloadMethod},
                    synchronisationUnits.ToArray(typeof (SynchronisationUnit)) as SynchronisationUnit[]
                    );
            }
        }

        /// <summary>
        /// Gets the upload range.
        /// </summary>
        /// <value>The upload range.</value>
        protected string UploadMethod
        {
            // The name of the command that reads the controller settings from the device for
            // upload.
            get { return "ReadControllerSettings"; }
        }

        /// <summary>
        /// Gets the download range.
        /// </summary>
        /// <value>The download range.</value>
        protected string DownloadMethod
        {
            // The name of the command that writes the controller settings to the device on
            // download.
            get { return "WriteControllerSettings"; }
        }

        /// <summary>
        /// Check if tab is valid.
        /// Reports if CP module position and Language is valid.
        /// </summary>
        /// <returns>Returns true if the page has no invalid variables, otherwise false.</returns>
        public override bool IsValid()
        {
            // Only module position and controller language count for validity; the firmware
            // selection has no effect on the result.
            return Params.CMAX.Configuration.ModulPosition.Valid && Params.CMAX.Configuration.ControllerLanguage.Valid;
        }

        /// <summary>
        /// Updated PageTranslations for text changes during runtime.
        /// </summary>
        private void UpdateTabPageTranslations()
        {
            // Tab captions are set in code, so they are filled again after each language change.
            tabPageDeviceData.Text = Translations.ControllerDeviceDataTabPage.TranslatedMsg;
            tabPageCompatibility.Text = Translations.ControllerCompatibilityTabPage.TranslatedMsg;
            tabPageCPXNode.Text = Translations.ControllerCPXNodeTabPage.TranslatedMsg;
        }

        /// <summary>
        /// Updates the version grids.
        /// </summary>
        private void UpdateVersionGrids()
        {
            // rowId is pre-incremented before each FillRow, so data goes into rows 1 upward and
            // row 0 is never filled.
            int rowId = 0;

            // make grid fit on CurrentData count
            sDataGridDeviceData.Redim(Params.CMAX.Info.VariantCode.Value > 1 ? 9 : 8, 3);

            // Device data
            FillRow(sDataGridDeviceData, ++rowId, Translations.ControllerManufacturerDeviceName.ID,
                    Params.CMAX.Info.ManufacturerDeviceName.Value);
            FillRow(sDataGridDeviceData, ++rowId, Translations.ControllerManufacturer.ID,
                    Params.CMAX.Info.Manufacturer.Value);
            FillRow(sDataGridDeviceData, ++rowId, Translations.ControllerRevision.ID, Params.CMAX.Info.Revision.Value);
            FillRow(sDataGridDeviceData, ++rowId, Translations.ControllerFirmwareVersion.ID,
                    Params.CMAX.Info.FirmwareVersion.Value);
            FillRow(sDataGridDeviceData, ++rowId, Translations.ControllerBuildDate.ID, Params.CMAX.Info.BuildDate.Value);
            // The condition must match the one used for Redim above; otherwise the last row would
            // fall outside the grid or stay empty.
            if (Params.CMAX.Info.VariantCode.Value > 1)
            {
                FillRow(sDataGridDeviceData, ++rowId, Translations.ControllerVariantName.ID,
                        Params.CMAX.Info.VariantName.Value);
            }
            FillRow(sDataGridDeviceData, ++rowId, Translations.ControllerSerialNumber.ID,
                    Params.CMAX.Info.SerialNumber.Value);
            FillRow(sDataGridDeviceData, ++rowId, Translations.ControllerOrderNumber.ID,
                    Params.CMAX.Info.OrderNumber.Value);
            sDataGridDeviceData.ShowRowHeader = false;

            // Compatibility
            sDataGridCompatibility.Redim(7, 3);
            // Rows 1 to 6 are used, which is why the grid is sized to 7 rows.
            FillRow(sDataGridCompatibility, 1, Translations.ControllerHardwareVersion.ID,
                    Params.CMAX.Info.HardwareVersion.Value);
            FillRow(sDataGridCompatibility, 2, Translations.ControllerMinimumPluginVersion.ID,
                    Params.CMAX.Info.MinimumRequiredSoftwareVersion.Value);
            FillRow(sDataGridCompatibility, 3, Translations.ControllerRecommendedPluginVersion.ID,
                    Params.CMAX.Info.RecommendedRequiredSoftwareVersion.Value);
            FillRow(sDataGridCompatibility, 4, Translations.ControllerBootloaderVersion.ID,
                    Params.CMAX.Info.BootloaderVersion.Value);
            FillRow(sDataGridCompatibility, 5, Translations.ControllerFHPPVersion.ID,
                    Params.CMAX.Info.FHPPVersion.Value);
            FillRow(sDataGridCompatibility, 6, Translations.ControllerCreatedWithPlugin.ID,
                    ServiceProvider.GlobalVariables["PlugInCreateVersion"].Value.StringValue);
            sDataGridCompatibility.ShowRowHeader = false;

            // CP Node Information
            sDataGridCPXNode.Redim(5, 3);
            // Rows 1 to 4 are filled, matching the 5 rows set by Redim.
            FillRow(sDataGridCPXNode, 1, Translations.ControllerCPXNodeType.ID, Params.CMAX.Info.CPXNode.Type.Value);
            FillRow(sDataGridCPXNode, 2, Translations.ControllerCPXNodeRevision.ID,
                    Params.CMAX.Info.CPXNode.Revision.Value);
            FillRow(sDataGridCPXNode, 3, Translations.ControllerCPXNodeModulPosition.ID,
                    Params.CMAX.Info.CPXNode.ModulPosition.Value);

            // Row 4 changes with the interface in use: in IP mode it shows the address, otherwise
            // it shows the active COM port name.
            if (CMAXLogic.GetSendReceiveMode(Params.Drives.Plugin.Configuration.ActiveComport.Value) ==
                        SendReceiveInterfaceMode.Ip)
            {
                // The IP variable's value is wrapped in a VariantLong so that it can be formatted
                // as an IP address.
                var ip = new VariantLong(Params.Interface.IP.Value);
                FillRow(sDataGridCPXNode, 4, Translations.ControllerIPAddress.ID,
                        ip.ToString(VariantFormat.IpFormat));
            }
            else
            {
                FillRow(sDataGridCPXNode, 4, Translations.ControllerCOMPort.ID,
                        Params.Drives.Plugin.Configuration.ActiveComport.Value);
            }
            sDataGridCPXNode.ShowRowHeader = false;

            // set warning for CPX module type
            noticeIcon.Visible = false;
            // Both notice controls are hidden first, so any module code other than 202, 208 or 210
            // leaves them hidden.
            labelNotice.Visible = false;
            // The module code is read from the CPX module at the master position.
            int moduleCode = Params.Runtime.CPXModules[Params.Runtime.CPXMasterPosition.Value].ModuleCode.Value;
            if (moduleCode == 208 || moduleCode == 210)
            {
                // The "SW:" prefix is removed before parsing. For example "SW:15" becomes 15, and
                // 15 < 16 shows the notice. Int32.Parse throws if what remains is not a plain
                // integer.
                var cbusVersion =
                    Int32.Parse(
                        Params.Runtime.CPXVersion.CBUSRevision.Value.Replace("SW:", ""),
                        System.Globalization.CultureInfo.InvariantCulture);

                // The icon and the label share the same condition, so they are always shown or
                // hidden together.
                noticeIcon.Visible = cbusVersion < 16;
                labelNotice.TranslationKey = Translations.ControllerFileTransferNotice.ID;
                labelNotice.Visible = cbusVersion < 16;
            }
            else if (moduleCode == 202)
            {
                // Module code 202 uses its own threshold and notice text. For example "SW:22"
                // parses to 22, and 22 < 23 shows the notice.
                var cbusVersion =
                    Int32.Parse(
                        Params.Runtime.CPXVersion.CBUSRevision.Value.Replace("SW:", ""),
                        System.Globalization.CultureInfo.InvariantCulture);

                noticeIcon.Visible = cbusVersion < 23;
                labelNotice.TranslationKey = Translations.ControllerNoFullSPSControlNotice.ID;
                labelNotice.Visible = cbusVersion < 23;
            }
        }

        /// <summary>
        /// Fills the row.
        /// </summary>
        /// <param name="grid">The grid.</param>
        /// <param name="rowNumber">The row number.</param>
        /// <param name="fieldTransKey">The field trans key.</param>
        /// <param name="value">The value.</param>
        private void FillRow(SDataGrid grid, int rowNumber, string fieldTransKey, string value)
        {
            // Column 1 gets a header cell built from the translation key, and column 2 gets the
            // value, so columns 0 and row 0 stay unused.
            grid[rowNumber, 1] = CustomCellFactory.CreateRowHeaderCell(ServiceProvider, fieldTransKey);
            grid[rowNumber, 2] = CreateCell(value);
        }

        private static SourceGrid2.Cells.Real.Cell CreateCell(string value)
        {
            var cell = CustomCellFactory.CreateCell(value);
            // Values are aligned right inside their cells.
            cell.VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;

            return cell;
        }

        /// <summary>
        /// Updates the module controls.
        /// </summary>
        private void UpdateModuleControls()
        {
            // While the device is online, the module position, the firmware choice and the
            // firmware import cannot be changed.
            rbUnspecificVersion.Enabled = !Params.Drives.Device.Status.Online.Value;
            rbSpecificVersion.Enabled = !Params.Drives.Device.Status.Online.Value;
            vpModulPosition.Enabled = !Params.Drives.Device.Status.Online.Value;
            // The firmware combo panel also needs the specific-version radio button to be checked.
            cpFirmware.Enabled = rbSpecificVersion.Checked && !Params.Drives.Device.Status.Online.Value;
            btnImportFirmwareFiles.Enabled = !Params.Drives.Device.Status.Online.Value;
        }

        /// <summary>
        /// Sets the controller image and the index of the product image.
        /// </summary>
        private void UpdateControllerImage()
        {
            // Picture index "0" chooses the first loaded image. The Tag holds the boxed int that
            // IpbCmaxDoubleClick casts back and passes to the product image dialog.
            ipbCMAX.PictureIndex = "0";
            ipbCMAX.Tag = 4;
        }

        private void ProjectFirmwareVersionValueChanged(object sender, EventArgs e)
        {
            // This keeps the radio buttons in step with the variable when it is changed from
            // outside. If unspecific is already checked after HandleVersionRadioButtons writes
            // NotFixed, setting it again changes nothing.
            if (Params.CMAX.Configuration.ProjectFirmwareVersion.Value ==
                CMAXVarsT.FirmwareVersionEnum.ControllerFirmwareNotFixed)
            {
                rbUnspecificVersion.Checked = true;
            }
            else
            {
                rbSpecificVersion.Checked = true;
            }
        }

        /// <summary>
        /// Both radio buttons are wired to this handler, so switching between them can run
        /// HandleVersionRadioButtons twice.
        /// </summary>
        private void VersionCheckedChanged(object sender, EventArgs e)
        {
            HandleVersionRadioButtons();
        }

        /// <summary>
        /// This is the handler for "UpdateFirmwareVersionsCommand". It refreshes the firmware
        /// choice and its info icon, and ignores the command arguments.
        /// </summary>
        private void UpdateFirmwareVersions(string command, CommandEventArgs e)
        {
            UpdateFirmwareComboBox();
            UpdateInfoControl();
        }

        private void UpdateFirmwareComboBox()
        {
            // The binding is removed while the variable is validated and then attached again, so
            // the combo panel ends up bound to the validated variable.
            cpFirmware.ValueVarLink = null;
            Params.CMAX.Configuration.ProjectFirmwareVersion.Validate();
            cpFirmware.ValueVarLink = Params.CMAX.Configuration.ProjectFirmwareVersion;

            // Any non-zero firmware value checks the specific-version button. A change in Checked
            // raises VersionCheckedChanged.
            rbSpecificVersion.Checked = ((int)Params.CMAX.Configuration.ProjectFirmwareVersion.Value != 0);

            // The explicit call covers the case where Checked did not change and no CheckedChanged
            // event was raised.
            HandleVersionRadioButtons();
        }

        private void HandleVersionRadioButtons()
        {
            // Choosing the unspecific option clears any fixed firmware by writing NotFixed into
            // the variable, which in turn raises ProjectFirmwareVersionValueChanged.
            if (rbUnspecificVersion.Checked)
            {
                Params.CMAX.Configuration.ProjectFirmwareVersion.Value =
                    CMAXVarsT.FirmwareVersionEnum.ControllerFirmwareNotFixed;
            }

            // The combo panel is enabled only when a specific version is chosen and the device is
            // offline.
            cpFirmware.Enabled = rbSpecificVersion.Checked && Params.Drives.Device.Status.Offline.Value;
        }

        private void UpdateInfoControl()
        {
            // The warning branch needs both a fixed firmware value and an active compatibility
            // check; in every other case the icon falls back to the info branch.
            if ((int)Params.CMAX.Configuration.ProjectFirmwareVersion.Value != 0 &&
                Params.Runtime.CheckFirmwareCompatibility.Value)
            {
                // The warning icon starts hidden and is shown only when one of the two checks
                // below fails. The first check is device support; the second is a match between
                // the device firmware and the chosen version text.
                infoControl0.Visible = false;
                infoControl0.BackgroundImage = Resources.WarningOrange_16x16;
                if (!Params.Runtime.DeviceSupports.ProjectFirmwareVersion.Value)
                {
                    this.infoControl0.TranslationKey = Translations.NotSupportedByFirmwareVersionProjectFirmwareVersion.ID;
                    this.infoControl0.Visible = true;
                }
                else if (!CMAXLogic.IsValidFirmwareVersion(Params.CMAX.Info.FirmwareVersion.Value, Params.CMAX.Configuration.ProjectFirmwareVersion.TextValue))
                {
                    this.infoControl0.TranslationKey = Translations.ProjectFirmwareVersionIsDifferent.ID;
                    this.infoControl0.Visible = true;
                }
            }
            else
            {
                this.infoControl0.TranslationKey = Translations.NoFirmwareFilesAvailable.ID;
                this.infoControl0.BackgroundImage = Resources.Info_16x16;
                // The info icon appears when the firmware variable has one enum entry or none.
                infoControl0.Visible = Params.CMAX.Configuration.ProjectFirmwareVersion.EnumEntries.Count <= 1;
            }
        }

        /// <summary>
        /// After a language change the grids are rebuilt, because their header cells are created
        /// from translation keys.
        /// </summary>
        private void TransTableLanguageChanged(object sender, EventArgs e)
        {
            UpdateTabPageTranslations();
            UpdateVersionGrids();
        }

        /// <summary>
        /// Going online or offline changes which controls are enabled and which interface data is
        /// shown.
        /// </summary>
        private void OnlineValueChanged(object sender, EventArgs e)
        {
            UpdateModuleControls();
            UpdateVersionGrids();
            UpdateInfoControl();
        }

        private void InfoValueChanged(object sender, EventArgs e)
        {
            UpdateVersionGrids();
            UpdateInfoControl();
        }

        private void ActiveComportValueChanged(object sender, EventArgs e)
        {
            UpdateVersionGrids();
        }

        private void IpValueChanged(object sender, EventArgs e)
        {
            UpdateVersionGrids();
        }

        private void IpbCmaxMouseEnter(object sender, EventArgs e)
        {
            ipbCMAX.Cursor = Cursors.Hand;
        }

        private void IpbCmaxMouseLeave(object sender, EventArgs e)
        {
            ipbCMAX.Cursor = Cursors.Default;
        }

        private void IpbCmaxDoubleClick(object sender, EventArgs e)
        {
            // The Tag must hold a boxed int; -1 means no product image, and then no dialog opens.
            int index = (int) (sender as IndexedPictureBoxEx).Tag;

            if (index != -1)
            {
                ProductImageDialog.ShowDialog(this, ServiceProvider, index);
            }
        }

        /// <summary>
        /// The flag and the empty string are passed through as they are to
        /// FirmwareDialog.ShowDialog.
        /// </summary>
        private void btnImportFirmwareFiles_Click(object sender, EventArgs e)
        {
            // show firmware manage dialog but transfer to manage page for downloads
            FirmwareDialog.ShowDialog(ServiceProvider, true, string.Empty);
        }

        /// <summary>
        /// get the translation key for the page
        /// </summary>
        public string PageTranslationKey
        {
            // The page is identified in the PNU export by its controller-name translation key.
            get { return Translations.ControllerName.ID; }
        }

        /// <summary>
        /// gets the export node info for the PNU export
        /// </summary>
        public int ExportNodeIndex
        {
            // This is the node index used for the page's PNU export.
            get { return 1; }
        }

        public override PNUItemCollection PNUItems
        {
            get
            {
                // The collection is created on first read and stored in pnuItems, so later reads
                // return the same instance. PNU 104 appears twice because it is listed with
                // subindices 1 and 2.
                if (pnuItems == null)
                {
                    pnuItems = new PNUItemCollection();

                    pnuItems.Add(new PNUItem(100, 1)); // Modul position 
                    pnuItems.Add(new PNUItem(102, 1)); // Hardware revision 
                    pnuItems.Add(new PNUItem(103, 1)); // Firmware version
                    pnuItems.Add(new PNUItem(104, 1)); // Hardware configuration type
                    pnuItems.Add(new PNUItem(104, 2)); // Hardware configuration type
                    pnuItems.Add(new PNUItem(105, 1)); // Base level interface
                    pnuItems.Add(new PNUItem(109, 1)); // Serial number
                    pnuItems.Add(new PNUItem(114, 1)); // Device mark/order text
                    pnuItems.Add(new PNUItem(122, 1)); // Bootloader version
                    pnuItems.Add(new PNUItem(124, 1)); // FHPP version
                    pnuItems.Add(new PNUItem(154, 1)); // LCD language
                }
                return pnuItems;
            }
        }
    }
}
