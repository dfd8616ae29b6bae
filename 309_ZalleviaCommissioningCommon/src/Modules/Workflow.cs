using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.Common.Localization;


namespace Zallevia.Commissioning.Common.Modules
{
    /// <summary>
    /// Basic workflow implementation which executes/processes all workflow steps
    /// </summary>
    public abstract class Workflow
    {
        public static readonly uint? InvalidProgressValue = null;

        private static readonly IList<string> _exclusiveExecutionList = new List<string>();
        private readonly bool _multiExecutionAllowed;

        protected Workflow(bool multiExecutionAllowed = true)
        {
            _multiExecutionAllowed = multiExecutionAllowed;
        }

        /// <summary>
        /// Gets a list of Workflow steps
        /// </summary>
        /// <returns>IReadOnlyCollection</returns>
        protected abstract IReadOnlyCollection<IWorkflowStep> GetSteps();

        /// <summary>
        /// The maximum progress value which will be reported from 
        /// default progress calculation, default value is 100
        /// </summary>
        protected virtual uint MaxProgressValue
        {
            get { return 100U; }
        }

        /// <summary>
        /// The amount of steps which will be processed
        /// Default value is the amount of workflow steps
        /// </summary>
        protected virtual uint StepCount
        {
            get
            {
                var steps = GetSteps();
                return steps != null ? (uint)steps.Count : 0;
            }
        }

        /// <summary>
        /// Gets the next step of the previous step 
        ///  
        /// (override this method for functions like "jump to the given step")
        /// </summary>
        /// <param name="previousStep">Last executed step</param>
        /// <param name="previousStepResult">The previous step result</param>
        /// <returns>The next step of the previousStep or null if same is last step</returns>
        protected virtual IWorkflowStep GetNextStep(
            IWorkflowStep previousStep,
            IResult previousStepResult)
        {
            var steps = GetSteps();
            var previousStepIndex = -1;
            if (previousStep != null)
            {
                for (var i = 0; i < steps.Count; i++)
                {
                    if (steps.ElementAt(i) != previousStep)
                    {
                        continue;
                    }
                    previousStepIndex = i;
                    break;
                }
            }

            for (var i = previousStepIndex + 1; i < steps.Count; i++)
            {
                var step = steps.ElementAt(i);
                if (step == null)
                {
                    continue;
                }

                return step;
            }
            return null;
        }

        /// <summary>
        /// Occurs when a Workflow is stated (includes cancellation token source with assigned cancel event)
        /// </summary>
        public event EventHandler<CancellationTokenSource> WorkflowStarted;

        /// <summary>
        /// Occurs when the workflow was executed
        /// </summary>
        public event EventHandler<IResult> WorkflowFinished;

        /// <summary>
        /// Occurs when execution progress was reported
        /// </summary>
        public event EventHandler<(uint?, string)> ReportProgress;


        #region Methods and Properties

        /// <summary>
        /// Called before current workflow step will be executed
        /// </summary>
        /// <param name="step"></param>
        protected virtual void OnExecutingStep(IWorkflowStep step)
        {
        }

        /// <summary>
        /// Raises the OnWorkflowStarted event
        /// </summary>
        /// <param name="cts">CancellationTokenSource</param>
        protected virtual void OnWorkflowStarted(CancellationTokenSource cts)
        {
            var handler = WorkflowStarted;
            handler?.Invoke(this, cts);
        }


        /// <summary>
        /// Raises the OnWorkflowFinished event
        /// </summary>
        /// <param name="result">result</param>
        protected virtual void OnWorkflowFinished(IResult result)
        {
            var handler = WorkflowFinished;
            handler?.Invoke(this, result);
        }

        /// <summary>
        /// Reports the execution progress by raising the ReportProgress event
        /// </summary>
        /// <param name="percentage">The percentage.</param>
        /// <param name="message">The message.</param>
        protected virtual void OnReportProgress(uint? percentage, string message = null)
        {
            var handler = ReportProgress;
            handler?.Invoke(this, (percentage, message));
        }

        /// <summary>
        /// Calculates the raw progress of a step in this workflow
        /// </summary>
        /// <param name="step">The step.</param>
        /// <returns></returns>
        protected virtual uint? GetProgressValue(IWorkflowStep step)
        {
            var steps = GetSteps();

            for (uint i = 0; i < steps.Count; i++)
            {
                var currentStep = steps.ElementAt((int)i);
                if (currentStep != step)
                {
                    continue;
                }

                var stepProgress = currentStep?.ProgressAfterExecution;
                var invalidProgressValue = InvalidProgressValue;
                if (!Equals(stepProgress, invalidProgressValue))
                {
                    return currentStep != null ? currentStep.ProgressAfterExecution : null;
                }

                return GetDefaultProgressValue(i);
            }

            return InvalidProgressValue;
        }

