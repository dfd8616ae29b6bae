/*
 * Page view model that lists one DataModelViewModel per data model from the data model manager,
 * keeps one of them selected and active, and can save a plugin-supplied zip of device descriptions
 * to a file the user picks. The list is rebuilt in PostInitialize and whenever data-model-added or
 * data-model-removed messages arrive. Each rebuild suspends the old items, disposes them, resolves
 * needs on the new ones and selects the first. The selection setter hands the page's Messenger to
 * the selected item and resumes it, after suspending the previous selection and detaching its
 * messenger. Subclasses supply the zip bytes and the sub view model factory for each data model.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.UI.WPF.ViewModels;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.ProductDefinition.UI.WPF.SubPages;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK.Threading;
using System.IO;
using System.Linq;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DeviceDescriptionPage;

public abstract class DeviceDescriptionPageViewModel : DataPageViewModelBase, INeedResolveNeedsMethod, INeedDataModelManager, INeedHostDialogService
{
    #region Fields
    private Func<IDataModelManager> _dataModelManager;
    private DataModelViewModel _selectedDataModelViewModel;
    private ObservableCollection<DataModelViewModel> _dataModelViewModels;
    #endregion Fields

    #region Methods

    #region Protected Abstract Methods
    /// <summary>
    /// Gets the <see cref="SubViewModelsFactory"/> that allows direct access to all available subViewModelFactories.
    /// </summary>
    /// <param name="dataModel"> Current <see cref="IDataModel"/></param>
    /// <returns> The  <see cref="SubViewModelsFactory"/></returns>
    protected abstract SubViewModelsFactory GetSubViewModelFactory(IDataModel dataModel);
    #endregion Protected Abstract Methods
    #endregion Methods
    #region Constructor

    public DeviceDescriptionPageViewModel()
    {
        ExtractPluginDeviceDescriptionZipCommand = new RelayCommand(SaveDeviceDescriptionZip);
    }

    #endregion Constructor

    #region Properties

    protected abstract byte[] PluginDeviceDescriptionsZip { get; }

    public abstract bool HasPluginDeviceDescriptionsZip { get; }

    public Action<object> ResolveNeeds { get; set; }

    public RelayCommand ExtractPluginDeviceDescriptionZipCommand { get; }

    public Func<IDataModelManager> DataModelManager
    {
        get => _dataModelManager;
        set => _dataModelManager = value;
    }

    /// <summary>
    /// The <see cref="HostDialogService"/>
    /// </summary>
    public Func<IToolHostDialogService> HostDialogService { get; set; }
    #endregion Properties
    #region Overrides of DataPageViewModelBase

    #region RegisterMessengerMethods

    /// <inheritdoc/>
    protected override void RegisterMessenger(IMessenger messenger)
    {
        base.RegisterMessenger(messenger);
        // Adding or removing a data model rebuilds the whole list through UpdateDataModels, which
        // discards the current selection.
        messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, DataModelAddedMethod);
        messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, DataModelRemovedMethod);

        var dataModels = DataModelViewModels?.ToList();
        // The selected item receives the page's Messenger property. If the registered messenger is
        // null, the loop below then clears the messenger of every item, the selected one included.
        var dataModel = SelectedDataModelViewModel;
        if (dataModel is not null)
        {
            dataModel.Messenger = Messenger;
        }
        if (dataModels is not null && messenger == null)
        {
            foreach (var dataModelViewModel in dataModels)
            {
                dataModelViewModel.Messenger = null;
            }
        }
    }

    private void DataModelRemovedMethod(object arg1, DataMessageArgs<IDataModel> arg2)
    {
        UpdateDataModels();
    }

    private void DataModelAddedMethod(object arg1, DataMessageArgs<IDataModel> arg2)
    {
        UpdateDataModels();
    }

    #endregion RegisterMessengerMethods

    protected override void DeregisterMessenger(IMessenger messenger)
    {
        // Own handlers are removed before the base deregisters, the reverse of registration order.
        messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, DataModelAddedMethod);
        messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, DataModelRemovedMethod);
        base.DeregisterMessenger(messenger);
    }

    protected override void Suspend()
    {
        base.Suspend();
        // All items are suspended, not only the selected one.
        SuspendAllDataModels();
    }

    protected override void Resume()
    {
        base.Resume();
        // Only the selected item is resumed; the others stay suspended from Suspend or from the
        // last rebuild.
        SelectedDataModelViewModel?.ResumeAsync().WaitEx();
    }

    protected override void PostInitialize()
    {
        base.PostInitialize();
        // The list must exist before InitializeDataModels resolves needs on its items.
        UpdateDataModels();
        InitializeDataModels();
    }

    /// <summary>
    /// Returns silently when no zip is offered or its bytes are null. The dialog and the write run
    /// inside Task.Run, and nothing happens if no host dialog service is available. The bytes are
    /// written only after an OK result, and only if the folder of the chosen file name exists;
    /// File.WriteAllBytes overwrites an existing file.
    /// </summary>
    private void SaveDeviceDescriptionZip(object commandParameter)
    {
        if (!HasPluginDeviceDescriptionsZip)
        {
            return;
        }

        if (PluginDeviceDescriptionsZip is null)
        {
            return;
        }

        Task.Run(async () =>
        {
            var hostDialogService = HostDialogService?.Invoke();
            if (hostDialogService is null)
            {
                return;
            }
            var saveFileDialog = new FileDialog
            {
                CheckPathExists = true,
                Multiselect = false,
                Title = "Save"
            };

            if (await hostDialogService.ShowSaveFileDialogAsync(saveFileDialog) is
                Zallevia.SuiteUI.Contract.Dialog.DialogResult.OK)
            {
                if (Directory.Exists(Path.GetDirectoryName(saveFileDialog.FileName ?? string.Empty)))
                {
                    File.WriteAllBytes(saveFileDialog.FileName, PluginDeviceDescriptionsZip);
                }
            }
        });
    }

    #region DataModelViewModels

    public ObservableCollection<DataModelViewModel> DataModelViewModels
    {
        get => _dataModelViewModels;
        private set
        {
            // Going through the selection setter also detaches the old selected item's messenger
            // before the items are disposed; null items are skipped when disposing.
            SelectedDataModelViewModel = null;
            if (_dataModelViewModels is not null)
            {
                foreach (var dataModelViewModel in _dataModelViewModels)
                {
                    dataModelViewModel?.Dispose();
                }
            }

            _dataModelViewModels = value;

            // Needs are resolved on new items only when IsInitialized is true; null items are
            // skipped.
            if (_dataModelViewModels is not null && IsInitialized)
            {
                foreach (var viewModel in _dataModelViewModels)
                {
                    if (viewModel is not null)
                    {
                        ResolveNeeds?.Invoke(viewModel);
                    }
                }
            }
            // Selection always resets to the first item, or null for an empty or null list; the
            // previous selection was suspended above, before its disposal.
            SelectedDataModelViewModel = value?.FirstOrDefault();
        }
    }

    /// <summary>
    /// Private helper
    /// </summary>
    private void UpdateDataModels()
    {
        // Old items are suspended here before the setter disposes them.
        SuspendAllDataModels();

        // Each manager entry's Value becomes one DataModelViewModel with its own sub view model
        // factory from the subclass. If the manager delegate, the manager or its DataModels is
        // null, the list becomes null, which still disposes the old items and clears the
        // selection. An empty DataModels yields an empty collection with no selection.
        DataModelViewModels = DataModelManager?.Invoke()?.DataModels?.Select(
                                                                             x => new DataModelViewModel(
                                                                                                         ResolveNeeds,
                                                                                                         GetSubViewModelFactory(x.Value),
                                                                                                         x.Value,
                                                                                                         ParameterWrapperManager?.Invoke())
                                                                            )?.ToList() is
                                  { } list
                                  ? new ObservableCollection<DataModelViewModel>(list)
                                  : null;
    }

    private void SuspendAllDataModels()
    {
        if (DataModelViewModels is not null)
        {
            foreach (var dataModelViewModel in DataModelViewModels)
            {
                dataModelViewModel.SuspendAsync().WaitEx();
            }
        }
    }

    /// <summary>
    /// Initializes the data models of this viewmodel.
    /// </summary>
    private void InitializeDataModels()
    {
        if (DataModelViewModels is not null)
        {
            foreach (var dataModelViewModel in DataModelViewModels)
            {
                // Needs are resolved for each item in the current list without a null check,
                // unlike the setter, which skips null items.
                ResolveNeeds?.Invoke(dataModelViewModel);
            }
        }
    }
    #endregion DataModelViewModels

    public DataModelViewModel SelectedDataModelViewModel
    {
        get => _selectedDataModelViewModel;
        // There is no equality check: assigning the current item again suspends it and detaches
        // its messenger, then reattaches the messenger and resumes it.
        set
        {
            if (_selectedDataModelViewModel is not null)
            {
                _selectedDataModelViewModel.SuspendAsync().WaitEx();
                _selectedDataModelViewModel.Messenger = null;
            }
            _selectedDataModelViewModel = value;
            if (value is not null)
            {
                value.Messenger = Messenger;
                value.ResumeAsync().WaitEx();
            }
            OnPropertyChanged(nameof(SelectedDataModelViewModel));
        }
    }

    #region Overrides of DisposableBase
    /// <inheritdoc/>
    protected override void DisposeManaged()
    {
        // Assigning null runs the setter, which clears the selection and disposes every item.
        DataModelViewModels = null;
    }

    /// <inheritdoc/>
    protected override void DisposeUnmanaged()
    {
    }
    #endregion Overrides of DisposableBase
    #endregion Overrides of DataPageViewModelBase
}
