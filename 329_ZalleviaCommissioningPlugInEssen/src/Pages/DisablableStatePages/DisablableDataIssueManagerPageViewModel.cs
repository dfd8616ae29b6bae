/*
 * Supplies the data issue manager at a fixed position as the item that a disablable state page
 * shows and toggles. The page title carries that position, and the manager is looked up again
 * through the host-set delegate on every read.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages
{
    public abstract class DisablableDataIssueManagerPageViewModel : DisablableStatePageViewModel, INeedDataIssueManagersManager
    {
        private readonly ushort _index;

        protected DisablableDataIssueManagerPageViewModel(ushort index, bool showManualDisableEnableButtons) 
            : base(showManualDisableEnableButtons)
        {
            _index = index;
        }
       
        protected DisablableDataIssueManagerPageViewModel(ushort index)
            : base(false)
        {
            _index = index;
        }

        protected override string Title => $"Data Issue Manager {_index}";
        /// <summary>
        /// The result is null when the delegate is unset, the delegate returns null, there is no
        /// manager list, or the index is past the end. For example, index 3 with two managers gives
        /// null from ElementAtOrDefault rather than throwing.
        /// </summary>
        protected override IDisablable DisablableItem => DataIssueManagersManager?.Invoke()?.DataIssueManagers?.ElementAtOrDefault(_index);
        public Func<IDataIssueManagersManager> DataIssueManagersManager { get; set; }
    }
}
