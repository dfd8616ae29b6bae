/*
 * Reads and acknowledges a drive's diagnosis messages through the connection's client. Each read
 * result, a key and value pair, is wrapped in a DiagnosisMessageResult. The result is stored in
 * the current or history property before it is passed to the callback. A change in the current
 * messages is broadcast as CurrentDiagnosisMessagesChanged. One cyclic read can run at a time: its
 * stoppable is kept in a field, which StartCyclicDiagnosisRead checks and StopCyclicDiagnosisRead
 * or CleanUp releases.
 */
using System;
using Zallevia.Tool.CmmtAs.Communication.Messages;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using LoggingLevel = Zallevia.Tool.Sdk.Messenger.Interfaces.LoggingLevel;
using MethodReturnCode = Zallevia.Tool.Drives.Interfaces.Communication.MethodReturnCode;

namespace Zallevia.Tool.CmmtAs.Communication
{
    public class CmmtAsDiagnosis : IDiagnosis, INeedMessenger
    {
        private IMessenger _messenger;
        private DiagnosisMessageResult _currentDiagnosisMessages;
        private DiagnosisMessageResult _historyDiagnosisMessages;
        /// <summary>
        /// When this is non-null, a cyclic read is running, and it also blocks a second start.
        /// </summary>
        private IStoppable _cyclicDiagnosisReadStoppable;

        public CmmtAsDiagnosis(IConnection connection, IMessenger messenger)
        {
            Connection = connection;
            Messenger = messenger;
        }

        public IConnection Connection { get; }

        /// <summary>
        /// Unlike the other feature classes, this setter only stores the value and runs no register
        /// hooks.
        /// </summary>
        public IMessenger Messenger
        {
            get { return this._messenger; }

            set { this._messenger = value; }
        }


        DiagnosisMessageResult HistoryDiagnosisMessages
        {
            get { return this._historyDiagnosisMessages; }

            set
            {
                // Setting an equal value is ignored, and history changes are stored without any
                // notification.
                if (Equals(value, this._historyDiagnosisMessages))
                {
                    return;
                }

                this._historyDiagnosisMessages = value;
            }
        }

        DiagnosisMessageResult CurrentDiagnosisMessages
        {
            get { return this._currentDiagnosisMessages; }
            set
            {
                // This compares using DiagnosisMessageResult equality, so a cyclic read that
                // returns the same messages again sends no notification.
                if (Equals(value, this._currentDiagnosisMessages))
                {
                    return;
                }

                this._currentDiagnosisMessages = value;
                // _messenger is used without a null check, so a messenger must be set whenever a
                // new, different current result arrives.
                _messenger.Send(MessageTypeDefines.CurrentDiagnosisMessagesChanged,
                    new DataMessageArgs<IDiagnosisMessageResult>(this._currentDiagnosisMessages,
                        LoggingLevel.Information, "Current diagnosis messages changed"));
            }
        }

        public bool StartCyclicDiagnosisRead(Action<IDiagnosisMessageResult> callback)
        {
            // Connection itself must be non-null here. For example, calling Start a second time
            // while the first read is active invokes the callback with null and returns false, and
            // the first read keeps running.
            if (Connection.Client != null && Connection.IsConnected && _cyclicDiagnosisReadStoppable == null)
            {
                _cyclicDiagnosisReadStoppable =
                    Connection.Client.ReadCurrentDiagnosisMessagesAsync<CmmtAsReadDiagnosisCurrentMessage>(
                        pair =>
                        {
                            CurrentDiagnosisMessages = new DiagnosisMessageResult(pair.Key, pair.Value);
                            callback?.Invoke(CurrentDiagnosisMessages);
                        }, true);
                return true;
            }

            callback?.Invoke(null);
            return false;
        }

        public bool StopCyclicDiagnosisRead()
        {
            if (_cyclicDiagnosisReadStoppable != null)
            {
                // The field is cleared even when Stop reports failure, so that a new cyclic read
                // can always be started afterwards.
                var stopped = _cyclicDiagnosisReadStoppable.Stop();
                _cyclicDiagnosisReadStoppable = null;
                return stopped;
            }

            return false;
        }

        public void CleanUp()
        {
            StopCyclicDiagnosisRead();
        }

        public void ReadCurrentDiagnosisMessagesAsync(Action<IDiagnosisMessageResult> callback)
        {
            if (Connection?.Client != null && Connection.IsConnected)
            {
                Connection.Client.ReadCurrentDiagnosisMessagesAsync<CmmtAsReadDiagnosisCurrentMessage>(
                    pair =>
                    {
                        CurrentDiagnosisMessages = new DiagnosisMessageResult(pair.Key, pair.Value);
                        callback?.Invoke(CurrentDiagnosisMessages);
                    }, false);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        public void ReadHistoryDiagnosisMessagesAsync(Action<IDiagnosisMessageResult> callback)
        {
            if (Connection?.Client != null && Connection.IsConnected)
            {
                Connection.Client.ReadHistoryDiagnosisMessagesAsync<CmmtAsReadDiagnosisHistoryMessage>(pair =>
                {
                    HistoryDiagnosisMessages = new DiagnosisMessageResult(pair.Key, pair.Value);
                    callback?.Invoke(HistoryDiagnosisMessages);
                });
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        public void AcknowledgeAllDiagnosisMessagesAsync(Action<bool> callback)
        {
            if (Connection?.Client != null && Connection.IsConnected)
            {
                Connection.Client.AcknowledgeAllDiagnosisMessagesAsync<CmmtAsAckDiagnosisAllMessage>(b =>
                {
                    // Only MethodReturnCode.Ok becomes true, and any other return code is reported
                    // as false.
                    callback?.Invoke(b == MethodReturnCode.Ok);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void AcknowledgeAxisDiagnosisMessagesAsync(ushort axisId, Action<bool> callback)
        {
            if (Connection?.Client != null && Connection.IsConnected)
            {
                Connection.Client.AcknowledgeAxisDiagnosisMessagesAsync<CmmtAsAckDiagnosisAxisMessage>(axisId,
                    b =>
                    {
                        callback?.Invoke(b == MethodReturnCode.Ok);
                    });
            }
            else
            {
                // Without a client or connection, the acknowledgement is reported as failed
                // without contacting the device.
                callback?.Invoke(false);
            }
        }
    }
}
