/*
 * Edits the controller's EtherNet/IP address settings and shows, beside them, the values the
 * connected device currently reports and the state of its eight DIP switches. The constructor sets
 * help bookmarks, SetupDataBinding ties each control to a parameter variable, and
 * SetupTranslations assigns the label keys. OnSelection subscribes four ValueChanged handlers and,
 * if the device is online, asks for a status refresh and starts a periodic upload; OnDeselection
 * removes the same handlers and stops that upload. Every handler ends in UpdateControls, which
 * switches the read-only panels on the online flag and the editable IP fields on the address mode.
 * CommunicationAdapter lists the four configured values that upload and download synchronise.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.EthernetIp
{
  public partial class EthernetIpOperationParametersPanel : FieldbusParameterBasePanel
  {
    public EthernetIpOperationParametersPanel()
    {
      // Must run first: the designer creates every control that the bookmark lines below
      // dereference, so any earlier access would hit a null field.
      InitializeComponent();
      // Set after InitializeComponent because the designer code assigns HelpInfo.HelpFile = null,
      // which would overwrite a value set earlier.
      HelpInfo.HelpFile = "EtherNetIP";
      radioButtonParamInterface.HelpInfo.Bookmark = "SetParamInterface";
      // Both address-mode radio buttons share one bookmark because they select the same
      // AddressMode variable.
      radioButtonAutoIpConfiguraion.HelpInfo.Bookmark = "SetIPMode";
      radioButtonIpConfiguration.HelpInfo.Bookmark = "SetIPMode";
      valuePanelIpAddress.HelpInfo.Bookmark = "SetIPAddress";
      valuePanelSubnetMask.HelpInfo.Bookmark = "SetSubnetMask";
      valuePanelDefaultGateway.HelpInfo.Bookmark = "SetDefaultGateway";
      readOnlyValuePanelFieldbusDeviceName.HelpInfo.Bookmark = "GetDeviceName";
      readOnlyValuePanelParamInterface.HelpInfo.Bookmark = "GetParamInterface";
      readOnlyValuePanelAddresstype.HelpInfo.Bookmark = "GetIPMode";
      readOnlyValuePanelIpAddress.HelpInfo.Bookmark = "GetIPAddress";
      readOnlyValuePanelSubnetmask.HelpInfo.Bookmark = "GetSubnetMask";
      readOnlyValuePanelDefaultGateway.HelpInfo.Bookmark = "GetDefaultGateway";
      readOnlyValuePanelMacAddress.HelpInfo.Bookmark = "GetMacAddress";
    }

    /// <summary>
    /// Runs after the base binding, then links configured parameters (Params.CmmpAs...) to the
    /// editable controls and live device values (Params.Runtime...) to the read-only ones.
    /// </summary>
    protected override void SetupDataBinding()
    {
      base.SetupDataBinding();
      // The two buttons form one group over AddressMode: automatic carries GroupIndex 0 and custom
      // carries 1, so the variable's value decides which one is checked.
      radioButtonAutoIpConfiguraion.GroupIndex = 0;
      radioButtonIpConfiguration.GroupIndex = 1;
      radioButtonAutoIpConfiguraion.GroupVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode;
      radioButtonIpConfiguration.GroupVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode;
      radioButtonParamInterface.ValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.ParameterisationInterface;
      valuePanelIpAddress.ValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.IpAddress;
      valuePanelSubnetMask.ValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.SubnetMask;
      valuePanelDefaultGateway.ValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.DefaultGateway;
      // The read-only panels mirror what the device reports at runtime, so they can differ from
      // the configured values above until a download takes place.
      readOnlyValuePanelFieldbusDeviceName.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.DeviceName;
      readOnlyValuePanelParamInterface.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.ParameterisationInterface;
      readOnlyValuePanelMacAddress.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.MacAddress;
      readOnlyValuePanelAddresstype.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.AddressMode;
      readOnlyValuePanelIpAddress.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.IpAddress;
      readOnlyValuePanelSubnetmask.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.SubnetMask;
      readOnlyValuePanelDefaultGateway.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.DefaultGateway;
      // Switch indices are zero-based, so control N binds Switches[N-1]; for example,
      // dipSwitchUserControl8 reads Switches[7].
      dipSwitchUserControl1.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[0].SwitchedOn;
      dipSwitchUserControl2.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[1].SwitchedOn;
      dipSwitchUserControl3.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[2].SwitchedOn;
      dipSwitchUserControl4.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[3].SwitchedOn;
      dipSwitchUserControl5.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[4].SwitchedOn;
      dipSwitchUserControl6.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[5].SwitchedOn;
      dipSwitchUserControl7.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[6].SwitchedOn;
      dipSwitchUserControl8.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[7].SwitchedOn;
      // All eight switches take their enabled state from the same Online variable, so they are
      // enabled or disabled together.
      dipSwitchUserControl1.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
      dipSwitchUserControl2.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
      dipSwitchUserControl3.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
      dipSwitchUserControl4.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
      dipSwitchUserControl5.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
      dipSwitchUserControl6.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
      dipSwitchUserControl7.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
      dipSwitchUserControl8.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.Online;
    }

    protected override void SetupTranslations()
    {
      base.SetupTranslations();
      // The editable and read-only panels for the same quantity reuse one translation key, such as
      // EthernetIpIpAddress, so both show the same label.
      groupBoxConfigSettings.TranslationKey = Translations.EthernetIpParameter.ID;
      radioButtonParamInterface.LabelTranslationKey = Translations.EthernetIpParameterisationInterface.ID;
      radioButtonAutoIpConfiguraion.TranslationKey = Translations.EthernetIpAutoIp.ID;
      radioButtonIpConfiguration.TranslationKey = Translations.EthernetIpCustomIp.ID;
      valuePanelIpAddress.LabelTranslationKey = Translations.EthernetIpIpAddress.ID;
      valuePanelSubnetMask.LabelTranslationKey = Translations.EthernetIpSubnetmask.ID;
      valuePanelDefaultGateway.LabelTranslationKey = Translations.EthernetIpGateway.ID;
      groupBoxControllerSettings.TranslationKey = Translations.EthernetIpCurrentSettings.ID;
      readOnlyValuePanelFieldbusDeviceName.LabelTranslationKey = Translations.EthernetIpFieldbusDeviceName.ID;
      readOnlyValuePanelParamInterface.LabelTranslationKey = Translations.EthernetIpParameterisationInterface.ID;
      readOnlyValuePanelMacAddress.LabelTranslationKey = Translations.EthernetIpMacAddress.ID;
      readOnlyValuePanelAddresstype.LabelTranslationKey = Translations.EthernetIpAddressType.ID;
      readOnlyValuePanelIpAddress.LabelTranslationKey = Translations.EthernetIpIpAddress.ID;
      readOnlyValuePanelSubnetmask.LabelTranslationKey = Translations.EthernetIpSubnetmask.ID;
      readOnlyValuePanelDefaultGateway.LabelTranslationKey = Translations.EthernetIpGateway.ID;
    }

    /// <summary>
    /// Handlers are added here rather than in the constructor so the panel reacts to changes only
    /// while it is selected.
    /// </summary>
    public override void OnSelection()
    {
      base.OnSelection();
      Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode.ValueChanged += AddressMode_ValueChanged;
      ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
      Params.CmmpAs.Configuration.Controller.Description.ValueChanged += ControllerType_ValueChanged;
      Params.Runtime.Device.Safety.FSM.DipSwitch.Value.ValueChanged += DipSwitch_ValueChanged;
      // When offline, nothing is requested here; Online_ValueChanged sends the same two commands
      // as soon as the device comes online.
      if (((IDrivesVarsT)Params).Drives.Device.Status.Online.Value)
      {
        ServiceProvider.SendCommand(Commands.RefreshEthernetIpStatus, (CommandEventArgs)null);
        ServiceProvider.SendCommand(Commands.StartUploadEthernetIpIpAddressStatus, (CommandEventArgs)null);
      }
      Focus();
      // Called unconditionally so the controls match the current state even if no ValueChanged
      // event fires after selection.
      UpdateControls();
    }

    /// <summary>
    /// The handlers removed here must match those added in OnSelection; a leftover would keep
    /// firing while the panel is hidden and would stack a duplicate on the next selection.
    /// </summary>
    public override void OnDeselection()
    {
      Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode.ValueChanged -= AddressMode_ValueChanged;
      ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
      Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= ControllerType_ValueChanged;
      Params.Runtime.Device.Safety.FSM.DipSwitch.Value.ValueChanged -= DipSwitch_ValueChanged;
      // Sent whether or not the device is online, so the upload started on selection or on going
      // online is always stopped on leaving the panel.
      ServiceProvider.SendCommand(Commands.StopUploadEthernetIpIpAddressStatus, (CommandEventArgs)null);
      // The base is called last here, the reverse of OnSelection, so the panel's own teardown runs
      // first.
      base.OnDeselection();
    }

    public override CommunicationAdapter CommunicationAdapter
    {
      get
      {
        // A new list and adapter are built on every get. Only AddressMode, IpAddress, SubnetMask
        // and DefaultGateway take part in synchronisation; the three address units pass
        // "IpAddress" as their third argument, and the mode unit passes an empty string.
        List<SynchronisationUnit> units = new List<SynchronisationUnit>();
        units.Add(new SynchronisationUnit(Translations.EthernetIpAddressType.ID, Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode.FullName, string.Empty));
        units.Add(new SynchronisationUnit(Translations.EthernetIpIpAddress.ID, Params.CmmpAs.Controller.FieldBus.EthernetIp.IpAddress.FullName, "IpAddress"));
        units.Add(new SynchronisationUnit(Translations.EthernetIpSubnetmask.ID, Params.CmmpAs.Controller.FieldBus.EthernetIp.SubnetMask.FullName, "IpAddress"));
        units.Add(new SynchronisationUnit(Translations.EthernetIpGateway.ID, Params.CmmpAs.Controller.FieldBus.EthernetIp.DefaultGateway.FullName, "IpAddress"));
        string[] uploadPages = new string[] { "UploadPageFieldbusEthernetIp" };
        string[] downloadPages = new string[] { "DownloadPageFieldbusEthernetIp" };
        return new CommunicationAdapter(Translations.TreeViewFieldBus.ID, uploadPages, downloadPages, units.ToArray());
      }
    }

    public override bool IsValid()
    {
      // Validity is the Valid flag of the whole EthernetIp variable group, not a check of each
      // field.
      return Params.CmmpAs.Controller.FieldBus.EthernetIp.GetVar().Valid;
    }

    private void Online_ValueChanged(object sender, EventArgs e)
    {
      // Going offline sends no stop command; only the controls are updated, which deactivates the
      // read-only panels.
      if (((IDrivesVarsT)Params).Drives.Device.Status.Online.Value)
      {
        ServiceProvider.SendCommand(Commands.RefreshEthernetIpStatus, (CommandEventArgs)null);
        ServiceProvider.SendCommand(Commands.StartUploadEthernetIpIpAddressStatus, (CommandEventArgs)null);
      }
      UpdateControls();
    }

    private void ControllerType_ValueChanged(object sender, EventArgs e)
    {
      UpdateControls();
    }

    private void DipSwitch_ValueChanged(object sender, EventArgs e)
    {
      UpdateControls();
    }

    private void AddressMode_ValueChanged(object sender, EventArgs e)
    {
      UpdateControls();
    }

    /// <summary>
    /// Applies two independent rules. For example, online with Automatic mode leaves the read-only
    /// panels active and deactivates the three editable IP fields; offline with a custom mode does
    /// the reverse.
    /// </summary>
    private void UpdateControls()
    {
      bool online = ((IDrivesVarsT)Params).Drives.Device.Status.Online.Value;
      readOnlyValuePanelParamInterface.Deactivated = !online;
      readOnlyValuePanelAddresstype.Deactivated = !online;
      readOnlyValuePanelIpAddress.Deactivated = !online;
      readOnlyValuePanelSubnetmask.Deactivated = !online;
      readOnlyValuePanelDefaultGateway.Deactivated = !online;
      readOnlyValuePanelFieldbusDeviceName.Deactivated = !online;
      readOnlyValuePanelMacAddress.Deactivated = !online;
      CMMPASVarsT.EthernetIpAddressModeEnum addressMode = Params.CmmpAs.Controller.FieldBus.EthernetIp.AddressMode.Value;
      // Only the Automatic value deactivates the fields; any other enum value leaves the IP
      // address, subnet mask and gateway editable.
      valuePanelIpAddress.Deactivated = addressMode == CMMPASVarsT.EthernetIpAddressModeEnum.Automatic;
      valuePanelSubnetMask.Deactivated = addressMode == CMMPASVarsT.EthernetIpAddressModeEnum.Automatic;
      valuePanelDefaultGateway.Deactivated = addressMode == CMMPASVarsT.EthernetIpAddressModeEnum.Automatic;
    }
  }
}
