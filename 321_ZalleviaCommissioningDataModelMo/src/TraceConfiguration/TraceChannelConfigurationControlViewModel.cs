/*
 * Shows the configured trace channels as a list of row view models that ends with an add row,
 * keeps that list in step with a trace configuration manager, and asks for confirmation before
 * deleting one channel or all of them. The manager is reached through the
 * TraceConfigurationManager delegate. Assigning the cached instance moves the manager event
 * subscriptions to it and rebuilds the rows. Assigning the row collection moves the DeletePressed
 * and CollectionChanged subscriptions and schedules a new sorted view on the dispatcher.
 * Initialize and ResumeAsync create the add row, then an empty collection, then the manager
 * instance, in that order, and SuspendAsync clears them in the same order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Localization;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration.ViewModels;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using ITraceConfigurationManager =
    Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration.ITraceConfigurationManager;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration
{
    /// <summary>
    ///     ViewModel for the TraceChannelConfiguration Control, The control will display all current configured signals
    ///     a add option to add more signals and an remove all option that allows to remove all signals,
    /// </summary>
    public class
        TraceChannelConfigurationControlViewModel : ViewModelBase, ISuspendableViewModel,
            Modules.Interfaces.TraceConfiguration.INeedTraceConfigurationManager,
            INeedHostDialogService, INeedInitialization
    {
        /// <summary>
        /// Button ids that the confirmation dialogs return. Only YesButtonId leads to a deletion.
        /// NoButtonId is also the result assumed when no dialog could be shown.
        /// </summary>
        private const int NoButtonId = 2;
        private const int YesButtonId = 4;
        /// <summary>
        /// Identifiers passed to ShowMessageDialogAsync, one for the single-channel question and
        /// one for the delete-all question. Each access builds a new Guid with the same value.
        /// </summary>
        private static Guid DeleteTraceChannelGuid => new Guid("9C9E6336-BBC1-4C38-B722-CAC29574BB73");
        private static Guid DeleteAllTraceChannelGuid => new Guid("9B87A1ED-DB3D-4305-96B7-6D07428AE723");
        /// <summary>
        /// Add row kept as the last element of the row collection; its IsAddEnabled flag is
        /// switched against the manager's MaxCount whenever the rows are rebuilt.
        /// </summary>
        private AddTraceChannelRowViewModel _addRowViewModelElement;
        private ListCollectionView _traceChannelConfigRowsListView;

        /// <summary>
        /// Holds TraceChannelRowViewModel items plus the add row, which is why the element type is
        /// object.
        /// </summary>
        private ObservableCollection<object> _traceChannelConfigRowsObservableCollection;
        private ITraceConfigurationManager _traceConfigurationManagerInstance;

        public TraceChannelConfigurationControlViewModel()
        {
            // CanExecute reads IsAnyChannelConfigured, so the command is enabled only while the
            // manager returns a non-null list with at least one entry. Every path that can change
            // that count calls InvalidateCanExecuteAsync afterwards.
            DeleteAllTraceChannelsCommand = new RelayCommand(DeleteAllTraceChannelsExecute,
                () => IsAnyChannelConfigured);
        }

        /// <inheritdoc />
        public bool IsInitialized { get; private set; }

        /// <inheritdoc />
        public bool IsSuspended { get; private set; }

        /// <summary>
        ///     Gets the trace channel configuration rows.
        ///     In addition to the configured rows adding a new trace channel by the last el
        /// </summary>
        public ListCollectionView TraceChannelConfigRowsListView
        {
            get => _traceChannelConfigRowsListView;
            // Only UpdateTraceChannelConfigRowsListView assigns this, after the row collection has
            // been replaced.
            private set
            {
                _traceChannelConfigRowsListView = value;
                OnPropertyChanged(nameof(TraceChannelConfigRowsListView));
            }
        }

        /// <summary>
        /// true if not one channel is configured
        /// </summary>
        public bool NoTraceChannels => TraceConfigurationManager?.Invoke()?.TraceChannelsList != null &&
                                       TraceConfigurationManager?.Invoke()?.TraceChannelsList.Count == 0;

        /// <summary>
        ///     Is any trace channel configured
        /// </summary>
        public bool IsAnyChannelConfigured => TraceConfigurationManager?.Invoke()?.TraceChannelsList != null &&
                                              TraceConfigurationManager?.Invoke()?.TraceChannelsList.Count > 0;

        /// <summary>
        /// Set to a new instance by Initialize and ResumeAsync and cleared by SuspendAsync; the
        /// collection setter appends whatever value this holds at that moment.
        /// </summary>
        private AddTraceChannelRowViewModel AddRowViewModelElement
        {
            get => _addRowViewModelElement;
            set
            {
                _addRowViewModelElement = value;
                OnPropertyChanged(nameof(AddRowViewModelElement));
            }
        }

        /// <summary>
        ///     Command the control to delete all configured channels
        /// </summary>
        public RelayCommand DeleteAllTraceChannelsCommand { get; }

        /// <summary>
        ///     Gets or sets Delegate, which will return an initialized instance of ITraceConfigurationManager.
        /// </summary>
        public Func<ITraceConfigurationManager> TraceConfigurationManager { get; set; }

        /// <summary>
        ///     Gets the Trace Configuration Manager Instance.
        /// </summary>
        protected ITraceConfigurationManager TraceConfigurationManagerInstance
        {
            get => _traceConfigurationManagerInstance;
            set
            {
                // The old manager is unsubscribed before being replaced, so it no longer calls
                // these handlers. The rows are rebuilt at once rather than waiting for the next
                // list event. When the new value is null, the rebuild returns early and the rows
                // are left as they are.
                CleanupTraceConfigurationInstance();
                _traceConfigurationManagerInstance = value;
                InitTraceConfigurationInstance();
                OnTraceConfigurationTraceChannelListChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        ///     Gets the TraceChannelConfigRowsObservableCollection. The list is filled with each <see cref="ITraceChannelRow" />
        ///     as ChannelRowViewModel. It also adds a <see cref="AddTraceChannelRowViewModel" /> as last element to allow
        ///     adding of a new channel.
        /// </summary>
        public ObservableCollection<object> TraceChannelConfigRowsObservableCollection
        {
            get => _traceChannelConfigRowsObservableCollection;
            set
            {
                // Remove Channel Row Events
                if (_traceChannelConfigRowsObservableCollection != null)
                {
                    // Rows of the outgoing collection lose their delete handler, so they can no
                    // longer open the confirmation dialog.
                    foreach (var o in _traceChannelConfigRowsObservableCollection)
                        if (o is TraceChannelRowViewModel viewModel)
                            DeregisterData(viewModel);

                    _traceChannelConfigRowsObservableCollection.CollectionChanged -=
                        TraceChannelConfigRowsObservableCollectionOnCollectionChanged;
                }

                _traceChannelConfigRowsObservableCollection = value;

                // Add last row AddTraceChannelRowViewModel if not exists
                if (_traceChannelConfigRowsObservableCollection != null)
                {
                    // When the rows are rebuilt, the add row is already carried over by the
                    // filter, so this check keeps it from being added a second time.
                    if (!_traceChannelConfigRowsObservableCollection.Contains(AddRowViewModelElement))
                        _traceChannelConfigRowsObservableCollection.Add(AddRowViewModelElement);

                    _traceChannelConfigRowsObservableCollection.CollectionChanged +=
                        TraceChannelConfigRowsObservableCollectionOnCollectionChanged;

                    // Rows already in the new collection are registered here because
                    // CollectionChanged only reports later changes.
                    foreach (var o in _traceChannelConfigRowsObservableCollection)
                        if (o is TraceChannelRowViewModel viewModel)
                            RegisterData(viewModel);
                }

                // The view is rebuilt asynchronously on the dispatcher. With no current dispatcher
                // the call is skipped and the view keeps its previous value.
                ApplicationDispatcher.Current?.InvokeAsync(UpdateTraceChannelConfigRowsListView);
                OnPropertyChanged(nameof(TraceChannelConfigRowsObservableCollection));
            }
        }

        /// <summary>
        ///     Command Will spawn a question dialog and if the user is sure to delete all signals then it
        ///     will call <see cref="ITraceConfigurationManager.DeleteAllTraceChannels" />
        /// </summary>
        /// <param name="o"></param>
        private void DeleteAllTraceChannelsExecute(object o)
        {
            var result = NoButtonId;
            // Runs on a thread-pool thread so that the blocking Wait on the dialog does not block
            // the caller. If HostDialogService or its result is null, result stays NoButtonId and
            // nothing is deleted.
            Task.Run(() =>
            {
                // FirstOrDefault yields null if the Yes/No set has no button with this id.
                var noButton = DialogButtons.YesNo.FirstOrDefault(x => x.Id == NoButtonId);

                var task = HostDialogService
                    ?.Invoke()
                    ?.ShowMessageDialogAsync(
                        LocalizedTexts.TraceChannelControlViewModelDeleteAllSignalsText,
                        LocalizedTexts.TraceChannelControlViewModelDeleteAllSignalsHeader,
                        SuiteUI.Contract.Dialog.DialogIcon.Question,
                        DeleteAllTraceChannelGuid,
                        DialogButtons.YesNo,
                        noButton);
                if (task != null)
                {
                    task.Wait();
                    result = task.Result;
                }

                // The manager is fetched again from the delegate here rather than taken from the
                // cached instance.
                if (result == YesButtonId) TraceConfigurationManager?.Invoke()?.DeleteAllTraceChannels();

                // Raised from the background thread whatever the answer was.
                OnPropertyChanged(nameof(NoTraceChannels));
                OnPropertyChanged(nameof(IsAnyChannelConfigured));
                DeleteAllTraceChannelsCommand?.InvalidateCanExecuteAsync();
            });
        }

        public Task SuspendAsync()
        {
            // Guard that makes a repeated suspend a no-op.
            if (IsSuspended)
                return Task.CompletedTask;

            IsSuspended = true;
            // Clearing the collection deregisters the rows and detaches CollectionChanged before
            // the instance is cleared. Clearing the instance then unsubscribes the manager events,
            // and its rebuild call returns early because the instance is null, so nothing reads
            // the null collection.
            AddRowViewModelElement = null;
            TraceChannelConfigRowsObservableCollection = null;
            TraceConfigurationManagerInstance = null;
            return Task.CompletedTask;
        }

        public Task ResumeAsync()
        {
            if (!IsSuspended)
                return Task.CompletedTask;

            IsSuspended = false;
            // The collection must exist before the instance is assigned, because the instance
            // setter rebuilds the rows by filtering TraceChannelConfigRowsObservableCollection,
            // and LINQ Where throws ArgumentNullException on a null source.
            AddRowViewModelElement = new AddTraceChannelRowViewModel(TraceConfigurationManager);
            TraceChannelConfigRowsObservableCollection = new ObservableCollection<object>();
            TraceConfigurationManagerInstance = TraceConfigurationManager?.Invoke();
            OnPropertyChanged(nameof(NoTraceChannels));
            OnPropertyChanged(nameof(IsAnyChannelConfigured));
            DeleteAllTraceChannelsCommand?.InvalidateCanExecuteAsync();
            return Task.CompletedTask;
        }

        private void CleanupTraceConfigurationInstance()
        {
            // Null on the first assignment and after a suspend, so there is nothing to
            // unsubscribe.
            if (TraceConfigurationManagerInstance == null)
                return;
            TraceConfigurationManagerInstance.TraceChannelsListChanged -=
                OnTraceConfigurationTraceChannelListChanged;
            TraceConfigurationManagerInstance.TraceChannelsListActiveFlagsChanged -=
                TraceConfigurationOnTraceChannelsListActiveFlagsChanged;
        }

        private void InitTraceConfigurationInstance()
        {
            if (TraceConfigurationManagerInstance == null)
                return;
            TraceConfigurationManagerInstance.TraceChannelsListChanged +=
                OnTraceConfigurationTraceChannelListChanged;
            TraceConfigurationManagerInstance.TraceChannelsListActiveFlagsChanged +=
                TraceConfigurationOnTraceChannelsListActiveFlagsChanged;
        }

        /// <summary>
        /// A change to the active flags only refreshes the count-dependent properties and the
        /// command; the rows are not rebuilt.
        /// </summary>
        private void TraceConfigurationOnTraceChannelsListActiveFlagsChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(NoTraceChannels));
            OnPropertyChanged(nameof(IsAnyChannelConfigured));
            DeleteAllTraceChannelsCommand?.InvalidateCanExecuteAsync();
        }

        private void OnTraceConfigurationTraceChannelListChanged(object sender, EventArgs eventArgs)
        {
            if (TraceConfigurationManagerInstance == null)
                return;

            // Snapshot of the manager's list; a null list is treated as having no rows.
            var rows = TraceConfigurationManagerInstance.TraceChannelsList?.ToList();

            // Example: with MaxCount 8, eight rows disable adding and seven re-enable it. A null
            // list also leaves adding enabled.
            if (rows != null && rows.Count >= TraceConfigurationManagerInstance.MaxCount)
            {
                if (AddRowViewModelElement != null) AddRowViewModelElement.IsAddEnabled = false;
            }
            else
            {
                if (AddRowViewModelElement != null) AddRowViewModelElement.IsAddEnabled = true;
            }

            //we only know the TraceChannelRow - we need the underlying datamodel also
            var sortedRows = new ObservableCollection<object>(TraceChannelConfigRowsObservableCollection
                .Where(x => !(x is TraceChannelRowViewModel)));
            // Existing row view models are dropped, and a new one is created for every channel in
            // the snapshot.
            if (rows != null)
            {
                foreach (var traceChannelRow in rows)
                {
                    var channelRowViewModel =
                        new TraceChannelRowViewModel(TraceConfigurationManagerInstance, traceChannelRow);

                    // Each row goes just before the last element, which is the add row carried
                    // over by the filter. Starting from [Add], rows A and B are inserted at index
                    // 0 and then 1, which gives [A, B, Add].
                    sortedRows.Insert(Math.Max(0, sortedRows.Count - 1), channelRowViewModel);
                }
            }

            // Assigning through the setter moves the delete handlers from the old rows to the new
            // ones and schedules the view rebuild.
            TraceChannelConfigRowsObservableCollection = sortedRows;

            OnPropertyChanged(nameof(NoTraceChannels));
            OnPropertyChanged(nameof(IsAnyChannelConfigured));
            DeleteAllTraceChannelsCommand?.InvalidateCanExecuteAsync();
        }

        private void UpdateTraceChannelConfigRowsListView()
        {
            // A null collection gives a null view.
            if (_traceChannelConfigRowsObservableCollection != null)
            {
                TraceChannelConfigRowsListView =
                    new ListCollectionView(_traceChannelConfigRowsObservableCollection);
                // The view sorts by each item's SortIndex, so the order on screen follows that
                // value rather than the position in the collection.
                TraceChannelConfigRowsListView.SortDescriptions.Add(new SortDescription("SortIndex",
                    ListSortDirection.Ascending));
            }
            else
            {
                TraceChannelConfigRowsListView = null;
            }
        }

        private void TraceChannelConfigRowsObservableCollectionOnCollectionChanged(object sender,
            NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // The as cast yields null for the add row, which RegisterData and DeregisterData
            // ignore.
            if (notifyCollectionChangedEventArgs.OldItems != null)
                foreach (var item in notifyCollectionChangedEventArgs.OldItems)
                    DeregisterData(item as TraceChannelRowViewModel);

            if (notifyCollectionChangedEventArgs.NewItems != null)
                foreach (var item in notifyCollectionChangedEventArgs.NewItems)
                    RegisterData(item as TraceChannelRowViewModel);

            OnPropertyChanged(nameof(NoTraceChannels));
            OnPropertyChanged(nameof(IsAnyChannelConfigured));
            DeleteAllTraceChannelsCommand?.InvalidateCanExecuteAsync();
        }

        private void RegisterData(TraceChannelRowViewModel item)
        {
            if (item == null)
                return;

            // A row's delete request reaches ItemOnDeletePressed only through this subscription.
            item.DeletePressed += ItemOnDeletePressed;
        }

        private void DeregisterData(TraceChannelRowViewModel item)
        {
            if (item == null)
                return;

            item.DeletePressed -= ItemOnDeletePressed;
        }

        private void ItemOnDeletePressed(object sender, EventArgs eventArgs)
        {
            // Follows the same background-thread pattern as the delete-all command: with no dialog
            // service, result stays NoButtonId and nothing is deleted.
            var result = NoButtonId;
            Task.Run(() =>
            {
                var noButton = DialogButtons.YesNo.FirstOrDefault(x => x.Id == NoButtonId);
                var task = HostDialogService
                    ?.Invoke()
                    ?.ShowMessageDialogAsync(
                        LocalizedTexts.TraceChannelControlViewModelDeleteSignalText,
                        LocalizedTexts.TraceChannelControlViewModelDeleteSignalHeader,
                        SuiteUI.Contract.Dialog.DialogIcon.Question,
                        DeleteTraceChannelGuid,
                        DialogButtons.YesNo,
                        noButton);
                if (task != null)
                {
                    task.Wait();
                    result = task.Result;
                }

                if (result == YesButtonId)
                {
                    // The removal changes the collection behind the ListCollectionView, which WPF
                    // expects to be changed on the view's own thread, so it is marshalled to the
                    // dispatcher when one exists.
                    var dispatcher = ApplicationDispatcher.Current;
                    if (dispatcher != null)
                        dispatcher.InvokeAsync(() => ItemOnDeleteDataSetPressedOk(sender));
                    else
                        ItemOnDeleteDataSetPressedOk(sender);
                }

                // With a dispatcher the removal may still be pending here, so these notifications
                // can reflect the state before the deletion. The CollectionChanged raised by the
                // removal sends them again.
                OnPropertyChanged(nameof(NoTraceChannels));
                OnPropertyChanged(nameof(IsAnyChannelConfigured));
                DeleteAllTraceChannelsCommand?.InvalidateCanExecuteAsync();
            });
        }

        /// <summary>
        ///     TraceChannelRowView wants to delete <code>sender</code>
        /// </summary>
        /// <param name="sender"></param>
        private void ItemOnDeleteDataSetPressedOk(object sender)
        {
            // The sender may have left the collection while the dialog was open, for example when
            // a rebuild replaced the rows. In that case the manager is not touched.
            if (TraceChannelConfigRowsObservableCollection == null ||
                !TraceChannelConfigRowsObservableCollection.Contains(sender))
                return;

            if (sender is TraceChannelRowViewModel viewModel)
            {
                TraceConfigurationManager?.Invoke()?.RemoveTraceChannel(viewModel.TraceChannelRow);
                // Remove also raises CollectionChanged, which deregisters the row again, and
                // removing a handler that is no longer subscribed has no effect.
                DeregisterData(viewModel);
            }

            TraceChannelConfigRowsObservableCollection.Remove(sender);
        }

        /// <inheritdoc />
        public void Initialize()
        {
            // Later calls are no-ops. Initialize also clears IsSuspended when it finishes.
            if (IsInitialized)
                return;

            // Same creation order as ResumeAsync: the collection must exist before the instance
            // setter rebuilds the rows from it.
            AddRowViewModelElement = new AddTraceChannelRowViewModel(TraceConfigurationManager);
            TraceChannelConfigRowsObservableCollection = new ObservableCollection<object>();
            TraceConfigurationManagerInstance = TraceConfigurationManager?.Invoke();

            OnPropertyChanged(nameof(NoTraceChannels));
            OnPropertyChanged(nameof(IsAnyChannelConfigured));
            DeleteAllTraceChannelsCommand?.InvalidateCanExecuteAsync();
            IsInitialized = true;
            IsSuspended = false;
        }

        /// <inheritdoc />
        public Func<IToolHostDialogService> HostDialogService { get; set; }
    }
}
