/*
 * Edits the controller's fieldbus settings for whichever control interface the configuration
 * selects, showing editable CANopen or Modbus TCP fields beside read-only copies of what the
 * connected device reports. SetupDataBinding ties editable controls to the Data branch of the
 * parameter tree and the read-only panels to the Device branch, whose panels are enabled through
 * the device's online status. InitSP subscribes to value changes and the "UpdateFieldbusPage"
 * command, then refreshes the visible group boxes and the timeout view once; CleanupSP removes the
 * same subscriptions. Timeout activation is kept in the TimeoutActive flag, with TimeoutBackup
 * holding the last usable timeout while it is switched off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ParameterPages
{
    /// <summary>
    /// Parameter page Feldbus
    /// </summary>
    public partial class FieldbusPage : CmmoBaseMainPage
    {
        #region Fields

        #endregion

        #region .ctor

        /// <summary>
        /// Initializes a new instance of <see cref="FieldbusPage" />
        /// </summary>
        public FieldbusPage()
        {
            // Designer layout runs first; the positions set below then replace the designer's
            // locations, so the layout is decided here.
            InitializeComponent();

            //position of the group boxes
            groupBoxCanOpenParameter.Location = new Point(12, 96);
            // The CANopen and Modbus parameter boxes share one spot; UpdateControlInterface shows
            // at most one of the two, so they never appear together.
            groupBoxModbusParameter.Location = new Point(12, 96);
            // The two "current settings" boxes likewise share a spot to the right, one per
            // interface.
            groupBoxCanOpenCurrentParameter.Location = new Point(420, 96);
            groupBoxModbusCurrentParameter.Location = new Point(420, 96);
            // With Y = 96 and the designer height of 118, the warning lands at 96 + 118 + 12 =
            // 226, just under whichever parameter box is visible.
            warningControl.Location = new Point(12, groupBoxModbusParameter.Location.Y + groupBoxModbusParameter.Height + 12);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Links the controls to the data variables
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Read-only display of the configured control interface, which decides which group
            // boxes UpdateControlInterface shows.
            roValuePanelControlInterface.ValueVarLink = Params.CmmoBase.Data.Configuration.Controller.ControlInterface;

            // Both profile combos, CANopen here and Modbus below, bind to the same Data Profile
            // variable, so a choice in one is the choice in the other.
            comboPanelCANOpenProfile.ValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.Profile;
            comboPanelCANOpenBaudrate.ValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Baudrate;
            // Value panels use LimitedValueVarLink, unlike the combos and read-only panels.
            valuePanelCANopenNodeId.LimitedValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.CanID;

            // The "current" panels read the Device branch, so they show what the controller holds
            // rather than the pending edits.
            roCanOpenCurrentProfile.ValueVarLink = Params.CmmoBase.Device.Controller.Fieldbus.Profile;
            roCanOpenCurrentBaudrate.ValueVarLink = Params.CmmoBase.Device.Controller.Fieldbus.CanOpen.Baudrate;
            roCanOpenCurrentNodeId.ValueVarLink = Params.CmmoBase.Device.Controller.Fieldbus.CanOpen.CanID;

            comboPanelModbusProfile.ValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.Profile;
            valuePanelModbusPort.LimitedValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Port;
            valuePanelModbusTimeout.LimitedValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout;

            roModbusCurrentProfile.ValueVarLink = Params.CmmoBase.Device.Controller.Fieldbus.Profile;
            roModbusCurrentPort.ValueVarLink = Params.CmmoBase.Device.Controller.Fieldbus.ModbusTCP.Port;
            roModbusCurrentTimeout.ValueVarLink = Params.CmmoBase.Device.Controller.Fieldbus.ModbusTCP.Timeout;

            // Every read-only device panel is enabled by the device's online status.
            roCanOpenCurrentProfile.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
            roCanOpenCurrentBaudrate.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
            roCanOpenCurrentNodeId.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
            roModbusCurrentProfile.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
            roModbusCurrentPort.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
            roModbusCurrentTimeout.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
        }

        /// <summary>
        /// Registers the event and command handlers
        /// </summary>
        protected override void InitSP()
        {
            // Base setup runs before this page adds its own handlers.
            base.InitSP();

            // Data ProfileTemp and Device ProfileTemp each get their own handler, so both branches
            // keep Profile in step with their ProfileTemp.
            Params.CmmoBase.Data.Configuration.Controller.ControlInterface.ValueChanged += ControlInterfaceValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.ValueChanged += ModbusCommunicationTimeoutValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.ProfileTemp.ValueChanged += ProfileTempDataValueChanged;
            Params.CmmoBase.Device.Controller.Fieldbus.ProfileTemp.ValueChanged += ProfileTempDeviceValueChanged;
            // Other code can ask this page to recompute the timeout state through this command
            // name.
            ServiceProvider.RegCommandHandler("UpdateFieldbusPage", new CommandEventHandler(UpdateFieldbusPage));

            // The baudrate combo gets its filter here rather than in the designer, which leaves
            // ComboBoxFilter null.
            comboPanelCANOpenBaudrate.ComboBoxFilter = new CanOpenBaudrateComboBoxFilter();

            // Handlers only react to later changes, so the visible group boxes and the timeout
            // field are brought in line with the current values now.
            UpdateControlInterface();
            UpdateTimeout();
        }

        /// <summary>
        /// Unregisters the event and command handlers
        /// </summary>
        protected override void CleanupSP()
        {
            // Each handler and the command registered in InitSP is removed again here.
            base.CleanupSP();

            Params.CmmoBase.Data.Configuration.Controller.ControlInterface.ValueChanged -= ControlInterfaceValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.ValueChanged -= ModbusCommunicationTimeoutValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.ProfileTemp.ValueChanged -= ProfileTempDataValueChanged;
            Params.CmmoBase.Device.Controller.Fieldbus.ProfileTemp.ValueChanged -= ProfileTempDeviceValueChanged;
            ServiceProvider.UnregCommandHandler("UpdateFieldbusPage", new CommandEventHandler(UpdateFieldbusPage));
        }

        /// <summary>
        /// Sets the unit types of the value panels
        /// </summary>
        protected override void SetupUnitTypes()
        {
            // Only the two timeout panels get a unit type; the designer also sets "ms" as the
            // editable panel's unit text.
            valuePanelModbusTimeout.UnitType = "Time";
            roModbusCurrentTimeout.UnitType = "Time";
        }

        /// <summary>
        /// Sets the translation keys of the controls
        /// </summary>
        protected override void SetupTranslations()
        {
            roValuePanelControlInterface.LabelTranslationKey = Translations.ParameterPageConfigurationControlInterface.ID;
            // This warning key is a literal string, unlike the Translations IDs used for the other
            // controls.
            warningControl.MessageTranslationKey = "WarningText.ResetRequired";

            // Both parameter boxes share one title key, as do both current-settings boxes below,
            // since only one of each is visible.
            groupBoxCanOpenParameter.TranslationKey = Translations.ParameterPageFieldbusOperationParametersParameter.ID;
            comboPanelCANOpenProfile.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersProfile.ID;
            comboPanelCANOpenBaudrate.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersBaudrate.ID;
            valuePanelCANopenNodeId.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersCanID.ID;

            groupBoxCanOpenCurrentParameter.TranslationKey = Translations.ParameterPageFieldbusOperationParametersCurrentSettings.ID;
            roCanOpenCurrentProfile.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersProfile.ID;
            roCanOpenCurrentBaudrate.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersBaudrate.ID;
            roCanOpenCurrentNodeId.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersCanID.ID;

            groupBoxModbusParameter.TranslationKey = Translations.ParameterPageFieldbusOperationParametersParameter.ID;
            comboPanelModbusProfile.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersProfile.ID;
            valuePanelModbusPort.LabelTranslationKey = Translations.ParameterPageNetworkSettingsPort.ID;
            // The port panel also gets an extra error text key beyond its label.
            valuePanelModbusPort.AdditionalErrorTranslationKey = Translations.ParameterPageNetworkSettingsPortWarning.ID;
            valuePanelModbusTimeout.LabelTranslationKey = Translations.ParameterPageFieldbusModbusTimeout.ID;

            groupBoxModbusCurrentParameter.TranslationKey = Translations.ParameterPageFieldbusOperationParametersCurrentSettings.ID;
            roModbusCurrentProfile.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersProfile.ID;
            roModbusCurrentPort.LabelTranslationKey = Translations.ParameterPageNetworkSettingsPort.ID;
            roModbusCurrentTimeout.LabelTranslationKey = Translations.ParameterPageFieldbusModbusTimeout.ID;
        }

        /// <summary>
        /// Sets the help file and bookmarks of the controls
        /// </summary>
        protected override void SetupHelp()
        {
            // Bookmarks below point into the help file named here.
            HelpInfo.HelpFile = "Fieldbus";
            roValuePanelControlInterface.HelpInfo.Bookmark = "ControlInterface";
            comboPanelCANOpenBaudrate.HelpInfo.Bookmark = "Baudrate";
            valuePanelCANopenNodeId.HelpInfo.Bookmark = "Can-ID";
            comboPanelCANOpenProfile.HelpInfo.Bookmark = "Profile";
            comboPanelModbusProfile.HelpInfo.Bookmark = "ModbusProfile";
            // Both Modbus value panels set Bookmark directly, while the other controls go through
            // HelpInfo.Bookmark.
            valuePanelModbusPort.Bookmark = "ModbusPort";
            valuePanelModbusTimeout.Bookmark = "ModbusTimeout";
            buttonDeactivateTimeout.HelpInfo.Bookmark = "DeactivateTimeout";
        }

        /// <summary>
        /// Returns whether the fieldbus data is valid
        /// </summary>
        public override bool IsValid()
        {
            // Validity is taken from the whole Fieldbus variable group, so fields hidden for the
            // other interface are part of the check too.
            return Params.CmmoBase.Data.Controller.Fieldbus.GetVar().Valid;
        }

        #endregion

        #region Propertys

        /// <summary>
        /// Built fresh on each get, so the synchronised fields follow the control interface chosen
        /// at that moment.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Order in this list follows the add order in each case below.
                var unitsToSync = new List<SynchronisationUnit>();

                switch (Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value)
                {
                    // With no control interface, the adapter gets an empty array and no fields are
                    // synchronised.
                    case CMMOBaseVarsT.ControlInterfacesEnum.None:
                        break;
                    // Combos are wrapped in SynchronisationUnit and value panels in
                    // SynchronisationUnitCmmoBase.
                    case CMMOBaseVarsT.ControlInterfacesEnum.CANopen:
                        unitsToSync.Add(new SynchronisationUnit(comboPanelCANOpenBaudrate));
                        unitsToSync.Add(new SynchronisationUnitCmmoBase(valuePanelCANopenNodeId));
                        unitsToSync.Add(new SynchronisationUnit(comboPanelCANOpenProfile));
                        break;
                    // Modbus sync covers profile, port and timeout.
                    case CMMOBaseVarsT.ControlInterfacesEnum.ModbusTCP:
                        unitsToSync.Add(new SynchronisationUnit(comboPanelModbusProfile));
                        unitsToSync.Add(new SynchronisationUnitCmmoBase(valuePanelModbusPort));
                        unitsToSync.Add(new SynchronisationUnitCmmoBase(valuePanelModbusTimeout));
                        break;
                    // An interface value outside the three handled cases throws rather than
                    // returning an adapter.
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // The page's title key, the command names and the chosen units are combined into
                // one adapter.
                return new CommunicationAdapter(
                    Translations.ParameterPageFieldbus.ID,
                    new[] { "UploadFieldbusData" },
                    new[] { "DownloadFhppPage" },
                    unitsToSync.ToArray());
            }
        }

        #endregion

        #region User code

        #region methods

        /// <summary>
        /// Handles the value changed event of profiletemp from the Data structure
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProfileTempDataValueChanged(object sender, EventArgs e)
        {
            // ProfileTemp maps onto Profile: 0 leaves Profile as it is, 65538 selects
            // ManufacturerSpecific, and any other value selects Standard; for example 1 gives
            // Standard.
            if (Params.CmmoBase.Data.Controller.Fieldbus.ProfileTemp.Value == 0)
            {
                //Auto Profile selected, don't change actual setting
            }
            else if (Params.CmmoBase.Data.Controller.Fieldbus.ProfileTemp.Value == 65538)
            {
                // Writing Profile here updates the value the profile combos are bound to.
                Params.CmmoBase.Data.Controller.Fieldbus.Profile.Value = CMMOBaseVarsT.FhppProfilesEnum.ManufacturerSpecific;
            }
            else
            {
                Params.CmmoBase.Data.Controller.Fieldbus.Profile.Value = CMMOBaseVarsT.FhppProfilesEnum.Standard;
            }
        }

        /// <summary>
        /// Handles the value changed event of profiletemp from the Device structure
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProfileTempDeviceValueChanged(object sender, EventArgs e)
        {
            // Same mapping as the Data handler, applied to the Device branch, which feeds the
            // read-only current-profile panels.
            if (Params.CmmoBase.Device.Controller.Fieldbus.ProfileTemp.Value == 0)
            {
                //Auto Profile selected, don't change actual setting
            }
            else if (Params.CmmoBase.Device.Controller.Fieldbus.ProfileTemp.Value == 65538)
            {
                Params.CmmoBase.Device.Controller.Fieldbus.Profile.Value =
                    CMMOBaseVarsT.FhppProfilesEnum.ManufacturerSpecific;
            }
            else
            {
                Params.CmmoBase.Device.Controller.Fieldbus.Profile.Value = CMMOBaseVarsT.FhppProfilesEnum.Standard;
            }
        }

        /// <summary>
        /// Handles the value changed event of controlinterface
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlInterfaceValueChanged(object sender, EventArgs e)
        {
            // The group box visibility is recomputed from the current control interface each time
            // it changes.
            UpdateControlInterface();
        }

        /// <summary>
        /// Runs whenever the Data Modbus timeout changes, so TimeoutActive follows the value from
        /// any source, not only the button.
        /// </summary>
        private void ModbusCommunicationTimeoutValueChanged(object sender, EventArgs e)
        {
            // TimeoutActive is derived from the new value and the timeout view refreshed.
            UpdateFieldbusCommunicationTimeout();
        }

        /// <summary>
        /// Handles the update command - Update communication timeout
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void UpdateFieldbusPage(string s, CommandEventArgs e)
        {
            //The command is used to activate or deactivate the timeout if a value is outside of the acceptable range       
            UpdateFieldbusCommunicationTimeout();
        }

        #endregion

        #region helper

        /// <summary>
        /// Updates the control interface groupboxes visibility
        /// </summary>
        private void UpdateControlInterface()
        {
            // Chooses which parameter and current-settings pair is visible; None hides all four
            // boxes.
            switch (Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value)
            {
                case CMMOBaseVarsT.ControlInterfacesEnum.None:
                    groupBoxCanOpenParameter.Visible = false;
                    groupBoxModbusParameter.Visible = false;
                    groupBoxCanOpenCurrentParameter.Visible = false;
                    groupBoxModbusCurrentParameter.Visible = false;
                    break;
                case CMMOBaseVarsT.ControlInterfacesEnum.CANopen:
                    // In the CANopen case the profile combo is also re-enabled, which the other
                    // cases leave as it is.
                    comboPanelCANOpenProfile.Enabled = true;
                    groupBoxCanOpenParameter.Visible = true;
                    groupBoxModbusParameter.Visible = false;
                    groupBoxCanOpenCurrentParameter.Visible = true;
                    groupBoxModbusCurrentParameter.Visible = false;
                    break;
                case CMMOBaseVarsT.ControlInterfacesEnum.ModbusTCP:
                    groupBoxCanOpenParameter.Visible = false;
                    groupBoxModbusParameter.Visible = true;
                    groupBoxCanOpenCurrentParameter.Visible = false;
                    groupBoxModbusCurrentParameter.Visible = true;
                    break;
                default:
                    // An interface value outside the three handled cases throws here as well.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Updates the views for communication timeout
        /// </summary>
        private void UpdateTimeout()
        {
            // While the timeout is active, its field is editable and the button offers
            // deactivation; otherwise the field is disabled and the button offers activation.
            if (Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutActive.Value)
            {
                valuePanelModbusTimeout.Enabled = true;
                buttonDeactivateTimeout.TranslationKey = Translations.ParameterPageNetworkSettingsTimeoutDeactivate.ID;
            }
            else
            {
                valuePanelModbusTimeout.Enabled = false;
                buttonDeactivateTimeout.TranslationKey = Translations.ParameterPageNetworkSettingsTimeoutActivate.ID;
            }
        }

        /// <summary>
        /// Update fieldbus communication timeout
        /// </summary>
        private void UpdateFieldbusCommunicationTimeout()
        {
            // A timeout below 0.1 counts as switched off; for example 0.0, which the button writes
            // on deactivation, gives TimeoutActive false, while 0.1 or more gives true.
            if (Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.Value < 0.1)
            {
                Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutActive.Value = false;
            }
            else
            {
                Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutActive.Value = true;
            }

            // The view is refreshed after the flag is set, so the field state and button text
            // match the new flag.
            UpdateTimeout();
        }

        #endregion

        #region event

        /// <summary>
        /// Handles the click action for button deactivate timeout
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDeactivateTimeout_Click(object sender, EventArgs e)
        {
            // The button toggles: when the timeout is off it restores the saved value, and when it
            // is on it saves the value and switches off.
            if (!Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutActive.Value)
            {
                // The saved backup becomes the timeout again.
                Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.Value =
                    Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutBackup.Value;
                // A backup below the runtime minimum is raised to it; for example a backup of 0
                // with a minimum of 100 gives a timeout of 100, so restoring never yields a value
                // that reads as switched off.
                if (Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.Value <
                    Params.CmmoBase.Runtime.Limits.Time.CommunicationTimeout.Minimum.Value)
                {
                    Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.Value =
                        Params.CmmoBase.Runtime.Limits.Time.CommunicationTimeout.Minimum.Value;
                }

                // The flag is set directly here, so it is on after activation whatever the
                // restored value.
                Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutActive.Value = true;
            }
            else
            {
                // Only a valid timeout is kept as backup; otherwise the runtime minimum is stored,
                // so a later reactivation restores a usable value.
                if (Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.Valid)
                {
                    Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutBackup.Value =
                        Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.Value;
                }
                else
                {
                    Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutBackup.Value =
                        Params.CmmoBase.Runtime.Limits.Time.CommunicationTimeout.Minimum.Value;
                }

                // 0.0 is below the 0.1 threshold in UpdateFieldbusCommunicationTimeout, so this
                // value also reads as switched off there.
                Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.Value = 0.0;
                // The flag is cleared explicitly to match the zeroed timeout.
                Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutActive.Value = false;
            }

            // Both branches end here so the field's enabled state and the button's text match the
            // new TimeoutActive.
            UpdateTimeout();
        }

        #endregion

        #endregion
    }
}
