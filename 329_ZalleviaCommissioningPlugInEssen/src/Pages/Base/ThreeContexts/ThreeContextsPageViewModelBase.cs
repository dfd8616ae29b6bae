/*
 * Keeps two page states for a three-context page: PageStateDisplay, the state this view model
 * shows, and PageStateSystem, the state held by a synchronization manager obtained through a
 * delegate. A normal assignment to PageStateDisplay also writes the manager's state. The manager's
 * PageStateChanged event then brings every subscribed view model in line. The
 * _localPageStateDisplayChange flag marks assignments that must not be written back, such as
 * adopting the manager's state or a display fallback chosen by the view.
 */
using System;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base.ThreeContexts
{
    public abstract class ThreeContextsPageViewModelBase : PageViewModelBase, IThreeStateViewModel, INeedThreeContextsPageStateSynchronisationManger
    {
        private PageState _pageStateDisplay = PageState.Page;
        private bool _localPageStateDisplayChange = false;

        /// <summary>
        /// The delegate is invoked on each access, so the manager can be supplied lazily; a null
        /// delegate or a null result falls back to Page.
        /// </summary>
        private Func<ThreeContextsPageStateSynchronizationManager> _threeContextsPageStateSynchronisationManger;

        public Func<ThreeContextsPageStateSynchronizationManager> ThreeContextsPageStateSynchronisationManger
        {
            get => _threeContextsPageStateSynchronisationManger;
            set
            {
                if (_threeContextsPageStateSynchronisationManger == value)
                     return;

                // Unsubscribes from the manager returned by the old delegate and subscribes to the
                // new one, which also adopts its state; with no manager the display resets to
                // Page.
                DeregisterPageStateSynchronisationManager(_threeContextsPageStateSynchronisationManger?.Invoke());
                _threeContextsPageStateSynchronisationManger = value;
                RegisterPageStateSynchronisationManager(_threeContextsPageStateSynchronisationManger?.Invoke());
            }
        }

        private void DeregisterPageStateSynchronisationManager(ThreeContextsPageStateSynchronizationManager threeContextsPageStateSynchronizationManager)
        {
            if (threeContextsPageStateSynchronizationManager != null)
            {
                threeContextsPageStateSynchronizationManager.PageStateChanged -= PageStateSynchronisationManagerOnPageStateChanged;
            }
        }

        private void RegisterPageStateSynchronisationManager(ThreeContextsPageStateSynchronizationManager threeContextsPageStateSynchronizationManager)
        {
            if (threeContextsPageStateSynchronizationManager != null)
            {
                threeContextsPageStateSynchronizationManager.PageStateChanged += PageStateSynchronisationManagerOnPageStateChanged;
            }

            _localPageStateDisplayChange = true;
            PageStateDisplay = PageStateSystem;
            OnPropertyChanged(nameof(PageStateSystem));
            _localPageStateDisplayChange = false;
        }

        private void PageStateSynchronisationManagerOnPageStateChanged(object sender, ObjectEventArgs<PageState> e)
        {
            _localPageStateDisplayChange = true;
            // Example: another view model subscribed to the same manager switches it from Page to
            // Diagram. Here the flag is set, so PageStateDisplay becomes Diagram without writing
            // back, and the PageStateSystem change is announced for bindings.
            PageStateDisplay = PageStateSystem;
            OnPropertyChanged(nameof(PageStateSystem));
            _localPageStateDisplayChange = false;
        }

        public PageState PageStateDisplay
        {
            get => _pageStateDisplay;
            set
            {
                if (_pageStateDisplay == value)
                    return;

                _pageStateDisplay = value;
                // Writing is skipped during synchronized or fallback changes, so a display
                // fallback does not overwrite the state shared with other view models.
                if (!_localPageStateDisplayChange)
                {
                    PageStateSystem = value;
                }

                OnPropertyChanged(nameof(PageStateDisplay));
                // Derived classes are notified after the property-changed notification.
                PageStateChanged(value);
            }
        }

        public PageState PageStateSystem
        {
            get => ThreeContextsPageStateSynchronisationManger?.Invoke()?.ThreeContextsPageState ?? PageState.Page;
            set
            {
                if (ThreeContextsPageStateSynchronisationManger?.Invoke() is ThreeContextsPageStateSynchronizationManager threeContextsPageStateSynchronizationManager)
                {
                    threeContextsPageStateSynchronizationManager.ThreeContextsPageState = value;
                }
            }
        }

        protected virtual void PageStateChanged(PageState newState)
        {
        }

        /// <summary>
        /// Changes only the displayed state, leaving the shared state as it is; the view calls
        /// these methods when the requested content is missing.
        /// </summary>
        public void SetPageStatePageDisplayed()
        {
            _localPageStateDisplayChange = true;
            PageStateDisplay = PageState.Page;
            _localPageStateDisplayChange = false;
        }

        public void SetPageStateListDisplayed()
        {
            _localPageStateDisplayChange = true;
            PageStateDisplay = PageState.List;
            _localPageStateDisplayChange = false;
        }

        public void SetPageStateDiagramDisplayed()
        {
            _localPageStateDisplayChange = true;
            PageStateDisplay = PageState.Diagram;
            _localPageStateDisplayChange = false;
        }
    }
}
