/*
 * Contract for view models initialized asynchronously with tool objects and system instances,
 * exposing an IsInitialized flag.
 */
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core;

namespace Zallevia.SuiteFundamentals.Presentation.ViewProvider
{
    public interface IAsyncViewModel
    {
        bool IsInitialized { get; }

        Task InitializeAsync(ToolObjects toolObjects, SystemInstancesBase systemInstancesBase);
    }
}
