/*
 * A parameter page for choosing the device's control interface and editing the settings that go
 * with it: baud rate, node ID and profile for CANopen, or a port for control via Ethernet. Setup
 * hooks bind each panel to its data variable and assign translation keys and help bookmarks.
 * InitSP subscribes to changes of the selected interface and CleanupSP removes that handler. Each
 * change re-picks which settings group and picture are shown and, while online, updates the
 * restart flags. A separate check shows a warning when the Ethernet port is set to 7508.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.Excm.Properties;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.UI.ParameterPages
{
    public partial class ExcmConfiguration : CmmoBaseMainPage
    {

        public ExcmConfiguration()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each panel is linked to the edited data variable, not the device copy. That is why
        /// ControlInterfaceValueChanged can compare the two variables to find out whether the user
        /// has changed the interface.
        /// </summary>
        protected override void SetupDataBinding()
        {
            this.comboPanelControlInterface.ValueVarLink = (SimpleVar)this.Params.CmmoBase.Data.ControlInterface.ControlInterface;
            this.comboPanelBaudrate.ValueVarLink = (SimpleVar)this.Params.CmmoBase.Data.ControlInterface.CanOpen.Baudrate;
            this.valuePanelNodeId.LimitedValueVarLink = (SimpleVar)this.Params.CmmoBase.Data.ControlInterface.CanOpen.CanID;
            this.comboPanelProfile.ValueVarLink = (SimpleVar)this.Params.CmmoBase.Data.ControlInterface.CanOpen.Profile;
            this.valuePanelControlViaEthernetPort.LimitedValueVarLink = (SimpleVar)this.Params.CmmoBase.Data.ControlInterface.ControlViaEthernet.Port;
        }

        protected override void SetupUnitTypes()
        {
        }

        protected override void SetupTranslations()
        {
            this.groupBoxControlInterface.TranslationKey = base.Translations.ParameterPageControlInterfaceGroupbox.ID;
            this.comboPanelControlInterface.LabelTranslationKey = base.Translations.ParameterPageControlInterface.ID;
            this.groupBoxCanOpenParameter.TranslationKey = base.Translations.ParameterPageFieldbusOperationParametersParameter.ID;
            this.comboPanelBaudrate.LabelTranslationKey = base.Translations.ParameterPageFieldbusOperationParametersBaudrate.ID;
            this.valuePanelNodeId.LabelTranslationKey = base.Translations.ParameterPageFieldbusOperationParametersCanID.ID;
            this.comboPanelProfile.LabelTranslationKey = base.Translations.ParameterPageFieldbusOperationParametersProfile.ID;
            this.groupBoxControlViaEthernet.TranslationKey = base.Translations.ParameterPageFieldbusOperationParametersParameter.ID;
            this.valuePanelControlViaEthernetPort.LabelTranslationKey = base.Translations.ParameterPageNetworkSettingsPort.ID;
            this.textBoxPortWarning.Text = base.Translations.ParameterPageNetworkSettingsPortWarning.TranslatedMsg;
        }

        protected override void SetupHelp()
        {
            base.HelpInfo.HelpFile = "ApplicationData";
            this.comboPanelControlInterface.HelpInfo.Bookmark = "ControlInterface";
            this.comboPanelBaudrate.HelpInfo.Bookmark = "Baudrate";
            this.valuePanelNodeId.HelpInfo.Bookmark = "Can-ID";
            this.comboPanelProfile.HelpInfo.Bookmark = "Profile";
            this.valuePanelControlViaEthernetPort.Bookmark = "ControlViaEthernetPort";
        }

        public override void OnSelection()
        {
            base.OnSelection();
            this.UpdateWarningVisibility();
        }

        /// <summary>
        /// Always reports the page as valid; no input on this page can block leaving it.
        /// </summary>
        public override bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// A new adapter is built on every read. It holds one synchronisation unit per bound panel,
        /// five in all, plus one upload and one download command name. The two value panels use the
        /// SynchronisationUnitCmmoBase variant, while the three combo panels use the plain one.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>();
                synchronisationUnits.Add(new SynchronisationUnit(this.comboPanelControlInterface));
                synchronisationUnits.Add(new SynchronisationUnit(this.comboPanelBaudrate));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(this.valuePanelNodeId));
                synchronisationUnits.Add(new SynchronisationUnit(this.comboPanelProfile));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(this.valuePanelControlViaEthernetPort));
                return new CommunicationAdapter(this.Translations.ParameterPageControlInterface.ID, new string[]
                {
                    "UploadControlInterfaceData"
                }, new string[]
                {
                    "DownloadControlInterfaceData"
                }, synchronisationUnits.ToArray());
            }
        }

        /// <summary>
        /// The handler is attached first and UpdateControlInterface is then called once, so the
        /// visible group and picture already match the stored interface before any change event
        /// fires.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            this.Params.CmmoBase.Data.ControlInterface.ControlInterface.ValueChanged += new EventHandler(this.ControlInterfaceValueChanged);
            this.UpdateControlInterface();
            this.comboPanelBaudrate.ComboBoxFilter = new CanOpenBaudrateComboBoxFilter();
        }

        /// <summary>
        /// Detaching the handler stops later interface changes from updating this page after
        /// cleanup. Delegate equality lets the new EventHandler instance remove the one added in
        /// InitSP.
        /// </summary>
        protected override void CleanupSP()
        {
            base.CleanupSP();
            this.Params.CmmoBase.Data.ControlInterface.ControlInterface.ValueChanged -= new EventHandler(this.ControlInterfaceValueChanged);
        }

        /// <summary>
        /// The restart flags are only touched while the device is online; offline, only the visible
        /// group and picture change. Example: the device is on IO, the user picks CANOpen and the
        /// restart choice is NoRestart. The flag becomes true and the choice becomes
        /// RestartOnApply. If the user then picks IO again, the flag is cleared and RestartOnApply
        /// goes back to NoRestart. Any other restart choice the user made is left as it is.
        /// </summary>
        private void ControlInterfaceValueChanged(object sender, EventArgs e)
        {
            this.UpdateControlInterface();
            bool differsFromDevice = this.Params.CmmoBase.Device.ControlInterface.ControlInterface.Value != this.Params.CmmoBase.Data.ControlInterface.ControlInterface.Value;
            if (((IDrivesVarsT)this.Params).Drives.Device.Status.Online.Value)
            {
                if (differsFromDevice)
                {
                    this.Params.CmmoBase.Plugin.Configuration.ControlInterfaceRequiresRestart.Value = true;
                    if (this.Params.CmmoBase.Plugin.Configuration.RestartParameter.Value == CMMOBaseVarsT.RestartParametersEnum.NoRestart)
                    {
                        this.Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.RestartOnApply;
                        return;
                    }
                }
                else
                {
                    this.Params.CmmoBase.Plugin.Configuration.ControlInterfaceRequiresRestart.Value = false;
                    if (this.Params.CmmoBase.Plugin.Configuration.RestartParameter.Value == CMMOBaseVarsT.RestartParametersEnum.RestartOnApply)
                    {
                        this.Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.NoRestart;
                    }
                }
            }
        }

        private void valuePanelControlViaEthernetPort_ValueChanged(object sender, DataViewEventArgs e)
        {
            this.UpdateWarningVisibility();
        }

        /// <summary>
        /// In the designer both settings groups sit at the same location, so exactly one of them or
        /// neither is shown for a known interface. An unknown value falls into the default case and
        /// leaves visibility and the picture unchanged.
        /// </summary>
        private void UpdateControlInterface()
        {
            switch (this.Params.CmmoBase.Data.ControlInterface.ControlInterface.Value)
            {
                case CMMOBaseVarsT.ControlInterfacesEnum.IO:
                    this.groupBoxCanOpenParameter.Visible = false;
                    this.groupBoxControlViaEthernet.Visible = false;
                    this.pictureBoxControlInterface.Image = Resources.ParameterPage_ControlInterface_IO;
                    return;
                case CMMOBaseVarsT.ControlInterfacesEnum.CANOpen:
                    // The profile selector is disabled whenever CANOpen is shown, but the baud
                    // rate and node ID stay editable.
                    this.comboPanelProfile.Enabled = false;
                    this.groupBoxCanOpenParameter.Visible = true;
                    this.groupBoxControlViaEthernet.Visible = false;
                    this.pictureBoxControlInterface.Image = Resources.ParameterPage_ControlInterface_CAN;
                    return;
                case CMMOBaseVarsT.ControlInterfacesEnum.ControlViaEthernet:
                    this.groupBoxCanOpenParameter.Visible = false;
                    this.groupBoxControlViaEthernet.Visible = true;
                    this.pictureBoxControlInterface.Image = Resources.ParameterPage_ControlInterface_CVE;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Called both from the port panel's ValueChanged handler and from OnSelection, so the
        /// warning also matches the port when the page is reopened. The check is an exact string
        /// comparison on the displayed text, so text such as "07508" or " 7508" does not show the
        /// warning.
        /// </summary>
        private void UpdateWarningVisibility()
        {
            bool showWarning = this.valuePanelControlViaEthernetPort.ValueText.Equals("7508");
            this.textBoxPortWarning.Visible = showWarning;
            this.pictureBoxWarning.Visible = showWarning;
        }
    }
}
