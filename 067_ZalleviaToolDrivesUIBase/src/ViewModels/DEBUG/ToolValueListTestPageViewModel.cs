/*
 * Shows the tool value list from the logic object as a sorted WPF collection of ToolValueWrapper
 * items. An internal data model change or a resume starts a load. Loads are chained on one task,
 * so they run one after another; each one disposes the previous wrappers, builds new ones that
 * share the page's Messenger, and publishes a ListCollectionView created on the UI thread.
 * Suspending clears every wrapper's Messenger, and the next resume replaces the wrappers entirely.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    public class ToolValueListTestPageViewModel : BasePageViewModel
    {
        private ListCollectionView _parameterItems;

        /// <summary>
        /// Guards the read-and-replace of _loadTask so two callers cannot chain onto the same
        /// previous task.
        /// </summary>
        private readonly object _loadLock = new object();

        /// <summary>
        /// Starts as a completed task, so the first load can be chained onto it right away.
        /// </summary>
        private Task _loadTask = Task.FromResult(true);

        public ListCollectionView ParameterItems
        {
            get => _parameterItems;
            set
            {
                _parameterItems = value;
                OnPropertyChanged(nameof(ParameterItems));
            }
        }

        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        public override void PublishAction(System.Windows.Input.ModifierKeys modifierKeys, System.Windows.Input.Key dataKey)
        {
        }

        protected override void InternalDataModelChanged()
        {
            LoadAsync();
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
            => null;

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
            => null;

        protected override void SuspendAsync()
        {
            // Only ToolValueWrapper items are ever put into the source collection, so the Cast
            // matches every element; does nothing while no list is loaded.
            ParameterItems?.SourceCollection?.Cast<ToolValueWrapper>()?.ToList().ForEach(x => x.Messenger = null);
        }

        protected override void ResumeAsync()
        {
            LoadAsync();
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        /// <summary>
        /// This loads the tool value list asynchronously.
        /// </summary>
        private void LoadAsync()
        {
            IsLoading = true;
            lock (_loadLock)
            {
                // A ContinueWith with no options runs after the previous load ends, even if it
                // faulted. For example, two quick calls run LoadAsyncTask twice, the second after
                // the first has finished.
                _loadTask = _loadTask.ContinueWith(_ => LoadAsyncTask(), TaskScheduler.Default);
                // Attached to the new link only, so each load's exception is reported once.
                _loadTask.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            }
        }

        private void LoadAsyncTask()
        {

            var toolValueList = LogicRequestDelegate?.Invoke()?.GetToolValueList();
            var oldParameterItems = ParameterItems;
            // The view is cleared before the old wrappers are disposed, so bindings release it
            // first.
            ParameterItems = null;
            if (oldParameterItems != null)
            {
                foreach (var item in oldParameterItems.SourceCollection)
                {
                    (item as ToolValueWrapper)?.Dispose();
                }
            }

            // With no logic object or a null list, ParameterItems stays null after the old items
            // are disposed.
            if (toolValueList != null)
            {
                var internalParameterList = new ObservableCollection<ToolValueWrapper>(toolValueList.Select(x => new ToolValueWrapper(x, TranslationContainer)));
                foreach (var internalParameter in internalParameterList)
                {
                    internalParameter.Messenger = Messenger;
                }

                // The collection view and its sorting are created through the dispatcher because a
                // WPF collection view is tied to the thread that creates it.
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    var internalParameterCollectionView = new ListCollectionView(internalParameterList);

                    // Items are sorted ascending by InternalParameterAddress.
                    var internalParameterListSortDescription = new SortDescription($"{nameof(ToolValueWrapper.InternalParameterAddress)}", ListSortDirection.Ascending);
                    internalParameterCollectionView.SortDescriptions?.Add(internalParameterListSortDescription);

                    ParameterItems = internalParameterCollectionView;
                });
            }

            IsLoading = false;
        }

        protected override void ConfigurationIsValidChanged()
        {
        }
    }
}
