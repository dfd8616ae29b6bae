/*
 * Keeps the device address of the IO-Link input connector current and shares it over the
 * messenger. Initialize runs once: it reads the connector's parameter set, subscribes to its
 * changes, registers a DeviceAddressRequest handler and asks for the IO-Link master engineering
 * component. The address is parsed from the "TechAddress" parameter when that answer arrives
 * before SendRequest returns, and again whenever that parameter changes. The DeviceAddress setter
 * broadcasts DeviceAddressChanged on each real change, and disposal undoes the subscription and
 * the registration.
 */
using System;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Common.Contract;
using Zallevia.Plugin.IOLink.Interfaces.ComponentData;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.Smi.Data;
using Convert = System.Convert;

namespace Zallevia.Plugin.IOLink.Logic.Communication
{
  public class DeviceAddressManager : DisposableBase, INeedComponentDataManager, INeedMessenger
  {
    #region Private fields

    private IParameterSet _ioLinkInConnectorParameterSet;
    private DeviceAddress _deviceAddress;

    #endregion Private fields

    #region Public properties

    public bool IsInitialized { get; private set; }

    public void Initialize()
    {
      // Repeat calls return at once, so the handlers are registered only once.
      if (IsInitialized)
        return;

      var engComp = ComponentDataManager().Component.MainEngineeringComponent;

      _ioLinkInConnectorParameterSet = engComp.GetIOLinkInConnector().ParameterSet;
      _ioLinkInConnectorParameterSet.ParametersChanged.AddHandler(OnParametersChanged);

      IEngineeringComponent ioLinkMasterEngComp = null;
      Messenger?.RegisterRequest<DeviceAddress>(
        MessageTypes.IOLinkCommunication.DeviceAddressRequest, OnDeviceAddressRequest);
      // ioLinkMasterEngComp is non-null below only if the callback ran before SendRequest
      // returned. Otherwise no initial parse happens, and DeviceAddress stays null until
      // TechAddress changes.
      Messenger?.SendRequest(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentRequest, this,
        new RequestMessageArgs<IEngineeringComponent>((ioLinkMaster) => { ioLinkMasterEngComp = ioLinkMaster; }));

      if (ioLinkMasterEngComp != null)
      {
        UpdateDeviceAddress();
      }

      IsInitialized = true;
    }

    #endregion

    private void OnDeviceAddressRequest(object sender, RequestMessageArgs<DeviceAddress> args)
    {
      // Answers with the current value, which may be null.
      args?.AnswerMethod?.Invoke(DeviceAddress);
    }

    private void OnParametersChanged(object sender, string[] e)
    {
      // Changes to any other parameter are ignored.
      if (e.Contains("TechAddress"))
        UpdateDeviceAddress();
    }

    private void UpdateDeviceAddress()
    {
      // A missing parameter and an unparsable string are handled the same way: an error is logged
      // and the address is cleared, which also broadcasts a change if an address was set before.
      if (!_ioLinkInConnectorParameterSet.TryGetValue("TechAddress", out string deviceAddressString) ||
          !TryParseDeviceAddress(deviceAddressString, out DeviceAddress newDeviceAddress))
      {
        Messenger?.Logger?.Error(
          $"Failed to parse device address for SMI communication. Device address string: {deviceAddressString}");
        DeviceAddress = null;
        return;
      }

      DeviceAddress = newDeviceAddress;
    }

    private static bool TryParseDeviceAddress(string deviceAddressString, out DeviceAddress deviceAddress)
    {
      deviceAddress = null;

      if (string.IsNullOrWhiteSpace(deviceAddressString))
        return false;

      // The string must have exactly five slash-separated parts, four levels and then the port.
      // For example, "1/2/unused/3/4" gives levels 1, 2, 0 and 3 and port 4, while "1/2/3/4" is
      // rejected.
      var split = deviceAddressString.Trim().Split(Convert.ToChar("/"));
      if (split.Length != 5)
        return false;

      deviceAddress = new DeviceAddress();
      try
      {
        deviceAddress.Level0 = ParseLevel(split[0]);
        deviceAddress.Level1 = ParseLevel(split[1]);
        deviceAddress.Level2 = ParseLevel(split[2]);
        deviceAddress.Level3 = ParseLevel(split[3]);
        // A port above 255, a negative number or non-numeric text makes Parse throw, and the catch
        // turns that into a false result.
        deviceAddress.Port = byte.Parse(split[4]);

        return true;
      }
      catch
      {
        // ignored. Will return false in any case
      }

      return false;
    }

    private static uint ParseLevel(string levelString)
    {
      // The literal "unused" means level 0. Any other text must be a valid uint, otherwise Parse
      // throws.
      return levelString == "unused" ? 0 : uint.Parse(levelString);
    }

    /// <summary>
    /// Can be null, if input port is not connected.
    /// </summary>
    public DeviceAddress DeviceAddress
    {
      get { return _deviceAddress; }
      private set
      {
        // Assigning the current value sends nothing.
        if (_deviceAddress == value)
          return;

        var oldVal = _deviceAddress;
        _deviceAddress = value;

        Messenger?.Send(MessageTypes.IOLinkCommunication.DeviceAddressChanged, this,
          new DataChangedMessageArgs<DeviceAddress>(oldVal, _deviceAddress, LoggingLevel.Info,
            "DeviceAddress changed. old: " + oldVal?.GetLogString() + ", new: " + _deviceAddress?.GetLogString()));
      }
    }

    protected override void DisposeManaged()
    {
      base.DisposeManaged();

      // The parameter set is assigned only in Initialize, so the null check covers disposal of an
      // uninitialized instance. The request handler is likewise deregistered only when Initialize
      // registered it.
      _ioLinkInConnectorParameterSet?.ParametersChanged.RemoveHandler(OnParametersChanged);
      if (IsInitialized)
        Messenger?.DeregisterRequest<DeviceAddress>(
          MessageTypes.IOLinkCommunication.DeviceAddressRequest, OnDeviceAddressRequest);
    }

    #region Implementation of INeedComponentDataManager

    public Func<IComponentDataManager> ComponentDataManager { get; set; }

    #endregion Implementation of INeedComponentDataManager

    #region Implementation of INeedMessenger

    public IMessenger Messenger { get; set; }

    #endregion Implementation of INeedMessenger
  }
}
