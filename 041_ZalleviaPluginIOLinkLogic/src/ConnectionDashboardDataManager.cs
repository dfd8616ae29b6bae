/*
 * Builds a read-only connection string for the dashboard from the IO-Link master's device
 * connection service and the current device address, and publishes each change over the messenger.
 * Initialize registers for master-change messages, asks for the current master and address through
 * request callbacks, builds the first string, then registers for address changes and answers
 * connection-string and passive-state requests. The master, its connection service and the device
 * address are the shared state that every rebuild and passive check reads. A change to the master,
 * the address or the service's ConnectionString property triggers a rebuild, and DisposeManaged
 * removes the same registrations.
 */
#nullable enable

using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.Smi.Data;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.Plugin.IOLink.Logic;

/// <summary>
/// Manages device data for the connection dashboard view.
/// </summary>
public class ConnectionDashboardDataManager : DisposableBase, INeedMessenger
{
    /// <summary>
    /// Shared pair placed first in every rebuilt parameter list; the value formats to "True".
    /// </summary>
    private static readonly KeyValuePair<string, string> IsReadonlyParameter = new KeyValuePair<string, string>(ConnectionStringParameterName_IsReadonly, string.Format("{0}", true));

    /// <summary>
    /// Supplies the starting value whose Name and Type every rebuilt string keeps.
    /// </summary>
    private readonly Func<ConnectionString> _getConnectionString;
    /// <summary>
    /// Resolves a connection service from a component Id; it is awaited synchronously when the
    /// master changes.
    /// </summary>
    private readonly Func<Guid, Task<IDeviceConnectionService>> _getDeviceConnectionServiceAsync;
    private ConnectionString _connectionString;
    private DeviceAddress? _deviceAddress;
    private IEngineeringComponent? _ioLinkMaster;
    private IDeviceConnectionService? _ioLinkMasterDeviceConnectionService;
    private const string ConnectionStringParameterName_IsReadonly = "IsReadonly";
    private const string ConnectionStringParameterName_AdditionalAddress = "AdditionalAddress";
    private const string ConnectionStringParameterName_ShowAddress = "ShowAddress";

    public ConnectionDashboardDataManager(Func<Guid, Task<IDeviceConnectionService>> getDeviceConnectionServiceAsync, Func<ConnectionString> getConnectionString)
    {
        _getDeviceConnectionServiceAsync = getDeviceConnectionServiceAsync ?? throw new ArgumentNullException(nameof(getDeviceConnectionServiceAsync));
        _getConnectionString = getConnectionString ?? throw new ArgumentNullException(nameof(getConnectionString));
    }

    public ConnectionString ConnectionString
    {
        get { return _connectionString; }
        private set
        {
            // Skipping equal values means a rebuild that produces the same string sends no
            // ConnectionStringChanged message.
            if (_connectionString.IsEqualTo(value))
            {
                // No update is neccessary.
                return;
            }

            ConnectionString oldData = _connectionString;
            _connectionString = value;

            Messenger?.Send(MessageTypes.IOLinkConnection.ConnectionStringChanged, this, new DataChangedMessageArgs<ConnectionString>(oldData, _connectionString, LoggingLevel.Info, $"ConnectionString changed. old: {oldData.GetLogString()}, new: {_connectionString.GetLogString()}"));
        }
    }

    /// <summary>
    /// True if this data manager has been initialized, otherwise false.
    /// </summary>
    public bool IsInitialized { get; private set; }

    /// <inheritdoc/>
    public IMessenger? Messenger { get; set; }

