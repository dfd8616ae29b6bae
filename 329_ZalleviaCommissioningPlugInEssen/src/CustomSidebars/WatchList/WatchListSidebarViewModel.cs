/*
 * Wraps a watch list control view model in a sidebar view model. Initialize creates a new control
 * view model and hands it to ResolveNeeds, if one is set, so that its dependencies can be
 * supplied. Suspend and Resume run the base behaviour first and then forward to the control view
 * model. Initialize must run before Suspend or Resume, because both use WatchListControlViewModel
 * without a null check.
 */
using System;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.WatchList
{
    /// <summary>
    /// Represents the watch list sidebar view model.
    /// </summary>
    public class WatchListSidebarViewModel : SidebarViewModelBase, INeedResolveNeedsMethod
    {
        /// <summary>
        /// The watchlist control view model.
        /// </summary>
        private WatchListControlViewModel _watchListControlViewModel;

        /// <summary>
        /// Gets and sets the watchlist control view model.
        /// </summary>
        public WatchListControlViewModel WatchListControlViewModel
        {
            get => _watchListControlViewModel;
            set
            {
                // Assigning the same instance again returns early, so no property-changed
                // notification is raised.
                if (Equals(value, _watchListControlViewModel)) return;
                _watchListControlViewModel = value; 
                OnPropertyChanged(nameof(WatchListControlViewModel));
            }
        }

        /// <inheritdoc />
        public Action<object> ResolveNeeds { get; set; }

        /// <inheritdoc />
        protected override void Suspend()
        {
            base.Suspend();
            // This line throws if Initialize has not yet created the control view model.
            WatchListControlViewModel.SuspendAsync();
        }

        /// <inheritdoc />
        protected override void Resume()
        {
            base.Resume();
            WatchListControlViewModel.ResumeAsync();
        }

        /// <inheritdoc />
        protected override void Initialize()
        {
            base.Initialize();
            WatchListControlViewModel = new WatchListControlViewModel();
            // ResolveNeeds runs after the property is set, so the handler gets the new instance.
            // If ResolveNeeds is null, the control view model gets no dependencies from here.
            ResolveNeeds?.Invoke(WatchListControlViewModel);
        }
    }
}
