/*
 * Holds one toolbar menu's view and view model, creating each lazily on first request and keeping
 * it for the object's lifetime. GetView creates the view, gets the view model through GetViewModel
 * and binds it as DataContext, then starts initialization and resume on a thread-pool task without
 * waiting for it. GetViewModel first hands the new view model to the ResolveNeeds callback, then
 * copies Messenger and IsOnline from this container. Subclasses supply the two factories, and
 * messenger registration adds data-model-loaded and active-role-changed handlers on top of the
 * base registrations.
 */
using System;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus
{
    public abstract class ToolbarMenuBase : ViewContainer, IToolbarMenu
    {
        /// <summary>
        /// A fresh Guid for each instance, fixed at construction.
        /// </summary>
        public override Guid ViewId { get; } = Guid.NewGuid();

        public ToolbarMenuBase(Action<object> resolveNeeds, bool keepActiveOnSuspended = false)
            : base(keepActiveOnSuspended)
        {
            ResolveNeeds = resolveNeeds;
        }

        public Action<object> ResolveNeeds { get; }

        /// <summary>
        /// Stays null until GetViewModel has run, either directly or through GetView.
        /// </summary>
        public override IViewModel ViewModel { get { return _viewModel; } }

        #region private

        private object _view;
        private IViewModel _viewModel;

        #endregion

        /// <summary>
        /// Later calls return the cached view; a null from the factory is not cached, so the
        /// factory is tried again on the next call.
        /// </summary>
        public override object GetView()
        {
            if (_view != null)
            {
                return _view;
            }

            _view = CreateToolbarMenuView();

            if (_view == null)
            {
                return _view;
            }

            var viewModel = GetViewModel();

            // Only FrameworkElement views get a DataContext, and it is assigned even when the view
            // model is null.
            if (_view is System.Windows.FrameworkElement frameworkElement)
            {
                frameworkElement.DataContext = viewModel;
            }

            if (viewModel == null)
            {
                return _view;
            }

            // Initialization and resume run in this order off the caller's thread, and GetView
            // does not wait for them, so the view can appear before its view model has resumed.
            var t = System.Threading.Tasks.Task.Run(async () =>
            {
                await InitializeViewModelAsync(_viewModel).ConfigureAwait(false);
                await _viewModel.ResumeAsync().ConfigureAwait(false);
            });

            // Only faults are logged, as the inner exception of the task's AggregateException, and
            // only when a Messenger with a Logger exists; success and cancellation pass silently.
            t.ContinueWith(lastTask =>
            {
                var logError = Messenger?.Logger;
                if (logError != null)
                {
                    var ex = lastTask?.Exception;
                    logError.Fatal(ex?.InnerException?.ToString());
                }
            }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);

            return _view;
        }

        public IViewModel GetViewModel()
        {
            // Dependencies are resolved before Messenger and IsOnline are copied, and this method
            // copies those two values only at creation time.
            if (_viewModel == null)
            {
                _viewModel = CreateToolbarMenuViewModel();

                if (_viewModel == null)
                {
                    // A null from the factory is not cached, so each later call retries creation.
                    return null;
                }

                ResolveNeeds?.Invoke(_viewModel);

                _viewModel.Messenger = Messenger;
                _viewModel.IsOnline = IsOnline;
            }

            return _viewModel;
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            // Deregisters in reverse of RegisterMessenger's order: this class's handlers first,
            // the base ones last.
            messenger?.Deregister<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod);
            messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);

            base.DeregisterMessenger(messenger);
        }

        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);

            messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
            messenger?.Register<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod);
        }

        /// <summary>
        /// The handler is async void because the messenger expects a void callback; only messages
        /// sent by an IDataModel are forwarded.
        /// </summary>
        private async void ActiveRoleChangedMethod(object sender, DataMessageArgs<IRoleDefinition> args)
        {
            if (sender is IDataModel dataModel)
            {
                await ActiveRoleChangedAsync(dataModel, args.Data);
            }
        }

        private async void DataModelLoadedMethod(object sender, DataModelLoadedMessageArgs args)
        {
            if (sender is IDataModel dataModel)
            {
                await DataModelChangedAsync(dataModel, args);
            }
        }

        protected abstract System.Windows.FrameworkElement CreateToolbarMenuView();

        protected abstract IViewModel CreateToolbarMenuViewModel();
    }
}
