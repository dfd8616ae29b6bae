/*
 * Edits the EtherNet/IP address settings to be written to the controller and shows, beside them,
 * the settings the controller is using now. The left group binds two radio buttons and three IP
 * panels to the configured variables under Data.Controller.Fieldbus.EthernetIp. The right group
 * binds read-only panels to the Runtime.EthernetIpSettings variables. Selecting the page
 * subscribes to the Online and AddressMode change events and recomputes which panels are
 * deactivated; deselecting removes both handlers. The communication adapter, copy and paste all
 * work on the same four configured variables: address mode, IP address, subnet mask and gateway.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using System.Windows.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using System.Collections.Generic;
    using System;
    using System.Globalization;
    using Zallevia.Common.Translation;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
    using Zallevia.EditorSDK.Data;

    public partial class EthernetIpParametersPage : FieldbusParametersPage
    {
        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because it creates every control that the following
        /// lines assign help bookmarks to.
        /// </summary>
        public EthernetIpParametersPage()
        {
            InitializeComponent();

            // The designer code sets HelpInfo.HelpFile to null, so this assignment has to come
            // after InitializeComponent or it would be overwritten.
            this.HelpInfo.HelpFile = "EthernetIpParameters";
            // Both radio buttons get the same bookmark because they choose between values of the
            // same AddressMode variable.
            radioButtonAutoIpConfiguraion.HelpInfo.Bookmark = "SetIPMode";
            radioButtonIpConfiguration.HelpInfo.Bookmark = "SetIPMode";
            valuePanelIpAddress.HelpInfo.Bookmark = "SetIPAddress";
            valuePanelSubnetMask.HelpInfo.Bookmark = "SetSubnetMask";
            valuePanelDefaultGateway.HelpInfo.Bookmark = "SetDefaultGateway";
            
            readOnlyValuePanelFieldbusDeviceName.HelpInfo.Bookmark = "GetDeviceName";
            readOnlyValuePanelAddresstype.HelpInfo.Bookmark = "GetIPMode";
            readOnlyValuePanelIpAddress.HelpInfo.Bookmark = "GetIPAddress";
            readOnlyValuePanelSubnetmask.HelpInfo.Bookmark = "GetSubnetMask";
            readOnlyValuePanelDefaultGateway.HelpInfo.Bookmark = "GetDefaultGateway";
            readOnlyValuePanelMacAddress.HelpInfo.Bookmark = "GetMacAddress";
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Returns communication adapter to upload and download values. Accessed in OnSelection().
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            // Each read of this property builds a new adapter and unit list. The address mode unit
            // passes string.Empty as its third argument, while the three address values pass
            // "IpAddress". Upload and download each use a single command name, and the units reuse
            // the translation IDs that label the editable panels.
            get
            {
                List<SynchronisationUnit> units = new List<SynchronisationUnit>();
                units.Add(new SynchronisationUnit(this.Translations.ParameterPageFieldbusEthernetIpAddressType.ID, this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.AddressMode.FullName, string.Empty));
                units.Add(new SynchronisationUnit(this.Translations.ParameterPageFieldbusEthernetIpIpAddress.ID, this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.IpAddress.FullName, "IpAddress"));
                units.Add(new SynchronisationUnit(this.Translations.ParameterPageFieldbusEthernetIpSubnetmask.ID, this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.SubnetMask.FullName, "IpAddress"));
                units.Add(new SynchronisationUnit(this.Translations.ParameterPageFieldbusEthernetIpGateway.ID, this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.DefaultGateway.FullName, "IpAddress"));

                return new CommunicationAdapter(this.Translations.ParameterPageFieldbus.ID, new string[] { "UploadEthernetIpParameters" }, new string[] { "DownloadEthernetIpParameters" }, units.ToArray());
            }
        }

        /// <summary>
        /// Returns true if parameters and communication variables are valid.
        /// </summary>
        public override bool IsValid()
        {
            // Validity is taken from the EthernetIp group variable as a whole, so no single field
            // or runtime value is checked on its own here.
            return this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.GetVar().Valid;
        }

        /// <summary>
        /// Is called, when users choose the specific page.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            // Change editability of variables.
            this.Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);
            // Each selection adds one handler per event, and OnDeselection must remove them. Two
            // selections without a deselection in between would subscribe twice and run
            // UpdateEditability twice per change. The direct call sets the panel states now
            // instead of waiting for the first change event.
            this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.AddressMode.ValueChanged += new EventHandler(AddressMode_ValueChanged);
            UpdateEditability();
        }

        /// <summary>
        /// Is called, when users leave the specific page.
        /// </summary>
        public override void OnDeselection()
        {
            // Removing a new delegate instance works because .NET matches delegates by target and
            // method. The handlers are removed before the base deselection runs, the reverse of
            // the order used in OnSelection.
            this.Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
            this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.AddressMode.ValueChanged -= new EventHandler(AddressMode_ValueChanged);
            base.OnDeselection();
        }

        /// <summary>
        /// Only syncs specific variables over API if user wants to paste.
        /// </summary>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            // When paste is not possible the method returns early, and no variable is changed.
            if (!this.IsPastePossible(pastedVariables))
            {
                return;
            }

            this.PasteValuesIntoVariables(pastedVariables);
        }

        /// <summary>
        /// Need to return all variables that should be compared when copying and pasting the parameter values.
        /// </summary>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            // AddressMode is copied as its integer value, and the three addresses use
            // Value.ToString with the invariant culture. The copied text therefore does not depend
            // on the user's culture. The list holds the same four variables as the communication
            // adapter's units.
            List<CopyPasteVariable> variables = new List<CopyPasteVariable>
                    {
                        new CopyPasteVariable(
                            this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.AddressMode.FullName,
                            this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.AddressMode.IntValue.ToString(CultureInfo.InvariantCulture)),
                        new CopyPasteVariable(
                            this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.IpAddress.FullName,
                            this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.IpAddress.Value.ToString(CultureInfo.InvariantCulture)),
                        new CopyPasteVariable(
                            this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.SubnetMask.FullName,
                            this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.SubnetMask.Value.ToString(CultureInfo.InvariantCulture)),
                        new CopyPasteVariable(
                            this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.DefaultGateway.FullName,
                            this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.DefaultGateway.Value.ToString(CultureInfo.InvariantCulture))
                    };
            return variables.ToArray();
        }

        #endregion Public methods        

        #region Protected methods

        /// <summary>
        /// Sets the data bindings for the controls.
        /// </summary>
        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            // Parameters
            this.radioButtonAutoIpConfiguraion.GroupIndex = 0;
            // Both radio buttons link to the same AddressMode variable and differ only in
            // GroupIndex: 0 for the automatic button and 1 for the custom one.
            this.radioButtonIpConfiguration.GroupIndex = 1;
            this.radioButtonAutoIpConfiguraion.GroupVarLink = (Variable)this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.AddressMode;
            this.radioButtonIpConfiguration.GroupVarLink = (Variable)this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.AddressMode;
            // The editable panels bind to the configured Data.Controller values, while the
            // read-only panels below bind to Runtime values. Changing one set never writes the
            // other.
            this.valuePanelIpAddress.ValueVarLink = (Variable)this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.IpAddress;
            this.valuePanelSubnetMask.ValueVarLink = (Variable)this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.SubnetMask;
            this.valuePanelDefaultGateway.ValueVarLink = (Variable)this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.DefaultGateway;

            // Controller settings
            this.readOnlyValuePanelFieldbusDeviceName.ValueVarLink = (Variable)this.Params.CmmoBase.Runtime.EthernetIpSettings.DeviceName;
            // The designer sets EnumBinding and ValueTranslate to true for this panel, so the
            // runtime address mode is shown as translated enum text rather than a number.
            this.readOnlyValuePanelAddresstype.ValueVarLink = (Variable)this.Params.CmmoBase.Runtime.EthernetIpSettings.AddressMode;
            this.readOnlyValuePanelIpAddress.ValueVarLink = (Variable)this.Params.CmmoBase.Runtime.EthernetIpSettings.IpAddress;
            this.readOnlyValuePanelSubnetmask.ValueVarLink = (Variable)this.Params.CmmoBase.Runtime.EthernetIpSettings.SubnetMask;
            this.readOnlyValuePanelDefaultGateway.ValueVarLink = (Variable)this.Params.CmmoBase.Runtime.EthernetIpSettings.DefaultGateway;
            this.readOnlyValuePanelMacAddress.ValueVarLink = (Variable)this.Params.CmmoBase.Runtime.EthernetIpSettings.MacAddress;
        }

        /// <summary>
        /// Loads the translations for the GUI.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            // Parameter
            this.groupBoxParameter.TranslationKey = this.Translations.ParameterPageFieldbusEthernetIpParameter.ID;
            this.radioButtonAutoIpConfiguraion.TranslationKey = this.Translations.ParameterPageFieldbusEthernetIpAutomaticIp.ID;
            this.radioButtonIpConfiguration.TranslationKey = this.Translations.ParameterPageFieldbusEthernetIpCustomIp.ID;
            // The IP, subnet and gateway labels use the same translation IDs as the matching
            // read-only panels and the adapter's sync units. Changing one key changes all of those
            // places.
            this.valuePanelIpAddress.LabelTranslationKey = this.Translations.ParameterPageFieldbusEthernetIpIpAddress.ID;
            this.valuePanelSubnetMask.LabelTranslationKey = this.Translations.ParameterPageFieldbusEthernetIpSubnetmask.ID;
            this.valuePanelDefaultGateway.LabelTranslationKey = this.Translations.ParameterPageFieldbusEthernetIpGateway.ID;

            // Controller settings
            this.groupBoxControllerSettings.TranslationKey = this.Translations.ParameterPageFieldbusOperationParametersCurrentSettings.ID;
            this.readOnlyValuePanelFieldbusDeviceName.LabelTranslationKey = this.Translations.ParameterPageFieldbusEthernetIpFieldbusDeviceName.ID;
            this.readOnlyValuePanelMacAddress.LabelTranslationKey = this.Translations.ParameterPageFieldbusEthernetIpMacAddress.ID;
            this.readOnlyValuePanelAddresstype.LabelTranslationKey = this.Translations.ParameterPageFieldbusEthernetIpAddressType.ID;
            this.readOnlyValuePanelIpAddress.LabelTranslationKey = this.Translations.ParameterPageFieldbusEthernetIpIpAddress.ID;
            this.readOnlyValuePanelSubnetmask.LabelTranslationKey = this.Translations.ParameterPageFieldbusEthernetIpSubnetmask.ID;
            this.readOnlyValuePanelDefaultGateway.LabelTranslationKey = this.Translations.ParameterPageFieldbusEthernetIpGateway.ID;

            // This key is a literal string, unlike the other keys here, which all come from
            // Translations members.
            this.warningControl.MessageTranslationKey = "WarningText.ResetRequired";
        }

        /// <summary>
        /// Sets the initial supported characters for the GUI inputs.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // AutoResize runs after base.InitSP, replacing the fixed 626 by 68 size that the
            // designer gave the warning control.
            this.warningControl.AutoResize();
        }

        #endregion Protected methods

        #region Private methods

        /// <summary>
        /// Ignores the sender and recomputes every panel state, so the order in which the two
        /// events fire does not matter.
        /// </summary>
        void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateEditability();
        }

        void AddressMode_ValueChanged(object sender, EventArgs e)
        {
            UpdateEditability();
        }

        private void UpdateEditability()
        {
            // With no ServiceProvider the method changes nothing and leaves every panel in its
            // current state.
            if (this.ServiceProvider != null)
            {
                // All six runtime panels follow only the online flag. For example, going offline
                // deactivates them all, and coming back online reactivates them all.
                var isOnline = this.Params.Drives.Device.Status.Online.Value;

                this.readOnlyValuePanelAddresstype.Deactivated = !isOnline;
                this.readOnlyValuePanelIpAddress.Deactivated = !isOnline;
                this.readOnlyValuePanelSubnetmask.Deactivated = !isOnline;
                this.readOnlyValuePanelDefaultGateway.Deactivated = !isOnline;
                this.readOnlyValuePanelFieldbusDeviceName.Deactivated = !isOnline;
                this.readOnlyValuePanelMacAddress.Deactivated = !isOnline;

                // The three editable panels depend only on the configured address mode, not on the
                // online state. Automatic deactivates all three; any other mode value activates
                // them. The radio buttons themselves are never deactivated here, so the mode can
                // always be switched back.
                var ethernetIpAddressMode = this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.AddressMode.Value;
                this.valuePanelIpAddress.Deactivated = ethernetIpAddressMode == CmmoBase.CMMOBaseVarsT.EthernetIpAddressModeEnum.Automatic;
                this.valuePanelSubnetMask.Deactivated = ethernetIpAddressMode == CmmoBase.CMMOBaseVarsT.EthernetIpAddressModeEnum.Automatic;
                this.valuePanelDefaultGateway.Deactivated = ethernetIpAddressMode == CmmoBase.CMMOBaseVarsT.EthernetIpAddressModeEnum.Automatic;
            }
        }

        #endregion Private methods
    }
}
