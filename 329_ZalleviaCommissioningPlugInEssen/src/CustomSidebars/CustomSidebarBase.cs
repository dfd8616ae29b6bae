/*
 * Base for plug-in sidebars that builds one view and one view model through the abstract factory
 * methods and caches both. GetView creates the view, binds it to the view model from GetViewModel,
 * then starts the view model's initialization in the background. GetMenuView reuses that view.
 * ResumeAsync and SuspendAsync keep IsVisible in step with the container.
 */
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.Base;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars
{
    public abstract class CustomSidebarBase : ViewContainer, IPluginSidebar, ISidebar2
    {
        /// <summary>
        /// Stays null until CreateSidebarView returns a non-null view, so a null result is retried
        /// on the next GetView call.
        /// </summary>
        private object _view;
        private IViewModel _viewModel;

        private bool _isVisible = true;

        protected CustomSidebarBase(string name, Action<object> resolveNeeds, string iconKey, string toolTip, bool keepActiveOnSuspended) : base (keepActiveOnSuspended)
        {
            Name = name;
            ResolveNeeds = resolveNeeds;
            IconKey = iconKey;
            ToolTip = toolTip;
            // Id, Content and ContentHeader each get a fresh Guid per instance; ViewId reports
            // Content's Guid.
            Id = Guid.NewGuid();
            Content = new ViewReference(Guid.NewGuid(), Guid.Empty);
            ContentHeader = new ViewReference(Guid.NewGuid(), Guid.Empty);
        }

        public Guid Id { get; }
        public string Name { get; }
        public string IconKey { get; }
        public string ToolTip { get; }

        public bool IsVisible { get => _isVisible; set
            {
                if (_isVisible == value)
                    return;
                _isVisible = value;
            }
        }

        public ViewReference Content { get; }
        public ViewReference ContentHeader { get; }

        public override IViewModel ViewModel => _viewModel;
        public override Guid ViewId => Content.ViewGuid;

        protected Action<object> ResolveNeeds { get; }

        public override async Task<bool> ResumeAsync()
        {
            var result = await base.ResumeAsync();
            IsVisible = true;
            return result;
        }

        /// <summary>
        /// Hidden before the base suspend runs, so IsVisible is already false while suspension is
        /// in progress.
        /// </summary>
        public override async Task<bool> SuspendAsync()
        {
            IsVisible = false;
            var result = await base.SuspendAsync();
            return result;
        }

        /// <summary>
        /// Goes through GetView, so it builds the view and view model if needed; yields null when
        /// the view is not a SidebarViewBase or has no menu.
        /// </summary>
        public object GetMenuView()
        {
            var sidebarMenu = (GetView() as SidebarViewBase)?.SidebarMenu;

            if (sidebarMenu != null)
                sidebarMenu.DataContext = GetViewModel();

            return sidebarMenu;
        }

        public override object GetView()
        {
            if (_view != null)
                return _view;

            _view = CreateSidebarView();

            if (_view == null)
                return _view;

            var viewModel = GetViewModel();

            if (_view is FrameworkElement view)
                view.DataContext = viewModel;

            if (viewModel == null)
                return _view;

            // The view is returned at once while InitializeViewModelAsync and then the view
            // model's ResumeAsync run on the thread pool; a fault in either is only logged as
            // fatal.
            Task.Run(async () =>
            {
                await InitializeViewModelAsync(viewModel).ConfigureAwait(false);
                await viewModel.ResumeAsync().ConfigureAwait(false);
            })
            .ContinueWith(task =>
            {
                Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString());

            }, TaskContinuationOptions.OnlyOnFaulted);

            return _view;
        }

        public IViewModel GetViewModel()
        {
            if (_viewModel == null)
            {
                _viewModel = CreateSidebarViewModel();

                if (_viewModel == null)
                    return null;

                // Needs are resolved before Messenger and IsOnline are copied, and these are
                // copied only at creation.
                ResolveNeeds?.Invoke(_viewModel);

                _viewModel.Messenger = Messenger;
                _viewModel.IsOnline = this.IsOnline;
            }

            return _viewModel;
        }

        protected abstract FrameworkElement CreateSidebarView();
        protected abstract IViewModel CreateSidebarViewModel();        
    }
}
