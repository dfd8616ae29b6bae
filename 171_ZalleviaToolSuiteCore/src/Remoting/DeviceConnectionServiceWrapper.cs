/*
 * Forwards the members of IDeviceConnectionService and its second, third and fourth interface
 * versions to one wrapped service object. Each subclass takes the newer interface in its
 * constructor, hands it to its base, and adds only the members that version introduces, so the
 * fourth wrapper exposes the whole set. Property reads, setters and event accessors go through
 * SafeInvoke, and task-returning calls go through SafeInvokeAsync. Subclasses name their interface
 * as a generic argument because the base holds the object typed as IDeviceConnectionService.
 */
namespace Zallevia.ToolSuite.Core.Remoting {
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Connection.Contract.DeviceConnection;
    using Zallevia.ToolSuite.SDK;

    #region old code

    /// <summary>
    /// Root of the chain: forwards the original IDeviceConnectionService members with no generic
    /// arguments, as the base is already typed on that interface.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class DeviceConnectionServiceWrapper : LoggingWrapper<IDeviceConnectionService>, IDeviceConnectionService {
        public DeviceConnectionServiceWrapper(IDeviceConnectionService wrappedObject, WrapperContext context) : base(wrappedObject, context) {
        }

        public Task AcknowledgeErrorsAsync() {
            return SafeInvokeAsync(deviceConnectionService => deviceConnectionService.AcknowledgeErrorsAsync());
        }

        /// <summary>
        /// The cancellation source is passed on as given; this wrapper neither creates nor disposes
        /// it.
        /// </summary>
        public Task<IDevice> ConnectAsync(ConflictResolution conflictResolution, CancellationTokenSource cancellationTokenSource) {
            return SafeInvokeAsync(deviceConnectionService => deviceConnectionService.ConnectAsync(conflictResolution, cancellationTokenSource));
        }

        public Task DisconnectAsync() {
            return SafeInvokeAsync(deviceConnectionService => deviceConnectionService.DisconnectAsync());
        }

        public ConnectionState State {
            get { return SafeInvoke(deviceConnectionService => deviceConnectionService.State); }
        }

        /// <summary>
        /// Subscriptions land on the wrapped service; the wrapper keeps no handler list of its own.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged {
            add { SafeInvoke(deviceConnectionService => { deviceConnectionService.PropertyChanged += value; }); }
            remove { SafeInvoke(deviceConnectionService => { deviceConnectionService.PropertyChanged -= value; }); }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is ignored and disposal is forwarded to the wrapped service on each
        /// call.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            SafeInvoke(deviceConnectionService => deviceConnectionService.Dispose());
        }

        /// <summary>
        /// Both accessors reach the wrapped service directly, so a read after a write returns
        /// whatever the service now reports rather than a value held here.
        /// </summary>
        public ConnectionString ConnectionString {
            get { return SafeInvoke(deviceConnectionService => deviceConnectionService.ConnectionString); }
            set { SafeInvoke(deviceConnectionService => { deviceConnectionService.ConnectionString = value; }); }
        }

        public string[] ConnectionTypes {
            get { return SafeInvoke(deviceConnectionService => deviceConnectionService.ConnectionTypes); }
        }

        public DeviceNotification[] ActiveNotifications {
            get { return SafeInvoke(deviceConnectionService => deviceConnectionService.ActiveNotifications); }
        }

        public bool CanExecuteAcknowledgeErrors {
            get { return SafeInvoke(deviceConnectionService => deviceConnectionService.CanExecuteAcknowledgeErrors); }
        }
    }

    #endregion

    #region iterations

    /// <summary>
    /// Requiring IDeviceConnectionService2 in the constructor ensures the wrapped object implements
    /// the interface that the generic SafeInvoke calls below name.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class DeviceConnectionServiceWrapper2 : DeviceConnectionServiceWrapper, IDeviceConnectionService2 {
        public DeviceConnectionServiceWrapper2(IDeviceConnectionService2 wrappedObject, WrapperContext context) : base(wrappedObject, context) {
        }

        public bool CanExecuteConnect {
            get { return SafeInvoke<IDeviceConnectionService2, bool>(deviceConnectionService2 => deviceConnectionService2.CanExecuteConnect); }
        }

        public bool CanExecuteDisconnect {
            get { return SafeInvoke<IDeviceConnectionService2, bool>(deviceConnectionService2 => deviceConnectionService2.CanExecuteDisconnect); }
        }

        /// <summary>
        /// Read separately from CanExecuteDisconnect, so the flag and its message come from two
        /// distinct calls to the service.
        /// </summary>
        public string NotCanExecuteDisconnectMessage {
            get { return SafeInvoke<IDeviceConnectionService2, string>(deviceConnectionService2 => deviceConnectionService2.NotCanExecuteDisconnectMessage); }
        }

        public string NotCanExecuteConnectMessage {
            get { return SafeInvoke<IDeviceConnectionService2, string>(deviceConnectionService2 => deviceConnectionService2.NotCanExecuteConnectMessage); }
        }
    }

    [ExcludeFromCodeCoverage]
    internal class DeviceConnectionServiceWrapper3 : DeviceConnectionServiceWrapper2, IDeviceConnectionService3 {
        public DeviceConnectionServiceWrapper3(IDeviceConnectionService3 wrappedObject, WrapperContext context) : base(wrappedObject, context) {
        }

        public ConnectionState2 State2 {
            get { return SafeInvoke<IDeviceConnectionService3, ConnectionState2>(deviceConnectionService3 => deviceConnectionService3.State2); }
        }

        public ConnectionQuality ConnectionQuality {
            get { return SafeInvoke<IDeviceConnectionService3, ConnectionQuality>(deviceConnectionService3 => deviceConnectionService3.ConnectionQuality); }
        }
    }

    /// <summary>
    /// Adds the credential overload of ConnectAsync; the inherited two-argument ConnectAsync stays
    /// available for connections without a username and password.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class DeviceConnectionServiceWrapper4 : DeviceConnectionServiceWrapper3, IDeviceConnectionService4 {
        public DeviceConnectionServiceWrapper4(IDeviceConnectionService4 wrappedObject, WrapperContext context) : base(wrappedObject, context) {
        }

        /// <summary>
        /// Credentials and the cancellation source are forwarded unchanged; the generic form names
        /// IDeviceConnectionService4 because only that interface declares this overload.
        /// </summary>
        public Task<IDevice> ConnectAsync(string username, string password, ConflictResolution conflictResolution, CancellationTokenSource cancellationTokenSource) {
            return SafeInvokeAsync<IDeviceConnectionService4, IDevice>(deviceConnectionService => deviceConnectionService.ConnectAsync(username, password, conflictResolution, cancellationTokenSource));
        }
    }

    #endregion

}