    /// <summary>
    /// Initializes the data manager.
    /// </summary>
    public void Initialize()
    {
        // Repeat calls return here, so handlers are never registered twice.
        if (IsInitialized)
        {
            return;
        }

        // Registered before asking for the current master, so a change sent while initialization
        // runs still reaches this manager.
        Messenger?.Register<DataChangedMessageArgs<IEngineeringComponent?>>(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentChanged, OnIOLinkMasterEngineeringComponentChanged);

        IEngineeringComponent? ioLinkMaster = null;
        // The local variable is read right after this call, so the master is only picked up if the
        // answer is invoked during SendRequest; otherwise it stays null.
        Messenger?.SendRequest<IEngineeringComponent?>(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentRequest, this, new RequestMessageArgs<IEngineeringComponent?>((ioLinkMasterEngComp) =>
        {
            ioLinkMaster = ioLinkMasterEngComp;
        }));

        // Must come before any rebuild, because UpdateConnectionString copies Name and Type from
        // the current value.
        ConnectionString = _getConnectionString();

        // Passing false skips the rebuild here because the device address is not requested yet;
        // the rebuild follows once the address is known. The passive-state message is still sent.
        OnIOLinkMasterChanged(ioLinkMaster, false);

        Messenger?.SendRequest<DeviceAddress?>(MessageTypes.IOLinkCommunication.DeviceAddressRequest, this, new RequestMessageArgs<DeviceAddress?>((address) =>
        {
            _deviceAddress = address;
        }));
        UpdateConnectionString();

        // These are registered only after the first build, so requests are answered with the built
        // value, not the unconverted starting one.
        Messenger?.Register<DataChangedMessageArgs<DeviceAddress?>>(MessageTypes.IOLinkCommunication.DeviceAddressChanged, OnDeviceAddressChanged);
        Messenger?.RegisterRequest<ConnectionString>(MessageTypes.IOLinkConnection.ConnectionStringRequest, OnConnectionStringRequest);
        Messenger?.RegisterRequest<bool>(MessageTypes.ConnectionDashboard.IsConnectionDashboardPassiveRequest, OnConnectionDashboardPassiveRequest);

        IsInitialized = true;
    }

    private void OnConnectionDashboardPassiveRequest(object? sender, RequestMessageArgs<bool> args)
    {
        args?.AnswerMethod?.Invoke(IsConnectionDashboardPassive());
    }

    private void OnConnectionStringRequest(object? sender, RequestMessageArgs<ConnectionString> args)
    {
        args?.AnswerMethod?.Invoke(ConnectionString);
    }

    /// <summary>
    /// A new address changes both the AdditionalAddress parameter and the passive state, so both
    /// are refreshed and the passive state is broadcast.
    /// </summary>
    private void OnDeviceAddressChanged(object? sender, DataChangedMessageArgs<DeviceAddress?> args)
    {
        _deviceAddress = args.Data;
        UpdateConnectionString();

        bool isPassive = IsConnectionDashboardPassive();
        Messenger!.Send(MessageTypes.ConnectionDashboard.IsConnectionDashboardPassiveChanged, this, new DataMessageArgs<bool>(isPassive, LoggingLevel.Info, $"DeviceAddress changed -> ConnectionDashboard is passive: {isPassive}"));
    }

    /// <inheritdoc/>
    protected override void DisposeManaged()
    {
        base.DisposeManaged();

        // Removes exactly the four registrations made in Initialize.
        Messenger?.Deregister<DataChangedMessageArgs<IEngineeringComponent?>>(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentChanged, OnIOLinkMasterEngineeringComponentChanged);
        Messenger?.Deregister<DataChangedMessageArgs<DeviceAddress?>>(MessageTypes.IOLinkCommunication.DeviceAddressChanged, OnDeviceAddressChanged);
        Messenger?.DeregisterRequest<ConnectionString>(MessageTypes.IOLinkConnection.ConnectionStringRequest, OnConnectionStringRequest);
        Messenger?.DeregisterRequest<bool>(MessageTypes.ConnectionDashboard.IsConnectionDashboardPassiveRequest, OnConnectionDashboardPassiveRequest);
    }

