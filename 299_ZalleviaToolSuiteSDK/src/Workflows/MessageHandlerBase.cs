/*
 * Base for message handlers that forward suspend, resume and wait progress requests to an optional
 * Workflow, and complete at once when no workflow was given.
 */
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Workflows
{
    public abstract class MessageHandlerBase
    {
        protected MessageHandlerBase(Workflow workflow = null)
        {
            Workflow = workflow;
        }

        protected Workflow Workflow { get; }

        protected Task SuspendProgressAsync()
        {
            if (Workflow == null)
            {
                return Task.CompletedTask;
            }
            // Workflow.SuspendProgressAsync in turn does nothing when that workflow has no
            // progress handler set yet, so the call never creates one.
            return Workflow.SuspendProgressAsync();
        }

        protected Task ResumeProgressAsync()
        {
            if (Workflow == null)
            {
                return Task.CompletedTask;
            }
            return Workflow.ResumeProgressAsync();
        }

        protected Task WaitProgressAsync()
        {
            if (Workflow == null)
            {
                return Task.CompletedTask;
            }
            return Workflow.WaitProgressAsync();
        }
    }
}
