/*
 * Extension methods that disable, and later re-enable, the page manager of each context's
 * workspace, giving every disable its own DisableToken stamped with the caller's file, member and
 * line. The disable methods return pairs of page manager and token, and the matching enable method
 * takes that list back and calls Enable with the paired token. Each operation has two overloads,
 * one starting from an IToolViewService and one from an INeedToolViewService, whose
 * ToolViewService delegate is invoked to get the service. Contexts whose workspace is not a
 * WorkspaceBase or has no page manager are skipped.
 */
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.SuiteUI.Contract.ToolView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    /// <summary>
    /// Extension methodes for <see cref="INeedToolViewService"/> to ease workspace/pagemanager management.
    /// </summary>
    public static class NeedToolViewServiceExtensions
    {
        /// <summary>
        /// Disables all pagemanagers with validation in all contexts.
        /// </summary>
        /// <param name="needToolViewService"></param>
        /// <param name="callerFilePath"></param>
        /// <param name="callerName"></param>
        /// <param name="callerLineNumber"></param>
        /// <returns></returns>
        public static IReadOnlyList<(IPageManager pageManager, DisableToken disableToken)> DisablePageManagersValidationUpdate(this INeedToolViewService needToolViewService, [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerName = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            // The delegate is invoked on every call, and any null along the chain yields an empty
            // list; Select is lazy, so the workspace lookups run inside the loop below.
            var pagemanagers = needToolViewService?.ToolViewService?.Invoke()?.Contexts?.Select(x => x.TryGetWorkspace<WorkspaceBase>()?.PageManager);
            if (pagemanagers == null)
            {
                return Array.Empty<(IPageManager pageManager, DisableToken disableToken)>();
            }
            List<(IPageManager, DisableToken)> restoreList = [];
            // The loop variable is typed non-nullable, but null entries still arrive from the
            // lookup and are filtered out just below.
            foreach (IPageManager pageManager in pagemanagers)
            {
                if (pageManager == null)
                {
                    continue;
                }
                // A separate token is created for each page manager, all carrying the same caller
                // details, and the returned list keeps each manager paired with the token it was
                // disabled with.
                DisableToken disableToken = new(callerFilePath, callerName, callerLineNumber);
                pageManager.Disable(disableToken);
                restoreList.Add((pageManager, disableToken));
            }
            return restoreList;
        }

        /// <summary>
        /// Disables all pagemanagers with validation in all contexts.
        /// </summary>
        /// <param name="toolViewService"></param>
        /// <param name="callerFilePath"></param>
        /// <param name="callerName"></param>
        /// <param name="callerLineNumber"></param>
        /// <returns></returns>
        public static IReadOnlyList<(IPageManager pageManager, DisableToken disableToken)> DisablePageManagersValidationUpdate(this IToolViewService toolViewService, [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerName = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            // Same lookup as the other overload, starting from the service itself; a null service
            // or null Contexts returns an empty list.
            IEnumerable<IPageManager?>? pagemanagers = toolViewService?.Contexts?.Select(x => x.TryGetWorkspace<WorkspaceBase>()?.PageManager);
            if (pagemanagers == null)
            {
                return Array.Empty<(IPageManager pageManager, DisableToken disableToken)>();
            }
            List<(IPageManager, DisableToken)> restoreList = [];
            foreach (IPageManager? pageManager in pagemanagers)
            {
                if (pageManager == null)
                {
                    continue;
                }
                DisableToken disableToken = new(callerFilePath, callerName, callerLineNumber);
                pageManager.Disable(disableToken);
                restoreList.Add((pageManager, disableToken));
            }
            return restoreList;
        }

        /// <summary>
        /// Enables all pagemanagers with validation in all contexts.
        /// </summary>
        public static void EnablePageManagersValidationUpdate(this IToolViewService toolViewService, IEnumerable<(IPageManager pageManager, DisableToken disableToken)>? disableTokens)
        {
            // The current contexts are only checked for null; re-enabling walks the given list, so
            // a manager no longer in any context is still enabled.
            IEnumerable<IPageManager?>? pagemanagers = toolViewService?.Contexts?.Select(x => x.TryGetWorkspace<WorkspaceBase>()?.PageManager);
            // Materializing the list means the tokens are enumerated once, even if the caller
            // passed a lazy sequence.
            var restoreList = disableTokens?.ToList();
            if (pagemanagers != null && restoreList != null)
            {
                foreach ((IPageManager pageManager, DisableToken disableToken) in restoreList)
                {
                    // Null page managers in the list are skipped instead of throwing.
                    pageManager?.Enable(disableToken);
                }
            }
        }

        /// <summary>
        /// Enables all pagemanagers with validation in all contexts.
        /// </summary>
        public static void EnablePageManagersValidationUpdate(this INeedToolViewService needToolViewService, IEnumerable<(IPageManager pageManager, DisableToken disableToken)>? disableTokens)
        {
            // If the delegate or its service yields no Contexts, nothing is re-enabled even though
            // tokens were passed, leaving those page managers disabled.
            var pagemanagers = needToolViewService?.ToolViewService?.Invoke()?.Contexts?.Select(x => x.TryGetWorkspace<WorkspaceBase>()?.PageManager);
            var restoreList = disableTokens?.ToList();
            if (pagemanagers != null && restoreList != null)
            {
                foreach ((IPageManager pageManager, DisableToken disableToken) in restoreList)
                {
                    pageManager?.Enable(disableToken);
                }
            }
        }
    }
}
