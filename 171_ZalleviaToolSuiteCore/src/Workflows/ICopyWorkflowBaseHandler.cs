/*
 * Declares async callbacks a workflow handler must provide: a notice about a component, exception
 * reporting, and progress updates either as a caption key with message and parameter or as a bare
 * message.
 */
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public interface ICopyWorkflowBaseHandler : IWorkflowHandler
    {
        Task OnToolNotInstalledAsync(SuiteComponent component);

        Task OnExceptionAsync(System.Exception exception);

        Task OnProgressAsync(string captionKey, string message, object parameter);

        Task OnProgressAsync(string message);
    }
}
