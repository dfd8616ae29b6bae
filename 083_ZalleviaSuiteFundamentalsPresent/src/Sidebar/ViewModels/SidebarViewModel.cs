/*
 * Wraps an ISidebar for binding, passing through its name, icon and tooltip and resolving its
 * content and optional header views. InitializeAsync subscribes to the sidebar's PropertyChanged
 * and, on first call, sets the content to the shared navigation view model or to a view fetched
 * from the suite view provider. Property changes re-fetch the header when ContentHeader changes
 * and are relayed to this object's listeners. Dispose unsubscribes and releases the navigation
 * model or the fetched view.
 */
using System;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Icons;

namespace Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels
{
    public class SidebarViewModel : BindableBase, IDisposable
    {
        private readonly ISidebar _sidebar;
        private readonly ToolObjects _toolObjects;
        private PageNavigationViewModel _navigation;
        private object _sidebarContent;
        private object _contentHeader;

        public SidebarViewModel(ISidebar sidebar,
                                PageNavigationViewModel navigation,
                                ToolObjects toolObjects)
        {
            _navigation = navigation;
            _sidebar = sidebar ?? throw new ArgumentNullException(nameof(sidebar));
            _toolObjects = toolObjects;
        }

        /// <summary>
        /// Runs Dispose(false), which still unsubscribes and disposes navigation but leaves a
        /// fetched view alone.
        /// </summary>
        ~SidebarViewModel()
        {
            Dispose(false);
        }

        public ISidebar Sidebar => _sidebar;

        public string Name => _sidebar.Name;

        public string Icon => ControlIcons.GetIcon(_sidebar.IconKey);
        
        public string ToolTip => _sidebar.ToolTip;

        public object SidebarContent => _sidebarContent;

        public object ContentHeader => _contentHeader;

        public async Task InitializeAsync()
        {
            // Removing before adding keeps repeated InitializeAsync calls from attaching the
            // handler twice.
            _sidebar.PropertyChanged -= OnSidebarOnPropertyChanged;
            _sidebar.PropertyChanged += OnSidebarOnPropertyChanged;

            // Content is resolved only once, so later calls only renew the subscription.
            if (_sidebarContent == null)
            {
                if (_sidebar.Content == ViewReferences.NavigationView)
                {
                    _sidebarContent = _navigation;
                }
                else
                {
                    _sidebarContent = await _toolObjects.SuiteViewProvider
                        .GetViewAsync(_sidebar.Content, "ZalleviaColors.Workspace");
                    
                    // A header is fetched only for ISidebar2 sidebars whose ContentHeader is not
                    // the empty-Guid reference.
                    if ( _sidebar is ISidebar2 sidebar2 && sidebar2.ContentHeader != new ViewReference(Guid.Empty))
                    {
                        _contentHeader = await _toolObjects.SuiteViewProvider
                            .GetViewAsync(sidebar2.ContentHeader, "ZalleviaColors.Workspace");
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Guards the case where the constructor threw on a null sidebar and the finalizer
            // still runs.
            if (_sidebar != null)
            {
                _sidebar.PropertyChanged -= OnSidebarOnPropertyChanged;

                // Nulling _sidebarContent here means the later IDisposable check sees null and
                // does not dispose the navigation model a second time.
                if (_sidebar.Content == ViewReferences.NavigationView)
                {
                    _navigation?.Dispose();
                    _navigation = null;
                    _sidebarContent = null;
                }
            }

            try
            {
                // Only an explicit Dispose releases the view; the finalizer thread must not touch it.
                if (disposing)
                {
                    (SidebarContent as IDisposable)?.Dispose();
                }
            }
            catch (RemotingException)
            {
                // This might happen on dev machines after computer sleep. As we are disposing..
            }

            // Cleared even when disposing the view threw a RemotingException.
            _sidebarContent = null;
        }

        private void OnSidebarOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Event handlers return void, so the task is passed to ApplyExceptionHandler instead
            // of being awaited.
            OnSidebarPropertyChangedAsync(args).ApplyExceptionHandler();
        }

        private async Task OnSidebarPropertyChangedAsync(PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(ISidebar2.ContentHeader))
            {
                if (_sidebar is ISidebar2 sidebar2)
                {
                    // For a default or empty-Guid reference the previous header is kept, though
                    // the property name is still relayed below.
                    if(sidebar2.ContentHeader != default 
                       && sidebar2.ContentHeader != new ViewReference(Guid.Empty))
                    {
                        _contentHeader = await _toolObjects.SuiteViewProvider
                            .GetViewAsync(sidebar2.ContentHeader, "ZalleviaColors.Workspace");
                        OnPropertyChanged(nameof(ContentHeader));
                    }
                }
            }
            OnPropertyChanged(args.PropertyName);
        }
    }
}
