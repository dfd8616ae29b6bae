/*
 * Supplies shared helpers for diagnosis page view models that work on the host's workspaces and
 * page navigation. GetWorkspace finds a workspace by its context key. GetPageLink finds one of
 * that workspace's navigation links by key. RemoveSubpages takes the child pages under such a link
 * out of the page manager and disposes them and their links. Both lookups throw a plain Exception
 * naming the missing key instead of returning null, so callers can use the result directly.
 * GetDevicePageName builds the caption for a device page.
 */
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using System;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx
{
    /// <summary>
    /// The four service properties are public and settable, matching the INeed interfaces the class
    /// implements, and are read by the helpers only when called.
    /// </summary>
    public abstract class DiagnosisMainViewModelBase : PageViewModelBase, INeedHostDialogService, INeedToolViewService, INeedEngineeringProductDataProvider, INeedToolOptionsManager
    {
        public ILazyRequest<IEngineeringProductDataProvider> EngineeringProductDataProvider { get; set; }
        public Func<IToolHostDialogService> HostDialogService { get; set; }
        public Func<IPluginToolViewService> ToolViewService { get; set; }
        public ILazyRequest<IToolOptionsManager> ToolOptionsManager { get; set; }

        protected WorkspaceBase GetWorkspace(string context)
        {
            // If ToolViewService is unset or returns null, the chain yields null and the method
            // throws below, just as it does when no workspace has a matching context key.
            var workspace = ToolViewService?.Invoke()?.Workspaces.FirstOrDefault(x => ((WorkspaceBase)x).ContextKey == context) as WorkspaceBase;
            if (workspace == null)
            {
                throw new Exception($"Workspace \"{context}\" not found");
            }

            return workspace;
        }

        protected PluginPageLink GetPageLink(WorkspaceBase workspace, string pageLinkName)
        {
            // object.Equals compares the object-typed NavigationKey with the string by value and
            // accepts a null key. Only the first link with a matching key is taken; if it is not a
            // PluginPageLink, "as" gives null and the method throws, even when a later link would
            // match.
            var pageWiringLink = workspace.PageNavigation.Links.FirstOrDefault(x => object.Equals(x.NavigationKey, pageLinkName)) as PluginPageLink;
            if (pageWiringLink == null)
            {
                throw new Exception($"PageLink {pageLinkName} not found");
            }

            return pageWiringLink;
        }

        protected void RemoveSubpages(PluginPageLink pageLink, WorkspaceBase workspace)
        {
            // The children are copied first so that RemoveChildLink below does not change the
            // sequence being enumerated; children that are not PluginPageLink are never copied and
            // stay attached.
            var childPageLinks = new System.Collections.Generic.List<PluginPageLink>();
            foreach (var childLink in pageLink.Children)
            {
                var pluginPageLink = childLink as PluginPageLink;
                if (pluginPageLink != null)
                {
                    childPageLinks.Add(pluginPageLink);
                }
            }

            // For each child the page is unregistered, then disposed, then its link is detached
            // from the parent and disposed last.
            foreach (var childPageLink in childPageLinks)
            {
                workspace.PageManager.RemovePage(childPageLink.PluginPage);
                childPageLink.PluginPage?.Dispose();

                pageLink.RemoveChildLink(childPageLink);

                childPageLink.Dispose();
            }
        }

        /// <summary>
        /// For ApAddress 3 and ProductKey "K", a null engProduct gives "#3 - K"; with product data
        /// the order code replaces the key, as in "#3 - &lt;OrderCode&gt;".
        /// </summary>
        protected static string GetDevicePageName(ApTopologyDevice device, EngineeringProductData engProduct)
        {
            if (engProduct == null)
            {
                return $"#{device.ApAddress} - {device.ProductKey}";
            }
            else
            {
                return $"#{device.ApAddress} - {engProduct.OrderCode}";
            }
        }
    }
}
