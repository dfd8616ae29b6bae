/*
 * Finds the page manager of the workspace whose context key matches a fixed key, and offers it as
 * the disablable item of a state page. The key is required at construction. The match is made
 * again through the tool view service delegate on every read, so the current workspace list is
 * always used.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages
{
    public abstract class DisablablePageManagerPageViewModel : DisablableStatePageViewModel, INeedToolViewService 
    {
        private readonly string _targetContextKey;

        protected DisablablePageManagerPageViewModel(string targetContextKey, bool showManualDisableEnableButtons)
            : base(showManualDisableEnableButtons)
        {
            // A null key throws here, so the title and the lookup never see a null key.
            _targetContextKey = targetContextKey ?? throw new ArgumentNullException(nameof(targetContextKey));
        }

        protected DisablablePageManagerPageViewModel(string targetContextKey)
            : base(false)
        {
            _targetContextKey = targetContextKey ?? throw new ArgumentNullException(nameof(targetContextKey));
        }

        /// <summary>
        /// For the key "Setup", the title reads "Setup Page Manager".
        /// </summary>
        protected override string Title => $"{_targetContextKey + " Page Manager"}";
        /// <summary>
        /// Only workspaces of type WorkspaceBase are searched, using exact, case-sensitive ordinal
        /// comparison, and the first match wins. Any null along the chain short-circuits the rest
        /// and yields null.
        /// </summary>
        protected override IDisablable DisablableItem => ToolViewService?.Invoke()
            ?.Workspaces?.OfType<WorkspaceBase>()
            .FirstOrDefault(x => string.Equals(x.ContextKey, _targetContextKey, StringComparison.Ordinal))?.PageManager;

        public Func<IPluginToolViewService> ToolViewService { get; set; }
    }
}
