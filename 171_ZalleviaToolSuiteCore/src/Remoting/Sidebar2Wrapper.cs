/*
 * Extends SidebarWrapper with ContentHeader; because the base wraps an ISidebar, the read names
 * ISidebar2 explicitly, which the ISidebar2-only constructor makes valid.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class Sidebar2Wrapper : SidebarWrapper, ISidebar2
    {
        public Sidebar2Wrapper(ISidebar2 sidebar, WrapperContext context) : base(sidebar, context) {}

        public ViewReference ContentHeader => SafeInvoke<ISidebar2, ViewReference>(sidebar => sidebar.ContentHeader);
    }
}
