/*
 * Edits the controller's EthernetIP fieldbus settings (parameterisation interface, automatic or
 * manual address mode, IP address, subnet mask, gateway) in one group box, and shows the values
 * reported by the device read-only in a second group box. SetupDataBinding binds the editable
 * controls to the configuration variables and the read-only panels to the runtime variables.
 * InitSP/CleanupSP subscribe for the page's lifetime, while OnSelection/OnDeselection subscribe
 * only while the page is shown and start or stop the address status upload. Every subscribed
 * change runs UpdateControls, which recomputes enabled states and message visibility and then the
 * interface validator. CommunicationAdapter, GetCopyVariables and PasteVariables all work on the
 * same five configuration variables.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Events;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Forms.ParameterPages.Fieldbus;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ExtensionMethods;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Fieldbus
{
    /// <summary>
    /// This is a TORNETOR UI class. Use TORNETOR constructs.
    /// </summary>
    public class EthernetIpParametersPage : FieldbusParametersPage
    {
        #region Fields

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxConfigSettings;
        /// <summary>
        /// Designer container that owns the components created with it; Dispose releases it.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelControllerSettings;
        /// <summary>
        /// Shows the interface value the device reports, while comboPanelParamInterface edits the
        /// configured one; both use the same label key.
        /// </summary>
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelParamInterface;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelFieldbusDeviceName;
        private Zallevia.EditorSDK.Forms.Label labelSeperator1;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelDefaultGateway;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelSubnetmask;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelIpAddress;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelAddresstype;
        private Zallevia.EditorSDK.Forms.Label labelSeperator2;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelMacAddress;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelConfigSettings;
        private System.Windows.Forms.Panel panelIpConfiguration;
        /// <summary>
        /// Both radio buttons link to AddressMode and differ only by GroupIndex, so together they
        /// form one choice over that variable.
        /// </summary>
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonIpConfiguration;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonAutoIpConfiguraion;
        private System.Windows.Forms.GroupBox groupBoxIpConfiguraion;
        /// <summary>
        /// The three address panels are deactivated in UpdateControls whenever AddressMode is
        /// Automatic.
        /// </summary>
        private ValuePanel valuePanelDefaultGateway;
        private ValuePanel valuePanelSubnetMask;
        private ValuePanel valuePanelIpAddress;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel warningResetRequired;
        private Zallevia.EditorSDK.Forms.Label labelSeperator3;
        /// <summary>
        /// Visible exactly while DipSwitch8WarningEnabled is true.
        /// </summary>
        private TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel warningDipSchalter8Aus;
        /// <summary>
        /// Laid out at the same point as warningDipSchalter8Aus. UpdateControls only shows it when
        /// that flag is false, so the two panels are never visible together.
        /// </summary>
        private TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel messagePanelDIPSchalterParameterisation;
        /// <summary>
        /// Bound to the configured ParameterisationInterface, the variable UpdateValidatoren
        /// attaches its validator to.
        /// </summary>
        private ComboPanel comboPanelParamInterface;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Builds only the designer controls; bindings, translations and help bookmarks are applied
        /// in the override hooks below.
        /// </summary>
        public EthernetIpParametersPage()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region TORNETOR.System.UI.ISoloPlugInSP

        /// <summary>
        /// Lifetime setup. These subscriptions stay active while the page is hidden, unlike the
        /// ones made in OnSelection.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // A language change also reruns UpdateControls, because UpdateValidatoren reads its
            // error text from the translation table and must rebuild the validator with the new
            // language.
            Params.Runtime.Device.State.DipSwitch8WarningEnabled.ValueChanged += DipSwitch8Enabled_ValueChanged;
            Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.NRTChannelSupport.ValueChanged += Status_ValueChanged;
            Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface.ValueChanged += Status_ValueChanged;
            Params.System.CurrentLanguage.ValueChanged += Status_ValueChanged;

            // Brings enabled states, message panels and the validator in line with the current
            // values before any change event arrives.
            UpdateControls();
        }

        /// <summary>
        /// Removes exactly the four handlers added in InitSP; a missing removal would leave the
        /// variables calling into a cleaned-up page.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.Runtime.Device.State.DipSwitch8WarningEnabled.ValueChanged -= DipSwitch8Enabled_ValueChanged;
            Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.NRTChannelSupport.ValueChanged -= Status_ValueChanged;
            Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface.ValueChanged -= Status_ValueChanged;
            Params.System.CurrentLanguage.ValueChanged -= Status_ValueChanged;

            // Base cleanup runs last, the reverse of InitSP, where the base runs first.
            base.CleanupSP();
        }

        #endregion TORNETOR.System.UI.ISoloPlugInSP

        #region TORNETOR.System.UI.UserControls.TabablePage

        /// <summary>
        /// Runs each time the page is shown. The subscriptions below are limited to the visible
        /// period and are removed in OnDeselection.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode.ValueChanged += AddressMode_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged += ControllerType_ValueChanged;

            // When the device is already online on selection, the status is refreshed and the
            // address upload started at once. Online_ValueChanged covers going online later.
            if (Params.Drives.Device.Status.Online.Value)
            {
                ServiceProvider.SendCommand(CmmpAs.Commands.RefreshEthernetIpStatus);
                ServiceProvider.SendCommand(CmmpAs.Commands.StartUploadEthernetIpIpAddressStatus);
            }
            // Resynchronises the controls, because AddressMode and Online may have changed while
            // the page was hidden and unsubscribed.
            UpdateControls();
        }

        public override void OnDeselection()
        {
            // Must match the three subscriptions in OnSelection one for one.
            Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode.ValueChanged -= AddressMode_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= ControllerType_ValueChanged;

            // Sent on every deselection, whether or not the device is online or the start command
            // was sent.
            ServiceProvider.SendCommand(CmmpAs.Commands.StopUploadEthernetIpIpAddressStatus);

            base.OnDeselection();
        }

        /// <summary>
        /// Binds the left group to the configuration variables and the right group to the runtime
        /// variables, so edited and reported values sit side by side.
        /// </summary>
        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            // Index 0 belongs to the automatic button and 1 to the manual one; these indices are
            // all that tells the two buttons apart, since both link to the same variable.
            radioButtonAutoIpConfiguraion.GroupIndex = 0;
            radioButtonIpConfiguration.GroupIndex = 1;

            radioButtonAutoIpConfiguraion.GroupVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode;
            radioButtonIpConfiguration.GroupVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode;

            // Editable controls bind to the configuration branch; these are the values uploaded,
            // downloaded and copied by this page.
            comboPanelParamInterface.ValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface;
            valuePanelIpAddress.ValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.IpAddress;
            valuePanelSubnetMask.ValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.SubnetMask;
            valuePanelDefaultGateway.ValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.DefaultGateway;

            // Read-only panels bind to the runtime branch. UpdateControls deactivates them while
            // offline.
            readOnlyValuePanelFieldbusDeviceName.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.DeviceName;
            readOnlyValuePanelParamInterface.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.ParameterisationInterface;
            readOnlyValuePanelMacAddress.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.MacAddress;
            readOnlyValuePanelAddresstype.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.AddressMode;
            readOnlyValuePanelIpAddress.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.IpAddress;
            readOnlyValuePanelSubnetmask.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.SubnetMask;
            readOnlyValuePanelDefaultGateway.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.DefaultGateway;
        }

        /// <summary>
        /// Assigns translation keys only; the designer texts are placeholders replaced through
        /// these keys.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            // Config Settings
            groupBoxConfigSettings.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusParametersPage.Text.InterfaceParameters";
            // Same key as readOnlyValuePanelParamInterface, so the configured and reported
            // interface share one label.
            comboPanelParamInterface.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.ParameterisationInterface";
            radioButtonAutoIpConfiguraion.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.AutomaticIp";
            radioButtonIpConfiguration.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.CustomIpTitle";
            valuePanelIpAddress.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.CustomIp.Address";
            valuePanelSubnetMask.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.CustomIp.SubnetMask";
            valuePanelDefaultGateway.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.CustomIp.Gateway";

            // Controller Settings
            groupBoxControllerSettings.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusParametersPage.Text.CurrentControllerSettings";
            readOnlyValuePanelFieldbusDeviceName.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.FieldbusDeviceName";
            readOnlyValuePanelParamInterface.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.ParameterisationInterface";
            readOnlyValuePanelMacAddress.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.MacAddress";
            readOnlyValuePanelAddresstype.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.AddressType";
            // The read-only address panels reuse the CustomIp keys of the editable panels, giving
            // matching labels in both groups.
            readOnlyValuePanelIpAddress.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.CustomIp.Address";
            readOnlyValuePanelSubnetmask.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.CustomIp.SubnetMask";
            readOnlyValuePanelDefaultGateway.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.CustomIp.Gateway";

            // Messages
            warningResetRequired.MessageTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusParametersPage.Messages.ResetRequiredWarning";
            // These two keys belong to the panels that UpdateControls shows or hides based on
            // DipSwitch8WarningEnabled.
            warningDipSchalter8Aus.MessageTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusParametersPage.Messages.WarningFieldBusDeactivated";
            messagePanelDIPSchalterParameterisation.MessageTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusParametersPage.Messages.InfoActivateFieldBus";
        }

        /// <summary>
        /// Connect help hyperlinks to help contents.
        /// </summary>
        protected override void SetupHelp()
        {
            // Editable controls get Set bookmarks and read-only panels get Get bookmarks, all
            // inside the help file named in InitializeComponent.
            base.SetupHelp();

            // Config Settings
            comboPanelParamInterface.HelpInfo.Bookmark = "SetParamInterface";
            // Both radio buttons lead to one bookmark because they edit the same AddressMode
            // variable.
            radioButtonAutoIpConfiguraion.HelpInfo.Bookmark = "SetIPMode";
            radioButtonIpConfiguration.HelpInfo.Bookmark = "SetIPMode";
            valuePanelIpAddress.HelpInfo.Bookmark = "SetIPAddress";
            valuePanelSubnetMask.HelpInfo.Bookmark = "SetSubnetMask";
            valuePanelDefaultGateway.HelpInfo.Bookmark = "SetDefaultGateway";

            // Controller Settings
            readOnlyValuePanelFieldbusDeviceName.HelpInfo.Bookmark = "GetDeviceName";
            readOnlyValuePanelParamInterface.HelpInfo.Bookmark = "GetParamInterface";
            readOnlyValuePanelAddresstype.HelpInfo.Bookmark = "GetIPMode";
            readOnlyValuePanelIpAddress.HelpInfo.Bookmark = "GetIPAddress";
            readOnlyValuePanelSubnetmask.HelpInfo.Bookmark = "GetSubnetMask";
            readOnlyValuePanelDefaultGateway.HelpInfo.Bookmark = "GetDefaultGateway";
            readOnlyValuePanelMacAddress.HelpInfo.Bookmark = "GetMacAddress";
        }

        #endregion TORNETOR.System.UI.UserControls.TabablePage

        #region TORNETOR.System.UI.UserControls.TransTabablePage

        /// <summary>
        /// A new adapter is built on every get from the same five configuration variables that
        /// GetCopyVariables and PasteVariables handle.
        /// </summary>
        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Each unit holds a label translation key, the variable's full name and a third
                // string: empty for the two enum variables, "IpAddress" for the three address
                // variables.
                List<SynchronisationUnit> adapterList = new List<SynchronisationUnit>();
                adapterList.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.ParameterisationInterface", Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface.FullName, string.Empty));
                adapterList.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.AddressType", Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode.FullName, string.Empty));
                adapterList.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.CustomIp.Address", Params.CmmpAs.Controller.FieldBus.EthernetIp.IpAddress.FullName, "IpAddress"));
                adapterList.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.CustomIp.SubnetMask", Params.CmmpAs.Controller.FieldBus.EthernetIp.SubnetMask.FullName, "IpAddress"));
                adapterList.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.Text.CustomIp.Gateway", Params.CmmpAs.Controller.FieldBus.EthernetIp.DefaultGateway.FullName, "IpAddress"));
                // Takes the page title key and one upload and one download command name, each in a
                // single-element array.
                return new Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter(
                    "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusTabablePage.Title",
                    new string[] { "UploadPageFieldbusEthernetIp" },
                    new string[] { "DownloadPageFieldbusEthernetIp" },
                    adapterList.ToArray());
            }
        }

        /// <summary>
        /// The result is the Valid flag of the variable returned by GetVar() on the EthernetIp
        /// branch.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmpAs.Controller.FieldBus.EthernetIp.GetVar().Valid;
        }

        /// <summary>
        /// The value map has to be set up before the PasteValueIntoVariable calls.
        /// </summary>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            SetupCopyPasteValueMap(pastedVariables);
            // Each call passes a FullName, the same key GetCopyVariables writes, so only those
            // five variables are taken from the pasted set.
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface.FullName);
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode.FullName);
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.IpAddress.FullName);
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.SubnetMask.FullName);
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.DefaultGateway.FullName);
        }

        /// <summary>
        /// Enum variables are copied as their integer value and address variables as Value. Both
        /// use the invariant culture, so pasted text does not depend on the user's locale.
        /// </summary>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            List<CopyPasteVariable> copyPasteVariableList = new List<CopyPasteVariable>();
            copyPasteVariableList.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface.FullName, Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface.IntValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            copyPasteVariableList.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode.FullName, Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode.IntValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            copyPasteVariableList.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.IpAddress.FullName, Params.CmmpAs.Controller.FieldBus.EthernetIp.IpAddress.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            copyPasteVariableList.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.SubnetMask.FullName, Params.CmmpAs.Controller.FieldBus.EthernetIp.SubnetMask.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            copyPasteVariableList.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.DefaultGateway.FullName, Params.CmmpAs.Controller.FieldBus.EthernetIp.DefaultGateway.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return copyPasteVariableList.ToArray();
        }

        #endregion TORNETOR.System.UI.UserControls.TransTabablePage

        #region Event Handler

        /// <summary>
        /// Mirrors OnSelection: going online refreshes the status and starts the upload. Going
        /// offline only updates the controls and does not stop the upload.
        /// </summary>
        void Online_ValueChanged(object sender, EventArgs e)
        {
            if (Params.Drives.Device.Status.Online.Value)
            {
                ServiceProvider.SendCommand(CmmpAs.Commands.RefreshEthernetIpStatus);
                ServiceProvider.SendCommand(CmmpAs.Commands.StartUploadEthernetIpIpAddressStatus);
            }

            UpdateControls();
        }

        void ControllerType_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        void AddressMode_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void DipSwitch8Enabled_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Shared by the NRT channel support, the configured interface and the language change, all
        /// of which affect the validator built in UpdateValidatoren.
        /// </summary>
        private void Status_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        #endregion Event Handler

        /// <summary>
        /// Aktualisiert die Sichtbarkeit der Controls.
        /// </summary>
        private void UpdateControls()
        {
            // Read once and used for all seven read-only panels, since their runtime values are
            // only current while connected.
            bool online = Params.Drives.Device.Status.Online.Value;
            // Affects only the info panel visibility below.
            bool m3Controller = DataManager.Controller.IsM3Controller();

            // While offline, every read-only panel is deactivated rather than hidden, so the
            // layout stays the same.
            readOnlyValuePanelParamInterface.Deactivated = !online;
            readOnlyValuePanelAddresstype.Deactivated = !online;
            readOnlyValuePanelIpAddress.Deactivated = !online;
            readOnlyValuePanelSubnetmask.Deactivated = !online;
            readOnlyValuePanelDefaultGateway.Deactivated = !online;
            readOnlyValuePanelFieldbusDeviceName.Deactivated = !online;
            readOnlyValuePanelMacAddress.Deactivated = !online;

            // Example: AddressMode Automatic deactivates all three address panels; any other mode,
            // such as the manual one, activates them.
            CMMPASVarsT.EthernetIpAddressModeEnum addressMode = Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode.Value;
            valuePanelIpAddress.Deactivated = (addressMode == CMMPASVarsT.EthernetIpAddressModeEnum.Automatic);
            valuePanelSubnetMask.Deactivated = (addressMode == CMMPASVarsT.EthernetIpAddressModeEnum.Automatic);
            valuePanelDefaultGateway.Deactivated = (addressMode == CMMPASVarsT.EthernetIpAddressModeEnum.Automatic);

            warningDipSchalter8Aus.Visible = Params.Runtime.Device.State.DipSwitch8WarningEnabled.Value;
            // Example: flag false, offline and an M3 controller shows the info panel. Flag true
            // shows the warning and hides this panel. Online, or a non-M3 controller, hides it
            // while the flag is false.
            messagePanelDIPSchalterParameterisation.Visible = (!Params.Runtime.Device.State.DipSwitch8WarningEnabled.Value && !Params.Drives.Device.Status.Online.Value) && m3Controller;

            // Runs after the visibility updates, so every trigger of UpdateControls also refreshes
            // the interface validator.
            UpdateValidatoren();
        }

        /// <summary>
        /// Keeps the validators on the configured ParameterisationInterface in step with the
        /// device's NRT channel support, and only acts on them while online.
        /// </summary>
        private void UpdateValidatoren()
        {
            bool online = Params.Drives.Device.Status.Online.Value;
            if (online)
            {
                // Only the NotSupported value leads into this branch. Here the validator is
                // replaced only when the interface is AuxiliaryModul; for any other interface the
                // existing validators are left as they are.
                if (Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.NRTChannelSupport.Value == CMMPASVarsT.EhternetIPNRTChannelSupportEnum.NotSupported)
                {
                    if (Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface.Value == CMMPASVarsT.ParameterisationInterfaceEnum.AuxiliaryModul)
                    {
                        //Set Validator
                        string msg = string.Format(ServiceProvider.TransTable["CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.ParameterisationInterfaceError"].TranslatedMsg);
                        // Clearing before adding means repeated calls, for example on each
                        // language change, leave exactly one validator with the current translated
                        // text.
                        Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface.ClearValidators();
                        // The validator is built from the condition "this == 0" and the translated
                        // error message.
                        Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface.AddValidator(new Validator("this == 0", msg));
                    }
                }
                else
                {
                    // Online with any support value other than NotSupported removes all validators
                    // from the interface variable.
                    Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface.ClearValidators();
                }
            }
            else
            {
                // While offline, no validators stay on the interface variable.
                Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface.ClearValidators();
            }
        }

        #region Component Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose; the base class is
            // always called.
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
            components = new Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat4 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat5 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat6 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat7 = new Zallevia.EditorSDK.Data.VariantFormat();
            groupBoxConfigSettings = new Zallevia.EditorSDK.Forms.GroupBox(components);
            flowLayoutPanelConfigSettings = new System.Windows.Forms.FlowLayoutPanel();
            comboPanelParamInterface = new Zallevia.EditorSDK.Forms.ComboPanel();
            labelSeperator3 = new Zallevia.EditorSDK.Forms.Label();
            panelIpConfiguration = new System.Windows.Forms.Panel();
            radioButtonIpConfiguration = new Zallevia.EditorSDK.Forms.RadioButton(components);
            radioButtonAutoIpConfiguraion = new Zallevia.EditorSDK.Forms.RadioButton(components);
            groupBoxIpConfiguraion = new System.Windows.Forms.GroupBox();
            valuePanelDefaultGateway = new Zallevia.EditorSDK.Forms.ValuePanel();
            valuePanelSubnetMask = new Zallevia.EditorSDK.Forms.ValuePanel();
            valuePanelIpAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(components);
            flowLayoutPanelControllerSettings = new System.Windows.Forms.FlowLayoutPanel();
            readOnlyValuePanelFieldbusDeviceName = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            readOnlyValuePanelParamInterface = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            labelSeperator2 = new Zallevia.EditorSDK.Forms.Label();
            readOnlyValuePanelMacAddress = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            readOnlyValuePanelIpAddress = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            readOnlyValuePanelSubnetmask = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            readOnlyValuePanelAddresstype = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            labelSeperator1 = new Zallevia.EditorSDK.Forms.Label();
            readOnlyValuePanelDefaultGateway = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            warningResetRequired = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel();
            warningDipSchalter8Aus = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel();
            messagePanelDIPSchalterParameterisation = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel();
            groupBoxConfigSettings.SuspendLayout();
            flowLayoutPanelConfigSettings.SuspendLayout();
            panelIpConfiguration.SuspendLayout();
            groupBoxIpConfiguraion.SuspendLayout();
            groupBoxControllerSettings.SuspendLayout();
            flowLayoutPanelControllerSettings.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxConfigSettings
            // 
            groupBoxConfigSettings.ComponentsEnabled = true;
            groupBoxConfigSettings.Controls.Add(flowLayoutPanelConfigSettings);
            groupBoxConfigSettings.Location = new System.Drawing.Point(10, 88);
            groupBoxConfigSettings.Name = "groupBoxConfigSettings";
            groupBoxConfigSettings.Size = new System.Drawing.Size(289, 302);
            groupBoxConfigSettings.TabIndex = 0;
            groupBoxConfigSettings.TabStop = false;
            groupBoxConfigSettings.Text = "groupBoxConfigSettings";
            groupBoxConfigSettings.TranslationKey = null;
            // 
            // flowLayoutPanelConfigSettings
            // 
            flowLayoutPanelConfigSettings.Controls.Add(comboPanelParamInterface);
            flowLayoutPanelConfigSettings.Controls.Add(labelSeperator3);
            flowLayoutPanelConfigSettings.Controls.Add(panelIpConfiguration);
            flowLayoutPanelConfigSettings.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanelConfigSettings.Location = new System.Drawing.Point(6, 17);
            flowLayoutPanelConfigSettings.Margin = new Padding(3, 1, 3, 3);
            flowLayoutPanelConfigSettings.Name = "flowLayoutPanelConfigSettings";
            flowLayoutPanelConfigSettings.Size = new System.Drawing.Size(279, 243);
            flowLayoutPanelConfigSettings.TabIndex = 93;
            // 
            // comboPanelParamInterface
            // 
            comboPanelParamInterface.ComboBoxFilter = null;
            comboPanelParamInterface.Command = null;
            comboPanelParamInterface.DropDownStyle = ComboBoxStyle.DropDownList;
            comboPanelParamInterface.LabelText = "comboPanelLogicEnabledBy";
            comboPanelParamInterface.LabelWidth = 124;
            comboPanelParamInterface.LinkedVar = null;
            comboPanelParamInterface.Location = new System.Drawing.Point(3, 3);
            comboPanelParamInterface.Name = "comboPanelParamInterface";
            comboPanelParamInterface.SelectedIndex = -1;
            comboPanelParamInterface.SelectedItem = null;
            comboPanelParamInterface.SelectedValue = null;
            comboPanelParamInterface.Size = new System.Drawing.Size(276, 24);
            comboPanelParamInterface.TabIndex = 101;
            // 
            // labelSeperator3
            // 
            labelSeperator3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelSeperator3.BorderStyle = BorderStyle.Fixed3D;
            labelSeperator3.DisplayFormat.ReadOnly = false;
            labelSeperator3.Location = new System.Drawing.Point(3, 38);
            labelSeperator3.Margin = new Padding(3, 8, 3, 5);
            labelSeperator3.Name = "labelSeperator3";
            labelSeperator3.Size = new System.Drawing.Size(276, 2);
            labelSeperator3.TabIndex = 100;
            labelSeperator3.TextVarLink = null;
            // 
            // panelIpConfiguration
            // 
            panelIpConfiguration.Controls.Add(radioButtonIpConfiguration);
            panelIpConfiguration.Controls.Add(radioButtonAutoIpConfiguraion);
            panelIpConfiguration.Controls.Add(groupBoxIpConfiguraion);
            panelIpConfiguration.Location = new System.Drawing.Point(0, 48);
            panelIpConfiguration.Margin = new Padding(0, 3, 0, 3);
            panelIpConfiguration.Name = "panelIpConfiguration";
            panelIpConfiguration.Size = new System.Drawing.Size(279, 146);
            panelIpConfiguration.TabIndex = 94;
            // 
            // radioButtonIpConfiguration
            // 
            radioButtonIpConfiguration.AutoSize = true;
            radioButtonIpConfiguration.Location = new System.Drawing.Point(15, 25);
            radioButtonIpConfiguration.Name = "radioButtonIpConfiguration";
            radioButtonIpConfiguration.Size = new System.Drawing.Size(150, 17);
            radioButtonIpConfiguration.TabIndex = 90;
            radioButtonIpConfiguration.TabStop = true;
            radioButtonIpConfiguration.Text = "radioButtonIpConfiguration";
            radioButtonIpConfiguration.TranslationKey = null;
            radioButtonIpConfiguration.UseVisualStyleBackColor = true;
            // 
            // radioButtonAutoIpConfiguraion
            // 
            radioButtonAutoIpConfiguraion.AutoSize = true;
            radioButtonAutoIpConfiguraion.Location = new System.Drawing.Point(15, 3);
            radioButtonAutoIpConfiguraion.Name = "radioButtonAutoIpConfiguraion";
            radioButtonAutoIpConfiguraion.Size = new System.Drawing.Size(169, 17);
            radioButtonAutoIpConfiguraion.TabIndex = 92;
            radioButtonAutoIpConfiguraion.TabStop = true;
            radioButtonAutoIpConfiguraion.Text = "radioButtonAutoIpConfiguraion";
            radioButtonAutoIpConfiguraion.TranslationKey = null;
            radioButtonAutoIpConfiguraion.UseVisualStyleBackColor = true;
            // 
            // groupBoxIpConfiguraion
            // 
            groupBoxIpConfiguraion.Controls.Add(valuePanelDefaultGateway);
            groupBoxIpConfiguraion.Controls.Add(valuePanelSubnetMask);
            groupBoxIpConfiguraion.Controls.Add(valuePanelIpAddress);
            groupBoxIpConfiguraion.Location = new System.Drawing.Point(3, 27);
            groupBoxIpConfiguraion.Name = "groupBoxIpConfiguraion";
            groupBoxIpConfiguraion.Size = new System.Drawing.Size(271, 115);
            groupBoxIpConfiguraion.TabIndex = 91;
            groupBoxIpConfiguraion.TabStop = false;
            groupBoxIpConfiguraion.Text = "   ";
            // 
            // valuePanelDefaultGateway
            // 
            valuePanelDefaultGateway.Command = null;
            valuePanelDefaultGateway.DisplayFormat.FormatString = "IP";
            valuePanelDefaultGateway.DisplayFormat.ReadOnly = false;
            valuePanelDefaultGateway.EditFormat.FormatString = "IP";
            valuePanelDefaultGateway.EditFormat.ReadOnly = false;
            valuePanelDefaultGateway.LabelText = "valuePanelDefaultGateway";
            valuePanelDefaultGateway.LabelWidth = 144;
            valuePanelDefaultGateway.LinkedVar = null;
            valuePanelDefaultGateway.Location = new System.Drawing.Point(6, 79);
            valuePanelDefaultGateway.MaxValue = 0D;
            valuePanelDefaultGateway.MinValue = 0D;
            valuePanelDefaultGateway.Name = "valuePanelDefaultGateway";
            valuePanelDefaultGateway.Size = new System.Drawing.Size(256, 24);
            valuePanelDefaultGateway.TabIndex = 93;
            valuePanelDefaultGateway.UnitTranslate = false;
            valuePanelDefaultGateway.UnitWidth = 15;
            valuePanelDefaultGateway.ValueMaxLength = 30;
            valuePanelDefaultGateway.ValueText = "";
            valuePanelDefaultGateway.ValueTextAlign = HorizontalAlignment.Left;
            valuePanelDefaultGateway.ValueTranslate = false;
            // 
            // valuePanelSubnetMask
            // 
            valuePanelSubnetMask.Command = null;
            valuePanelSubnetMask.DisplayFormat.FormatString = "IP";
            valuePanelSubnetMask.DisplayFormat.ReadOnly = false;
            valuePanelSubnetMask.EditFormat.FormatString = "IP";
            valuePanelSubnetMask.EditFormat.ReadOnly = false;
            valuePanelSubnetMask.LabelText = "valuePanelSubnetMask";
            valuePanelSubnetMask.LabelWidth = 144;
            valuePanelSubnetMask.LinkedVar = null;
            valuePanelSubnetMask.Location = new System.Drawing.Point(6, 49);
            valuePanelSubnetMask.MaxValue = 0D;
            valuePanelSubnetMask.MinValue = 0D;
            valuePanelSubnetMask.Name = "valuePanelSubnetMask";
            valuePanelSubnetMask.Size = new System.Drawing.Size(256, 24);
            valuePanelSubnetMask.TabIndex = 92;
            valuePanelSubnetMask.UnitTranslate = false;
            valuePanelSubnetMask.UnitWidth = 15;
            valuePanelSubnetMask.ValueMaxLength = 30;
            valuePanelSubnetMask.ValueText = "";
            valuePanelSubnetMask.ValueTextAlign = HorizontalAlignment.Left;
            valuePanelSubnetMask.ValueTranslate = false;
            // 
            // valuePanelIpAddress
            // 
            valuePanelIpAddress.Command = null;
            valuePanelIpAddress.DisplayFormat.FormatString = "IP";
            valuePanelIpAddress.DisplayFormat.ReadOnly = false;
            valuePanelIpAddress.EditFormat.FormatString = "IP";
            valuePanelIpAddress.EditFormat.ReadOnly = false;
            valuePanelIpAddress.LabelText = "valuePanelIpAddress";
            valuePanelIpAddress.LabelWidth = 144;
            valuePanelIpAddress.LinkedVar = null;
            valuePanelIpAddress.Location = new System.Drawing.Point(6, 19);
            valuePanelIpAddress.MaxValue = 0D;
            valuePanelIpAddress.MinValue = 0D;
            valuePanelIpAddress.Name = "valuePanelIpAddress";
            valuePanelIpAddress.Size = new System.Drawing.Size(256, 24);
            valuePanelIpAddress.TabIndex = 91;
            valuePanelIpAddress.UnitTranslate = false;
            valuePanelIpAddress.UnitWidth = 15;
            valuePanelIpAddress.ValueMaxLength = 30;
            valuePanelIpAddress.ValueText = "";
            valuePanelIpAddress.ValueTextAlign = HorizontalAlignment.Left;
            valuePanelIpAddress.ValueTranslate = false;
            // 
            // groupBoxControllerSettings
            // 
            groupBoxControllerSettings.ComponentsEnabled = true;
            groupBoxControllerSettings.Controls.Add(flowLayoutPanelControllerSettings);
            groupBoxControllerSettings.Location = new System.Drawing.Point(305, 88);
            groupBoxControllerSettings.Name = "groupBoxControllerSettings";
            groupBoxControllerSettings.Size = new System.Drawing.Size(314, 302);
            groupBoxControllerSettings.TabIndex = 86;
            groupBoxControllerSettings.TabStop = false;
            groupBoxControllerSettings.Text = "groupBoxControllerSettings";
            groupBoxControllerSettings.TranslationKey = null;
            // 
            // flowLayoutPanelControllerSettings
            // 
            flowLayoutPanelControllerSettings.Controls.Add(readOnlyValuePanelFieldbusDeviceName);
            flowLayoutPanelControllerSettings.Controls.Add(readOnlyValuePanelParamInterface);
            flowLayoutPanelControllerSettings.Controls.Add(labelSeperator2);
            flowLayoutPanelControllerSettings.Controls.Add(readOnlyValuePanelMacAddress);
            flowLayoutPanelControllerSettings.Controls.Add(readOnlyValuePanelIpAddress);
            flowLayoutPanelControllerSettings.Controls.Add(readOnlyValuePanelSubnetmask);
            flowLayoutPanelControllerSettings.Controls.Add(readOnlyValuePanelAddresstype);
            flowLayoutPanelControllerSettings.Controls.Add(labelSeperator1);
            flowLayoutPanelControllerSettings.Controls.Add(readOnlyValuePanelDefaultGateway);
            flowLayoutPanelControllerSettings.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanelControllerSettings.Location = new System.Drawing.Point(6, 17);
            flowLayoutPanelControllerSettings.Margin = new Padding(3, 1, 3, 3);
            flowLayoutPanelControllerSettings.Name = "flowLayoutPanelControllerSettings";
            flowLayoutPanelControllerSettings.Size = new System.Drawing.Size(302, 285);
            flowLayoutPanelControllerSettings.TabIndex = 93;
            // 
            // readOnlyValuePanelFieldbusDeviceName
            // 
            readOnlyValuePanelFieldbusDeviceName.Command = null;
            readOnlyValuePanelFieldbusDeviceName.Font = new Font("Microsoft Sans Serif", 8.25f);
            readOnlyValuePanelFieldbusDeviceName.LabelText = "readOnlyValuePanelFieldbusDeviceName";
            readOnlyValuePanelFieldbusDeviceName.LabelWidth = 144f;
            readOnlyValuePanelFieldbusDeviceName.LinkedVar = null;
            readOnlyValuePanelFieldbusDeviceName.Location = new System.Drawing.Point(3, 3);
            readOnlyValuePanelFieldbusDeviceName.Name = "readOnlyValuePanelFieldbusDeviceName";
            readOnlyValuePanelFieldbusDeviceName.Size = new System.Drawing.Size(296, 24);
            readOnlyValuePanelFieldbusDeviceName.TabIndex = 97;
            readOnlyValuePanelFieldbusDeviceName.TabStop = false;
            readOnlyValuePanelFieldbusDeviceName.UnitText = "";
            readOnlyValuePanelFieldbusDeviceName.UnitTranslate = false;
            readOnlyValuePanelFieldbusDeviceName.UnitWidth = 0f;
            variantFormat1.ReadOnly = false;
            readOnlyValuePanelFieldbusDeviceName.ValueDisplayFormat = variantFormat1;
            readOnlyValuePanelFieldbusDeviceName.ValueForeColor = SystemColors.WindowText;
            readOnlyValuePanelFieldbusDeviceName.ValueText = "";
            readOnlyValuePanelFieldbusDeviceName.ValueTextAlign = HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelParamInterface
            // 
            readOnlyValuePanelParamInterface.Command = null;
            readOnlyValuePanelParamInterface.EnumBinding = true;
            readOnlyValuePanelParamInterface.Font = new Font("Microsoft Sans Serif", 8.25f);
            readOnlyValuePanelParamInterface.LabelText = "readOnlyValuePanelParamInterface";
            readOnlyValuePanelParamInterface.LabelWidth = 144f;
            readOnlyValuePanelParamInterface.LinkedVar = null;
            readOnlyValuePanelParamInterface.Location = new System.Drawing.Point(3, 33);
            readOnlyValuePanelParamInterface.Name = "readOnlyValuePanelParamInterface";
            readOnlyValuePanelParamInterface.Size = new System.Drawing.Size(296, 24);
            readOnlyValuePanelParamInterface.TabIndex = 98;
            readOnlyValuePanelParamInterface.TabStop = false;
            readOnlyValuePanelParamInterface.UnitText = "";
            readOnlyValuePanelParamInterface.UnitTranslate = false;
            readOnlyValuePanelParamInterface.UnitWidth = 0f;
            variantFormat2.ReadOnly = false;
            readOnlyValuePanelParamInterface.ValueDisplayFormat = variantFormat2;
            readOnlyValuePanelParamInterface.ValueForeColor = SystemColors.WindowText;
            readOnlyValuePanelParamInterface.ValueText = "";
            readOnlyValuePanelParamInterface.ValueTextAlign = HorizontalAlignment.Left;
            readOnlyValuePanelParamInterface.ValueTranslate = true;
            // 
            // labelSeperator2
            // 
            labelSeperator2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelSeperator2.BorderStyle = BorderStyle.Fixed3D;
            labelSeperator2.DisplayFormat.ReadOnly = false;
            labelSeperator2.Location = new System.Drawing.Point(3, 65);
            labelSeperator2.Margin = new Padding(3, 5, 3, 5);
            labelSeperator2.Name = "labelSeperator2";
            labelSeperator2.Size = new System.Drawing.Size(296, 2);
            labelSeperator2.TabIndex = 104;
            labelSeperator2.TextVarLink = null;
            // 
            // readOnlyValuePanelMacAddress
            // 
            readOnlyValuePanelMacAddress.Command = null;
            readOnlyValuePanelMacAddress.Font = new Font("Microsoft Sans Serif", 8.25f);
            readOnlyValuePanelMacAddress.LabelText = "readOnlyValuePanelMacAddress";
            readOnlyValuePanelMacAddress.LabelWidth = 144f;
            readOnlyValuePanelMacAddress.LinkedVar = null;
            readOnlyValuePanelMacAddress.Location = new System.Drawing.Point(3, 75);
            readOnlyValuePanelMacAddress.Name = "readOnlyValuePanelMacAddress";
            readOnlyValuePanelMacAddress.Size = new System.Drawing.Size(296, 24);
            readOnlyValuePanelMacAddress.TabIndex = 105;
            readOnlyValuePanelMacAddress.TabStop = false;
            readOnlyValuePanelMacAddress.UnitText = "";
            readOnlyValuePanelMacAddress.UnitTranslate = false;
            readOnlyValuePanelMacAddress.UnitWidth = 0f;
            variantFormat3.ReadOnly = false;
            readOnlyValuePanelMacAddress.ValueDisplayFormat = variantFormat3;
            readOnlyValuePanelMacAddress.ValueForeColor = SystemColors.WindowText;
            readOnlyValuePanelMacAddress.ValueText = "";
            readOnlyValuePanelMacAddress.ValueTextAlign = HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelIpAddress
            // 
            readOnlyValuePanelIpAddress.Command = null;
            readOnlyValuePanelIpAddress.Font = new Font("Microsoft Sans Serif", 8.25f);
            readOnlyValuePanelIpAddress.LabelText = "readOnlyValuePanelIpAddress";
            readOnlyValuePanelIpAddress.LabelWidth = 144f;
            readOnlyValuePanelIpAddress.LinkedVar = null;
            readOnlyValuePanelIpAddress.Location = new System.Drawing.Point(3, 105);
            readOnlyValuePanelIpAddress.Name = "readOnlyValuePanelIpAddress";
            readOnlyValuePanelIpAddress.Size = new System.Drawing.Size(296, 24);
            readOnlyValuePanelIpAddress.TabIndex = 101;
            readOnlyValuePanelIpAddress.TabStop = false;
            readOnlyValuePanelIpAddress.UnitText = "";
            readOnlyValuePanelIpAddress.UnitTranslate = false;
            readOnlyValuePanelIpAddress.UnitWidth = 0f;
            variantFormat4.FormatString = "IP";
            variantFormat4.ReadOnly = false;
            readOnlyValuePanelIpAddress.ValueDisplayFormat = variantFormat4;
            readOnlyValuePanelIpAddress.ValueForeColor = SystemColors.WindowText;
            readOnlyValuePanelIpAddress.ValueText = "";
            readOnlyValuePanelIpAddress.ValueTextAlign = HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelSubnetmask
            // 
            readOnlyValuePanelSubnetmask.Command = null;
            readOnlyValuePanelSubnetmask.Font = new Font("Microsoft Sans Serif", 8.25f);
            readOnlyValuePanelSubnetmask.LabelText = "readOnlyValuePanelSubnetmask";
            readOnlyValuePanelSubnetmask.LabelWidth = 144f;
            readOnlyValuePanelSubnetmask.LinkedVar = null;
            readOnlyValuePanelSubnetmask.Location = new System.Drawing.Point(3, 135);
            readOnlyValuePanelSubnetmask.Name = "readOnlyValuePanelSubnetmask";
            readOnlyValuePanelSubnetmask.Size = new System.Drawing.Size(296, 24);
            readOnlyValuePanelSubnetmask.TabIndex = 102;
            readOnlyValuePanelSubnetmask.TabStop = false;
            readOnlyValuePanelSubnetmask.UnitText = "";
            readOnlyValuePanelSubnetmask.UnitTranslate = false;
            readOnlyValuePanelSubnetmask.UnitWidth = 0f;
            variantFormat5.FormatString = "IP";
            variantFormat5.ReadOnly = false;
            readOnlyValuePanelSubnetmask.ValueDisplayFormat = variantFormat5;
            readOnlyValuePanelSubnetmask.ValueForeColor = SystemColors.WindowText;
            readOnlyValuePanelSubnetmask.ValueText = "";
            readOnlyValuePanelSubnetmask.ValueTextAlign = HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelAddresstype
            // 
            readOnlyValuePanelAddresstype.Command = null;
            readOnlyValuePanelAddresstype.EnumBinding = true;
            readOnlyValuePanelAddresstype.Font = new Font("Microsoft Sans Serif", 8.25f);
            readOnlyValuePanelAddresstype.LabelText = "readOnlyValuePanelAddresstype";
            readOnlyValuePanelAddresstype.LabelWidth = 144f;
            readOnlyValuePanelAddresstype.LinkedVar = null;
            readOnlyValuePanelAddresstype.Location = new System.Drawing.Point(3, 165);
            readOnlyValuePanelAddresstype.Name = "readOnlyValuePanelAddresstype";
            readOnlyValuePanelAddresstype.Size = new System.Drawing.Size(296, 24);
            readOnlyValuePanelAddresstype.TabIndex = 100;
            readOnlyValuePanelAddresstype.TabStop = false;
            readOnlyValuePanelAddresstype.UnitText = "";
            readOnlyValuePanelAddresstype.UnitTranslate = false;
            readOnlyValuePanelAddresstype.UnitWidth = 0f;
            variantFormat6.ReadOnly = false;
            readOnlyValuePanelAddresstype.ValueDisplayFormat = variantFormat6;
            readOnlyValuePanelAddresstype.ValueForeColor = SystemColors.WindowText;
            readOnlyValuePanelAddresstype.ValueText = "";
            readOnlyValuePanelAddresstype.ValueTextAlign = HorizontalAlignment.Left;
            readOnlyValuePanelAddresstype.ValueTranslate = true;
            // 
            // labelSeperator1
            // 
            labelSeperator1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelSeperator1.BorderStyle = BorderStyle.Fixed3D;
            labelSeperator1.DisplayFormat.ReadOnly = false;
            labelSeperator1.Location = new System.Drawing.Point(3, 197);
            labelSeperator1.Margin = new Padding(3, 5, 3, 5);
            labelSeperator1.Name = "labelSeperator1";
            labelSeperator1.Size = new System.Drawing.Size(296, 2);
            labelSeperator1.TabIndex = 99;
            labelSeperator1.TextVarLink = null;
            // 
            // readOnlyValuePanelDefaultGateway
            // 
            readOnlyValuePanelDefaultGateway.Command = null;
            readOnlyValuePanelDefaultGateway.Font = new Font("Microsoft Sans Serif", 8.25f);
            readOnlyValuePanelDefaultGateway.LabelText = "readOnlyValuePanelDefaultGateway";
            readOnlyValuePanelDefaultGateway.LabelWidth = 144f;
            readOnlyValuePanelDefaultGateway.LinkedVar = null;
            readOnlyValuePanelDefaultGateway.Location = new System.Drawing.Point(3, 207);
            readOnlyValuePanelDefaultGateway.Name = "readOnlyValuePanelDefaultGateway";
            readOnlyValuePanelDefaultGateway.Size = new System.Drawing.Size(296, 24);
            readOnlyValuePanelDefaultGateway.TabIndex = 103;
            readOnlyValuePanelDefaultGateway.TabStop = false;
            readOnlyValuePanelDefaultGateway.UnitText = "";
            readOnlyValuePanelDefaultGateway.UnitTranslate = false;
            readOnlyValuePanelDefaultGateway.UnitWidth = 0f;
            variantFormat7.FormatString = "IP";
            variantFormat7.ReadOnly = false;
            readOnlyValuePanelDefaultGateway.ValueDisplayFormat = variantFormat7;
            readOnlyValuePanelDefaultGateway.ValueForeColor = SystemColors.WindowText;
            readOnlyValuePanelDefaultGateway.ValueText = "";
            readOnlyValuePanelDefaultGateway.ValueTextAlign = HorizontalAlignment.Left;
            // 
            // warningResetRequired
            // 
            warningResetRequired.Command = null;
            warningResetRequired.LinkedVar = null;
            warningResetRequired.Location = new System.Drawing.Point(10, 411);
            warningResetRequired.Margin = new Padding(0, 3, 0, 3);
            warningResetRequired.MessageText = "ResetRequiredWarning";
            warningResetRequired.MessageTranslationKey = null;
            warningResetRequired.MessageType = TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel.MessageTypes.warning;
            warningResetRequired.Name = "warningResetRequired";
            warningResetRequired.Size = new System.Drawing.Size(609, 66);
            warningResetRequired.TabIndex = 88;
            warningResetRequired.Translate = true;
            // 
            // warningDipSchalter8Aus
            // 
            warningDipSchalter8Aus.Command = null;
            warningDipSchalter8Aus.LinkedVar = null;
            warningDipSchalter8Aus.Location = new System.Drawing.Point(10, 483);
            warningDipSchalter8Aus.Margin = new Padding(0, 3, 0, 3);
            warningDipSchalter8Aus.MessageText = "DipSchalter8AusWarning";
            warningDipSchalter8Aus.MessageTranslationKey = null;
            warningDipSchalter8Aus.MessageType = TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel.MessageTypes.warning;
            warningDipSchalter8Aus.Name = "warningDipSchalter8Aus";
            warningDipSchalter8Aus.Size = new System.Drawing.Size(609, 66);
            warningDipSchalter8Aus.TabIndex = 90;
            warningDipSchalter8Aus.Translate = true;
            // 
            // messagePanelDIPSchalterParameterisation
            // 
            messagePanelDIPSchalterParameterisation.Command = null;
            messagePanelDIPSchalterParameterisation.LinkedVar = null;
            messagePanelDIPSchalterParameterisation.Location = new System.Drawing.Point(10, 483);
            messagePanelDIPSchalterParameterisation.Margin = new Padding(0, 3, 0, 3);
            messagePanelDIPSchalterParameterisation.MessageText = "DIP Schalter 8 Hinweis zum Aktivierung";
            messagePanelDIPSchalterParameterisation.MessageTranslationKey = null;
            messagePanelDIPSchalterParameterisation.MessageType = TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel.MessageTypes.info;
            messagePanelDIPSchalterParameterisation.Name = "messagePanelDIPSchalterParameterisation";
            messagePanelDIPSchalterParameterisation.Size = new System.Drawing.Size(609, 66);
            messagePanelDIPSchalterParameterisation.TabIndex = 95;
            messagePanelDIPSchalterParameterisation.Translate = true;
            // 
            // EthernetIpParametersPage
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(messagePanelDIPSchalterParameterisation);
            Controls.Add(warningDipSchalter8Aus);
            Controls.Add(warningResetRequired);
            Controls.Add(groupBoxConfigSettings);
            Controls.Add(groupBoxControllerSettings);
            DoubleBuffered = true;
            HelpInfo.Bookmark = "";
            HelpInfo.HelpFile = "EthernetIpParametersPage";
            Name = "EthernetIpParametersPage";
            Size = new System.Drawing.Size(1500, 1063);
            Controls.SetChildIndex(groupBoxControllerSettings, 0);
            Controls.SetChildIndex(groupBoxConfigSettings, 0);
            Controls.SetChildIndex(warningResetRequired, 0);
            Controls.SetChildIndex(warningDipSchalter8Aus, 0);
            Controls.SetChildIndex(messagePanelDIPSchalterParameterisation, 0);
            groupBoxConfigSettings.ResumeLayout(false);
            flowLayoutPanelConfigSettings.ResumeLayout(false);
            panelIpConfiguration.ResumeLayout(false);
            panelIpConfiguration.PerformLayout();
            groupBoxIpConfiguraion.ResumeLayout(false);
            groupBoxControllerSettings.ResumeLayout(false);
            flowLayoutPanelControllerSettings.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
