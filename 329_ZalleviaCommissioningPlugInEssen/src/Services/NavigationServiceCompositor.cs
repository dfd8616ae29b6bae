using System;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.NavigationService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services
{
    /// <summary>
    /// Compositor class for NavigationService used for navigating by URI.
    /// </summary>
    public class NavigationServiceCompositor: DisposableBase, IToolNavigationService, INeedHostDialogService, INeedOverlayPageManager
    {
        /// <summary>
        /// The value the message dialog returns when the user confirms with Yes; any other result,
        /// including a closed dialog, counts as No.
        /// </summary>
        private const int DialogResultYes = 4;

        /// <summary>
        /// Owned by this instance and disposed in DisposeManaged.
        /// </summary>
        private readonly INavigationService _hostService;

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationServiceCompositor"/> class for the specified host service.
        /// </summary>
        /// <param name="hostService">The host service. Null is not allowed.</param>
        /// <exception cref="ArgumentNullException">Raised when hostService is null.</exception>
        public NavigationServiceCompositor(INavigationService hostService)
        {
            _hostService = hostService ?? throw new ArgumentNullException(nameof(hostService));
        }

        /// <summary>
        /// Navigates asynchronous to the specified URI.
        /// </summary>
        /// <param name="uri">The URI to which should be navigated.</param>
        public async Task NavigateToAsync(Uri uri)
        {
            // this is a hack, because in this case a page in a different plugin will be shown, so we can not use the HostOverlayPageManager
            if (uri.AbsoluteUri.StartsWith(NavigationServiceStatics.SuiteHelpPathPrefix))
            {
                // Help pages skip the overlay confirmation entirely, even when an overlay page is
                // open. A null uri throws NullReferenceException here rather than
                // ArgumentNullException.
                await _hostService.NavigateToAsync(uri).ConfigureAwait(false);
                return;
            }
            
            // Navigation goes ahead by default. It is held back only when an overlay page is open,
            // a dialog service is available and the user declines.
            bool leave = true;
            
            // When either provider is unset or returns null, no question is asked and navigation
            // goes ahead even if an overlay page is open.
            var currentOverlayPage = OverlayPageManager?.Invoke()?.CurrentOverlayPage;
            var dialogService = HostDialogService?.Invoke();
            if (currentOverlayPage != null && dialogService != null)
            {
                var result = await dialogService
                    .ShowMessageDialogAsync(string.Format(LocalizedTexts.NavigationServiceCloseOverlayPageMessageBoxText, currentOverlayPage.Name),
                        string.Format(LocalizedTexts.NavigationServiceCloseOverlayPageMessageBoxHeader, currentOverlayPage.Name), 
                        SuiteUI.Contract.Dialog.DialogIcon.Question, DialogButtons.YesNo)
                    .ConfigureAwait(false);
                
                // On Yes, the overlay page is hidden first and navigation follows it, so the
                // manager already reports no current overlay page when the new page loads.
                if (result == DialogResultYes)
                {
                    await dialogService.HideOverlayPageAsync().ConfigureAwait(false);
                }
                else
                {
                    // Declining cancels the navigation without an error; the returned task still
                    // completes normally.
                    leave = false;
                }
            }

            if (leave)
            {
                await _hostService.NavigateToAsync(uri).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Disposes the managed resources.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            
            _hostService.Dispose();
        }
        
        /// <summary>
        /// Gets or sets the optional hostDialogService.
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }
        
        /// <summary>
        /// Gets or sets the optional OverlayPageManager
        /// </summary>
        public Func<IOverlayPageManager> OverlayPageManager { get; set; }
    }
}
