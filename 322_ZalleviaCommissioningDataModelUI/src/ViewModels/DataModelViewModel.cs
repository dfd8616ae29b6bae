/*
 * Presents one data model in WPF. The constructor creates one file-selection child per key in
 * ProductDescriptionInitInfo and gives each child callbacks that parse, reset or edit meta info
 * against the model. It also builds the parameter, dynamic creator, method and diagnosis sub view
 * models, and commands that move the model inside its manager, store or load online values, and
 * load every valid definition at once. DataModelLoaded and ActiveRoleChanged messages call
 * DataModelUpdateMethod, which appends a rebuild of the tab list to _runnerTask so rebuilds run
 * one after another. Added, removed and moved messages only refresh DataModelIndex. SuspendAsync
 * drops the tab list and returns the pending chain, and ResumeAsync queues a new rebuild.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile;
using Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.DataModel.UI.WPF.SubPages.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Views;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.Views;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.SubPages;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Action = System.Action;

namespace Zallevia.Commissioning.DataModel.UI.WPF.ViewModels
{
    /// <summary>
    /// Receives the data model manager, host dialog service and messenger through its settable
    /// members after construction, so every use of them tolerates null.
    /// </summary>
    public class DataModelViewModel : ObservableBase, INeedDataModelManager, INeedInitialization, INeedHostDialogService,
        Common.UI.WPF.Interfaces.ISuspendableViewModel
    {
        #region Properties

        #region ProductDefinitionFilesSelectionViewModels

        /// <summary>
        /// Filled once in the constructor, in the order of the keys in ProductDescriptionInitInfo.
        /// It is read again by the Messenger setter, MultiLoadCommand, each rebuild and
        /// DisposeManaged.
        /// </summary>
        public ObservableCollection<ProductDefinitionFilesSelectionViewModel> ProductDefinitionFilesSelectionViewModels { get; } =
            new ObservableCollection<ProductDefinitionFilesSelectionViewModel>();

        #endregion

        #region private members

        private readonly SubViewModelsFactory _subViewModelsFactory;
        /// <summary>
        /// True from the start of DataModelUpdateMethod until its queued rebuild finishes.
        /// </summary>
        private bool _loading;

        private IMessenger _messenger;
        private ProductDefinitionFilesSelectionViewModel _selectedProductDefinitionFilesSelectionViewModel;
        private ISubViewModel _selectedSubViewModel;
        private ObservableCollection<ISubViewModel> _subViewModels;
        private string _uiUpdateTimeText;
        private ObservableCollection<IVariantDefinition> _variantDefinitions;
        private ObservableCollection<IRoleDefinition> _roles;
        /// <summary>
        /// Set only while UpdateToUi replaces Roles. During that time a selection that a binding
        /// writes back is not forwarded to the data model.
        /// </summary>
        private bool _updatingRoles;
        /// <summary>
        /// Same guard as _updatingRoles, used while VariantDefinitions is replaced.
        /// </summary>
        private bool _updatingVariants;
        /// <summary>
        /// Chain of queued rebuilds. It starts completed, so the first continuation runs at once,
        /// and SuspendAsync returns it so a caller can wait for pending work.
        /// </summary>
        private Task _runnerTask = Task.CompletedTask;

        #endregion

        /// <summary>
        /// Null once DisposeManaged has cleared DataModel.
        /// </summary>
        public string DataModelType => DataModel?.GetType().Name;

        /// <summary>
        /// dataModel must not be null, because its ProductDescriptionInitInfo is read without a
        /// check. resolveNeeds is applied to each child view model but not to this instance.
        /// </summary>
        public DataModelViewModel(Action<object> resolveNeeds, SubViewModelsFactory subViewModelsFactory, IDataModel dataModel,
            IParameterWrapperManager parameterWrapperManager)
        {
            _subViewModelsFactory = subViewModelsFactory;
            DataModel = dataModel;

            ParameterWrapperManager = parameterWrapperManager;

            foreach (var keyValuePair in DataModel.ProductDescriptionInitInfo)
            {
                // The three lambdas are, in order, the parse callback, the reset callback and the
                // meta info editor.
                var generateProductDescriptionDataContainerViewModel =
                    new DataModelProductDefinitionFilesSelectionViewModel(dataModel, keyValuePair.Key,
                        (key, dataContainer) =>
                        {
                            // A null container returns the default tuple (0, null) and leaves the
                            // model untouched. The stopwatch measures only the
                            // SetProductDescriptionDataContainer call.
                            var stopwatch = new Stopwatch();
                            if (dataContainer == null)
                            {
                                return new ValueTuple<long, IProductDefinition>();
                            }

                            // A failure shows the exception in a message box and is logged. The
                            // definition for the key is still fetched and returned afterwards.
                            try
                            {
                                stopwatch.Start();
                                DataModel?.SetProductDescriptionDataContainer(key, dataContainer);
                                stopwatch.Stop();
                                Messenger?.Logger?.Info("Device description parsed successfully.");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.GetExceptionPlot());
                                Messenger?.Logger?.Info("Device description parse failed.");
                            }

                            // An empty property name tells WPF bindings that every property of
                            // this view model may have changed.
                            OnPropertyChanged(string.Empty);
                            return new ValueTuple<long, IProductDefinition>(stopwatch.ElapsedMilliseconds,
                                DataModel?.GetProductDefinitionByProductDescriptionKey(key));
                        },
                        key =>
                        {
                            // Returns false after a failed reset without raising a property
                            // change. Returns true after notifying.
                            try
                            {
                                DataModel?.ResetProductDescription(key);
                                Messenger?.Logger?.Info("Device description reset successfully.");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.GetExceptionPlot());
                                Messenger?.Logger?.Info("Device description parse failed.");
                                return false;
                            }

                            OnPropertyChanged(string.Empty);
                            return true;
                        }, customMetaInfo =>
                        {
                            // Shows a modal editor prefilled with the current meta info. It
                            // returns the edited dictionary after the user closes the window.
                            var viewModel = new EditMetaInfoViewModel();
                            viewModel.InitializeDataAsDictionary(customMetaInfo);

                            // Captured by the Close handler and assigned inside the dispatcher
                            // callback, so the view model's Close event can shut the window.
                            Window window = null;

                            void Close(object sender, EventArgs args)
                            {
                                window?.Close();
                            }

                            viewModel.Close += Close;

                            // Invoke blocks until the modal ShowDialog returns. That is why the
                            // handler can be detached and the data read right after it.
                            ApplicationDispatcher.Current.Invoke(() =>
                            {
                                window = new Window
                                {
                                    Content = new EditMetaInfoView {DataContext = viewModel},
                                    MinWidth = 640,
                                    MaxWidth = 640,
                                    MinHeight = 480,
                                    MaxHeight = 480
                                };
                                window.ShowDialog();
                            });

                            viewModel.Close -= Close;

                            return viewModel.GetDataAsDictionary();
                        })
                    {ProductDefinition = DataModel.GetProductDefinitionByProductDescriptionKey(keyValuePair.Key)};

                // Dependencies are injected before the child is added to the collection.
                resolveNeeds?.Invoke(generateProductDescriptionDataContainerViewModel);

                ProductDefinitionFilesSelectionViewModels.Add(generateProductDescriptionDataContainerViewModel);
            }

            // Null when the model has no product description keys.
            SelectedDataModelDataContainerViewModel =
                ProductDefinitionFilesSelectionViewModels.FirstOrDefault();

            // Kept in a field as well, because SuspendAsync calls CleanUp on it.
            _parametersViewModel = new ParametersViewModel(DataModel, ParameterWrapperManager);

            // Fixed set of four. A rebuild shows only the ones whose HasItems is true after
            // UpdateItems.
            DataModelSubViewModels = new List<ISubViewModelWithDataModel>
            {
                _parametersViewModel,
                new DynamicParameterCreatorsViewModel(DataModel),
                new MethodsViewModel(DataModel),
                new DiagnosisViewModel(DataModel),
            };

            // Only raises DeleteEvent. Removing the model is left to the event's subscribers.
            DeleteCommand = new RelayCommand(_ => { DeleteEvent?.Invoke(this, EventArgs.Empty); });

            // The command parameter is cast with as, so a parameter that is not an IDataModel
            // reaches MoveDataModel as null.
            MoveToZeroIndexCommand = new RelayCommand(o => DataModelManager?.Invoke()?.MoveDataModel(o as IDataModel, 0));

            MoveToMaxIndexCommand = new RelayCommand(o =>
            {
                var dataModelManager = DataModelManager?.Invoke();
                // Moves the model one past the highest key. For example, keys 0, 1 and 2 give
                // target 3. When the manager or its DataModels is null, maxIndex has no value and
                // nothing moves.
                var maxIndex = dataModelManager?.DataModels?.Max(x => x.Key);

                if (maxIndex.HasValue)
                {
                    dataModelManager.MoveDataModel(o as IDataModel, maxIndex.Value + 1);
                }
            });

            MoveToSelectIndexCommand = new RelayCommand(o =>
            {
                // The window opens preset to the current index, and whatever index it holds after
                // closing is used for the move.
                var window = new SelectionWindow {SelectedIndex = DataModelIndex};

                window.ShowDialog();

                DataModelManager?.Invoke().MoveDataModel(o as IDataModel, window.SelectedIndex);
            });

            // Runs on a thread pool task. It returns without writing when no dialog service is
            // available or the save dialog is not confirmed with OK.
            StoreOnlineValuesCommand = new RelayCommand(_ =>
            {
                Task.Run(async () =>
                {
                    var saveFileDialog = new FileDialog {Multiselect = false};

                    if (HostDialogService?.Invoke() is not { } hostDialogService ||
                        await hostDialogService.ShowSaveFileDialogAsync(saveFileDialog).ConfigureAwait(false) != DialogResult.OK)
                    {
                        return;
                    }

                    // Uses fixed type and version strings for every file this view model stores or
                    // loads.
                    var onlineFileSerializer =
                        new OnlineFilesSerializer(Messenger, "TestType", "TestVersion");

                    var dataModelOnlineData = onlineFileSerializer.CreateData(DataModel);

                    try
                    {
                        File.WriteAllBytes(saveFileDialog.FileName, dataModelOnlineData);
                    }
                    catch (Exception ex)
                    {
                        // The error dialog is started but not awaited.
                        hostDialogService.ShowMessageDialogAsync(ex.Message, "Error", Zallevia.SuiteUI.Contract.Dialog.DialogIcon.Error);
                    }
                });
            });

            // The dialog service is checked before the open dialog is shown. The file must exist
            // and the dialog must return OK before anything is read.
            LoadOnlineValuesCommand = new RelayCommand(o =>
            {
                Task.Run(async () =>
                {
                    if (!(HostDialogService?.Invoke() is { } hostDialogService))
                    {
                        return;
                    }

                    var openFileDialog = new FileDialog {Multiselect = false};

                    var result = await hostDialogService.ShowOpenFileDialogAsync(openFileDialog).ConfigureAwait(false);

                    if (!File.Exists(openFileDialog.FileName) || result != DialogResult.OK)
                    {
                        return;
                    }

                    var onlineFileSerializer =
                        new OnlineFilesSerializer(Messenger, "TestType", "TestVersion");

                    var deserializedObject =
                        onlineFileSerializer.LoadData(File.ReadAllBytes(openFileDialog.FileName));

                    // ApplyData writes the file's values into the model and outputs the addresses
                    // of the parameters it could not apply.
                    onlineFileSerializer.ApplyData(deserializedObject, DataModel,
                        out var addressOfParameterToWriteBackAsArray);

                    // A null or empty address list means every parameter was applied, so no dialog
                    // is shown.
                    if (addressOfParameterToWriteBackAsArray == null ||
                        !addressOfParameterToWriteBackAsArray.Any())
                    {
                        return;
                    }

                    // Builds the message as a heading followed by one address per line.
                    using var stringWriter = new StringWriter();

                    stringWriter.WriteLine("Failed to load parameters with address:");

                    foreach (var line in addressOfParameterToWriteBackAsArray)
                    {
                        stringWriter.WriteLine(line);
                    }

#pragma warning disable CS4014
                    // The warning about a call that is not awaited is suppressed, so the error
                    // dialog is fire and forget.
                    hostDialogService.ShowMessageDialogAsync(stringWriter.ToString(), "Error", Zallevia.SuiteUI.Contract.Dialog.DialogIcon.Error);
#pragma warning restore CS4014
                });
            });

            // Collects (key, container) pairs only from children whose file path is valid and
            // whose full container is not null. All pairs are applied in one call, then each
            // child's ProductDefinition is refreshed from the model.
            MultiLoadCommand = new RelayCommand(_ =>
            {
                var dataToUpdate = ProductDefinitionFilesSelectionViewModels?
                    .Select(x => (x.ProductDefinitionKey,
                        x.ProductDefinitionFilePathIsValid ? x.GetFullDataContainer() : null))
                    .Where(x => x.Item2 != null).ToArray();

                DataModel.SetProductDescriptionDataContainers(dataToUpdate);

                if (ProductDefinitionFilesSelectionViewModels == null)
                {
                    return;
                }

                foreach (var productDefinitionFilesSelectionViewModel in ProductDefinitionFilesSelectionViewModels)
                {
                    var productDefinition =
                        DataModel.GetProductDefinitionByProductDescriptionKey(productDefinitionFilesSelectionViewModel
                            .ProductDefinitionKey);
                    productDefinitionFilesSelectionViewModel.ProductDefinition = productDefinition;
                }
            });

            // sender equals DataModel, so the first rebuild is queued during construction.
            DataModelUpdateMethod(DataModel, null);
        }


        #region IsSuspended

        /// <summary>
        /// Changed only by SuspendAsync and ResumeAsync, and notifies only on a real change.
        /// </summary>
        public bool IsSuspended
        {
            get => _isSuspended;
            private set
            {
                if (value == _isSuspended)
                {
                    return;
                }

                _isSuspended = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region DataModelIndex

        /// <summary>
        /// Gives -1 when no manager accessor has been injected.
        /// </summary>
        public int DataModelIndex => DataModelManager?.Invoke().IndexOf(DataModel) ?? -1;

        #endregion

        #region Messenger

        /// <summary>
        /// The old messenger loses all five handlers before the new one gets them, so swapping
        /// messengers never subscribes twice. Assigning null, as DisposeManaged does, only
        /// unsubscribes.
        /// </summary>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                _messenger?.Deregister<DataMessageArgs<IRoleDefinition>>(
                    DataModelMessageTypeDefines.ActiveRoleChanged,
                    DataModelUpdateMethod);
                _messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                    DataModelUpdateMethod);
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded,
                    DataModelPositionChanged);
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved,
                    DataModelPositionChanged);
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelMoved,
                    DataModelPositionChanged);

                _messenger = value;

                _messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                    DataModelUpdateMethod);
                _messenger?.Register<DataMessageArgs<IRoleDefinition>>(
                    DataModelMessageTypeDefines.ActiveRoleChanged,
                    DataModelUpdateMethod);
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded,
                    DataModelPositionChanged);
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved,
                    DataModelPositionChanged);
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelMoved,
                    DataModelPositionChanged);

                if (ProductDefinitionFilesSelectionViewModels == null)
                {
                    return;
                }

                // Only children of type DataModelProductDefinitionFilesSelectionViewModel receive
                // the new messenger.
                foreach (var viewModel in ProductDefinitionFilesSelectionViewModels)
                {
                    if (viewModel is DataModelProductDefinitionFilesSelectionViewModel productViewModel)
                    {
                        productViewModel.Messenger = value;
                    }
                }
            }
        }

        #endregion

        #region private members

        /// <summary>
        /// Ignores messages about other models. Adding, removing or moving this model can change
        /// its position, so only DataModelIndex is re-announced.
        /// </summary>
        private void DataModelPositionChanged(object arg1, DataMessageArgs<IDataModel> arg2)
        {
            if (arg2?.Data != DataModel)
            {
                return;
            }

            OnPropertyChanged("DataModelIndex");
        }

        #endregion

        #region SubViewModels

        /// <summary>
        /// Replaced as a whole collection on each rebuild, and set to null by SuspendAsync.
        /// </summary>
        public ObservableCollection<ISubViewModel> SubViewModels
        {
            get => _subViewModels;
            private set
            {
                if (Equals(value, _subViewModels))
                {
                    return;
                }

                _subViewModels = value;
                OnPropertyChanged();
            }
        }

        #endregion

        /// <summary>
        /// The four fixed sub view models created in the constructor.
        /// </summary>
        private List<ISubViewModelWithDataModel> DataModelSubViewModels { get; }

        #region UiUpdateTimeText

        /// <summary>
        /// Elapsed milliseconds of the last rebuild as text. It is null while a rebuild is pending.
        /// </summary>
        public string UiUpdateTimeText
        {
            get => _uiUpdateTimeText;
            private set
            {
                if (value == _uiUpdateTimeText)
                {
                    return;
                }

                _uiUpdateTimeText = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Loading

        /// <summary>
        /// Bound by the view to show that a rebuild is in progress.
        /// </summary>
        public bool Loading
        {
            get => _loading;
            private set
            {
                if (value == _loading)
                {
                    return;
                }

                _loading = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region SelectedRole

        /// <summary>
        /// Reads straight from the model. Setting null only re-announces the property so the
        /// binding shows the model's actual role again. A non-null value is written to the model
        /// unless a list replacement is running, and no change is raised here.
        /// </summary>
        public IRoleDefinition SelectedRole
        {
            get => DataModel?.RoleDefinition;
            set
            {
                if (value is null)
                {
                    OnPropertyChanged();
                    return;
                }

                if (DataModel != null && !_updatingRoles)
                {
                    DataModel.RoleDefinition = value;
                }
            }
        }

        #endregion

        #region Roles

        /// <summary>
        /// A new collection is created on each rebuild by UpdateToUi.
        /// </summary>
        public ObservableCollection<IRoleDefinition> Roles
        {
            get => _roles;
            private set
            {
                if (Equals(value, _roles))
                {
                    return;
                }

                _roles = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region DataModel

        public IDataModel DataModel { get; private set; }

        #endregion

        #region ProductVariants

        /// <summary>
        /// The setter raises a change even when given the same instance.
        /// </summary>
        public ObservableCollection<IVariantDefinition> VariantDefinitions
        {
            get => _variantDefinitions;
            private set
            {
                _variantDefinitions = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Follows the same rules as SelectedRole, guarded by _updatingVariants.
        /// </summary>
        public IVariantDefinition SelectedVariantDefinition
        {
            get => DataModel?.VariantDefinition;
            set
            {
                if (value is null)
                {
                    OnPropertyChanged();
                    return;
                }

                if (DataModel != null && !_updatingVariants)
                {
                    DataModel.VariantDefinition = value;
                }
            }
        }

        #endregion

        #region DataModelId

        /// <summary>
        /// Null when DataModel is null. A model that does not implement IHaveDataModelId makes the
        /// cast throw.
        /// </summary>
        public Guid? DataModelId => ((IHaveDataModelId)DataModel)?.DataModelId;

        #endregion

        #region DeleteCommand

        public RelayCommand DeleteCommand { get; }

        #endregion

        #region SelectedSubViewModel

        /// <summary>
        /// No equality check is done, so every assignment notifies.
        /// </summary>
        public ISubViewModel SelectedSubViewModel
        {
            get => _selectedSubViewModel;
            set
            {
                _selectedSubViewModel = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region SelectedDataModelDataContainerViewModel


        /// <summary>
        /// Holds one of the file-selection children, set to the first one by the constructor.
        /// </summary>
        public ProductDefinitionFilesSelectionViewModel SelectedDataModelDataContainerViewModel
        {
            get => _selectedProductDefinitionFilesSelectionViewModel;
            set
            {
                if (Equals(value, _selectedProductDefinitionFilesSelectionViewModel))
                {
                    return;
                }

                _selectedProductDefinitionFilesSelectionViewModel = value;
                OnPropertyChanged();
            }
        }

        #endregion

        /// <summary>
        /// All three move commands take the IDataModel to move as their command parameter.
        /// </summary>
        public RelayCommand MoveToZeroIndexCommand { get; }
        public RelayCommand MoveToSelectIndexCommand { get; }
        public RelayCommand MoveToMaxIndexCommand { get; }

        #endregion

        /// <summary>
        /// Detaches the messenger first so that no further message queues a rebuild. It then
        /// disposes the children and clears the model reference.
        /// </summary>
        protected override void DisposeManaged()
        {
            Messenger = null;

            foreach (var productDefinitionFilesSelectionViewModel in ProductDefinitionFilesSelectionViewModels)
            {
                productDefinitionFilesSelectionViewModel?.Dispose();
            }

            SelectedDataModelDataContainerViewModel = null;
            DataModel = null;

            DeleteCommand?.Dispose();
        }

        public event EventHandler DeleteEvent;

        #region private members

        /// <summary>
        /// Runs only for messages whose sender is this view model's DataModel. It resets the time
        /// text and sets Loading right away, then appends the actual rebuild to _runnerTask.
        /// </summary>
        private void DataModelUpdateMethod(object sender, IMessageArgs args)
        {
            if (sender != DataModel)
            {
                return;
            }

            UiUpdateTimeText = null;
            Loading = true;

            // Serializes reading and replacing _runnerTask. Calls from the constructor, messenger
            // callbacks and ResumeAsync's task can overlap, and this keeps them chained in order.
            lock (this)
            {
                // ContinueWith runs regardless of whether the previous rebuild faulted, so one
                // failure does not block later rebuilds.
                _runnerTask = _runnerTask.ContinueWith(c =>
                {
                    // Refreshes each child's definition first, because a load message can mean the
                    // model's definitions have changed.
                    foreach (var productDefinitionFilesSelection in ProductDefinitionFilesSelectionViewModels)
                    {
                        if (productDefinitionFilesSelection != null)
                        {
                            productDefinitionFilesSelection.ProductDefinition =
                                DataModel?.GetProductDefinitionByProductDescriptionKey(productDefinitionFilesSelection
                                    .ProductDefinitionKey);
                        }
                    }

                    var stopwatch = new Stopwatch();
                    stopwatch.Start();

                    // The factory receives the highest priority definition id, the model's
                    // property definitions and the current variant, so a variant change yields
                    // different generated tabs.
                    var targetDataModelId = DataModel?.HighestPriorityDefinitionId;

                    var subViewModels =
                        _subViewModelsFactory.Create(targetDataModelId, DataModel?.ProductDefinition?.ProductPropertyDefinitions,
                            SelectedVariantDefinition);

                    // Roles and variants are refreshed before the sub view models update their
                    // items.
                    UpdateToUi();

                    DataModelSubViewModels.ForEach(x => x.UpdateItems());

                    // Fixed sub view models come first, then generated ones. For example, if only
                    // parameters and methods have items and the factory returns three,
                    // SubViewModels holds five with parameters first.
                    var viewModels = new List<ISubViewModel>(DataModelSubViewModels.Where(x => x.HasItems));

                    if (subViewModels != null)
                    {
                        viewModels.AddRange(subViewModels);
                    }

                    SubViewModels = new ObservableCollection<ISubViewModel>(viewModels);

                    SelectedSubViewModel = SubViewModels?.FirstOrDefault();

                    // The timed span covers factory creation through tab selection, not the child
                    // definition refresh above.
                    stopwatch.Stop();

                    UiUpdateTimeText = $"{stopwatch.ElapsedMilliseconds}";
                    Loading = false;
                    // Re-announces every property once the rebuild has finished.
                    OnPropertyChanged(string.Empty);
                });
            }
        }

        /// <summary>
        /// Swaps in fresh role and variant lists, using empty lists when the model returns null.
        /// The guard flags stop selections that bindings push back during the swap from being
        /// written to the model.
        /// </summary>
        private void UpdateToUi()
        {
            lock (this)
            {
                _updatingRoles = true;
                Roles = new ObservableCollection<IRoleDefinition>(DataModel?.GetRoleDefinitions() ??
                                                                  Array.Empty<IRoleDefinition>());
                _updatingRoles = false;
                _updatingVariants = true;
                VariantDefinitions = new ObservableCollection<IVariantDefinition>(
                    DataModel?.GetVariantDefinitions() ?? Array.Empty<IVariantDefinition>());
                _updatingVariants = false;
            }

            // Raised after the lists are replaced, so the UI re-selects the model's current role
            // and variant from the new lists.
            OnPropertyChanged(nameof(SelectedRole));
            OnPropertyChanged(nameof(SelectedVariantDefinition));
        }

        #endregion

        #region INeedDataModelManager

        /// <summary>
        /// Called at each use, so the current manager is resolved lazily.
        /// </summary>
        public Func<IDataModelManager> DataModelManager { get; set; }

        #endregion

        /// <summary>
        /// The returned task completes once the rebuild is queued, not when it finishes.
        /// </summary>
        public Task ResumeAsync()
        {
            IsSuspended = false;

            return Task.Run(() => { DataModelUpdateMethod(DataModel, null); });
        }

        /// <summary>
        /// Drops the tabs and cleans up the parameters view model. It returns the current chain so
        /// the caller can await any rebuild already queued.
        /// </summary>
        public Task SuspendAsync()
        {
            IsSuspended = true;
            SubViewModels = null;
            _parametersViewModel?.CleanUp();

            return _runnerTask;
        }

        #region IInitializeObject

        /// <summary>
        /// Re-announces DataModelIndex so bindings read it again once initialization has run.
        /// </summary>
        public void Initialize()
        {
            IsInitialized = true;
            OnPropertyChanged("DataModelIndex");
        }

        public bool IsInitialized { get; private set; }

        #endregion

        #region StoreOnlineValuesCommand

        public RelayCommand StoreOnlineValuesCommand { get; }

        #endregion

        #region LoadOnlineValuesCommand

        public RelayCommand LoadOnlineValuesCommand { get; }

        #endregion

        /// <summary>
        /// When this accessor is null or returns null, the store and load commands return without
        /// showing a dialog.
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        /// <summary>
        /// Passed only to the ParametersViewModel created in the constructor.
        /// </summary>
        private IParameterWrapperManager ParameterWrapperManager { get; }

        public RelayCommand MultiLoadCommand { get; }

        /// <summary>
        /// The same instance as the first entry in DataModelSubViewModels.
        /// </summary>
        private readonly ParametersViewModel _parametersViewModel;
        private bool _isSuspended;
    }
}
