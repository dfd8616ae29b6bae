using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System.Collections.Generic;
using System;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.CmmtAs.Communication
{
    /// <summary>
    /// Starts, stops and reads out signal traces on the drive over Connection.Client.
    /// </summary>
    public class CmmtAsTrace : ITrace, INeedMessenger
    {
        IMessenger _messenger;

        public CmmtAsTrace(IConnection connection, IMessenger messenger)
        {
            Connection = connection;
            Messenger = messenger;
        }

        public IMessenger Messenger
        {
            get
            {
                return _messenger;
            }
            set
            {
                // The old messenger is deregistered before being replaced, so only the current
                // messenger stays registered.
                if (_messenger != null)
                {
                    MessengerDeregister();
                }
                _messenger = value;
                if (_messenger != null)
                {
                    MessengerRegister();
                }
            }
        }

        public IHostServicesProvider HostServicesProvider { get; set; }
        public IConnection Connection{ get; set; }

        /// <summary>
        /// Start read out process of all defined trace samples.
        /// </summary>
        /// <param name="traceChannelsToRead">Channels for which the data shall be read.</param>
        /// <param name="callback">The callback that is used after the asynchronous task has been completed.
        /// <para>
        /// Passes over the requested trace data channels. Null if read out process failed.
        /// </para>
        /// </param>
        public void GetTraceDataAsync(ushort traceChannelsToRead, Action<IList<ITraceChannelResult>> callback)
        {
            // The null-conditional check also covers a missing Connection. On any failure here the
            // callback gets null, matching the documented "null if read out process failed".
            if (Connection?.Client != null && Connection.IsConnected)
            {
                Connection.Client.GetTraceDataAsync<Messages.CmmtAsGetDataTraceSamplesMessage>(traceChannelsToRead, callback);
                return;
            }
            callback?.Invoke(null);
        }

        /// <summary>
        /// Start a trace.
        /// </summary>
        /// <param name="callback">
        /// Return of the asynchronous start of a trace.
        /// </param>
        public void StartTraceAsync(Action<MethodReturnCode> callback)
        {
            // If Connection or Client is null, nothing is sent and the callback is not invoked.
            Connection?.Client?.StartTraceAsync<Messages.CmmtAsStartTraceMessage>(callback);
        }

        /// <summary>
        /// Stops a running trace.
        /// </summary>
        /// <param name="callback">
        /// Return of the asynchronous stop of a trace.
        /// </param>
        public void StopTraceAsync(Action<MethodReturnCode> callback)
        {
            // If Connection or Client is null, nothing is sent and the callback is not invoked.
            Connection?.Client?.StopTraceAsync<Messages.CmmtAsStopTraceMessage>(callback);
        }

        void MessengerDeregister()
        { }
        void MessengerRegister()
        { }
    }
}
