using System;
using System.ComponentModel;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Do not use anymore. Use the enhanced interface IContextView3 instead.
    /// Because of the backward compatibility with 2.3.3.0 and IContextView, this interface cannot be changed.
    /// </summary>
#warning Do not use anymore. Use the enhanced interface IContextView3 instead.
#pragma warning disable CS1591 // G not mark Obsolete attribute because this is a interface that cannot be changed directly
    public interface IContextView : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Does  not specify the backing field nor the change notification. This property
        /// is used as identification.
        /// </summary>
        string NavigationKey { get; }

        /// <summary>
        /// Specifies the name of this context. The context is shown as a main view item on the main host.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Specifies the sum of the error, warning and info messages in the tool view context.
        /// </summary>
        int IssueCount { get; }

        /// <summary>
        /// Specifies the connection dashboard visibility (Only used in Electric Cockpit.)
        /// </summary>
        bool ShowConnectionDashboard { get; }

        /// <summary>
        /// Specifies the toolbar derived from this context. If not specified, the host uses the default view.
        /// </summary>
        ViewReference Toolbar { get; }

        /// <summary>
        /// Returns the type of the specific workspace class of the known host-internal workspaces. Standard
        /// workspaces are located in assembly Zallevia.SuiteUI.Contract - namespace Zallevia.SuiteUI.Workspace.Standard.
        /// </summary>
        Type WorkspaceType { get; }

        /// <summary>
        /// Tries to get the service being able to control the workspace. E.g. getting the service <see cref="IPageNavigation" />
        /// to show to the tree list with the pages.
        /// </summary>
        /// <typeparam name="TWorkspace">Type of the service that is requested</typeparam>
        /// <returns>Service instance, otherwise <c>null</c> if the service of the requested type is not supported.</returns>
        TWorkspace TryGetWorkspace<TWorkspace>();
    }
#pragma warning restore CS1591

    /// <summary>
    /// Do not use anymore. Use the enhanced interface IContextView3 instead.
    /// Because of the backward compatibility with 2.8.0.0 and IContextView2, this interface cannot be changed.
    /// </summary>
#warning Do not use anymore. Use the enhanced interface IContextView3 instead.
#pragma warning disable CS1591 // G not mark Obsolete attribute because this is a interface that cannot be changed directly
    public interface IContextView2 : IContextView
    {
        /// <summary>
        /// These counts stay undocumented for backward compatibility; IssueCount on IContextView is
        /// described as the sum of these three counts.
        /// </summary>
        int ErrorCount { get; set; }
        int WarningCount { get; set; }
        int InfoCount { get; set; }
    }
#pragma warning restore CS1591

    /// <summary>
    /// Interface to describe a context view.
    /// </summary>
    public interface IContextView3 : IContextView2
    {
        /// <summary>
        /// Specifies the connection dashboard (ConDash) passiv status. The dashboard appears semi-transparent on top of the whole view.
        /// True - Active status regarding to status on controller / server
        /// False - Passive status e. g. when ConDash is unchecked in the view menu
        /// </summary>
        bool IsConnectionDashboardPassiv { get; set; }
    }
}
