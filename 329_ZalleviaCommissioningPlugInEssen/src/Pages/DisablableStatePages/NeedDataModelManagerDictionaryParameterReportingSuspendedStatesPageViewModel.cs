/*
 * Lists the dictionary parameter messenger event disabler of each data model from DataModelManager
 * as items on a multi-item disable page. It maps bulk disable and enable onto suspending and
 * resuming dictionary parameter add reporting. Initialize builds the list after the base setup,
 * and a DataIssueManagersChanged message from the registered messenger rebuilds it. Suspension
 * yields data model and token pairs, which are translated into disabler and token pairs for the
 * page. Resumption converts them back through each disabler's DataModel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages
{
    public class
        NeedDataModelManagerDictionaryParameterReportingSuspendedStatesPageViewModel :
            MultiDisablableStatesPageViewModel,
            INeedDataModelManager
    {
        public NeedDataModelManagerDictionaryParameterReportingSuspendedStatesPageViewModel(
            bool showManualDisableEnableButtons) : base(
            showManualDisableEnableButtons)
        {
        }

        /// <summary>
        /// The parameterless constructor passes false for showManualDisableEnableButtons.
        /// </summary>
        public NeedDataModelManagerDictionaryParameterReportingSuspendedStatesPageViewModel() : base(false)
        {
        }
        /// <summary>
        /// The delegate is invoked anew on every rebuild, so a replaced manager is picked up by the
        /// next rebuild.
        /// </summary>
        public Func<IDataModelManager?> DataModelManager { get; set; }

        protected override void Initialize()
        {
            base.Initialize();
            InitializeDisablableItems();
        }

        private void InitializeDisablableItems()
        {
            // DataModels is enumerated as key-value pairs. Each label uses the value's runtime
            // type name and the pair's position, giving "X 0", "X 1" and so on. A null model
            // yields a null disabler, and the cast lets that through as a null item.
            var y = DataModelManager?.Invoke()?.DataModels
                ?.Select((x, index) =>
                    new ValueTuple<string, IDisablable>($"{x.Value?.GetType().Name} {index}",
                        (IDisablable) x.Value?.DictionaryParameterMessengerEventDisabler));
            // If the delegate, the manager or DataModels is null, the existing items stay
            // unchanged. An empty DataModels gives an empty list.
            if (y != null)
            {
                DisablableItems = new ObservableCollection<ValueTuple<string, IDisablable>>(y);
            }
        }

        protected override void EnableMultiItems(
            IEnumerable<(IDisablable disableObj, DisableToken disableToken)> disableTokens)
        {
            // The cast requires every disabled object to be a
            // DictionaryParameterMessengerEventDisabler, and any other IDisablable throws
            // InvalidCastException here. Its DataModel is what the resume call receives.
            this.ResumeAddDictionaryParameterReporting(disableTokens.Select(x =>
                (((DictionaryParameterMessengerEventDisabler) x.disableObj).DataModel, x.disableToken)));
        }

        protected override IEnumerable<(IDisablable disableObj, DisableToken disableToken)> DisableMultiItems()
        {
            // ToList materializes the pairs once, so the projection is not repeated on later
            // enumerations. The hard cast throws if a model's disabler does not implement
            // IDisablable.
            return this.SuspendAddDictionaryParameterReporting()
                .Select(x => ((IDisablable) x.dataModel.DictionaryParameterMessengerEventDisabler, x.disableToken))
                .ToList();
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
        /// Both arguments are ignored, and only the rebuild from DataModelManager takes effect.
        /// </summary>
        private void HandleDataIssueManagersChanged(object arg1, DataMessageArgs<IEnumerable<IDataIssueManager>> arg2)
        {
            InitializeDisablableItems();
        }
    }
}
