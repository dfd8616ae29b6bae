/*
 * Declares one asynchronous scan that runs against a given host component.
 */
#region

using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.Data;

#endregion

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public interface ISubDeviceScanListViewModel
    {
        Task ScanAsync(SuiteComponent hostComponent);
    }
}
