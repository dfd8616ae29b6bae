/*
 * Reads autotuning samples from the drive for a set of channels. GetAutotuningDataAsync sends the
 * request through the connection's client, using the CmmtAs samples message type. If there is no
 * client, or the connection is down, it reports null straight to the callback. The Messenger
 * setter runs the deregister hook on the old messenger before swapping and the register hook on
 * the new one after.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Communication
{
    public class CmmtAsAutotuning : IAutotuning, INeedMessenger
    {
        private IMessenger _messenger;

        public CmmtAsAutotuning(IConnection connection, IMessenger messenger)
        {
            Connection = connection;
            Messenger = messenger;
        }


        public IMessenger Messenger
        {
            get { return _messenger; }

            set
            {
                if (_messenger != null) MessengerDeregister();
                _messenger = value;
                if (_messenger != null) MessengerRegister();
            }
        }



        public IConnection Connection { get; set; }


        public void GetAutotuningDataAsync(IEnumerable<EnumEntry> channelIdsToRead,
                                           Action<IList<IAutotuningChannelResult>> callback)
        {
            // Both a client and a live connection are needed; if either is missing, the callback
            // still runs, with null, so callers always get one answer.
            if (Connection?.Client != null && Connection.IsConnected)
            {
                Connection.Client.GetAutotuningDataAsync<Messages.CmmtAsGetAutotuningSamplesMessage>(channelIdsToRead,
                    callback);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        private void MessengerDeregister()
        {
        }

        private void MessengerRegister()
        {
        }
    }
}