        private uint GetDefaultProgressValue(uint stepIndex)
        {
            var stepCount = StepCount;
            var rawProgressAfterStep = stepIndex + 1;

            if (stepCount == 0)
            {
                return 0;
            }

            return Math.Min(MaxProgressValue, rawProgressAfterStep * MaxProgressValue / stepCount);
        }
        /// <summary>
        /// Executes the whole WorkflowStep collection with workflow specific implementation 
        /// </summary>
        /// <param name="ct">The cancellation token.</param>
        /// <param name="overAllProgressInfo"></param>
        /// <param name="previousResult"></param>
        /// <returns></returns>
        public async Task<IResult> ExecuteAsync(
            CancellationToken ct = new CancellationToken(),
            (uint minValue, uint maxValue)? overAllProgressInfo = null,
            IResult previousResult = null)
        {
            if (!_multiExecutionAllowed)
            {
                lock (_exclusiveExecutionList)
                {
                    if (_exclusiveExecutionList.Contains(GetType().FullName))
                    {
                        return new Result(false, null)
                        {
                            Message =
                                string.Format(LocalizedTexts.WorkflowAllreadyExecutingText, GetType().Name)
                        };
                    }
                    _exclusiveExecutionList.Add(GetType().FullName);
                }
            }
            IResult userCancelResult = null;
            try
            {
                uint overAllProgressMinValue = 0;
                uint lastRawMaxProgressValue = 0;
                if (overAllProgressInfo != null)
                {
                    overAllProgressMinValue = overAllProgressInfo.Value.minValue;
                }
                IWorkflowStep previousStep = null;
                var previousStepResult = previousResult;
                uint stepIndex = 0;
                IResult result = new Result(true, null);
                using (var cts = CancellationTokenSource.CreateLinkedTokenSource(ct))
                using (var ctsUser = new CancellationTokenSource())
                {
                    var ctUser = ctsUser.Token;
                    ctUser.Register(() =>
                    {
                        try
                        {
                            userCancelResult = GetUserCanceledResult(previousStepResult);
                            cts.Cancel();
                        }
                        catch (Exception)
                        {
                            // ignored
                        }
                    });

                    // raise workflow start event (cancellation of workflow)
                    OnWorkflowStarted(ctsUser);

                    // execute ordered workflow steps
                    for (IWorkflowStep step = null; (step = GetNextStep(previousStep, previousStepResult)) != null; stepIndex++)
                    {
                        cts.Token.ThrowIfCancellationRequested();
                        var progressValue = GetProgressValue(step);
                        var rawMaxProgressValue = progressValue ?? GetDefaultProgressValue(stepIndex);
                        var progressInfo = (lastRawMaxProgressValue, rawMaxProgressValue);
                        uint maxProgressValue;
                        if (overAllProgressInfo != null)
                        {
                            // calculate the overall progress value by means of the range given through "progressInfo"
                            var calcStepProgress = rawMaxProgressValue > lastRawMaxProgressValue;
                            maxProgressValue = (uint)Math.Round((double)((overAllProgressInfo.Value.maxValue - overAllProgressInfo.Value.minValue) * rawMaxProgressValue) / MaxProgressValue) + overAllProgressInfo.Value.minValue;

                            if (calcStepProgress && maxProgressValue <= overAllProgressMinValue)
                            {
                                maxProgressValue = Math.Min(overAllProgressInfo.Value.maxValue, overAllProgressMinValue + 1);
                            }

                            progressInfo = (overAllProgressMinValue, maxProgressValue);
                        }
                        // report to system (pre execution)
                        OnReportProgress(progressInfo.Item1, step.Description);

                        // raise current step notification event
                        OnExecutingStep(step);

                        // execute the single workflow step
                        var stepResult = await step.ExecuteAsync(progressInfo, previousStepResult, cts.Token);
                        if (cts.IsCancellationRequested && userCancelResult != null)
                        {
                            stepResult = userCancelResult;
                        }
                        if (stepResult != null)
                        {
                            result = stepResult;
                            if (!stepResult.Successful)
                            {
                                if (stepResult.Message == null)
                                {
                                    stepResult.Message = $"{LocalizedTexts.WorkflowStepFailedText}: {step.Description}";
                                }
                                break; // stop on first non successful step result
                            }
                        }

                        // report to system (post execution)
                        OnReportProgress(progressInfo.Item2, step.Description);

                        previousStep = step;
                        previousStepResult = stepResult;
                        overAllProgressMinValue = progressInfo.Item2;
                        lastRawMaxProgressValue = rawMaxProgressValue;
                    }
                }

                // raise workflow finished notification event
                OnWorkflowFinished(result);
                return result;
            }
            catch (OperationCanceledException)
            {
                if (userCancelResult != null)
                {
                    OnWorkflowFinished(userCancelResult);
                    return userCancelResult;
                }
                throw;
            }
            finally
            {
                if (!_multiExecutionAllowed)
                {
                    lock (_exclusiveExecutionList)
                    {
                        _exclusiveExecutionList.Remove(GetType().FullName);
                    }
                }
            }
        }

        /// <summary>
        /// Get the result of user canceled case (is usable if some required resources have to be released after workflow cancellation.)
        /// </summary>
        /// <param name="previousStepResult"></param>
        /// <returns></returns>
        protected virtual IResult GetUserCanceledResult(IResult previousStepResult)
        {
            return new Result(false, null) { Message = LocalizedTexts.WorkflowCanceledByUserText };
        }

        #endregion
    }
}
