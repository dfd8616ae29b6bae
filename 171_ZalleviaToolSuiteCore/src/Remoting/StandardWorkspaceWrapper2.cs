/*
 * Adds the SelectedSidebarsChanged event and the selected left and right sidebar Guids to
 * StandardWorkspaceWrapper. Each call names IStandardWorkspace2 as SafeInvoke's type argument,
 * since the base wraps an IStandardWorkspace; the constructor accepting only an
 * IStandardWorkspace2 is what makes that view of the wrapped object available.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class StandardWorkspaceWrapper2 : StandardWorkspaceWrapper, IStandardWorkspace2
    {
        public StandardWorkspaceWrapper2(IStandardWorkspace2 standardWorkspace, WrapperContext context) :
            base(standardWorkspace, context)
        {
        }

        public event EventHandler SelectedSidebarsChanged
        {
            add {SafeInvoke<IStandardWorkspace2>(standardWorkspace => standardWorkspace.SelectedSidebarsChanged += value);}
            remove {SafeInvoke<IStandardWorkspace2>(standardWorkspace => standardWorkspace.SelectedSidebarsChanged -= value);}
        }

        /// <summary>
        /// The getter uses the value-returning SafeInvoke form and the setter the action form; the
        /// setter passes the assigned Guid straight to the wrapped workspace without checking it.
        /// </summary>
        public Guid SelectedRightSidebar
        {
            get {return SafeInvoke<IStandardWorkspace2, Guid>(standardWorkspace => standardWorkspace.SelectedRightSidebar);}
            set {SafeInvoke<IStandardWorkspace2>(standardWorkspace => standardWorkspace.SelectedRightSidebar = value);}
        }

        public Guid SelectedLeftSidebar
        {
            get {return SafeInvoke<IStandardWorkspace2, Guid>(standardWorkspace => standardWorkspace.SelectedLeftSidebar);}
            set {SafeInvoke<IStandardWorkspace2>(standardWorkspace => standardWorkspace.SelectedLeftSidebar = value);}
        }
    }
}
