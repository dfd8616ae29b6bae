/*
 * Presents an IStandardWorkspace by forwarding property reads and SidebarsChanged subscriptions to
 * a wrapped workspace through SafeInvoke from LoggingWrapper. StandardWorkspaceWrapper2 builds on
 * it for the IStandardWorkspace2 members.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class StandardWorkspaceWrapper : LoggingWrapper<IStandardWorkspace>, IStandardWorkspace
    {
        public StandardWorkspaceWrapper(IStandardWorkspace standardWorkspace, WrapperContext context) :
            base(standardWorkspace, context)
        {
        }

        /// <summary>
        /// Only fetching the sequence goes through SafeInvoke; if it is produced lazily,
        /// enumerating it later runs outside that call, and its sidebars come back exactly as the
        /// wrapped workspace returns them.
        /// </summary>
        public IEnumerable<ISidebar> LeftSidebars => SafeInvoke(standardWorkspace => standardWorkspace.LeftSidebars);

        public IEnumerable<ISidebar> RightSidebars => SafeInvoke(standardWorkspace => standardWorkspace.RightSidebars);

        public IPage StartPage => SafeInvoke(standardWorkspace => standardWorkspace.StartPage);
        public IPageNavigation PageNavigation => SafeInvoke(standardWorkspace => standardWorkspace.PageNavigation);

        public event EventHandler SidebarsChanged
        {
            add {SafeInvoke(standardWorkspace => standardWorkspace.SidebarsChanged += value);}
            remove {SafeInvoke(standardWorkspace => standardWorkspace.SidebarsChanged -= value);}
        }
    }
}
