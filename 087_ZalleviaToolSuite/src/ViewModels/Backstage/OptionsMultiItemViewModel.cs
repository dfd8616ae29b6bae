/*
 * Builds the Options backstage page with the general options page as its first sub-item. The tool
 * options list is added only while it has at least one available tool. The constructor subscribes
 * to changes in the tool collection and runs the handler once with a Reset event to set the
 * starting state. Navigating to the page records a telemetry event before the base navigation.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Theme.Icons;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.ViewModels.Backstage.Options;
using System;
using System.Collections.Specialized;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public class OptionsMultiItemViewModel : MultiItemViewModel
    {
        private readonly SystemInstances _systemInstances;
        private ToolOptionsListViewModel _toolOptionsListViewModel;

        public OptionsMultiItemViewModel(SystemInstances systemInstances, IProjectBackstageViewModel backstageViewModel, OptionsViewModel optionsViewModel, ToolOptionsListViewModel toolOptionsListViewModel)
        {
            _systemInstances = systemInstances;

            BackstageViewModel = backstageViewModel;
            Caption = Resources.Suite_Options;
            AutomationId = BackstageAutomationIds.OptionsId;
            Icon = ControlIcons.GetIcon("cogs");
            UseAnimations = false; //options currently has no animations

            SubItems = new ObservableCollection<BackstageItemViewModel>();
            SubItems.Add(optionsViewModel);
            
            _toolOptionsListViewModel = toolOptionsListViewModel;
            //hide and unhide ToolOptions depending on available tools which can be configured
            _toolOptionsListViewModel.AvailableTools.CollectionChanged += AvailableToolsOnCollectionChanged;
            // Without this initial call, tools present before the subscription would leave the
            // tool page hidden until the collection next changed.
            AvailableToolsOnCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

            //always selected first item
            PrimaryItem = SubItems.First();
        }

        /// <summary>
        /// The handler ignores the event details and recomputes from the current Count. Repeated
        /// events are harmless because the Contains checks prevent duplicates and removing a page
        /// that is already gone. The tool page is appended after the general options page.
        /// </summary>
        private void AvailableToolsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (_toolOptionsListViewModel.AvailableTools.Count > 0 && !SubItems.Contains(_toolOptionsListViewModel))
            {
                SubItems.Add(_toolOptionsListViewModel);
            }
            else  if(_toolOptionsListViewModel.AvailableTools.Count == 0 && SubItems.Contains(_toolOptionsListViewModel))
            {
                SubItems.Remove(_toolOptionsListViewModel);
            }
        }

        public override void OnNavigateToItem()
        {
            // The event is tracked before base navigation, on every visit to the page.
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemOptions);
            base.OnNavigateToItem();
        }
    }
}
