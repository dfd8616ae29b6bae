/*
 * Lists the data issue managers supplied by DataIssueManagersManager as named items on a
 * multi-item disable page, and maps the page's bulk disable and enable steps onto issue reporting.
 * Initialize builds the item list after the base setup. A DataIssueManagersChanged message
 * received through the messenger registered in RegisterMessenger rebuilds the list. Disabling
 * returns manager and token pairs, and enabling later receives those same pairs back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages
{
    public class NeedDataIssueManagersManagerDisablableStatesPageViewModel : MultiDisablableStatesPageViewModel,
        INeedDataIssueManagersManager
    {
        public NeedDataIssueManagersManagerDisablableStatesPageViewModel(bool showManualDisableEnableButtons) : base(
            showManualDisableEnableButtons)
        {
        }

        /// <summary>
        /// The parameterless constructor passes false for showManualDisableEnableButtons.
        /// </summary>
        public NeedDataIssueManagersManagerDisablableStatesPageViewModel() : base(false)
        {
            
        }

        /// <summary>
        /// The delegate is invoked again on every rebuild, so the list reflects whichever manager
        /// it returns at that moment.
        /// </summary>
        public Func<IDataIssueManagersManager?> DataIssueManagersManager { get; set; }

        protected override void Initialize()
        {
            base.Initialize();
            InitializeDisablableItems();
        }

        private void InitializeDisablableItems()
        {
            // Each item is labelled with the manager's runtime type name and its position, so the
            // third manager of type X becomes "X 2". The hard cast throws InvalidCastException if
            // a non-null manager does not implement IDisablable.
            var y = DataIssueManagersManager?.Invoke()?.DataIssueManagers
                ?.Select((x, index) =>
                    new ValueTuple<string, IDisablable>($"{x?.GetType().Name} {index}", (IDisablable) x));
            // When the delegate, the manager or its collection is null, the previous
            // DisablableItems is kept rather than cleared. An empty collection produces an empty
            // list. The deferred query runs only when the ObservableCollection copies it.
            if (y != null)
            {
                DisablableItems = new ObservableCollection<ValueTuple<string, IDisablable>>(y);
            }
        }

        protected override void EnableMultiItems(
            IEnumerable<(IDisablable disableObj, DisableToken disableToken)> disableTokens)
        {
            // Each disabled object is cast back to IDataIssueManager, so every token must belong
            // to an object of that type or the cast throws.
            this.EnableIssueReporting(disableTokens.Select(x => ((IDataIssueManager) x.disableObj, x.disableToken)));
        }

        protected override IEnumerable<(IDisablable disableObj, DisableToken disableToken)> DisableMultiItems()
        {
            // The as cast yields null for a manager that is not IDisablable. Because there is no
            // ToList, the projection runs again each time the result is enumerated.
            return this.DisableIssueReporting()
                .Select(x => (x.dataIssueManager as IDisablable, x.disableToken));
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
        /// The message payload is ignored, and the list is rebuilt from the delegate instead.
        /// </summary>
        private void HandleDataIssueManagersChanged(object? arg1, DataMessageArgs<IEnumerable<IDataIssueManager>> arg2)
        {
            InitializeDisablableItems();
        }
    }
}
