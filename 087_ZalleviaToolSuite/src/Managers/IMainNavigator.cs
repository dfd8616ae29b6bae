/*
 * Contract for moving around the suite: to tool sub-contexts and backstage pages by Uri, to tabs
 * by navigation key, and to the topology designer. It also exposes the current Context and
 * workspace view model and adds component tabs asynchronously with progress reporting.
 */
namespace Zallevia.ToolSuite.Managers
{
    using System;
    using System.Threading.Tasks;
    using Zallevia.ToolSuite.Core.Data;
    using Zallevia.ToolSuite.FocusManager;
    using Zallevia.ToolSuite.SDK.Workflows;
    using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;

    public interface IMainNavigator
    {
        void NavigateToToolSubContext(Uri uri);

        void NavigateToTopologyDesigner();

        Task NavigateToBackstageAsync(Uri uri);

        void NavigateToTab(string navigationKey);

        Context SuiteContext { get; }        

        bool IsCurrentContextScanTab();

        /// <summary>
        /// The progress argument receives updates while the tab for the component is added.
        /// </summary>
        Task AddTabAsync(SuiteComponent component, IProgressUpdate progress);

        WorkSpaceViewModel WorkSpaceViewModel { get; }
    }
}
