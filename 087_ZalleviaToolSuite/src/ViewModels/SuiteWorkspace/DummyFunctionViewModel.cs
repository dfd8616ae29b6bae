/*
 * Provides one shared FunctionViewModelBase object with no behaviour of its own; the private
 * constructor leaves Instance as the only way to get it.
 */
using Zallevia.Suite.Design.ComponentDetails;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class DummyFunctionViewModel : FunctionViewModelBase
    {
        private DummyFunctionViewModel()
        {
        }

        public static DummyFunctionViewModel Instance { get; } = new DummyFunctionViewModel();
    }
}
