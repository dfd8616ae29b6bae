/*
 * Hosts an overlay page that builds its view and view model on first request and wires them
 * together. GetView creates the view, gets the view model through GetViewModel and assigns it as
 * DataContext. It then runs the view model's pre-initialization, initialization and resume on a
 * background task without waiting for them. GetViewModel subscribes to the view model's events,
 * passes it to the ResolveNeeds callback and copies the messenger and online state into it. The
 * view model's Finished event is re-raised by the page, and disposal removes both subscriptions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Interfaces;
using Zallevia.SuiteUI.Contract;
using System.Windows.Input;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages
{
    [SuppressMessage("Design", "MA0048:File name must match type name", Justification = "Not confirm with this rule")]
    public abstract class OverlayPageBase
        : ViewContainer, IPluginOverlayPage
    {
        private OverlayPageViewBase _view;
        private IOverlayPageViewModel _viewModel;

        protected OverlayPageBase(string name, Action<object> resolveNeeds, bool keepActiveOnSuspended)
            : base(keepActiveOnSuspended)
        {
            Name = name;
            ResolveNeeds = resolveNeeds;
            // Created once per page instance with a freshly generated Guid; ViewId is read from
            // this reference, so it stays the same for the page's lifetime.
            Content = new ViewReference(Guid.NewGuid(), Guid.Empty);
        }

        public override Guid ViewId => Content.ViewGuid;

        public ViewReference Content { get; }

        public override IViewModel ViewModel => _viewModel;

        public event EventHandler Finished;

        public string Name { get; }
        /// <summary>
        /// Casts the raw integers to the WPF ModifierKeys and Key enums, and returns false while no
        /// view model has been created yet.
        /// </summary>
        public bool ProcessKeyboardAction(int modifierKeys, int dataKey)
        {
            return _viewModel?.ProcessKeyboardAction((ModifierKeys)modifierKeys, (Key)dataKey) ?? false;

        }

        protected abstract OverlayPageViewBase CreatePageView();

        protected abstract IOverlayPageViewModel CreatePageViewModel();

        protected Action<object> ResolveNeeds { get; }

        public override object GetView()
        {
            if (_view != null)
            {
                return _view;
            }

            // A null result leaves _view unset, so the next call tries to create the view again.
            _view = CreatePageView();

            if (_view == null)
            {
                return null;
            }

            var viewModel = GetViewModel();

            _view.DataContext = viewModel;

            if (viewModel == null)
            {
                return _view;
            }

            // pre-initialize view model before display
            Task.Run(
                async () =>
                    {
                        // Runs on the thread pool, so GetView returns before initialization ends;
                        // because the view is cached, this sequence runs only on the call that
                        // created it.
                        SpecificViewModelPreInitialize(viewModel);
                        await InitializeViewModelAsync(viewModel).ConfigureAwait(false);
                        await viewModel.ResumeAsync().ConfigureAwait(false);
                    })
                .ContinueWith((task) =>
                    { 
                        // Only a faulted task reaches this point, and the inner exception of the
                        // aggregate is logged.
                        Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString(), "");
                    }, TaskContinuationOptions.OnlyOnFaulted);

            return _view;
        }

        public IOverlayPageViewModel GetViewModel()
        {
            if (_viewModel == null)
            {
                _viewModel = CreatePageViewModel();

                if (_viewModel == null)
                {
                    return null;
                }

                _viewModel.PropertyChanged += ViewModelOnPropertyChanged;

                var overlayPageViewModel = _viewModel;
                overlayPageViewModel.Finished += OverlayPageViewModelOnFinished;
                overlayPageViewModel.Title = Name;

                // The callback receives the view model before Messenger and IsOnline are assigned;
                // both values are copied once here and are not refreshed by this class.
                ResolveNeeds?.Invoke(_viewModel);
                _viewModel.Messenger = Messenger;
                _viewModel.IsOnline = IsOnline;
            }

            return _viewModel;
        }

        private void OverlayPageViewModelOnFinished(object sender, EventArgs e)
        {
            Finished?.Invoke(this, e);
        }

        protected virtual void SpecificViewModelPreInitialize(IOverlayPageViewModel pageViewModel)
        {
        }

        protected virtual void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            
        }


        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            if (_viewModel == null)
            {
                return;
            }

            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;

            var overlayPageViewModel = _viewModel;
            if (overlayPageViewModel != null)
            {
                overlayPageViewModel.Finished -= OverlayPageViewModelOnFinished;
            }
        }
    }
}
