/*
 * Shows and edits the hardware configuration of a controller: its type, the module chosen for each
 * of two option slots, and read-only serial number, firmware and hardware version details. InitSP
 * binds the display controls to configuration variables, and OnSelection subscribes to changes of
 * the online status and the version variables. Those events feed UpdateVersions, UpdateOfflineInfo
 * and UpdateOptionSlotSerialNumbers, which turn raw integer values into display text. The event
 * handlers and UpdateVersions check InvokeRequired and re-post themselves to the parent form's UI
 * thread, and they do nothing when ServiceProvider is null. OnDeselection removes the
 * subscriptions made in OnSelection, so the two must stay in step.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

    #region Documentation Tags

    /// <summary>
    /// A panel to configure the CMMX-B hardware.
    /// </summary>
    public class ControllerConfigurationPanel : CmmxBaseMainPage
    {
        #region Fields

        /// <summary>
        /// The controls are created in InitializeComponent; the constructors, InitSP and the update
        /// methods only link, label and fill them.
        /// </summary>
        private Zallevia.EditorSDK.Forms.IndexedPictureBox controllerPictureBox;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelOptionSlot0;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelControllerName;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelOptionSlot1;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptionSlot1;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOptionSlot1SerialNumber;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOptionSlot1ModuleType;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptionSlot0;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOptionSlot0SerialNumber;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOptionSlot0ModuleType;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOnlineGroup;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSerialNumber;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelFwVersion;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelHwVersion;
        /// <summary>
        /// Shown together with iconBox only while the device status is offline; UpdateOfflineInfo
        /// sets the visibility of both.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label labelOfflineInfo;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconBox;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerConfigurationPanel"/> class.
        /// </summary>
        public ControllerConfigurationPanel() : base()
        {
            // Builds the controls only; no translation keys, help bookmarks or controller picture
            // are set on this path.
            this.InitializeComponent();
        }

        /// <summary>
        /// A panel to configure the CMMX-B hardware.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public ControllerConfigurationPanel(ControllerConfigurationPanelConfiguration configuration
            ) : base()
        {
            // Controls must exist before any of the following calls touch them.
            InitializeComponent();
            SetTranslationKeys();
            // Must run after SetTranslationKeys, because every bookmark is copied from a label
            // translation key that is null until then.
            SetBookmarks();
            // The picture is read from the configuration object, so a null configuration throws
            // here.
            controllerPictureBox.Image = configuration.ControllerPicture;
            // Same icon the control already gets in InitializeComponent; set again on this path.
            iconBox.Icon = SystemIcons.Information;
        }

        #region Initialization

        /// <summary>
        /// Method for loading the initial Panel configuration.
        /// Here the panel setup of this specific panel is done.
        /// This method is invoked in Main/Parameterization membermethod,
        /// depending on which SetDS is loaded.
        /// </summary>
        protected override void InitSP()
        {
            // The base setup runs first, so Params is ready before the links below use it.
            base.InitSP();
            // The controller name is read-only (Editable is false) and follows the ControllerType
            // variable.
            this.valuePanelControllerName.ValueVarLink =
                this.Params.Cmmx.Configuration.ControllerType;
            // Both slot combos are two-way bound to their option slot variables; the module type
            // fields in the slot group boxes get the same variables in UpdateVersions.
            this.comboPanelOptionSlot0.ValueVarLink =
                this.Params.Cmmx.Configuration.OptionSlot0;
            this.comboPanelOptionSlot1.ValueVarLink =
                this.Params.Cmmx.Configuration.OptionSlot1;
            // Enabled state of both slot selectors follows the device's Offline status variable.
            this.comboPanelOptionSlot0.EnabledVarLink =
                this.Params.Drives.Device.Status.Offline;
            this.comboPanelOptionSlot1.EnabledVarLink =
                this.Params.Drives.Device.Status.Offline;

            // Each combo gets its own filter, built with the slot index, 0 or 1.
            this.comboPanelOptionSlot0.ComboBoxFilter =
                new OptionSlotFilter(0);
            this.comboPanelOptionSlot1.ComboBoxFilter =
                new OptionSlotFilter(1);

            // Shows or hides the offline hint once at setup; after that it is refreshed on
            // selection and when the online status changes.
            this.UpdateOfflineInfo();
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// Method for refreshing visual Panel values when the panel is selected.
        /// </summary>
        public override void OnSelection()
        {
            // Base selection handling runs before the subscriptions and refreshes below.
            base.OnSelection();

            // Register for AsyncValueChanged events to receive updates on selection
            this.Params.Drives.Device.Status.Online.AsyncValueChanged +=
                new EventHandler(this.OnlineValueChanged);
            // All three firmware parts share one handler, because the displayed firmware string
            // combines all three.
            this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersion.
                AsyncValueChanged +=
                    new EventHandler(this.FirmwareVersionValueChanged);
            this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionRazor.
                AsyncValueChanged +=
                    new EventHandler(this.FirmwareVersionValueChanged);
            this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionApplication.
                AsyncValueChanged +=
                    new EventHandler(this.FirmwareVersionValueChanged);
            this.Params.Cmmx.Configuration.Controller.Information.HardwareVersion.
                AsyncValueChanged +=
                    new EventHandler(this.HardwareVersionValueChanged);

            // Update the version information on selection
            this.UpdateVersions();
            // Done on every selection because the online status may have changed while no handler
            // was attached.
            this.UpdateOfflineInfo();
        }

        /// <summary>
        /// Method for refreshing visual Panel values when the panel is deselected.
        /// </summary>
        public override void OnDeselection()
        {
            // Base deselection handling runs before the subscriptions are removed.
            base.OnDeselection();

            // Deregister the events in order to eliminate updates while
            // the panel isn't visible.
            this.Params.Drives.Device.Status.Online.AsyncValueChanged -=
                new EventHandler(this.OnlineValueChanged);
            // Removal works with a new delegate instance because delegates compare equal when
            // target and method match.
            this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersion.
                AsyncValueChanged -=
                    new EventHandler(this.FirmwareVersionValueChanged);
            this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionRazor.
                AsyncValueChanged -=
                    new EventHandler(this.FirmwareVersionValueChanged);
            this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionApplication.
                AsyncValueChanged -=
                    new EventHandler(this.FirmwareVersionValueChanged);
            this.Params.Cmmx.Configuration.Controller.Information.HardwareVersion.
                AsyncValueChanged -=
                    new EventHandler(this.HardwareVersionValueChanged);
        }

        #endregion

        #region User Interface

        /// <summary>
        /// Sets the translation keys.
        /// </summary>
        protected void SetTranslationKeys()
        {
            // These keys also name the help bookmarks, so renaming a key changes the help topic
            // that SetBookmarks links to.
            this.valuePanelControllerName.LabelTranslationKey =
                Translations.ConfigurationController.ID;
            this.comboPanelOptionSlot0.LabelTranslationKey =
                Translations.ConfigurationOptionSlot0.ID;
            this.comboPanelOptionSlot1.LabelTranslationKey =
                Translations.ConfigurationOptionSlot1.ID;

            // Group box titles use TranslationKey rather than LabelTranslationKey.
            this.groupBoxOnlineGroup.TranslationKey =
                Translations.ControllerOnline.ID;
            this.valuePanelSerialNumber.LabelTranslationKey =
                Translations.OnlineSerialNumber.ID;
            this.valuePanelFwVersion.LabelTranslationKey =
                Translations.OnlineFWVersion.ID;
            this.valuePanelHwVersion.LabelTranslationKey =
                Translations.OnlineHWVersion.ID;

            this.groupBoxOptionSlot0.TranslationKey =
                Translations.OnlineOptionSlot0.ID;
            // The serial number fields of the controller and of both slots share one translation
            // key; SetBookmarks adds a suffix to tell the slot ones apart.
            this.valuePanelOptionSlot0SerialNumber.LabelTranslationKey =
                Translations.OnlineSerialNumber.ID;
            this.valuePanelOptionSlot0ModuleType.LabelTranslationKey =
                Translations.OnlineModuleType.ID;

            this.groupBoxOptionSlot1.TranslationKey =
                Translations.OnlineOptionSlot1.ID;
            this.valuePanelOptionSlot1SerialNumber.LabelTranslationKey =
                Translations.OnlineSerialNumber.ID;
            this.valuePanelOptionSlot1ModuleType.LabelTranslationKey =
                Translations.OnlineModuleType.ID;

            // Extra text label for offline information
            this.labelOfflineInfo.TranslationKey =
                Translations.ControllerOfflineInfo.ID;
        }

        /// <summary>
        /// Sets the help context sensitivity bookmarks.
        /// </summary>
        protected void SetBookmarks()
        {
            // Set context sensitive help from HTML help file.
            this.HelpInfo.HelpFile = this.GetType().Name;
            // The picture has no key of its own and reuses the controller name key, so both open
            // the same help topic.
            this.controllerPictureBox.HelpInfo.Bookmark =
                this.valuePanelControllerName.LabelTranslationKey;
            this.valuePanelControllerName.HelpInfo.Bookmark =
                this.valuePanelControllerName.LabelTranslationKey;
            this.comboPanelOptionSlot0.HelpInfo.Bookmark =
                this.comboPanelOptionSlot0.LabelTranslationKey;
            this.comboPanelOptionSlot1.HelpInfo.Bookmark =
                this.comboPanelOptionSlot1.LabelTranslationKey;
            this.valuePanelSerialNumber.HelpInfo.Bookmark =
                this.valuePanelSerialNumber.LabelTranslationKey;
            this.valuePanelFwVersion.HelpInfo.Bookmark =
                this.valuePanelFwVersion.LabelTranslationKey;
            this.valuePanelHwVersion.HelpInfo.Bookmark =
                this.valuePanelHwVersion.LabelTranslationKey;
            // Without the suffix, the slot serial number would open the controller serial number
            // topic, which has the same key.
            this.valuePanelOptionSlot0SerialNumber.HelpInfo.Bookmark =
                this.valuePanelOptionSlot0SerialNumber.LabelTranslationKey + "_OptionSlot";
            this.valuePanelOptionSlot0ModuleType.HelpInfo.Bookmark =
                this.valuePanelOptionSlot0ModuleType.LabelTranslationKey;
            this.valuePanelOptionSlot1SerialNumber.HelpInfo.Bookmark =
                this.valuePanelOptionSlot1SerialNumber.LabelTranslationKey + "_OptionSlot";
            this.valuePanelOptionSlot1ModuleType.HelpInfo.Bookmark =
                this.valuePanelOptionSlot1ModuleType.LabelTranslationKey;
        }

        /// <summary>
        /// Firmware version value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> 
        /// instance containing the event data.</param>
        private void FirmwareVersionValueChanged(object sender, EventArgs e)
        {
            // Runs on whatever thread raised the event; UpdateVersions moves itself to the UI
            // thread if needed.
            this.UpdateVersions();
        }

        /// <summary>
        /// Hardware version value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> 
        /// instance containing the event data.</param>
        private void HardwareVersionValueChanged(object sender, EventArgs e)
        {
            // Same path as the firmware handler: UpdateVersions refreshes all version and serial
            // fields, not just the hardware version.
            this.UpdateVersions();
        }

        /// <summary>
        /// Online value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/>
        /// instance containing the event data.</param>
        private void OnlineValueChanged(object sender, EventArgs e)
        {
            // When the event arrives off the UI thread, the handler re-posts itself with the same
            // arguments and returns. If there is no parent form yet, it runs on the calling
            // thread.
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                // BeginInvoke does not wait, so the refresh happens later on the UI thread.
                this.ParentForm.BeginInvoke(new EventHandler(this.OnlineValueChanged), sender, e);
                return;
            }
            // Without a service provider the parameter tree is not usable, so nothing is
            // refreshed.
            if (this.ServiceProvider == null)
            {
                return;
            }

            // Versions, offline hint and slot serial numbers all depend on the online status, so
            // all three are refreshed.
            this.UpdateVersions();
            this.UpdateOfflineInfo();
            this.UpdateOptionSlotSerialNumbers();
        }

        /// <summary>
        /// Updates the versions.
        /// </summary>
        private void UpdateVersions()
        {
            // Same thread rule as OnlineValueChanged: re-post to the UI thread and do nothing more
            // on this call.
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                // MethodInvoker fits because this method takes no arguments.
                this.ParentForm.BeginInvoke(
                    new MethodInvoker(this.UpdateVersions));
            }
            else if (this.ServiceProvider != null)
            {
                // Controller information
                if (this.Params.Cmmx.Configuration.Controller.Information.SerialNumber.Value == 0)
                {
                    // A serial number of 0 counts as unknown: the link is removed and fixed text
                    // is shown instead of the raw 0.
                    this.valuePanelSerialNumber.ValueVarLink = null;
                    this.valuePanelSerialNumber.ValueText =
                        Translations.ControllerUnknown.TranslatedMsg;
                }
                else
                {
                    // A non-zero serial number is shown through the variable link.
                    this.valuePanelSerialNumber.ValueVarLink =
                        this.Params.Cmmx.Configuration.Controller.Information.SerialNumber;
                }

                // Options information online or offline
                this.valuePanelOptionSlot0ModuleType.ValueVarLink =
                    this.Params.Cmmx.Configuration.OptionSlot0;
                // Relinked on each refresh; these read-only fields show the slot variables the
                // combos edit.
                this.valuePanelOptionSlot1ModuleType.ValueVarLink =
                    this.Params.Cmmx.Configuration.OptionSlot1;

                // Hardware, then firmware, then slot serials; the three write to different
                // controls, so the order does not affect the result.
                this.UpdateHardwareVersion();
                this.UpdateFirmwareVersion();
                // Slot serial numbers are refreshed on every version update, so they are also
                // correct when only a version variable changed.
                this.UpdateOptionSlotSerialNumbers();
            }
        }

        /// <summary>
        /// Updates the firmware version display (for online or offline mode).
        /// </summary>
        private void UpdateFirmwareVersion()
        {
            // All three parts are cast to int before they are formatted.
            int ver = (int)this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersion.Value;
            int razor = (int)this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionRazor.Value;
            int app = (int)this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionApplication.Value;

            // All three parts 0 means the firmware is unknown; one non-zero part is enough to show
            // a version string.
            if (ver == 0 &&
                razor == 0 &&
                app == 0)
            {
                // Translated text replaces the numeric string.
                this.valuePanelFwVersion.ValueText =
                    Translations.ControllerUnknown.TranslatedMsg;
            }
            else
            {
                // The order is main version, then application, then razor. Example: ver
                // 0x00020003, app 5, razor 0x00010000 give "2.3" + "." + "5" + "." + "1.0" =
                // "2.3.5.1.0".
                this.valuePanelFwVersion.ValueText =
                    FormatVersion(ver) + "." +
                    app + "." +
                    FormatVersion(razor);
            }
        }

        /// <summary>
        /// Updates the hardware version display (for online or offline mode).
        /// </summary>
        private void UpdateHardwareVersion()
        {
            // A hardware version of 0 counts as unknown.
            if (this.Params.Cmmx.Configuration.Controller.Information.HardwareVersion.Value == 0)
            {
                this.valuePanelHwVersion.ValueText =
                    Translations.ControllerUnknown.TranslatedMsg;
            }
            else
            {
                // Same split as the firmware parts; for example 0x00010002 is shown as "1.2".
                this.valuePanelHwVersion.ValueText =
                    FormatVersion((int)this.Params.Cmmx.Configuration.Controller.Information.HardwareVersion.Value);
            }
        }

        /// <summary>
        /// Gets the option slot serial number (for online or offline mode)
        /// and sets the responding user interface text values.
        /// </summary>
        private void UpdateOptionSlotSerialNumbers()
        {
            // Both slots and the offline flag are read once at the start, so every branch below
            // sees the same state.
            var optionSlot0 =
                this.Params.Cmmx.Configuration.OptionSlot0.Value;
            var optionSlot1 =
                this.Params.Cmmx.Configuration.OptionSlot1.Value;
            bool offline =
                this.Params.Drives.Device.Status.Offline.Value;

            // An empty slot always shows unknown, whatever the serial number variables hold.
            if (optionSlot0 != CMMXBaseVarsT.ConfigurationOptionSlotEnum.Empty)
            {
                // Each slot serial number is stored in three integer words that are read
                // separately.
                int serialNumberHigh =
                    (int)this.Params.Cmmx.Configuration.Controller.Information.OptionSlot0SerialNumberHigh.Value;
                int serialNumberMid =
                    (int)this.Params.Cmmx.Configuration.Controller.Information.OptionSlot0SerialNumberMid.Value;
                int serialNumberLow =
                    (int)this.Params.Cmmx.Configuration.Controller.Information.OptionSlot0SerialNumberLow.Value;

                // Offline always shows unknown for slot 0, even when values from an earlier
                // connection are stored; otherwise all three words 0 mean unknown.
                if (offline ||
                    (serialNumberHigh == 0 &&
                    serialNumberMid == 0 &&
                    serialNumberLow == 0))
                {
                    this.valuePanelOptionSlot0SerialNumber.ValueText =
                        Translations.ControllerUnknown.TranslatedMsg;
                }
                else
                {
                    // Twelve characters in total: four from high, four from mid, then four from
                    // low shifted left 16. The shift keeps only the low two bytes of low, and the
                    // last two characters have code 0. Example: low 0x4142 becomes 0x41420000,
                    // giving codes 0x41, 0x42, 0, 0.
                    this.valuePanelOptionSlot0SerialNumber.ValueText =
                        FormatSerialNumber(serialNumberHigh) +
                        FormatSerialNumber(serialNumberMid) +
                        FormatSerialNumber(serialNumberLow << 16);
                }
            }
            else
            {
                // An empty slot 0 shows unknown.
                this.valuePanelOptionSlot0SerialNumber.ValueText =
                    Translations.ControllerUnknown.TranslatedMsg;
            }

            if (optionSlot1 != CMMXBaseVarsT.ConfigurationOptionSlotEnum.Empty)
            {
                int serialNumberHigh =
                    (int)this.Params.Cmmx.Configuration.Controller.Information.OptionSlot1SerialNumberHigh.Value;
                int serialNumberMid =
                    (int)this.Params.Cmmx.Configuration.Controller.Information.OptionSlot1SerialNumberMid.Value;
                int serialNumberLow =
                    (int)this.Params.Cmmx.Configuration.Controller.Information.OptionSlot1SerialNumberLow.Value;

                // Slot 1 also shows unknown when the high or mid word is -1; slot 0 has no such
                // check.
                if (offline ||
                    (serialNumberHigh == -1 ||
                    serialNumberMid == -1 ||
                    (serialNumberHigh == 0 &&
                    serialNumberMid == 0 &&
                    serialNumberLow == 0)))
                {
                    this.valuePanelOptionSlot1SerialNumber.ValueText =
                        Translations.ControllerUnknown.TranslatedMsg;
                }
                else
                {
                    // Built exactly like the slot 0 string, including the low word shifted by 16.
                    this.valuePanelOptionSlot1SerialNumber.ValueText =
                        FormatSerialNumber(serialNumberHigh) +
                        FormatSerialNumber(serialNumberMid) +
                        FormatSerialNumber(serialNumberLow << 16);
                }
            }
            else
            {
                // An empty slot 1 shows unknown.
                this.valuePanelOptionSlot1SerialNumber.ValueText =
                        Translations.ControllerUnknown.TranslatedMsg;
            }
        }

        /// <summary>
        /// Converts an int to the string representation.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// A 32bit long serial number in the ASCII format.
        /// </returns>
        private static string FormatSerialNumber(int value)
        {
            // Built one character at a time; the loop always runs four times, so the result always
            // has four characters.
            string output = "";

            // Counting i down from 3 takes the most significant byte first.
            for (int i = 3; i >= 0; i--)
            {
                // Shifting by i*8 and masking with 0xFF gives one byte in 0..255, even for
                // negative input, where the shift is arithmetic. Convert.ToChar turns it into the
                // character with that code. Example: 0x31320000 gives codes 0x31, 0x32, 0, 0.
                output += System.Convert.ToChar((value >> (i * 8)) & 0xFF);
            }

            // Zero bytes are kept as characters with code 0; they are not trimmed.
            return output;
        }

        /// <summary>
        /// Formats the version value.
        /// </summary>
        /// <param name="version">The version integer value.</param>
        /// <returns>
        /// A string representation of the version value.
        /// </returns>
        private static string FormatVersion(int version)
        {
            // The upper 16 bits become the major part and the lower 16 bits the minor part.
            // Example: 196609 (0x00030001) gives "3.1". Because the shift is arithmetic, a
            // negative input gives a negative major part.
            return (version >> 16) + "." + (version & 0xFFFF);
        }

        /// <summary>
        /// Updates the offline info.
        /// </summary>
        private void UpdateOfflineInfo()
        {
            // Read fresh on every call; nothing is cached between refreshes.
            bool offline =
                this.Params.Drives.Device.Status.Offline.Value;

            // Icon and hint are hidden while online and shown while offline.
            this.iconBox.Visible = offline;
            this.labelOfflineInfo.Visible = offline;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the communication adapter which configures the
        /// read and write methods and the synchronization units during transmission.
        /// </summary>
        /// <value>The communication adapter.</value>
        public override CommunicationAdapter CommunicationAdapter
        {
            // A new adapter is built on every read, so it always uses the current axis index and
            // instance name.
            get
            {
                // Exactly one synchronisation unit, keyed by the plugin name and the device
                // instance's full name, with an empty third argument.
                var syncUnits = new ArrayList
                {
                   new SynchronisationUnit(
                       Translations.PluginName.ID,
                       this.Params.System.DeviceInstanceName.FullName,
                       ""),
                };

                // The online axis index chooses the device-specific read and write methods below.
                int id = this.Params.Runtime.OnlineAxisIndex.Value;
                // One read method and one write method, registered under the configuration tree
                // view translation key.
                return new CommunicationAdapter(
                    Translations.TreeViewConfiguration.ID,
                    new[]
                    {
                        CommunicationMethodsManager.GetMethodReadDeviceName(id)
                    },
                    new[]
                    {
                        CommunicationMethodsManager.GetMethodWriteDeviceName(id)
                    },
                    (SynchronisationUnit[])syncUnits.ToArray(
                        typeof(SynchronisationUnit)));
            }
        }

        #endregion

        #region Windows Forms Designer Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// True when managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only when called from Dispose: the container releases the components created with
            // it, which here are the picture box and the three group boxes.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            
            // The base call handles the rest of the control teardown, including the child controls
            // in Controls.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.controllerPictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
            this.comboPanelOptionSlot0 = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelControllerName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboPanelOptionSlot1 = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxOptionSlot1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelOptionSlot1SerialNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelOptionSlot1ModuleType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxOptionSlot0 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelOptionSlot0SerialNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelOptionSlot0ModuleType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxOnlineGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelSerialNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelFwVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelHwVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.labelOfflineInfo = new Zallevia.EditorSDK.Forms.Label();
            this.iconBox = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).BeginInit();
            this.groupBoxOptionSlot1.SuspendLayout();
            this.groupBoxOptionSlot0.SuspendLayout();
            this.groupBoxOnlineGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // controllerPictureBox
            // 
            this.controllerPictureBox.BackColor = System.Drawing.Color.White;
            this.controllerPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.controllerPictureBox.Location = new System.Drawing.Point(422, 16);
            this.controllerPictureBox.Name = "controllerPictureBox";
            this.controllerPictureBox.Size = new System.Drawing.Size(170, 110);
            this.controllerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.controllerPictureBox.TabIndex = 22;
            this.controllerPictureBox.TabStop = false;
            // 
            // comboPanelOptionSlot0
            // 
            this.comboPanelOptionSlot0.ComboBoxFilter = null;
            this.comboPanelOptionSlot0.Command = null;
            this.comboPanelOptionSlot0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelOptionSlot0.LabelText = "comboPanelOptionSlot0";
            this.comboPanelOptionSlot0.LabelWidth = 144;
            this.comboPanelOptionSlot0.LinkedVar = null;
            this.comboPanelOptionSlot0.Location = new System.Drawing.Point(16, 42);
            this.comboPanelOptionSlot0.Name = "comboPanelOptionSlot0";
            this.comboPanelOptionSlot0.SelectedIndex = -1;
            this.comboPanelOptionSlot0.SelectedItem = null;
            this.comboPanelOptionSlot0.SelectedValue = null;
            this.comboPanelOptionSlot0.Size = new System.Drawing.Size(400, 24);
            this.comboPanelOptionSlot0.TabIndex = 24;
            // 
            // valuePanelControllerName
            // 
            this.valuePanelControllerName.AutoHeight = true;
            this.valuePanelControllerName.Command = null;
            this.valuePanelControllerName.DisplayFormat.ReadOnly = false;
            this.valuePanelControllerName.Editable = false;
            this.valuePanelControllerName.EditFormat.ReadOnly = false;
            this.valuePanelControllerName.EnumBinding = true;
            this.valuePanelControllerName.LabelText = "valuePanelControllerName";
            this.valuePanelControllerName.LabelWidth = 144;
            this.valuePanelControllerName.LinkedVar = null;
            this.valuePanelControllerName.Location = new System.Drawing.Point(16, 16);
            this.valuePanelControllerName.MaxValue = 0;
            this.valuePanelControllerName.MinValue = 0;
            this.valuePanelControllerName.Name = "valuePanelControllerName";
            this.valuePanelControllerName.ShowUnit = false;
            this.valuePanelControllerName.Size = new System.Drawing.Size(384, 20);
            this.valuePanelControllerName.TabIndex = 23;
            this.valuePanelControllerName.TabStop = false;
            this.valuePanelControllerName.UnitTranslate = false;
            this.valuePanelControllerName.UnitWidth = 40;
            this.valuePanelControllerName.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelControllerName.ValueText = "";
            this.valuePanelControllerName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // comboPanelOptionSlot1
            // 
            this.comboPanelOptionSlot1.ComboBoxFilter = null;
            this.comboPanelOptionSlot1.Command = null;
            this.comboPanelOptionSlot1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelOptionSlot1.LabelText = "comboPanelOptionSlot1";
            this.comboPanelOptionSlot1.LabelWidth = 144;
            this.comboPanelOptionSlot1.LinkedVar = null;
            this.comboPanelOptionSlot1.Location = new System.Drawing.Point(16, 72);
            this.comboPanelOptionSlot1.Name = "comboPanelOptionSlot1";
            this.comboPanelOptionSlot1.SelectedIndex = -1;
            this.comboPanelOptionSlot1.SelectedItem = null;
            this.comboPanelOptionSlot1.SelectedValue = null;
            this.comboPanelOptionSlot1.Size = new System.Drawing.Size(400, 24);
            this.comboPanelOptionSlot1.TabIndex = 25;
            // 
            // groupBoxOptionSlot1
            // 
            this.groupBoxOptionSlot1.ComponentsEnabled = true;
            this.groupBoxOptionSlot1.Controls.Add(this.valuePanelOptionSlot1SerialNumber);
            this.groupBoxOptionSlot1.Controls.Add(this.valuePanelOptionSlot1ModuleType);
            this.groupBoxOptionSlot1.Location = new System.Drawing.Point(8, 300);
            this.groupBoxOptionSlot1.Name = "groupBoxOptionSlot1";
            this.groupBoxOptionSlot1.Size = new System.Drawing.Size(400, 82);
            this.groupBoxOptionSlot1.TabIndex = 28;
            this.groupBoxOptionSlot1.TabStop = false;
            this.groupBoxOptionSlot1.Text = "groupBoxOptionSlot1";
            this.groupBoxOptionSlot1.TranslationKey = null;
            // 
            // valuePanelOptionSlot1SerialNumber
            // 
            this.valuePanelOptionSlot1SerialNumber.AutoHeight = true;
            this.valuePanelOptionSlot1SerialNumber.Command = null;
            this.valuePanelOptionSlot1SerialNumber.DisplayFormat.ReadOnly = false;
            this.valuePanelOptionSlot1SerialNumber.Editable = false;
            this.valuePanelOptionSlot1SerialNumber.EditFormat.ReadOnly = false;
            this.valuePanelOptionSlot1SerialNumber.LabelText = "valuePanelOptionSlot1SerialNumber";
            this.valuePanelOptionSlot1SerialNumber.LabelWidth = 144;
            this.valuePanelOptionSlot1SerialNumber.LinkedVar = null;
            this.valuePanelOptionSlot1SerialNumber.Location = new System.Drawing.Point(8, 50);
            this.valuePanelOptionSlot1SerialNumber.MaxValue = 0;
            this.valuePanelOptionSlot1SerialNumber.MinValue = 0;
            this.valuePanelOptionSlot1SerialNumber.Name = "valuePanelOptionSlot1SerialNumber";
            this.valuePanelOptionSlot1SerialNumber.Size = new System.Drawing.Size(384, 20);
            this.valuePanelOptionSlot1SerialNumber.TabIndex = 2;
            this.valuePanelOptionSlot1SerialNumber.TabStop = false;
            this.valuePanelOptionSlot1SerialNumber.UnitTranslate = false;
            this.valuePanelOptionSlot1SerialNumber.UnitWidth = 0;
            this.valuePanelOptionSlot1SerialNumber.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelOptionSlot1SerialNumber.ValueText = "";
            this.valuePanelOptionSlot1SerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelOptionSlot1SerialNumber.ValueTranslate = false;
            // 
            // valuePanelOptionSlot1ModuleType
            // 
            this.valuePanelOptionSlot1ModuleType.AutoHeight = true;
            this.valuePanelOptionSlot1ModuleType.Command = null;
            this.valuePanelOptionSlot1ModuleType.DisplayFormat.ReadOnly = false;
            this.valuePanelOptionSlot1ModuleType.Editable = false;
            this.valuePanelOptionSlot1ModuleType.EditFormat.ReadOnly = false;
            this.valuePanelOptionSlot1ModuleType.EnumBinding = true;
            this.valuePanelOptionSlot1ModuleType.LabelText = "valuePanelOptionSlot1ModuleType";
            this.valuePanelOptionSlot1ModuleType.LabelWidth = 144;
            this.valuePanelOptionSlot1ModuleType.LinkedVar = null;
            this.valuePanelOptionSlot1ModuleType.Location = new System.Drawing.Point(8, 24);
            this.valuePanelOptionSlot1ModuleType.MaxValue = 0;
            this.valuePanelOptionSlot1ModuleType.MinValue = 0;
            this.valuePanelOptionSlot1ModuleType.Name = "valuePanelOptionSlot1ModuleType";
            this.valuePanelOptionSlot1ModuleType.Size = new System.Drawing.Size(384, 20);
            this.valuePanelOptionSlot1ModuleType.TabIndex = 0;
            this.valuePanelOptionSlot1ModuleType.TabStop = false;
            this.valuePanelOptionSlot1ModuleType.UnitTranslate = false;
            this.valuePanelOptionSlot1ModuleType.UnitWidth = 0;
            this.valuePanelOptionSlot1ModuleType.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelOptionSlot1ModuleType.ValueText = "";
            this.valuePanelOptionSlot1ModuleType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // groupBoxOptionSlot0
            // 
            this.groupBoxOptionSlot0.ComponentsEnabled = true;
            this.groupBoxOptionSlot0.Controls.Add(this.valuePanelOptionSlot0SerialNumber);
            this.groupBoxOptionSlot0.Controls.Add(this.valuePanelOptionSlot0ModuleType);
            this.groupBoxOptionSlot0.Location = new System.Drawing.Point(8, 212);
            this.groupBoxOptionSlot0.Name = "groupBoxOptionSlot0";
            this.groupBoxOptionSlot0.Size = new System.Drawing.Size(400, 82);
            this.groupBoxOptionSlot0.TabIndex = 27;
            this.groupBoxOptionSlot0.TabStop = false;
            this.groupBoxOptionSlot0.Text = "groupBoxOptionSlot0";
            this.groupBoxOptionSlot0.TranslationKey = null;
            // 
            // valuePanelOptionSlot0SerialNumber
            // 
            this.valuePanelOptionSlot0SerialNumber.AutoHeight = true;
            this.valuePanelOptionSlot0SerialNumber.Command = null;
            this.valuePanelOptionSlot0SerialNumber.DisplayFormat.ReadOnly = false;
            this.valuePanelOptionSlot0SerialNumber.Editable = false;
            this.valuePanelOptionSlot0SerialNumber.EditFormat.ReadOnly = false;
            this.valuePanelOptionSlot0SerialNumber.LabelText = "valuePanelOptionSlot0SerialNumber";
            this.valuePanelOptionSlot0SerialNumber.LabelWidth = 144;
            this.valuePanelOptionSlot0SerialNumber.LinkedVar = null;
            this.valuePanelOptionSlot0SerialNumber.Location = new System.Drawing.Point(8, 50);
            this.valuePanelOptionSlot0SerialNumber.MaxValue = 0;
            this.valuePanelOptionSlot0SerialNumber.MinValue = 0;
            this.valuePanelOptionSlot0SerialNumber.Name = "valuePanelOptionSlot0SerialNumber";
            this.valuePanelOptionSlot0SerialNumber.Size = new System.Drawing.Size(384, 20);
            this.valuePanelOptionSlot0SerialNumber.TabIndex = 2;
            this.valuePanelOptionSlot0SerialNumber.TabStop = false;
            this.valuePanelOptionSlot0SerialNumber.UnitTranslate = false;
            this.valuePanelOptionSlot0SerialNumber.UnitWidth = 0;
            this.valuePanelOptionSlot0SerialNumber.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelOptionSlot0SerialNumber.ValueText = "";
            this.valuePanelOptionSlot0SerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelOptionSlot0SerialNumber.ValueTranslate = false;
            // 
            // valuePanelOptionSlot0ModuleType
            // 
            this.valuePanelOptionSlot0ModuleType.AutoHeight = true;
            this.valuePanelOptionSlot0ModuleType.Command = null;
            this.valuePanelOptionSlot0ModuleType.DisplayFormat.ReadOnly = false;
            this.valuePanelOptionSlot0ModuleType.Editable = false;
            this.valuePanelOptionSlot0ModuleType.EditFormat.ReadOnly = false;
            this.valuePanelOptionSlot0ModuleType.EnumBinding = true;
            this.valuePanelOptionSlot0ModuleType.LabelText = "valuePanelOptionSlot0ModuleType";
            this.valuePanelOptionSlot0ModuleType.LabelWidth = 144;
            this.valuePanelOptionSlot0ModuleType.LinkedVar = null;
            this.valuePanelOptionSlot0ModuleType.Location = new System.Drawing.Point(8, 24);
            this.valuePanelOptionSlot0ModuleType.MaxValue = 0;
            this.valuePanelOptionSlot0ModuleType.MinValue = 0;
            this.valuePanelOptionSlot0ModuleType.Name = "valuePanelOptionSlot0ModuleType";
            this.valuePanelOptionSlot0ModuleType.Size = new System.Drawing.Size(384, 20);
            this.valuePanelOptionSlot0ModuleType.TabIndex = 0;
            this.valuePanelOptionSlot0ModuleType.TabStop = false;
            this.valuePanelOptionSlot0ModuleType.UnitTranslate = false;
            this.valuePanelOptionSlot0ModuleType.UnitWidth = 0;
            this.valuePanelOptionSlot0ModuleType.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelOptionSlot0ModuleType.ValueText = "";
            this.valuePanelOptionSlot0ModuleType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // groupBoxOnlineGroup
            // 
            this.groupBoxOnlineGroup.ComponentsEnabled = true;
            this.groupBoxOnlineGroup.Controls.Add(this.valuePanelSerialNumber);
            this.groupBoxOnlineGroup.Controls.Add(this.valuePanelFwVersion);
            this.groupBoxOnlineGroup.Controls.Add(this.valuePanelHwVersion);
            this.groupBoxOnlineGroup.Location = new System.Drawing.Point(8, 102);
            this.groupBoxOnlineGroup.Name = "groupBoxOnlineGroup";
            this.groupBoxOnlineGroup.Size = new System.Drawing.Size(400, 104);
            this.groupBoxOnlineGroup.TabIndex = 26;
            this.groupBoxOnlineGroup.TabStop = false;
            this.groupBoxOnlineGroup.Text = "groupBoxOnlineGroup";
            this.groupBoxOnlineGroup.TranslationKey = null;
            // 
            // valuePanelSerialNumber
            // 
            this.valuePanelSerialNumber.AutoHeight = true;
            this.valuePanelSerialNumber.Command = null;
            this.valuePanelSerialNumber.DisplayFormat.ReadOnly = false;
            this.valuePanelSerialNumber.Editable = false;
            this.valuePanelSerialNumber.EditFormat.ReadOnly = false;
            this.valuePanelSerialNumber.LabelText = "valuePanelSerialNumber";
            this.valuePanelSerialNumber.LabelWidth = 144;
            this.valuePanelSerialNumber.LinkedVar = null;
            this.valuePanelSerialNumber.Location = new System.Drawing.Point(8, 72);
            this.valuePanelSerialNumber.MaxValue = 0;
            this.valuePanelSerialNumber.MinValue = 0;
            this.valuePanelSerialNumber.Name = "valuePanelSerialNumber";
            this.valuePanelSerialNumber.Size = new System.Drawing.Size(384, 20);
            this.valuePanelSerialNumber.TabIndex = 2;
            this.valuePanelSerialNumber.TabStop = false;
            this.valuePanelSerialNumber.UnitTranslate = false;
            this.valuePanelSerialNumber.UnitWidth = 0;
            this.valuePanelSerialNumber.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSerialNumber.ValueText = "";
            this.valuePanelSerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelSerialNumber.ValueTranslate = false;
            // 
            // valuePanelFwVersion
            // 
            this.valuePanelFwVersion.AutoHeight = true;
            this.valuePanelFwVersion.Command = null;
            this.valuePanelFwVersion.DisplayFormat.ReadOnly = false;
            this.valuePanelFwVersion.Editable = false;
            this.valuePanelFwVersion.EditFormat.ReadOnly = false;
            this.valuePanelFwVersion.LabelText = "valuePanelFwVersion";
            this.valuePanelFwVersion.LabelWidth = 144;
            this.valuePanelFwVersion.LinkedVar = null;
            this.valuePanelFwVersion.Location = new System.Drawing.Point(8, 48);
            this.valuePanelFwVersion.MaxValue = 0;
            this.valuePanelFwVersion.MinValue = 0;
            this.valuePanelFwVersion.Name = "valuePanelFwVersion";
            this.valuePanelFwVersion.Size = new System.Drawing.Size(384, 20);
            this.valuePanelFwVersion.TabIndex = 1;
            this.valuePanelFwVersion.TabStop = false;
            this.valuePanelFwVersion.UnitTranslate = false;
            this.valuePanelFwVersion.UnitWidth = 0;
            this.valuePanelFwVersion.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelFwVersion.ValueText = "";
            this.valuePanelFwVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelFwVersion.ValueTranslate = false;
            // 
            // valuePanelHwVersion
            // 
            this.valuePanelHwVersion.AutoHeight = true;
            this.valuePanelHwVersion.Command = null;
            this.valuePanelHwVersion.DisplayFormat.ReadOnly = false;
            this.valuePanelHwVersion.Editable = false;
            this.valuePanelHwVersion.EditFormat.ReadOnly = false;
            this.valuePanelHwVersion.LabelText = "valuePanelHwVersion";
            this.valuePanelHwVersion.LabelWidth = 144;
            this.valuePanelHwVersion.LinkedVar = null;
            this.valuePanelHwVersion.Location = new System.Drawing.Point(8, 24);
            this.valuePanelHwVersion.MaxValue = 0;
            this.valuePanelHwVersion.MinValue = 0;
            this.valuePanelHwVersion.Name = "valuePanelHwVersion";
            this.valuePanelHwVersion.Size = new System.Drawing.Size(384, 20);
            this.valuePanelHwVersion.TabIndex = 0;
            this.valuePanelHwVersion.TabStop = false;
            this.valuePanelHwVersion.UnitTranslate = false;
            this.valuePanelHwVersion.UnitWidth = 0;
            this.valuePanelHwVersion.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelHwVersion.ValueText = "";
            this.valuePanelHwVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelHwVersion.ValueTranslate = false;
            // 
            // labelOfflineInfo
            // 
            this.labelOfflineInfo.AutoSize = true;
            this.labelOfflineInfo.DisplayFormat.ReadOnly = false;
            this.labelOfflineInfo.Location = new System.Drawing.Point(46, 398);
            this.labelOfflineInfo.Name = "labelOfflineInfo";
            this.labelOfflineInfo.Size = new System.Drawing.Size(470, 13);
            this.labelOfflineInfo.TabIndex = 29;
            this.labelOfflineInfo.Text = "Die Controller-Daten beziehen sich auf die bei der letzten Verbindung ausgelesene" +
                "n Informationen.";
            this.labelOfflineInfo.TextVarLink = null;
            // 
            // iconBox
            // 
            this.iconBox.Command = null;
            this.iconBox.Icon = System.Drawing.SystemIcons.Information;
            this.iconBox.LinkedVar = null;
            this.iconBox.Location = new System.Drawing.Point(8, 388);
            this.iconBox.Name = "iconBox";
            this.iconBox.Size = new System.Drawing.Size(32, 32);
            this.iconBox.TabIndex = 30;
            // 
            // ControllerConfigurationPanel
            // 
            this.Controls.Add(this.labelOfflineInfo);
            this.Controls.Add(this.iconBox);
            this.Controls.Add(this.groupBoxOptionSlot1);
            this.Controls.Add(this.groupBoxOptionSlot0);
            this.Controls.Add(this.groupBoxOnlineGroup);
            this.Controls.Add(this.comboPanelOptionSlot1);
            this.Controls.Add(this.controllerPictureBox);
            this.Controls.Add(this.comboPanelOptionSlot0);
            this.Controls.Add(this.valuePanelControllerName);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ControllerConfigurationPanel";
            this.Size = new System.Drawing.Size(1421, 642);
            ((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).EndInit();
            this.groupBoxOptionSlot1.ResumeLayout(false);
            this.groupBoxOptionSlot0.ResumeLayout(false);
            this.groupBoxOnlineGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    #endregion
}