    private void OnIOLinkMasterChanged(IEngineeringComponent? ioLinkMaster, bool updateConnectionString)
    {
        // Unhooks the previous master's service first, so its later property changes no longer
        // trigger rebuilds.
        if (_ioLinkMasterDeviceConnectionService != null)
        {
            _ioLinkMasterDeviceConnectionService.PropertyChanged -= OnIoLinkMasterDeviceConnectionServicePropertyChanged;
            _ioLinkMasterDeviceConnectionService = null;
        }

        _ioLinkMaster = ioLinkMaster;
        if (_ioLinkMaster != null)
        {
            // Blocks until the service for the new master's component Id is resolved, then listens
            // for its property changes.
            _ioLinkMasterDeviceConnectionService = _getDeviceConnectionServiceAsync(_ioLinkMaster.Component.Id).ResultEx();
            _ioLinkMasterDeviceConnectionService.PropertyChanged += OnIoLinkMasterDeviceConnectionServicePropertyChanged;
        }

        if (updateConnectionString)
        {
            UpdateConnectionString();
        }

        bool isPassive = IsConnectionDashboardPassive();
        Messenger!.Send(MessageTypes.ConnectionDashboard.IsConnectionDashboardPassiveChanged, this, new DataMessageArgs<bool>(isPassive, LoggingLevel.Info, $"IO-Link master changed -> ConnectionDashboard is passive: {isPassive}"));
    }

    private void OnIoLinkMasterDeviceConnectionServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change of the service's ConnectionString affects the built value; other
        // properties are ignored.
        if (e.PropertyName == nameof(IDeviceConnectionService.ConnectionString))
        {
            UpdateConnectionString();
        }
    }

    private void OnIOLinkMasterEngineeringComponentChanged(object? sender, DataChangedMessageArgs<IEngineeringComponent?> args)
    {
        OnIOLinkMasterChanged(args.Data, true);
    }

    /// <summary>
    /// Parameters end up in the order IsReadonly, optional AdditionalAddress, ShowAddress. With no
    /// service the value stays empty, but ShowAddress is still "True" when a master or address is
    /// known.
    /// </summary>
    private void UpdateConnectionString()
    {
        Messenger?.Logger?.Info($"Updating connection string ...");

        List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>> { IsReadonlyParameter };

        // The address is shown when either a master or a device address is known.
        bool showAddress = _ioLinkMaster != null || _deviceAddress != null;
        string connectionString = string.Empty;
        if (_ioLinkMasterDeviceConnectionService != null)
        {
            // Get full connection string from used physical device
            ConnectionString additionalAddress = _ioLinkMasterDeviceConnectionService.ConnectionString;
            connectionString = additionalAddress.Value;

            if (showAddress)
            {
                string? device;

                if (_deviceAddress != null)
                {
                    // Get device of current device
                    device = _deviceAddress?.Level0.ToString();
                    // With Level0 3 and Port 2 this yields "3/1".
                    device = $"{device}/{_deviceAddress!.Port - 1}";
                }
                else
                {
                    // Get logical device
                    device = additionalAddress.Parameters?.FirstOrDefault(x => x.Key == ConnectionStringParameterName_AdditionalAddress).Value ?? string.Empty;
                }

                // Blank results add no AdditionalAddress parameter at all.
                if (!string.IsNullOrWhiteSpace(device))
                {
                    parameters.Add(new KeyValuePair<string, string>(ConnectionStringParameterName_AdditionalAddress, device));
                }
            }

            // An empty service value forces ShowAddress to "False" even if an AdditionalAddress
            // was added above.
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                showAddress = false;
            }
        }

        parameters.Add(new KeyValuePair<string, string>(ConnectionStringParameterName_ShowAddress, $"{showAddress}"));

        // Only the value and parameters change; assigning through the property sends the change
        // message when the result differs.
        ConnectionString connectionStringData = new ConnectionString(ConnectionString!.Name, ConnectionString!.Type, connectionString, parameters.ToArray());

        ConnectionString = connectionStringData;
    }

    private bool IsConnectionDashboardPassive()
    {
        // The dashboard is active only when both a device address and a master are known; either
        // one missing makes it passive.
        return _deviceAddress == null || _ioLinkMaster == null;
    }
}
