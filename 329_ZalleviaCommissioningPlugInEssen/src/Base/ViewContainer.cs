/*
 * Wraps one view model and its view, forwarding the messenger, online state, lifecycle calls and
 * data-model, role and clipboard notifications to that view model. Online, role, data-model and
 * clipboard notifications are gated. Nothing is forwarded before InitializeViewModelAsync has
 * finished. After that, they pass only while the view model is displayed, unless the container
 * keeps it active while suspended. With KeepActiveOnSuspended set, SuspendAsync and ResumeAsync
 * return true without touching the view model. Suspend strips the messenger and online flag from
 * the view model, and resume restores them before resuming it.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using System;
using System.Threading.Tasks;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base
{
    public abstract class ViewContainer : ObservableBase, IViewContainer
    {
        private bool _isOnline;
        private IMessenger _messenger;
        /// <summary>
        /// Set only after a non-null view model finished InitializeAsync, and never reset
        /// afterwards.
        /// </summary>
        private bool _viewModelInitialized;

        protected ViewContainer(bool keepActiveOnSuspended)
        {
            KeepActiveOnSuspended = keepActiveOnSuspended;
        }

        public abstract IViewModel ViewModel { get; }

        protected bool KeepActiveOnSuspended { get; }

        public abstract Guid ViewId { get; }

        public IMessenger Messenger
        {
            get { return _messenger; }
            set
            {
                // The new messenger is not pushed to the view model here; the view model receives
                // it during initialization and resume.
                if (Equals(Messenger, value))
                {
                    return;
                }

                if (_messenger != null)
                {
                    DeregisterMessenger(_messenger);
                }

                _messenger = value;

                if (_messenger != null)
                {
                    RegisterMessenger(_messenger);
                }

                OnPropertyChanged(nameof(Messenger));
            }
        }

        public bool IsOnline
        {
            get { return _isOnline; }
            set
            {
                if (_isOnline == value)
                {
                    return;
                }

                _isOnline = value;
                // The view model is notified before this container raises its own change
                // notification.
                OnlineStateChanged(value);
                OnPropertyChanged(nameof(IsOnline));
            }
        }

        private void OnlineStateChanged(bool value)
        {
            var viewModelBase = ViewModel;

            if (viewModelBase != null)
            {
                // && binds tighter than ||, so this skips when not yet initialized, or when hidden
                // and not kept active. For example, initialized and hidden with
                // KeepActiveOnSuspended false skips, and with it true the value is forwarded.
                if (!_viewModelInitialized || !viewModelBase.IsDisplayed && !KeepActiveOnSuspended)
                {
                    return;
                }
            }

            if (viewModelBase != null)
            {
                viewModelBase.IsOnline = value;
            }
        }

        public abstract object GetView();



        protected virtual void RegisterMessenger(IMessenger messenger)
        {
        }

        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
        }

        /// <summary>
        /// The messenger and online flag are cleared after awaiting, even if the view model's
        /// suspend returned false. Setting IsOnline false queues OnlineStateChanged(false) behind
        /// the suspend step. Returns false when there is no view model.
        /// </summary>
        public virtual async Task<bool> SuspendAsync()
        {
            if (KeepActiveOnSuspended)
            {
                return true;
            }

            var result = false;
            var vm = ViewModel;

            if (vm != null)
            {
                Messenger?.Logger?.Info("SuspendedVM: " + vm.GetType().Name);
                result = await vm.SuspendAsync().ConfigureAwait(continueOnCapturedContext: false);

                vm.Messenger = null;
                vm.IsOnline = false;
            }

            return result;
        }

        public virtual async Task<bool> ResumeAsync()
        {
            if (KeepActiveOnSuspended)
            {
                return true;
            }

            var result = false;
            var viewModelBase = ViewModel;

            if (viewModelBase != null)
            {
                // A messenger the view model already holds is kept. Setting IsOnline before
                // ResumeAsync queues any online change ahead of the resume step.
                if (viewModelBase.Messenger == null)
                {
                    viewModelBase.Messenger = Messenger;
                }

                viewModelBase.IsOnline = IsOnline;

                Messenger?.Logger?.Info("ResumedVM: " + viewModelBase.GetType().Name);
                result = await viewModelBase.ResumeAsync().ConfigureAwait(continueOnCapturedContext: false);
            }

            return result;
        }

        /// <summary>
        /// Waits for the view model's queue to drain before disposing this container.
        /// </summary>
        public async Task DisposeAsync()
        {
            if (ViewModel != null)
            {
                await ViewModel.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
            }

            Dispose();
        }

        public async Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role)
        {
            var vm = ViewModel;

            // View models that do not implement IDataViewModel never receive role changes.
            if (!(vm is IDataViewModel dataViewModel))
            {
                return;
            }

            if (!_viewModelInitialized || !vm.IsDisplayed && !KeepActiveOnSuspended)
            {
                return;
            }

            await dataViewModel.ActiveRoleChangedAsync(dataModel, role).ConfigureAwait(continueOnCapturedContext: false);
        }

        public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            var vm = ViewModel;

            if (!(vm is IDataViewModel dataViewModel))
            {
                return;
            }

            if (!_viewModelInitialized || !vm.IsDisplayed && !KeepActiveOnSuspended)
            {
                return;
            }

            await dataViewModel.DataModelChangedAsync(dataModel, args).ConfigureAwait(continueOnCapturedContext: false);
        }

        public void ClipboardChanged()
        {
            var vm = ViewModel;

            // Relies on short-circuiting: before initialization it returns without reading vm.
            if (!_viewModelInitialized || !vm.IsDisplayed && !KeepActiveOnSuspended)
            {
                return;
            }

            vm.ClipboardChanged();
        }

        #region Protected

        /// <summary>
        /// A null view model leaves _viewModelInitialized false, so the gated calls keep skipping.
        /// Setting IsOnline here queues OnlineStateChanged on the view model's chain ahead of its
        /// initialization.
        /// </summary>
        protected async Task InitializeViewModelAsync(IViewModel viewModel)
        {
            if (viewModel == null)
            {
                return;
            }

            viewModel.Messenger = Messenger;

            viewModel.IsOnline = IsOnline;

            await viewModel.InitializeAsync().ConfigureAwait(continueOnCapturedContext: false);

            _viewModelInitialized = true;
        }

        #endregion
    }
}
