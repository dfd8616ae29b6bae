/*
 * Builds a Profinet parameter page with two side-by-side groups: editable interface settings bound
 * to configuration data variables, and read-only current controller settings bound to runtime
 * variables. Selecting the page subscribes to three value-change events: device online status,
 * controller description and parameterisation interface. Deselecting it removes the same
 * subscriptions. Every one of these events ends in UpdateControls, which deactivates the editable
 * fields when the parameterisation interface is Fieldbus and deactivates the runtime panels while
 * the device is offline. The CommunicationAdapter property pairs translation IDs with the full
 * names of five configuration variables and upload and download page names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    public partial class ProfinetOperationParametersPage : FieldbusParametersPage
    {        
        public ProfinetOperationParametersPage()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the designer code sets
            // HelpInfo.HelpFile to null and would overwrite an earlier assignment.
            HelpInfo.HelpFile = "Profinet";
        }

        #region Properties

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new list and adapter are built on every get. Each unit holds a translation ID,
                // a variable full name and a format string: the three address values use
                // "IpAddress", while device name and parameterisation interface pass an empty
                // string. Runtime values and MAC addresses are not part of the set.
                var commSet = new List<SynchronisationUnit>();
                commSet.Add(new SynchronisationUnit(Translations.ParameterPageFieldbusProfiNetFieldbusDeviceName.ID, Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.DeviceName.FullName, string.Empty));                                                                                 
                commSet.Add(new SynchronisationUnit(Translations.ParameterPageFieldbusProfiNetParameterization.ID, Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.ParameterisationInterface.FullName, string.Empty));
                commSet.Add(new SynchronisationUnit(Translations.ParameterPageFieldbusProfiNetIpAddress.ID, Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.IpAddress.FullName, "IpAddress"));
                commSet.Add(new SynchronisationUnit(Translations.ParameterPageFieldbusProfiNetSubnetmask.ID, Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.SubnetMask.FullName, "IpAddress"));
                commSet.Add(new SynchronisationUnit(Translations.ParameterPageFieldbusProfiNetGateway.ID, Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.DefaultGateway.FullName, "IpAddress"));
                return new CommunicationAdapter(Translations.ParameterPageFieldbus.ID, new[] { "UploadPageFieldbusProfiNet" }, new[] { "DownloadPageFieldbusProfiNet" }, commSet.ToArray());                              
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Base selection runs first, then the handlers are attached. The final UpdateControls call
        /// brings the control states in line with values already present, since no change event
        /// fires for them.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.ControllerDescription.ValueChanged += ControllerType_ValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.ParameterisationInterface.ValueChanged += ParameterisationInterface_ValueChanged;
            UpdateControls();
        }
        /// <summary>
        /// Each handler attached in OnSelection is removed here. Because C# events keep duplicate
        /// subscriptions, skipping this would add another call to UpdateControls on every
        /// reselection and keep the page reacting while hidden.
        /// </summary>
        public override void OnDeselection()
        {
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.ControllerDescription.ValueChanged -= ControllerType_ValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.ParameterisationInterface.ValueChanged -= ParameterisationInterface_ValueChanged;
            base.OnDeselection();
        }

        /// <summary>
        /// Validity is taken from the variable returned for the whole ProfiNet node, not checked
        /// field by field on this page.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.GetVar().Valid;
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// The designer leaves every link null; here the editable controls are linked to
        /// Data.Controller.Fieldbus.ProfiNet and the read-only panels to Runtime.ProfiNetSettings,
        /// so each edit field has a matching display of the controller's current value.
        /// </summary>
        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();
            valuePanelIpAddress.ValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.IpAddress;
            valuePanelSubnetMask.ValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.SubnetMask;
            valuePanelDefaultGateway.ValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.DefaultGateway;
            textBoxFieldbusDeviceName.ValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.DeviceName;
            comboPanelParamInterface.ValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.ParameterisationInterface;

            readOnlyValuePanelFieldbusDeviceName.ValueVarLink = Params.CmmoBase.Runtime.ProfiNetSettings.DeviceName;
            readOnlyValuePanelParamInterface.ValueVarLink = Params.CmmoBase.Runtime.ProfiNetSettings.ParameterisationInterface;
            readOnlyValuePanelIpAddress.ValueVarLink = Params.CmmoBase.Runtime.ProfiNetSettings.IpAddress;
            readOnlyValuePanelSubnetmask.ValueVarLink = Params.CmmoBase.Runtime.ProfiNetSettings.SubnetMask;
            readOnlyValuePanelDefaultGateway.ValueVarLink = Params.CmmoBase.Runtime.ProfiNetSettings.DefaultGateway;
            readOnlyValuePanelMacAddress0.ValueVarLink = Params.CmmoBase.Runtime.ProfiNetSettings.MacAddressBusNode;
            readOnlyValuePanelMacAddress1.ValueVarLink = Params.CmmoBase.Runtime.ProfiNetSettings.MacAddressPort1;
            readOnlyValuePanelMacAddress2.ValueVarLink = Params.CmmoBase.Runtime.ProfiNetSettings.MacAddressPort2;

        }

        /// <summary>
        /// These keys replace the designer's placeholder texts, such as the combo label
        /// "comboPanelLogicEnabledBy". Each editable control and its read-only counterpart share
        /// one translation key, and both device name labels use the same key. The warning message
        /// uses a literal key string rather than a Translations ID.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            groupBoxConfigSettings.TranslationKey = Translations.ParameterPageFieldbusProfiNetParameter.ID;
            valuePanelIpAddress.LabelTranslationKey = Translations.ParameterPageFieldbusProfiNetIpAddress.ID;
            valuePanelSubnetMask.LabelTranslationKey = Translations.ParameterPageFieldbusProfiNetSubnetmask.ID;
            valuePanelDefaultGateway.LabelTranslationKey = Translations.ParameterPageFieldbusProfiNetGateway.ID;
            labelFieldbusDeviceName.TranslationKey = Translations.ParameterPageFieldbusProfiNetFieldbusDeviceName.ID;
            comboPanelParamInterface.LabelTranslationKey = Translations.ParameterPageFieldbusProfiNetParameterization.ID;

            groupBoxControllerSettings.TranslationKey = Translations.ParameterPageFieldbusProfiNetCurrentSettings.ID;
            labelCurrentFieldbusDeviceName.TranslationKey = Translations.ParameterPageFieldbusProfiNetFieldbusDeviceName.ID;
            readOnlyValuePanelParamInterface.LabelTranslationKey = Translations.ParameterPageFieldbusProfiNetParameterization.ID;
            readOnlyValuePanelIpAddress.LabelTranslationKey = Translations.ParameterPageFieldbusProfiNetIpAddress.ID;
            readOnlyValuePanelSubnetmask.LabelTranslationKey = Translations.ParameterPageFieldbusProfiNetSubnetmask.ID;
            readOnlyValuePanelDefaultGateway.LabelTranslationKey = Translations.ParameterPageFieldbusProfiNetGateway.ID;
            readOnlyValuePanelMacAddress0.LabelTranslationKey = Translations.ParameterPageFieldbusProfiNetMacAddress0.ID;
            readOnlyValuePanelMacAddress1.LabelTranslationKey = Translations.ParameterPageFieldbusProfiNetMacAddress1.ID;
            readOnlyValuePanelMacAddress2.LabelTranslationKey = Translations.ParameterPageFieldbusProfiNetMacAddress2.ID;

            warningControl.MessageTranslationKey = "WarningText.ResetRequired";
        }
        /// <summary>
        /// Editable controls get "Set…" bookmarks and their read-only counterparts "Get…"
        /// bookmarks. The base call comes after these assignments, unlike the other overrides,
        /// which call the base first.
        /// </summary>
        protected override void SetupHelp()
        {
            textBoxFieldbusDeviceName.HelpInfo.Bookmark = "SetDeviceName";
            comboPanelParamInterface.HelpInfo.Bookmark = "SetParamInterfaceOnboard";
            valuePanelIpAddress.HelpInfo.Bookmark = "SetIPAddress";
            valuePanelSubnetMask.HelpInfo.Bookmark = "SetSubnetMask";
            valuePanelDefaultGateway.HelpInfo.Bookmark = "SetDefaultGateway";

            readOnlyValuePanelFieldbusDeviceName.HelpInfo.Bookmark = "GetDeviceName";
            readOnlyValuePanelParamInterface.HelpInfo.Bookmark = "GetParamInterface";
            readOnlyValuePanelIpAddress.HelpInfo.Bookmark = "GetIPAddress";
            readOnlyValuePanelSubnetmask.HelpInfo.Bookmark = "GetSubnetMask";
            readOnlyValuePanelDefaultGateway.HelpInfo.Bookmark = "GetDefaultGateway";
            readOnlyValuePanelMacAddress0.HelpInfo.Bookmark = "GetMacAddress0";
            readOnlyValuePanelMacAddress1.HelpInfo.Bookmark = "GetMacAddress1";
            readOnlyValuePanelMacAddress2.HelpInfo.Bookmark = "GetMacAddress2";
            
            base.SetupHelp();
        }


        /// <summary>
        /// The warning control is resized only after base initialisation has completed.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            this.warningControl.AutoResize();
        }

        #endregion

        #region Events

        /// <summary>
        /// All three handlers ignore sender and arguments and recompute the whole control state.
        /// Because of this, the order in which the events arrive does not change the result.
        /// </summary>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void ControllerType_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void ParameterisationInterface_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        #endregion

        #region Private Methods

        private void UpdateControls()
        {
            // Nothing is changed while ServiceProvider is null.
            if (ServiceProvider != null)
            {
                bool isDeviceOnline = Params.Drives.Device.Status.Online.Value;

                ParameterisationInterfaceEnum parameterisationInterface = Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.ParameterisationInterface.Value;

                // Example: with the interface set to Fieldbus, the device name box and the three
                // address panels are deactivated; with any other value all four are active. The
                // interface combo itself is never deactivated, so it stays available to switch
                // back.
                textBoxFieldbusDeviceName.Deactivated = (parameterisationInterface == ParameterisationInterfaceEnum.Fieldbus);
                valuePanelIpAddress.Deactivated = (parameterisationInterface == ParameterisationInterfaceEnum.Fieldbus);
                valuePanelSubnetMask.Deactivated = (parameterisationInterface == ParameterisationInterfaceEnum.Fieldbus);
                valuePanelDefaultGateway.Deactivated = (parameterisationInterface == ParameterisationInterfaceEnum.Fieldbus);

                // The online flag alone decides the runtime group: offline deactivates all eight
                // read-only panels. The device name label is a plain label, so it is disabled
                // through Enabled instead of Deactivated.
                readOnlyValuePanelIpAddress.Deactivated = !isDeviceOnline;
                readOnlyValuePanelSubnetmask.Deactivated = !isDeviceOnline;
                readOnlyValuePanelDefaultGateway.Deactivated = !isDeviceOnline;

                labelCurrentFieldbusDeviceName.Enabled = isDeviceOnline;
                readOnlyValuePanelFieldbusDeviceName.Deactivated = !isDeviceOnline;
                readOnlyValuePanelParamInterface.Deactivated = !isDeviceOnline;
                readOnlyValuePanelMacAddress0.Deactivated = !isDeviceOnline;
                readOnlyValuePanelMacAddress1.Deactivated = !isDeviceOnline;
                readOnlyValuePanelMacAddress2.Deactivated = !isDeviceOnline;
            }
        }

        #endregion
    }
}
