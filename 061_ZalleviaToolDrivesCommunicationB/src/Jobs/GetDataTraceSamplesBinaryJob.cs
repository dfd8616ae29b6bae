/*
 * Reads data trace samples over a synchronous binary client for channels numbered 0 to
 * traceChannelCount - 1, sending one request per ExecuteMethodImpl call. Each call asks for the
 * current channel's samples from _currentTraceValueIndex and returns them as a pair of channel
 * number and partial TraceChannelResult. An empty reply, an error or a missing reply ends the
 * channel: the index is reset and, once the chunk is keyed, BuildReturnValue moves on to the next
 * channel. Finishing the last channel sets ExecuteCalculationFinished. AnswerMethodImpl merges the
 * chunks from ExecuteDataContainer into one result per channel, indexed by channel number, and
 * passes the list to the callback.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Data;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Jobs
{
    /// <summary>
    ///     The GetDataTraceSamplesBinaryJob starts the GetDataTraceSamples Method for the transmission of trace
    ///     samples.
    /// </summary>
    /// <typeparam name="TTypeGetDataTraceSamplesMessage">type of the get data trace samples message</typeparam>
    public class GetDataTraceSamplesBinaryJob<TTypeGetDataTraceSamplesMessage> : BaseBinaryJob where TTypeGetDataTraceSamplesMessage : IGetDataTraceSamplesMessage
    {
        private readonly ISynchronousBinaryClient _client;

        /// <summary>
        /// Number of channels to read; channel numbers run from 0 to this value minus 1 and double
        /// as indexes into the result list.
        /// </summary>
        private readonly ushort _traceChannelCount;

        private readonly Action<IList<ITraceChannelResult>> _callback;

        private readonly IMessenger _messenger;
        /// <summary>
        /// Channel being read; it only moves forward, one step per ended channel, and only inside
        /// BuildReturnValue.
        /// </summary>
        private ushort _channelNumber;
        private ushort _currentTraceValueIndex;
        /// <summary>
        /// Set by ChannelFinished and cleared by BuildReturnValue, this flag tells BuildReturnValue
        /// to advance to the next channel after it keys the current chunk.
        /// </summary>
        private bool _channelCompleted;

        /// <summary>
        ///     GetDataTraceSamplesBinaryJob constructor
        /// </summary>
        /// <param name="client">client</param>
        /// <param name="messenger">messenger</param>
        /// <param name="traceChannelCount">trace channel count</param>
        /// <param name="callback">callback</param>
        public GetDataTraceSamplesBinaryJob(ISynchronousBinaryClient client, IMessenger messenger, ushort traceChannelCount, Action<IList<ITraceChannelResult>> callback)
            : base(false, 1000d, 0d)
        {
            _client = client;
            _messenger = messenger;
            _traceChannelCount = traceChannelCount;
            _callback = callback;

            ResetJob();
        }

        private KeyValuePair<ushort, ITraceChannelResult> BuildReturnValue(ITraceChannelResult channelResult)
        {
            // The key is taken before the increment, so a channel's last chunk is still filed
            // under that channel; for example, when channel 1 ends, the pair has key 1 and
            // _channelNumber becomes 2.
            var returnValue = new KeyValuePair<ushort, ITraceChannelResult>(_channelNumber, channelResult);
            if (_channelCompleted)
            {
                _channelNumber++;
                _channelCompleted = false;
            }

            return returnValue;
        }

        private void ChannelFinished()
        {
            _currentTraceValueIndex = 0;
            _channelCompleted = true;
            // Ending channel number count - 1 ends the job; with 3 channels, for example,
            // finishing channel 2 meets 2 >= 2.
            if (_channelNumber >= _traceChannelCount - 1)
            {
                ExecuteCalculationFinished = true;
            }
        }

        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            var traceChannelResult = new TraceChannelResult(_channelNumber);

            // A fresh list for each chunk, which AnswerMethodImpl casts back to List<object> when
            // merging.
            traceChannelResult.TemporaryRawValues = new List<object>();

            traceChannelResult.Error = (byte) MessageError.NoError;

            var message = (IGetDataTraceSamplesMessage) CreateMessage<TTypeGetDataTraceSamplesMessage>(_messenger, _channelNumber);
            // The position comes from the created message, so it is known even when the reply is
            // missing.
            traceChannelResult.PhysicalQuantityPosition = message.PhysicalQuantityPosition;

            message.MaxCount = _client.BufferSizeCalculator.GetMaxNumberOfTraceValuesPerMessage();
            message.CommunicationErrorReport = _client;

            message.StartIndex = _currentTraceValueIndex;

            var result = (GetDataTraceSamplesMessage) _client.SendAndReceiveMessage(message);
            if (result != null)
            {
                if (result.Acknowledge != MessageError.NoError)
                {
                    traceChannelResult.Error = result.Acknowledge;
                    ChannelFinished();
                    return BuildReturnValue(traceChannelResult);
                }

                // Taken from the reply's parameter identifier when one is present;
                // AnswerMethodImpl treats a non-null address as the sign that a chunk carries
                // channel metadata.
                if (traceChannelResult.ParameterAddress == null)
                {
                    traceChannelResult.ParameterAddress = result.ParameterIdentifier?.ParameterAddress;
                }

                // Component not idle: an empty reply ends the channel, while values in such a
                // reply are dropped and the index stays put, so the next call requests the same
                // range again.
                if (result.ReturnCode == MethodReturnCode.ErrorComponentNotIdle)
                {
                    if (result.Values.Count == 0)
                    {
                        ChannelFinished();
                    }
                }
                else if (result.ReturnCode != MethodReturnCode.NoError)
                {
                    // Any other non-success return code ends the channel, and the chunk is
                    // returned with no samples.
                    ChannelFinished();
                    return BuildReturnValue(traceChannelResult);
                }
                else
                {
                    // Samples are stored and counted, so the next request starts right after the
                    // last one received.
                    foreach (var value in result.Values)
                    {
                        ((List<object>) traceChannelResult.TemporaryRawValues).Add(value);
                        _currentTraceValueIndex++;
                    }

                    if (result.Values.Count == 0)
                    {
                        ChannelFinished();
                    }
                }
            }
            else
            {
                var shortText = Translation.GetDataTraceSamplesBinaryJobReadTraceChannelResultText;
                var longText =
                    string.Format(Translation.GetDataTraceSamplesBinaryJobTransferTraceText, _channelNumber, _currentTraceValueIndex);
                var techMessage = "Read trace channel result: " +
                                  $"Transfer of trace result for channel {_channelNumber} " +
                                  $"with start index {_currentTraceValueIndex} failed";
                // The failure is reported with the channel and start index, then the channel is
                // ended so the job moves on to the next one.
                _client.SendErrorReport(new ReportEventArgs(message.MethodName, shortText, longText, techMessage));
                ChannelFinished();
            }

            return BuildReturnValue(traceChannelResult);
        }

        protected override void AnswerMethodImpl(IAsyncJob thisJob, object o)
        {
            // initialize
            var traceResults = new List<ITraceChannelResult>();

            // One empty result per channel, added in order, so the list index equals the channel
            // number and each chunk can be placed by its key.
            for (ushort channelNumber = 0; channelNumber < _traceChannelCount; channelNumber++)
            {
                traceResults.Add(
                    new TraceChannelResult(channelNumber)
                    {
                        Error = (byte) MessageError.NoError,
                        TemporaryRawValues = new List<object>()
                    }
                );
            }

            // combine the results update the traceResults and update the value arrays
            foreach (var resultPair in ExecuteDataContainer)
            {
                // Unboxes the channel-number and result pair that ExecuteMethodImpl returned.
                var channelResult = (resultPair.Value as KeyValuePair<ushort, ITraceChannelResult>?) ?? default(KeyValuePair<ushort, ITraceChannelResult>);

                // Error keeps the highest code seen in any chunk of the channel.
                traceResults[channelResult.Key].Error = Math.Max(traceResults[channelResult.Key].Error, channelResult.Value.Error);

                // Metadata is copied only from chunks that carry an address, with a later such
                // chunk overwriting an earlier one; samples are appended in container order.
                if (channelResult.Value.ParameterAddress != null)
                {
                    traceResults[channelResult.Key].ParameterAddress = channelResult.Value.ParameterAddress;
                    traceResults[channelResult.Key].PhysicalQuantity = channelResult.Value.PhysicalQuantity;
                    traceResults[channelResult.Key].PhysicalUnitDefinition = channelResult.Value.PhysicalUnitDefinition;
                    traceResults[channelResult.Key].PhysicalQuantityPosition = channelResult.Value.PhysicalQuantityPosition;
                }
                ((List<object>) traceResults[channelResult.Key].TemporaryRawValues).AddRange((List<object>) channelResult.Value.TemporaryRawValues);
            }

            _callback(traceResults);
        }

        public sealed override void ResetJob()
        {
            base.ResetJob();
            // Starts again at channel 0 with index 0 and no pending channel advance.
            _channelNumber = 0;
            _currentTraceValueIndex = 0;
            _channelCompleted = false;
        }
    }
}
