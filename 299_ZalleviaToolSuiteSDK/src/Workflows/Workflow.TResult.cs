/*
 * Adds to Workflow a typed Result that only subclasses can set; it keeps its default value until
 * one assigns it.
 */
namespace Zallevia.ToolSuite.SDK.Workflows
{
    public abstract class Workflow<TResult> : Workflow, IWorkflow<TResult>
    {
        protected Workflow()
        {
        }

        protected Workflow(IMessageHandler messageHandler = null, IProgressHandler progressHandler = null)
            : base(messageHandler, progressHandler)
        {
        }

        public TResult Result { get; protected set; }
    }
}
