/*
 * Writes a set of tool parameters to a device in up to three consecutive phases: single values,
 * complete parameter arrays, and string values. The constructor sorts the input into these three
 * groups and wraps each group in its own sub-job. Each sub-job's completion callback stores that
 * phase's result and advances a shared state machine. Each execution step runs the sub-job for the
 * current state synchronously, and phases with nothing to write are skipped with an empty result.
 * Once every phase has a result, the answer step merges them into one result for the caller's
 * callback.
 */
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Sdk.AsyncJobServer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommunicationBase.Jobs
{
    public class WriteAllParametersBinaryJob<TTypeWriteParametersMessage, TTypeWriteParametersArrayMessage> : BaseBinaryJob 
        where TTypeWriteParametersMessage : IWriteParameterMessage
        where TTypeWriteParametersArrayMessage : IWriteParameterArrayMessage
    {
        private readonly Action<IParameterisationResult> _callback;

        private WriteParametersToDeviceBinaryJob<TTypeWriteParametersMessage> _writeParameters;
        private WriteArrayParametersToDeviceBinaryJob<TTypeWriteParametersArrayMessage> _writeArrayParameters;
        private WriteStringParametersToDeviceBinaryJob<TTypeWriteParametersArrayMessage> _writeStringParameters;

        private enum WriteState
        {
            Start,
            Single,
            Array,
            String,
            Done,
        }
        private WriteState _writeState;

        /// <summary>
        /// Per-phase results. They are null after a reset until the phase either finishes or is
        /// skipped. AnswerMethodImpl reads all three, so each must be set by then.
        /// </summary>
        private IParameterisationResult _singleResult, _arrayResult, _stringResult;

        private List<IToolParameter> _singleParameters;
        private List<IToolParameter> _stringParameters;
        private Dictionary<ParameterArrayIdentifier, List<IToolParameter>> _arrayParametersDictionary;


        public WriteAllParametersBinaryJob(ISynchronousBinaryClient client, IMessenger messenger, IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback)
            : base(false, 1000, 0)
        {
            _singleParameters = parameters.Where(x =>
                        x.ValueType != typeof(string) &&
                        x.ParameterIdentifier.ParameterArrayIdentifier == null).ToList();
            // String-valued parameters go to the string group even when they carry an array
            // identifier, so only non-string values can reach the array phase.
            _stringParameters = parameters.Where(x => x.ValueType == typeof(string)).ToList();
            var arrayParameters = parameters.Where(x =>
                        x.ValueType != typeof(string) &&
                        x.ParameterIdentifier.ParameterArrayIdentifier != null).ToList();
            // Creates one empty list per distinct array identifier. Distinct and the dictionary
            // keys rely on the identifier's equality, so elements of the same array share one
            // entry.
            _arrayParametersDictionary = arrayParameters.Select(x => x.ParameterIdentifier.ParameterArrayIdentifier).Distinct().ToDictionary(x => x, y => new List<IToolParameter>());
            foreach (var arrayParameter in _arrayParametersDictionary)
            {
                var parameterList = arrayParameters.Where(x => x.ParameterIdentifier.ParameterArrayIdentifier.Equals(arrayParameter.Key));
                // An array is written as a unit only when every element is present. For example,
                // an identifier with ArraySize 4 but only 3 supplied elements sends those 3 to the
                // single-value group instead.
                if(arrayParameter.Key.ArraySize == parameterList.Count())
                {
                    arrayParameter.Value.AddRange(parameterList);
                }
                else
                {
                    // This case is due to WriteAll with arrays, where one or more Parameterelement is missing
                    _singleParameters.AddRange(parameterList);
                }
            }
            // Drops identifiers whose arrays were incomplete, leaving their lists empty. The array
            // sub-job then only receives full arrays. If every array was incomplete, the array
            // phase can be skipped.
            _arrayParametersDictionary = _arrayParametersDictionary.Where(x => x.Value != null && x.Value.Count() > 0).ToDictionary(x => x.Key, y => y.Value);

            // Each callback records its phase result and advances the state at once, so the next
            // ExecuteMethodImpl call runs the following phase.
            _writeParameters = new WriteParametersToDeviceBinaryJob<TTypeWriteParametersMessage>(client, messenger, _singleParameters, result =>
            {
                _singleResult = result;
                StepToNextState();
            });
            _writeArrayParameters = new WriteArrayParametersToDeviceBinaryJob<TTypeWriteParametersArrayMessage>(client, messenger, _arrayParametersDictionary, result =>
            {
                _arrayResult = result;
                StepToNextState();
            });
            _writeStringParameters = new WriteStringParametersToDeviceBinaryJob<TTypeWriteParametersArrayMessage>(client, messenger, _stringParameters, result =>
            {
                _stringResult = result;
                StepToNextState();
            });
            _callback = callback;

            // The reset runs after all sub-jobs exist. It leaves the job on the first phase that
            // has work, or on Done if all three groups are empty.
            ResetJob();
        }

        /// <summary>
        /// Steps through write states
        /// </summary>
        private void StepToNextState()
        {
            // The checks fall through in order. Each one moves the state forward and returns if
            // that phase has parameters, which leaves the state pointing at the phase to execute.
            // Otherwise it gives the phase an empty result and continues to the next check.
            if (_writeState == WriteState.Start)
            {
                _writeState = WriteState.Single;
                if (_singleParameters != null && _singleParameters.Any()) return;

                _singleResult = new ParameterisationResult();
            }

            if (_writeState == WriteState.Single)
            {
                _writeState = WriteState.Array;
                if (_arrayParametersDictionary != null && _arrayParametersDictionary.Any()) return;

                _arrayResult = new ParameterisationResult();
            }

            if (_writeState == WriteState.Array)
            {
                _writeState = WriteState.String;
                if (_stringParameters != null && _stringParameters.Any()) return;

                _stringResult = new ParameterisationResult();
            }

            if (_writeState == WriteState.String)
            {
                _writeState = WriteState.Done;
                // This is reached only after the string phase has either finished or been skipped,
                // so every result is set at this point.
                ExecuteCalculationFinished = true;
            }
        }

        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            // Calling the sub-job's AnswerMethod directly fires its callback, which stores the
            // phase result and advances _writeState before this method returns.
            if (_writeState == WriteState.Single)
            {
                var result = _writeParameters.ExecuteMethod(_writeParameters);
                _writeParameters.AnswerMethod(_writeParameters, result);
                return result;
            }
            if (_writeState == WriteState.Array)
            {
                var result = _writeArrayParameters.ExecuteMethod(_writeArrayParameters);
                _writeArrayParameters.AnswerMethod(_writeArrayParameters, result);
                return result;
            }
            if (_writeState == WriteState.String)
            {
                var result = _writeStringParameters.ExecuteMethod(_writeStringParameters);
                _writeStringParameters.AnswerMethod(_writeStringParameters, result);
                return result;
            }
            // Reached when the state is Start or Done, where no phase is pending.
            throw new InvalidOperationException("Unexpected write state: " + _writeState);
        }

        protected override void AnswerMethodImpl(IAsyncJob thisJob, object o)
        {
            // The final AckCode is the last non-zero code in single, array, string order. For
            // example, codes 0, 5 and 7 give 7, and codes 3, 0 and 0 give 3. It stays 0 only if
            // all three phases report 0.
            IParameterisationResult finalResult = new ParameterisationResult();
            finalResult.AckCode = 0;

            _singleResult.Parameters.ToList().ForEach(x => finalResult.Parameters.Add(x.Key, x.Value));
            if (_singleResult.AckCode != 0)
            {
                finalResult.AckCode = _singleResult.AckCode;
            }

            _arrayResult.Parameters.ToList().ForEach(x => finalResult.Parameters.Add(x.Key, x.Value));
            if (_arrayResult.AckCode != 0)
            {
                finalResult.AckCode = _arrayResult.AckCode;
            }

            _stringResult.Parameters.ToList().ForEach(x => finalResult.Parameters.Add(x.Key, x.Value));
            if (_stringResult.AckCode != 0)
            {
                finalResult.AckCode = _stringResult.AckCode;
            }

            // The caller receives one combined result holding every written parameter from all
            // phases.
            _callback?.Invoke(finalResult);

        }


        public sealed override void ResetJob()
        {
            base.ResetJob();
            _writeState = WriteState.Start;
            _singleResult = null;
            _arrayResult = null;
            _stringResult = null;
            // Advances at once from Start to the first phase that has parameters, so
            // ExecuteMethodImpl never sees Start after a reset.
            StepToNextState();
        }
    }
}
