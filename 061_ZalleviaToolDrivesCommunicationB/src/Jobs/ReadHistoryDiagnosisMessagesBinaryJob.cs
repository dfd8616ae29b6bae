using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Jobs
{
    /// <summary>Job class to read the history diagnosis messages from a device.</summary>
    /// <typeparam name="TTypeReadDiagnosisHistoryMessage">Message type to read the history diagnosis messages.</typeparam>
    public class ReadHistoryDiagnosisMessagesBinaryJob<TTypeReadDiagnosisHistoryMessage> : BaseBinaryJob
        where TTypeReadDiagnosisHistoryMessage : IReadDiagnosisHistoryMessage
    {
        private ISynchronousBinaryClient _client;
        private IMessenger _messenger;
        private Action<KeyValuePair<byte, IEnumerable<DiagnosisMessage>>> _callback;
        /// <summary>
        /// Index of the next history message to request, kept between iterations so each chunk
        /// continues after the last one.
        /// </summary>
        private ushort _currentValueIndex;

        /// <summary>Constructor</summary>
        /// <param name="client">Client used to send the job.</param>
        /// <param name="messenger">Messenger to log debugging information.</param>
        /// <param name="callback">Callback the job gets executed on ready.</param>
        public ReadHistoryDiagnosisMessagesBinaryJob(ISynchronousBinaryClient  client,  IMessenger  messenger, Action<KeyValuePair<byte, IEnumerable<DiagnosisMessage>>>  callback) : base(false, 1000d, 0d)
        {
            _client    = client   ;
            _messenger = messenger;
            _callback  = callback ;
            // Resetting in the constructor starts the first read at index zero. This job is never
            // permanent, so the read runs once per job.
            ResetJob()            ;
        }

        /// <summary>Reset all the internal states of the job.</summary>
        public sealed override void ResetJob()
        {
            base.ResetJob();
            _currentValueIndex = 0;
        }

        /// <summary>Execute the job.</summary>
        /// <param name="thisJob">Instance of the job itself.</param>
        /// <returns>Data container to be used later on in the process chain.</returns>
        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            var  diagnosisMessageList = new List<DiagnosisMessage>();

            var  readDiagnosisHistoryMessage = (IReadDiagnosisHistoryMessage)this.CreateMessage<TTypeReadDiagnosisHistoryMessage>(new object[] { _messenger });
            readDiagnosisHistoryMessage.CommunicationErrorReport = _client;
            // The chunk size is taken from the current-message type, so history reads use the same
            // per-answer limit as current reads.
            readDiagnosisHistoryMessage.MaxCount = _client.BufferSizeCalculator.GetMaxNumberOfDiagnosisMessages(typeof(ReadDiagnosisCurrentMessage));
            var  mrc = MethodReturnCode.SUCCESS;
            // The start index has to be set before sending, because the device answers from this
            // position.
            readDiagnosisHistoryMessage.StartIndex = _currentValueIndex;
            var  readDiagnosisHistoryMessageReceived = (ReadDiagnosisHistoryMessage)
                                                       ((ISendAndReceiveMessage)_client).SendAndReceiveMessage(readDiagnosisHistoryMessage);

            if(readDiagnosisHistoryMessageReceived != null)
            {
                // WORK AROUND: In case the error code is "DiagnosisCurrentMessagesTransferFailed",
                //              we assume that all existing diag messages had been transfered from the target
                //              and go on with the default processing of the existing diag messages
                if(readDiagnosisHistoryMessageReceived.ReturnCode == (MethodReturnCode)3004 &&
                   readDiagnosisHistoryMessageReceived.DiagnosisMessages.Count        == 0)
                {
                    // All messages transferred
                    ExecuteCalculationFinished = true;
                }
                else if(readDiagnosisHistoryMessageReceived.ReturnCode != MethodReturnCode.SUCCESS)
                {
                    mrc = readDiagnosisHistoryMessageReceived.ReturnCode;
                    // Answer contains error code
                    ExecuteCalculationFinished = true;
                }
                else
                {
                    // A successful but empty answer ends the loop; without this check the same
                    // start index would be requested again and again.
                    if(readDiagnosisHistoryMessageReceived.DiagnosisMessages.Count == 0)
                    {
                        // Either MaxCount = 0 or the device is in a state where no diag messages shall be
                        // transferred.
                        // Stop reading of diagnosis messages
                        ExecuteCalculationFinished = true;
                    }

                    // Add diagnostic message to DiagnosisMessages list
                    foreach(var  diagnosisMessage in readDiagnosisHistoryMessageReceived.DiagnosisMessages)
                    {
                        diagnosisMessageList.Add(diagnosisMessage);
                        // Advance by the messages actually received, since the device may return
                        // fewer than MaxCount. The ushort index wraps after 65535.
                        _currentValueIndex++;
                    }
                }
            }
            else
            {
                // Send error report
                var  method          = Translation.ReadHistoryDiagnosisMessagesBinaryJobReadDiagnosisText                               ;
                var  semanticError   = String.Format(Translation.ReadHistoryDiagnosisMessagesBinaryJobTransferText, _currentValueIndex)  ;
                var  semanticErrorEn = "Read diagnosis messages" + String.Format("Transfer of diagnosis messages with start index {0} failed", _currentValueIndex);
                // A null answer is reported here; a device error code travels in the result
                // instead.
                _client?.SendErrorReport(new ReportEventArgs(((IMessage)readDiagnosisHistoryMessage).MethodName, method, semanticError, semanticErrorEn, null, false));
                ExecuteCalculationFinished = true;
            }

            // Only the low byte of the return code is kept. For example, 3004 becomes 188 in the
            // result.
            unchecked
            {
                return new KeyValuePair<byte, IEnumerable<DiagnosisMessage>>((byte)mrc, diagnosisMessageList);
            }
        }

        /// <summary>Execute the result method of the job if ready.</summary>
        /// <param name="thisJob">Instance of the job itself.</param>
        /// <param name="o">Data container created by <see cref="ExecuteMethodImpl"/></param>
        protected override void AnswerMethodImpl(IAsyncJob  thisJob, object  o)
        {
            byte  mrc = 0;
            var   customObjectList = new List<DiagnosisMessage>();

            foreach(KeyValuePair<string, object> dataObject in ExecuteDataContainer)
            {
                var  kvp = dataObject.Value as KeyValuePair<byte, IEnumerable<DiagnosisMessage>>? ?? new  KeyValuePair<byte, IEnumerable<DiagnosisMessage>>();
                // The highest byte code across all chunks becomes the merged code, so a single
                // failed chunk is visible to the caller.
                mrc = Math.Max(mrc, kvp.Key);

                if(kvp.Value != null)
                {
                    customObjectList.AddRange(kvp.Value);
                }
            }

            unchecked
            {
                _callback?.Invoke(new KeyValuePair<byte, IEnumerable<DiagnosisMessage>>(mrc, customObjectList));
            }
        }
    }
}
