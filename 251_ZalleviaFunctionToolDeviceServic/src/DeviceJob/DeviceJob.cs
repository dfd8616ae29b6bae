/*
 * Wraps a device job function as a schedulable job whose state can only advance and whose
 * completion is exposed as a task. TrySetState changes the integer state with a compare-and-swap
 * loop, so two concurrent callers cannot both win a transition. It then completes the
 * TaskCompletionSource to match the new state: Finished succeeds, Error and Warning fault, and
 * Canceled cancels. Device, function, scheduling data and execution all come from the wrapped
 * function, which SetData can replace.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceJob;

namespace Zallevia.FunctionTool.DeviceServices.DeviceJob
{
    public class DeviceJob : IDeviceJob
    {
        private readonly TaskCompletionSource<bool> _taskCompletionSource;
        private IDeviceJobFunction _function;
        /// <summary>
        /// Held as an int rather than the enum so Interlocked.CompareExchange can update it
        /// atomically.
        /// </summary>
        private int _state;

        public DeviceJob(IDeviceJobFunction function, DeviceJobStateType initState)
        {
            // Continuations of the job task run asynchronously, so completing it inside
            // TrySetState does not run awaiting code on the caller's thread.
            _taskCompletionSource = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            _state = (int)initState;
            SetData(function);
        }

        /// <summary>
        /// Reading Exception marks a faulted task's exception as observed, so a job nobody awaited
        /// does not raise an unobserved task exception when it is collected.
        /// </summary>
        ~DeviceJob()
        {
            _ = _taskCompletionSource.Task.Exception;
        }

        /// <summary>
        /// Copies ScheduleAfter and ScheduleAt from the function once, after which those properties
        /// can be changed on their own. Device, Function and SchedulingData keep reading whatever
        /// function is current.
        /// </summary>
        public void SetData(IDeviceJobFunction function)
        {
            _function = function;
            ScheduleAfter = _function.ScheduleAfter;
            ScheduleAt = function.ScheduleAt;
        }

        public Guid Id { get; set; }
        public DeviceJobStateType State => (DeviceJobStateType)_state;

        /// <summary>
        /// States may only move forward in enum order from NotScheduled, Pending or Running; Error,
        /// Canceled, Finished and Warning accept no further change. Setting the current state
        /// again fails.
        /// </summary>
        public DeviceJobManipulationResult TrySetState(DeviceJobStateType state, Exception ex = null)
        {
            DeviceJobStateType oldState;
            do
            {
                oldState = State;
                if (state == oldState)
                {
                    return new DeviceJobManipulationResult(DeviceJobManipulationResultType.NotAllowed,
                        $"State already set to '{oldState}'", Id);
                }

                switch (oldState)
                {
                    case DeviceJobStateType.NotScheduled:
                    case DeviceJobStateType.Pending:
                    case DeviceJobStateType.Running:
                        if (state >= oldState)
                        {
                            // Inside a do-while, continue jumps to the while condition, so an
                            // allowed change goes straight to the swap. If another thread changed
                            // _state after it was read, CompareExchange returns that other value
                            // and the loop re-reads and re-checks.
                            continue;
                        }

                        return new DeviceJobManipulationResult(DeviceJobManipulationResultType.NotAllowed,
                            $"State change from '{oldState}' to '{state}' is not allowed!", Id);
                    case DeviceJobStateType.Error:
                    case DeviceJobStateType.Canceled:
                    case DeviceJobStateType.Finished:
                    case DeviceJobStateType.Warning:
                        return new DeviceJobManipulationResult(DeviceJobManipulationResultType.NotAllowed,
                            $"State change from '{oldState}' to '{state}' is not allowed!", Id);
                }
            } while (Interlocked.CompareExchange(ref _state, (int)state, (int)oldState) != (int)oldState);

            // Applies the completion for the state this call set; TrySet calls ignore a second
            // completion.
            switch (state)
            {
                case DeviceJobStateType.Finished:
                    _taskCompletionSource.TrySetResult(true);
                    break;
                case DeviceJobStateType.Error:
                case DeviceJobStateType.Warning:
                    // Warning faults the task like Error; with no exception given, the
                    // Conclusion text or "Unknown Error" is used.
                    _taskCompletionSource.TrySetException(ex ?? (string.IsNullOrWhiteSpace(Conclusion)
                                                              ? new Exception(@"Unknown Error")
                                                              : new Exception(Conclusion)));
                    break;
                case DeviceJobStateType.Canceled:
                    _taskCompletionSource.TrySetCanceled();
                    break;
            }

            return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, string.Empty, Id);
        }

        /// <summary>
        /// Used as the fault message for Error or Warning when no exception is passed, so it must
        /// be set before that state change.
        /// </summary>
        public string Conclusion { get; set; }

        /// <summary>
        /// The task stays pending while the job is NotScheduled, Pending or Running.
        /// </summary>
        public Task GetTask()
        {
            return _taskCompletionSource.Task;
        }

        public IDevice Device => _function.Device;
        public IDeviceFunction Function => _function.Function;
        public Guid ScheduleAfter { get; set; }
        public DateTime ScheduleAt { get; set; }
        public KeyValuePair<string, string>[] SchedulingData => _function.SchedulingData;

        public Task<DeviceJobManipulationResult> ExecuteFunctionAsync(Guid id)
        {
            return _function.ExecuteAsync(id);
        }

        public DeviceJobManipulationResult CancelFunction(Guid id)
        {
            return _function.Cancel(id);
        }
    }
}
