/*
 * Keeps a list of registered objects that need to know whether the IO-Link connection is online
 * and sets their IsOnline flag. Registering an object reads the current state at once through a
 * connection-state request on the messenger. Later connection-state-changed messages push the new
 * flag to every registered object. Setting Messenger moves that subscription to the new messenger,
 * and disposal unsubscribes and empties the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;

namespace Zallevia.Plugin.IOLink
{
    internal class OnlineStateDependentInstancesManager : DisposableBase, INeedMessenger
    {
        private IMessenger _messenger;
        private readonly List<INeedOnlineState> _needsOnlineState = new List<INeedOnlineState>();

        private bool IsOnline
        {
            get
            {
                // Starts as Disconnected, so with no messenger, or a reply that arrives after
                // SendRequest returns, the result is false.
                var state = ConnectionState2.Disconnected;
                Messenger?.SendRequest(MessageTypes.IOLinkConnection.ConnectionStateRequest, this,
                    new RequestMessageArgs<ConnectionState2>(s => { state = s; }, LoggingLevel.Trace, ""));
                return IsOnlineConnectionState(state);
            }
        }

        private static bool IsOnlineConnectionState(ConnectionState2 state)
        {
            // Only Connected counts as online; every other state reads as offline.
            return state == ConnectionState2.Connected;
        }

        public void Register(INeedOnlineState needsOnlineState)
        {
            // A duplicate registration is ignored and gets no fresh state.
            if (!_needsOnlineState.Contains(needsOnlineState))
            {
                _needsOnlineState.Add(needsOnlineState);

                // Pushes the current state right away so a new object does not wait for the next
                // change message.
                needsOnlineState.IsOnline = IsOnline;
            }
        }

        public void Deregister(INeedOnlineState needsOnlineState)
        {
            if (_needsOnlineState.Contains(needsOnlineState))
            {
                _needsOnlineState.Remove(needsOnlineState);
            }
        }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Setting the same messenger again returns early, so the handler is never
                // subscribed twice.
                if (value == _messenger)
                {
                    return;
                }

                _messenger?.Deregister<DataChangedMessageArgs<ConnectionState2>>(
                    MessageTypes.IOLinkConnection.ConnectionStateChanged, OnConnectionStateChanged);
                _messenger = value;
                _messenger?.Register<DataChangedMessageArgs<ConnectionState2>>(
                    MessageTypes.IOLinkConnection.ConnectionStateChanged, OnConnectionStateChanged);
            }
        }

        private void OnConnectionStateChanged(object sender, DataChangedMessageArgs<ConnectionState2> args)
        {
            foreach (var manager in _needsOnlineState)
            {
                // Every registered object gets the same flag, taken from the message data rather
                // than a new request.
                manager.IsOnline = IsOnlineConnectionState(args.Data);
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Unsubscribes before the list is emptied, so no change message reaches objects being
            // removed.
            _messenger?.Deregister<DataChangedMessageArgs<ConnectionState2>>(MessageTypes.IOLinkConnection.ConnectionStateChanged, OnConnectionStateChanged);
            
            //To never modify a list while iterating over it, we use ToList :/
            foreach (var needsOnlineState in _needsOnlineState.ToList())
            {
                Deregister(needsOnlineState);
            }
        }
    }
}
