/*
 * Reads autotuning samples from a drive over a synchronous binary client, working through a queue
 * of channels one at a time. Each ExecuteMethodImpl call sends one request for the queue's first
 * channel, starting at _currentValueIndex. It returns one partial AutotuningChannelResult and
 * advances the index by the number of samples received; an empty reply or any error drops the
 * channel from the queue and resets the index. Once the queue is empty, ExecuteCalculationFinished
 * is set. AnswerMethodImpl then builds one result per original channel, merges the partial results
 * from ExecuteDataContainer into them and hands the list to the callback, while ResetJob restores
 * the queue so the job can run again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase.Data;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommunicationBase.Data;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommunicationBase.Jobs
{
    /// <summary>
    ///     The GetAutotuningSamplesBinaryJob starts the GetAutotuningSamples Method for the transmission of autotuning
    ///     samples
    /// </summary>
    /// <typeparam name="TTypeGetAutotuningSamplesMessage">type of the get autotuning samples message</typeparam>
    public class GetAutotuningSamplesBinaryJob<TTypeGetAutotuningSamplesMessage> : BaseBinaryJob where TTypeGetAutotuningSamplesMessage : IGetAutotuningSamplesMessage
    {
        private readonly ISynchronousBinaryClient _client;

        /// <summary>
        /// Receives the merged per-channel results, in the order of the original channel ids, once
        /// AnswerMethodImpl has run.
        /// </summary>
        private readonly Action<IList<IAutotuningChannelResult>> _callback;

        private readonly IMessenger _messenger;
        /// <summary>
        /// Kept so that ResetJob and AnswerMethodImpl can rebuild the queue; it is enumerated again
        /// on each rebuild and by Count() on each loop pass in AnswerMethodImpl.
        /// </summary>
        private IEnumerable<EnumEntry> _channelIdsOriginal;
        /// <summary>
        /// Working queue whose first entry is the channel being read; a channel leaves it only when
        /// its transfer ends or fails.
        /// </summary>
        private List<EnumEntry> _channelIds;
        /// <summary>
        /// Start index of the next request within the current channel; it grows by the number of
        /// samples received and returns to 0 whenever a channel ends.
        /// </summary>
        private ushort _currentValueIndex;
        private bool _channelCompleted;

        /// <summary>
        ///     GetAutotuningSamplesBinaryJob constructor
        /// </summary>
        /// <param name="client">client</param>
        /// <param name="messenger">messenger</param>
        /// <param name="channelIds">channel Ids</param>
        /// <param name="callback">callback</param>
        public GetAutotuningSamplesBinaryJob(ISynchronousBinaryClient client, IMessenger messenger, IEnumerable<EnumEntry> channelIds, Action<IList<IAutotuningChannelResult>> callback)
            : base(false, 1000d, 0d)
        {
            _client = client;
            _messenger = messenger;
            _channelIdsOriginal = channelIds;
            _channelIds = channelIds.ToList();
            _callback = callback;

            // Called last because it rebuilds the queue from _channelIdsOriginal, which must
            // already be set.
            ResetJob();
        }

        /// <summary>
        /// Every caller removes the current channel from the queue first, so an empty queue here
        /// means the last channel is done and the job can stop.
        /// </summary>
        private void ChannelFinished()
        {
            _currentValueIndex = 0;
            _channelCompleted = true;
            if (!_channelIds.Any())
            {
                ExecuteCalculationFinished = true;
            }
        }

        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            // The queue head is read but not removed, so it stays the current channel across calls
            // until one of the branches below removes it.
            var currentChannelId = _channelIds.FirstOrDefault();
            var traceChannelResult = new AutotuningChannelResult(currentChannelId);
            traceChannelResult.Error = (byte) MessageError.NoError;

            var message =
                (IGetAutotuningSamplesMessage) CreateMessage<TTypeGetAutotuningSamplesMessage>(_messenger, currentChannelId);
            // MaxCount caps the samples per reply at what the client's buffer can hold, and
            // StartIndex lets the drive continue where the previous reply ended.
            message.MaxCount = _client.BufferSizeCalculator.GetMaxNumberOfTraceValuesPerMessage();
            message.CommunicationErrorReport = _client;

            message.StartIndex = _currentValueIndex;

            var result = (GetAutotuningSamplesMessage) _client.SendAndReceiveMessage(message);
            if (result != null)
            {
                if (result.Acknowledge != MessageError.NoError)
                {
                    traceChannelResult.Error = result.Acknowledge;
                    _channelIds.Remove(currentChannelId);
                    ChannelFinished();

                    return traceChannelResult;
                }

                // Component not idle: a reply without values ends the channel, while a reply with
                // values is discarded without moving the index, so the next call asks again from
                // the same start index.
                if (result.ReturnCode == MethodReturnCode.ErrorComponentNotIdle)
                {
                    if (result.Values.Count == 0)
                    {
                        _channelIds.Remove(currentChannelId);
                        ChannelFinished();
                    }
                }
                else if (result.ReturnCode != MethodReturnCode.NoError)
                {
                    // The error is recorded and the channel is removed, so the next run moves on
                    // to the next channel.
                    traceChannelResult.Error = (byte) Math.Min((ushort) result.ReturnCode, byte.MaxValue);
                    _channelIds.Remove(currentChannelId);
                    ChannelFinished();
                    return traceChannelResult;
                }
                else
                {
                    // Each sample is appended and counted, so the next request starts right after
                    // the last sample received.
                    foreach (var value in result.Values)
                    {
                        traceChannelResult.RawValues.Add(value);
                        _currentValueIndex++;
                    }

                    // A successful reply with no samples marks the end of this channel's data.
                    if (result.Values.Count == 0)
                    {
                        _channelIds.Remove(currentChannelId);
                        ChannelFinished();
                    }
                }
            }
            else
            {
                var shortText = Translation.GetDataTraceSamplesBinaryJobReadTraceChannelResultText;
                var longText =
                    string.Format(Translation.GetDataTraceSamplesBinaryJobTransferTraceText, currentChannelId, _currentValueIndex);
                var techMessage = "Read trace channel result: " +
                                  $"Transfer of trace result for channel {currentChannelId} " +
                                  $"with start index {_currentValueIndex} failed";
                // A missing reply is reported through the client with the channel and start index,
                // and the partial result is still returned with Error left at NoError.
                _client.SendErrorReport(new ReportEventArgs(message.MethodName, shortText, longText, techMessage));
                // The channel is removed from the queue and its index is reset, so the next run
                // moves on to the next channel.
                _channelIds.Remove(currentChannelId);
                ChannelFinished();
            }

            return traceChannelResult;
        }

        protected override void AnswerMethodImpl(IAsyncJob thisJob, object o)
        {
            // initialize
            var traceResults = new List<IAutotuningChannelResult>();

            // Rebuilds the queue so the loop below can take channels from it in their original
            // order; afterwards the queue stays empty until ResetJob refills it.
            _channelIds = _channelIdsOriginal.ToList();

            // Creates one empty result per original channel; with duplicate ids each copy gets its
            // own entry, but the merge below only fills the first entry that matches an id.
            for (int channelNumber = 0; channelNumber < _channelIdsOriginal.Count(); channelNumber++)
            {
                var currrentChannelId = _channelIds.FirstOrDefault();
                _channelIds.Remove(currrentChannelId);

                traceResults.Add(
                    new AutotuningChannelResult(currrentChannelId)
                    {
                        Error = (byte) MessageError.NoError,
                    });
            }

            // combine the results update the traceResults and update the value arrays
            foreach (var resultPair in ExecuteDataContainer)
            {
                var value = resultPair.Value as IAutotuningChannelResult;

                // Chunks are matched to entries by ChannelId, and a null chunk or one with no
                // matching entry is skipped.
                var finalEntry = traceResults.FirstOrDefault(x => Equals(x.ChannelId, value?.ChannelId));
                if (finalEntry != null && value != null)
                {
                    // The highest error code of any chunk wins, so chunks with 0 and 5 give 5;
                    // samples are appended in the order the container yields them.
                    finalEntry.Error = Math.Max(finalEntry.Error, value.Error);

                    finalEntry.RawValues.AddRange(value.RawValues);
                }
            }

            _callback(traceResults);
        }

        /// <summary>
        ///     Reset Job so it can be executed again.
        /// </summary>
        public sealed override void ResetJob()
        {
            base.ResetJob();
            // Restores the full queue and the start index, which ExecuteMethodImpl needs for its
            // first request.
            _channelIds = _channelIdsOriginal.ToList();
            _currentValueIndex = 0;
            _channelCompleted = false;
        }
    }
}
