/*
 * Lists the page manager of each workspace exposed by ToolViewService as items on a multi-item
 * disable page, and maps bulk disable and enable onto page manager validation updates. Initialize
 * builds the list after the base setup. A DataIssueManagersChanged message from the registered
 * messenger rebuilds it. Disabling produces page manager and token pairs, which the page later
 * passes back, cast to IPageManager, to re-enable them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages
{
    public class NeedToolViewServiceDisablableStatesPageViewModel : MultiDisablableStatesPageViewModel, INeedToolViewService
    {
        public NeedToolViewServiceDisablableStatesPageViewModel(bool showManualDisableEnableButtons) : base(showManualDisableEnableButtons)
        {
        }

        /// <summary>
        /// The parameterless constructor passes false for showManualDisableEnableButtons.
        /// </summary>
        public NeedToolViewServiceDisablableStatesPageViewModel() : base(false)
        {
        }

        /// <summary>
        /// Both the delegate and its result may be null, and either case leaves the item list as it
        /// was.
        /// </summary>
        public Func<IPluginToolViewService?>? ToolViewService { get; set; }

        protected override void Initialize()
        {
            base.Initialize();
            InitializeDisablableItems();
        }

        private void InitializeDisablableItems()
        {
            // OfType keeps only workspaces deriving from WorkspaceBase and drops null entries, so
            // the following Select needs no null check. Labels take the form "{ContextName}
            // PageManager", so a context named Main gives "Main PageManager". The hard cast throws
            // if a page manager is not IDisablable.
            var y = ToolViewService?.Invoke()?.Workspaces?.OfType<WorkspaceBase>()
                .Select((x) => new ValueTuple<string, IDisablable>($"{x.ContextName} PageManager", (IDisablable) x.PageManager));
            // y is null only when the delegate, the service or Workspaces is null. A workspace
            // list without WorkspaceBase entries produces an empty collection.
            if (y != null)
            {
                DisablableItems = new ObservableCollection<ValueTuple<string, IDisablable>>(y);
            }
        }

        protected override void EnableMultiItems(IEnumerable<(IDisablable disableObj, DisableToken disableToken)> disableTokens)
        {
            // Each disabled object must implement IPageManager, otherwise the cast throws
            // InvalidCastException.
            this.EnablePageManagersValidationUpdate(disableTokens.Select(x => ((IPageManager) x.disableObj, x.disableToken)));
        }

        protected override IEnumerable<(IDisablable disableObj, DisableToken disableToken)> DisableMultiItems()
        {
            // The as cast gives null for a page manager that is not IDisablable. Without ToList,
            // the projection runs again on each enumeration.
            return this.DisablePageManagersValidationUpdate()
                .Select(x => (x.pageManager as IDisablable, x.disableToken));
        }

        protected override void RegisterMessenger(IMessenger? messenger)
        {
            base.RegisterMessenger(messenger);
            messenger?.Register<DataMessageArgs<IEnumerable<IDataIssueManager>>>(
                DataModelMessageTypeDefines.DataIssueManagersChanged,
                HandleDataIssueManagersChanged);
        }

        protected override void DeregisterMessenger(IMessenger? messenger)
        {
            base.DeregisterMessenger(messenger);
            messenger?.Deregister<DataMessageArgs<IEnumerable<IDataIssueManager>>>(
                DataModelMessageTypeDefines.DataIssueManagersChanged, HandleDataIssueManagersChanged);
        }

        /// <summary>
        /// The message payload is not read, and the list is rebuilt from ToolViewService.
        /// </summary>
        private void HandleDataIssueManagersChanged(object arg1, DataMessageArgs<IEnumerable<IDataIssueManager>> arg2)
        {
            InitializeDisablableItems();
        }
    }
}
