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
    /// <summary>Job class to read the current diagnosis messages from a device.</summary>
    /// <typeparam name="TTypeReadDiagnosisCurrentMessage">Message type to read the current diagnosis messages.</typeparam>
    public class ReadCurrentDiagnosisMessagesBinaryJob<TTypeReadDiagnosisCurrentMessage> : BaseBinaryJob
        where TTypeReadDiagnosisCurrentMessage : IReadDiagnosisCurrentMessage
    {
        /// <summary>
        /// Left unread here; the created message receives only the messenger and this field is
        /// never used past construction.
        /// </summary>
        private ISynchronousBinaryClient _client;
        private IMessenger _messenger;
        private Action<KeyValuePair<byte, IEnumerable<DiagnosisMessage>>> _callback;
        /// <summary>
        /// Index of the next diagnosis message to request, carried across iterations so each chunk
        /// continues where the last one stopped.
        /// </summary>
        private ushort _currentValueIndex;

        /// <summary>Constructor</summary>
        /// <param name="client">Client used to send the job.</param>
        /// <param name="messenger">Messenger to log debugging information.</param>
        /// <param name="callback">Callback the job gets executed on ready.</param>
        /// <param name="isPermanentJob">Flag to indicate that the job is a permanent loop job.</param>
        public ReadCurrentDiagnosisMessagesBinaryJob(ISynchronousBinaryClient  client,  IMessenger  messenger, Action<KeyValuePair<byte, IEnumerable<DiagnosisMessage>>>  callback, bool  isPermanentJob) : base(isPermanentJob, 1000d, 0d)
        {
            _client    = client   ;
            _messenger = messenger;
            _callback  = callback ;
            // Called from the constructor so the first run starts at index zero, just as a rerun
            // after a reset does.
            ResetJob()            ;
        }

        /// <summary>Reset all the internal states of the job.</summary>
        public sealed override void ResetJob()
        {
            base.ResetJob();
            // Restarting at zero makes a permanent job read the full list again on its next cycle.
            _currentValueIndex = 0;
        }

        /// <summary>Execute the job.</summary>
        /// <param name="thisJob">Instance of the job itself.</param>
        /// <returns>Data container to be used later on in the process chain.</returns>
        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            var  diagnosisMessageList = new List<DiagnosisMessage>();

            var  readDiagnosisCurrentMessage = (IReadDiagnosisCurrentMessage)this.CreateMessage<TTypeReadDiagnosisCurrentMessage>(new object[] { _messenger });
            readDiagnosisCurrentMessage.CommunicationErrorReport = _client;
            // The chunk size comes from the client's buffer calculator, so one request never asks
            // for more messages than fit in one answer.
            readDiagnosisCurrentMessage.MaxCount = _client.BufferSizeCalculator.GetMaxNumberOfDiagnosisMessages(typeof(ReadDiagnosisCurrentMessage));
            var  mrc = MethodReturnCode.SUCCESS;
            // The start index has to be set before sending, because the device answers from this
            // position.
            readDiagnosisCurrentMessage.StartIndex = _currentValueIndex;
            var  readDiagnosisCurrentMessageReceived = (ReadDiagnosisCurrentMessage)
                                                       ((ISendAndReceiveMessage)_client).SendAndReceiveMessage(readDiagnosisCurrentMessage);

            if(readDiagnosisCurrentMessageReceived != null)
            {
                // WORK AROUND: In case the error code is "DiagnosisCurrentMessagesTransferFailed",
                //              we assume that all existing diag messages had been transfered from the target
                //              and go on with the default processing of the existing diag messages
                if(readDiagnosisCurrentMessageReceived.ReturnCode == (MethodReturnCode)3004 &&
                   readDiagnosisCurrentMessageReceived.DiagnosisMessages.Count        == 0)
                {
                    // All messages transferred
                    ExecuteCalculationFinished = true;
                }
                else if(readDiagnosisCurrentMessageReceived.ReturnCode != MethodReturnCode.SUCCESS)
                {
                    mrc = readDiagnosisCurrentMessageReceived.ReturnCode;
                    // Answer contains error code
                    ExecuteCalculationFinished = true;
                }
                else
                {
                    // A successful but empty answer ends the loop; without this check the job
                    // would ask for the same start index forever.
                    if(readDiagnosisCurrentMessageReceived.DiagnosisMessages.Count == 0)
                    {
                        // Either MaxCount = 0 or the device is in a state where no diag messages shall be
                        // transferred.
                        // Stop reading of diagnosis messages
                        ExecuteCalculationFinished = true;
                    }

                    // Add diagnostic message to DiagnosisMessages list
                    foreach(var  diagnosisMessage in readDiagnosisCurrentMessageReceived.DiagnosisMessages)
                    {
                        diagnosisMessageList.Add(diagnosisMessage);
                        // Advance by the number actually received, not by MaxCount, because the
                        // device may return fewer. The index is a ushort, so it wraps after 65535
                        // messages.
                        _currentValueIndex++;
                    }
                }
            }
            else
            {
                // Send error report
                var  method          = Translation.ReadCurrentDiagnosisMessagesBinaryJobReadDiagnosisText                               ;
                var  semanticError   = String.Format(Translation.ReadCurrentDiagnosisMessagesBinaryJobTransferText, _currentValueIndex)  ;
                var  semanticErrorEn = "Read diagnosis messages" + String.Format("Transfer of diagnosis messages with start index {0} failed", _currentValueIndex);
                // The report is only sent when the answer is null; a device error code is passed
                // back through the result instead.
                _client?.SendErrorReport(new ReportEventArgs(((IMessage)readDiagnosisCurrentMessage).MethodName, method, semanticError, semanticErrorEn, null, false));
                ExecuteCalculationFinished = true;
            }

            // Casting the return code to byte keeps only the low byte. For example, an error code
            // of 3004 becomes 188.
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

            // Every iteration stores one chunk in the container, and the chunks are joined here in
            // container order.
            foreach(KeyValuePair<string, object> dataObject in ExecuteDataContainer)
            {
                // An entry that is not the expected pair becomes a default pair, with code 0 and a
                // null list, so it adds nothing.
                var  kvp = dataObject.Value as KeyValuePair<byte, IEnumerable<DiagnosisMessage>>? ?? new  KeyValuePair<byte, IEnumerable<DiagnosisMessage>>();
                // The highest byte code across all chunks wins, so one failed chunk marks the
                // whole result even when the other chunks succeeded.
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
