/*
 * Builds a Workflow from a fixed list of steps and three optional callbacks. The steps are
 * captured once at construction and handed out through GetSteps. The start, progress and finish
 * hooks each run the base behaviour first and then forward the same arguments to the matching
 * callback, if one was given. The multi-execution flag goes unchanged to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Modules;

namespace Zallevia.Commissioning.Common.Modules
{
    public class SimpleWorkflow : Workflow
    {
        private readonly Action<CancellationTokenSource> _started;
        private readonly Action<uint?, string> _reportProgress;
        private readonly Action<IResult> _finished;
        private readonly IReadOnlyCollection<IWorkflowStep> _steps;

        protected SimpleWorkflow(
            IEnumerable<IWorkflowStep> steps,
            Action<CancellationTokenSource> started,
            Action<uint?, string> reportProgress,
            Action<IResult> finished,
            bool multiExecutionAllowed = true)
            : base(multiExecutionAllowed)
        {
            _started = started;
            _reportProgress = reportProgress;
            _finished = finished;
            // The sequence is copied into an array, so later changes to the caller's collection
            // are not seen, and a lazy query is enumerated only once; a null sequence leaves the
            // steps null.
            _steps = steps?.ToArray();
        }

        protected override IReadOnlyCollection<IWorkflowStep> GetSteps() => _steps;

        protected override void OnWorkflowStarted(CancellationTokenSource cts)
        {
            base.OnWorkflowStarted(cts);
            // The caller receives the same token source the workflow was started with, which lets
            // it cancel the run from outside.
            _started?.Invoke(cts);
        }

        protected override void OnWorkflowFinished(IResult result)
        {
            base.OnWorkflowFinished(result);
            _finished?.Invoke(result);
        }

        protected override void OnReportProgress(uint? percentage, string message = null)
        {
            base.OnReportProgress(percentage, message);
            _reportProgress?.Invoke(percentage, message);
        }
    }
}
