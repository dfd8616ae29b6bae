/*
 * Reads a set of tool parameters from a device in up to three phases (single values, whole arrays
 * and strings) and reports them through one merged result. The constructor sorts the parameters
 * into three sub-jobs. Each sub-job gets a callback that stores that phase's result and calls
 * StepToNextState. ExecuteMethodImpl runs whichever sub-job matches the current ReadState.
 * StepToNextState skips phases with nothing to read by giving them an empty result, so once the
 * state reaches Done all three results are set and AnswerMethodImpl can combine them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Sdk.AsyncJobServer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommunicationBase.Jobs
{
    public class ReadAllParametersBinaryJob<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>
        : BaseBinaryJob
        where TTypeReadParameterMessage : IReadParameterMessage
        where TTypeReadParameterArrayMessage : IReadParameterArrayMessage
    {
        /// <summary>
        /// Receives the merged result of all three phases from AnswerMethodImpl and may be null,
        /// since it is invoked with a null-conditional call.
        /// </summary>
        private readonly Action<IParameterisationResult> _callback;

        private ReadParametersFromDeviceBinaryJob<TTypeReadParameterMessage> _readParameters;
        private ReadArrayParametersFromDeviceBinaryJob<TTypeReadParameterArrayMessage> _readArrayParameters;
        private ReadStringParametersFromDeviceBinaryJob<TTypeReadParameterArrayMessage> _readStringParameters;

        /// <summary>
        /// Current phase; ExecuteMethodImpl only works in Single, Array or String and throws in any
        /// other state.
        /// </summary>
        private ReadState _readState;

        /// <summary>
        /// Per-phase results, each set either by the matching sub-job's callback or to an empty
        /// result when StepToNextState skips that phase; ResetJob clears all three to null.
        /// </summary>
        private IParameterisationResult _singleResult;
        private IParameterisationResult _arrayResult;
        private IParameterisationResult _stringResult;

        private List<IToolParameter> _singleParameters;
        private List<IToolParameter> _stringParameters;

        /// <summary>
        /// Arrays to be read with block messages, keyed by their identifier, each list holding
        /// every requested element of that array.
        /// </summary>
        private Dictionary<ParameterArrayIdentifier, List<IToolParameter>> _arrayParametersDictionary;

        public ReadAllParametersBinaryJob(ISynchronousBinaryClient client, IMessenger messenger,
            IEnumerable<IToolParameter> parameters,
            Action<IParameterisationResult> callback,
            Action<IParameterisationResult> incrementalCallback, bool isPermanentJob, double waitTime,
            double incrementalWaitTime)
            : base(isPermanentJob, waitTime, incrementalWaitTime)
        {
            // Materialised once so the several filters below do not enumerate the caller's
            // sequence again.
            var parameterList = parameters.ToList();

            // A string parameter that also carries an array identifier goes only to
            // _stringParameters and is kept out of the array split below.
            _singleParameters = parameterList.Where(x =>
                    x.ValueType != typeof(string) && x.ParameterIdentifier.ParameterArrayIdentifier == null)
                .ToList();
            _stringParameters = parameterList.Where(x => x.ValueType == typeof(string)).ToList();
            var arrayParameters = parameterList.Where(x =>
                    x.ValueType != typeof(string) && x.ParameterIdentifier.ParameterArrayIdentifier != null)
                .ToList();

            // Starts with one empty list per distinct array identifier; the loop below decides per
            // identifier whether its parameters fill that list or fall back to single reads.
            _arrayParametersDictionary = arrayParameters
                .Select(x => x.ParameterIdentifier.ParameterArrayIdentifier).Distinct().ToDictionary(
                    x => x, y => new List<IToolParameter>());

            foreach (var arrayParameter in _arrayParametersDictionary)
            {
                var arrayParameterList = arrayParameters.Where(x => x.ParameterIdentifier.ParameterArrayIdentifier
                    .Equals(arrayParameter.Key));

                // An array is read as a block only when every element is requested: for an
                // identifier with ArraySize 4, four matching parameters fill its list, while three
                // are added to _singleParameters and read one by one.
                if (arrayParameter.Key.ArraySize == arrayParameterList.Count())
                {
                    arrayParameter.Value.AddRange(arrayParameterList);
                }
                else
                {
                    _singleParameters.AddRange(arrayParameterList);
                }
            }

            // Drops the identifiers whose parameters fell back to single reads, so the array
            // sub-job and StepToNextState see only arrays that have something to read.
            _arrayParametersDictionary =
                _arrayParametersDictionary.Where(x => x.Value != null && x.Value.Count > 0)
                    .ToDictionary(x => x.Key, y => y.Value);

            // Each sub-job is created non-permanent with the same timing and the shared
            // incremental callback; its final callback is how this job learns a phase ended,
            // storing the result and advancing the state.
            _readParameters = new ReadParametersFromDeviceBinaryJob<TTypeReadParameterMessage>(client, messenger,
                _singleParameters,
                result =>
                {
                    _singleResult = result;
                    StepToNextState();
                }, incrementalCallback, false, waitTime, incrementalWaitTime);

            _readArrayParameters = new ReadArrayParametersFromDeviceBinaryJob<TTypeReadParameterArrayMessage>(client,
                messenger,
                _arrayParametersDictionary, result =>
                {
                    _arrayResult = result;
                    StepToNextState();
                }, incrementalCallback, false, waitTime, incrementalWaitTime);

            _readStringParameters = new ReadStringParametersFromDeviceBinaryJob<TTypeReadParameterArrayMessage>(client,
                messenger,
                _stringParameters, result =>
                {
                    _stringResult = result;
                    StepToNextState();
                }, incrementalCallback, false, waitTime, incrementalWaitTime);

            _callback = callback;

            // Runs last because StepToNextState reads the three parameter collections built above.
            ResetJob();
        }

        /// <summary>
        /// Advances to the next phase that has parameters, falling through each empty phase and
        /// giving it an empty result. From Start with no single parameters but some arrays, for
        /// example, it sets an empty _singleResult and stops at Array. Past String it reaches Done
        /// and sets ExecuteCalculationFinished, which happens straight from ResetJob when there are
        /// no parameters at all.
        /// </summary>
        private void StepToNextState()
        {
            if (_readState == ReadState.Start)
            {
                _readState = ReadState.Single;

                if (_singleParameters != null && _singleParameters.Any())
                    return;

                _singleResult = new ParameterisationResult();
            }

            if (_readState == ReadState.Single)
            {
                _readState = ReadState.Array;

                if (_arrayParametersDictionary != null && _arrayParametersDictionary.Any())
                    return;

                _arrayResult = new ParameterisationResult();
            }

            if (_readState == ReadState.Array)
            {
                _readState = ReadState.String;

                if (_stringParameters != null && _stringParameters.Any())
                    return;

                _stringResult = new ParameterisationResult();
            }

            if (_readState == ReadState.String)
            {
                _readState = ReadState.Done;

                ExecuteCalculationFinished = true;
            }
        }

        /// <summary>
        /// Runs one step of the active sub-job by calling its ExecuteMethod and then its
        /// AnswerMethod with that output, and returns the step's output; the phase changes only
        /// when the sub-job's callback fires.
        /// </summary>
        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            if (_readState == ReadState.Single)
            {
                var executeResult =
                    _readParameters.ExecuteMethod.Invoke(_readParameters);
                _readParameters.AnswerMethod.Invoke(_readParameters, executeResult);
                return executeResult;
            }

            if (_readState == ReadState.Array)
            {
                var executeResult =
                    _readArrayParameters.ExecuteMethod.Invoke(_readArrayParameters);
                _readArrayParameters.AnswerMethod.Invoke(_readArrayParameters, executeResult);
                return executeResult;
            }

            if (_readState == ReadState.String)
            {
                var executeResult =
                    _readStringParameters.ExecuteMethod.Invoke(_readStringParameters);
                _readStringParameters.AnswerMethod.Invoke(_readStringParameters, executeResult);
                return executeResult;
            }

            // Reached in Start or Done, where no sub-job is active.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Combines the three phase results into a fresh one, so all three must be non-null, which
        /// holds once StepToNextState has reached Done.
        /// </summary>
        protected override void AnswerMethodImpl(IAsyncJob thisJob, object o)
        {
            IParameterisationResult singleResult = new ParameterisationResult();
            singleResult.AckCode = 0;

            _singleResult.Parameters.ToList()
                .ForEach(x => { singleResult.Parameters.Add(x.Key, x.Value); });

            // The ack code that ends up set is the last non-zero one in the order single, array,
            // string: acks 0, 5 and 3 give 3.
            if (_singleResult.AckCode != 0)
            {
                singleResult.AckCode = _singleResult.AckCode;
            }

            _arrayResult.Parameters.ToList()
                .ForEach(x => { singleResult.Parameters.Add(x.Key, x.Value); });

            if (_arrayResult.AckCode != 0)
            {
                singleResult.AckCode = _arrayResult.AckCode;
            }

            _stringResult.Parameters.ToList()
                .ForEach(x => { singleResult.Parameters.Add(x.Key, x.Value); });

            if (_stringResult.AckCode != 0)
            {
                singleResult.AckCode = _stringResult.AckCode;
            }

            _callback?.Invoke(singleResult);
        }

        /// <summary>
        /// Used by the constructor and to restart the job; after clearing the results it moves
        /// straight to the first phase with parameters, or to Done if there are none.
        /// </summary>
        public sealed override void ResetJob()
        {
            base.ResetJob();
            _readState = ReadState.Start;
            _singleResult = null;
            _arrayResult = null;
            _stringResult = null;

            StepToNextState();
        }

        /// <summary>
        /// Phases in execution order; StepToNextState relies on this order when falling through
        /// empty phases.
        /// </summary>
        private enum ReadState
        {
            Start,
            Single,
            Array,
            String,
            Done
        }
    }
}
