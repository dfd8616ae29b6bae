/*
 * Holds one page state shared by the view models that subscribe to it, and raises PageStateChanged
 * whenever that state actually changes. Initialize marks the manager ready and sets the state to
 * Page. The data-model, role and notification hooks required by the implemented interfaces do
 * nothing here.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using System.Threading.Tasks;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base.ThreeContexts
{
    public class ThreeContextsPageStateSynchronizationManager : DisposableBase, IUserInterfaceManager, INeedOnlineState
    {
        private PageState _threeContextsPageState;

        public event EventHandler<ObjectEventArgs<PageState>> PageStateChanged;

        public IMessenger Messenger { get; set; }

        public void Initialize()
        {
            IsInitialized = true;
            ThreeContextsPageState = PageState.Page;
        }

        public bool IsInitialized { get; private set; }

        public bool IsOnline { get; set; }

        public PageState ThreeContextsPageState
        {
            get => _threeContextsPageState;
            set
            {
                // Assigning the current value raises no event, so if the field already holds Page,
                // Initialize fires nothing.
                if (_threeContextsPageState == value)
                {
                    return;
                }

                _threeContextsPageState = value;
                // The view-model base handles this event by re-reading the property and adopting
                // the value as its displayed state.
                PageStateChanged?.Invoke(this, new ObjectEventArgs<PageState>(ThreeContextsPageState));
            }
        }

        public Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            return Task.CompletedTask;
        }

        public Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role)
        {
            return Task.CompletedTask;
        }

        public virtual void SuspendNotifications()
        {
        }

        public virtual void ResumeNotifications()
        {
        }
    }
}
