/*
 * Declares a manager that keeps an ordered, read-only list of sidebars and one selected sidebar,
 * raising events when either changes. Views are looked up by Guid and can be resumed, suspended or
 * disposed asynchronously, each call reporting a bool.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    public interface ISidebarManager : IUserInterfaceManager
    {
        event EventHandler SidebarsChanged;
        event EventHandler SelectedSidebarChanged;
        IReadOnlyList<ISidebar> SidebarList { get; }
        ISidebar SelectedSidebar { get; set; }
        object GetView(Guid guid);
        System.Threading.Tasks.Task<bool> ResumeViewAsync(Guid guid);
        System.Threading.Tasks.Task<bool> SuspendViewAsync(Guid guid);
        System.Threading.Tasks.Task<bool> DisposeViewAsync(Guid guid);
        /// <summary>
        /// Removal defaults to suspending, while adding or inserting defaults to no forced resume.
        /// </summary>
        bool RemoveSidebar(ISidebar sidebar, bool suspend = true);
        bool AddSidebar(ISidebar sidebar, bool forceResume = false);
        bool InsertSidebar(int index, ISidebar sidebar, bool forceResume = false);

    }
}
