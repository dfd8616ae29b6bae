/*
 * Keeps the IsOnline flag of each registered INeedOnlineState object in step with the device
 * connection state. Register asks the messenger for the current state at once, so a new object
 * starts with a valid value. After that, each ConnectionStateChanged message is pushed to every
 * registered object. The Messenger setter moves the change subscription from the old messenger to
 * the new one. Disposing removes the subscription and empties the list.
 */
namespace Zallevia.Plugin.CPX_AP.Bootstrapper
{
#region Usings
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;

    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
    using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
    using Zallevia.Connection.Contract.DeviceConnection;
    using Zallevia.Plugin.CPX_AP.Common;
    using Zallevia.Commissioning.Common.Interfaces;
    using Zallevia.Commissioning.Common.Interfaces.Messenger;

#endregion // Usings

    /// <summary>
    /// Handles IsOn dependent instances and provides a convenient way to keep all IsOn state dependent things up to date.
    /// </summary>
    internal class OnlineStateDependentInstancesManager : DisposableBase, INeedMessenger
    {
        /// <summary>
        /// All objects that need to track connection state.
        /// </summary>
        private readonly List<INeedOnlineState> _needsOnlineState = new List<INeedOnlineState>();

        private IMessenger _messenger;

        #region Methods

        private bool IsOnline
        {
            get
            {
                // The state starts as Disconnected, so with no messenger, or with no answer to the
                // request, the result is false. It reflects an answer only if the callback runs
                // before SendRequest returns.
                var state = ConnectionState2.Disconnected;
                Messenger?.SendRequest(MessageTypes.ConnectionStateRequest, this, new RequestMessageArgs<ConnectionState2>(s => { state = s; }));
                return state == ConnectionState2.Connected;
            }
        }

        public void Register(INeedOnlineState needsOnlineState)
        {
            // An object that is already registered is ignored, and its flag is not refreshed.
            if (!_needsOnlineState.Contains(needsOnlineState))
            {
                _needsOnlineState.Add(needsOnlineState);
                // The current state is set right away, so the object does not wait for the next
                // change message to learn it.
                needsOnlineState.IsOnline = IsOnline;
            }
        }

        public void Deregister(INeedOnlineState needsOnlineState)
        {
            // Removing an object that was never registered does nothing.
            if (_needsOnlineState.Contains(needsOnlineState))
            {
                _needsOnlineState.Remove(needsOnlineState);
            }
        }

        /// <inheritdoc />
        [ExportEx(typeof(IMessenger))]
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Assigning the same messenger again returns early, so the handler is not removed
                // and added again for no reason.
                if (value == _messenger)
                {
                    return;
                }

                // Deregister from the messenger.
                _messenger?.Deregister<DataChangedMessageArgs<ConnectionState2>>(MessageTypes.ConnectionStateChanged, OnConnectionStateChanged);
                _messenger = value;
                // The old messenger is unsubscribed before the new one is stored, so the handler
                // is attached to at most one messenger.
                _messenger?.Register<DataChangedMessageArgs<ConnectionState2>>(MessageTypes.ConnectionStateChanged, OnConnectionStateChanged);
            }
        }

        private void OnConnectionStateChanged(object sender, DataChangedMessageArgs<ConnectionState2> args)
        {
            // Update all state dependent internal managers.
            foreach (var needsOnlineState in _needsOnlineState)
            {
                // Only Connected maps to true. Every other state value sets IsOnline to false.
                needsOnlineState.IsOnline = args.Data == ConnectionState2.Connected;
            }
        }

        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            _messenger?.Deregister<DataChangedMessageArgs<ConnectionState2>>(MessageTypes.ConnectionStateChanged, OnConnectionStateChanged);

            // The list is copied first because Deregister removes items from it. Removing items
            // from the list while it is being enumerated would throw InvalidOperationException.
            foreach (var item in _needsOnlineState.ToList())
            {
                Deregister(item);
            }
        }

        
#endregion // Methods
    }
}
