// The device connection service on the connection of the drive logic: the drive tools' services (e.g. the CMMT-AS one
// of 053) name the sender, the overview page, the connection string of an address and the device description; the suite
// connects and disconnects a device through IDeviceConnectionService.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.ContractServices.DeviceConnection
{
    /// <summary>
    /// Connects the suite to the drive through the tool's logic: the connection string's value is the drive's address,
    /// its parameters the connection parameters; connecting goes online, disconnecting offline.
    /// </summary>
    public abstract class DeviceConnectionService : IDeviceConnectionService, INeedLogic, IService
    {
        private IMessenger _messenger;
        private ConnectionString _connectionString;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The name the service sends its messages under.</summary>
        protected abstract string DeviceConnectionSenderName { get; }

        /// <summary>The page shown for the connected device.</summary>
        protected abstract string OverviewNavigationKey { get; }

        protected abstract ConnectionString GetConnectionString(string address, KeyValuePair<string, string>[] parameters);

        protected abstract IDevice CreateDeviceDescription(ConnectionString connectionString);

        public LogicRequestDelegate LogicRequestDelegate { get; set; }

        public IHostServicesProvider HostServicesProvider { get; set; }

        public ITranslationContainer TranslationContainer { get; set; }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                _messenger?.Deregister(MessageTypeDefines.LogicConnectionStateChanged, OnConnectionStateChanged);
                _messenger = value;
                _messenger?.Register(MessageTypeDefines.LogicConnectionStateChanged, OnConnectionStateChanged);
            }
        }

        private ILogic Logic => LogicRequestDelegate?.Invoke();

        public ConnectionState State
        {
            get
            {
                switch (Logic?.LogicOnlineState)
                {
                    case LogicOnlineState.Connecting:
                    case LogicOnlineState.IdentAsyncConnected:
                        return ConnectionState.InProgress;
                    case LogicOnlineState.Connected:
                    case LogicOnlineState.ConnectedOnlyRam:
                    case LogicOnlineState.Online:
                        return ConnectionState.Connected;
                    default:
                        return ConnectionState.Disconnected;
                }
            }
        }

        /// <summary>The drive's address and connection parameters, as the logic holds them.</summary>
        public ConnectionString ConnectionString
        {
            get
            {
                var logic = Logic;
                return logic == null ? _connectionString : GetConnectionString(logic.GetConnectionAddress(), logic.GetConnectionParameters());
            }
            set
            {
                _connectionString = value;
                Logic?.SetConnectionAddress(value.Value);
                if (value.Parameters != null)
                {
                    Logic?.SetConnectionParameters(value.Parameters);
                }

                OnPropertyChanged();
            }
        }

        public string[] ConnectionTypes => new[] { GetConnectionString(null, null).Type };

        /// <summary>The logic reports no device notifications through this contract.</summary>
        public DeviceNotification[] ActiveNotifications => new DeviceNotification[0];

        public bool CanExecuteAcknowledgeErrors => false;

        public Task AcknowledgeErrorsAsync() => Task.FromResult(0);

        /// <summary>Connects the logic to the address of the connection string; the device when it went online, else null.</summary>
        public Task<IDevice> ConnectAsync(ConflictResolution conflictResolution, CancellationTokenSource cancellationTokenSource)
        {
            return Task.Run(() =>
            {
                var logic = Logic;
                if (logic == null || cancellationTokenSource?.IsCancellationRequested == true)
                {
                    return null;
                }

                if (_connectionString.Value != null)
                {
                    logic.SetConnectionAddress(_connectionString.Value);
                }

                var connected = logic.Connect(conflictResolution != ConflictResolution.Interactive);
                OnPropertyChanged(nameof(State));
                if (!connected)
                {
                    return null;
                }

                HostServicesProvider?.GetNavigationService()?.NavigateToAsync(new Uri($"local:{OverviewNavigationKey}"));
                return CreateDeviceDescription(ConnectionString);
            });
        }

        public Task DisconnectAsync()
        {
            return Task.Run(() =>
            {
                Logic?.Disconnect();
                OnPropertyChanged(nameof(State));
            });
        }

        public void Initialise()
        {
        }

        public void Dispose()
        {
            Messenger = null;
        }

        private void OnConnectionStateChanged(ChangedDataMessageArgs<LogicOnlineState> args) => OnPropertyChanged(nameof(State));

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
