/*
 * Extends product-definition file selection with three things: saving the loaded description to
 * disk, opening a viewer window for it, and reporting its state, which it requests through the
 * messenger. Initialize must run before the store command, because it creates the zip handler and
 * meta serializer that the command uses. The serializer captures Messenger when Initialize runs,
 * so Messenger should be set first. The store command does nothing unless HostDialogService yields
 * a service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.ZipContainerHandler;
using Zallevia.Commissioning.DataModel.DataSerialization;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger.Enums;
using Zallevia.Commissioning.DataModel.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Views;
using Zallevia.ProductDefinition.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.ViewModels;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.ViewModels
{
    /// <summary>
    /// DataModelProductDefinitionFilesSelectionViewModel.
    /// </summary>
    public class DataModelProductDefinitionFilesSelectionViewModel : ProductDefinitionFilesSelectionViewModel, INeedHostDialogService, INeedInitialization
    {
        #region Private Fields

        private readonly IDataModel _dataModel;
        private IMessenger _messenger;
        /// <summary>
        /// This stays null until Initialize runs, and Initialize replaces it on every call.
        /// </summary>
        private ZipContainerHandler _zipContainerHandler;
        private MetaFileSerializerV1_0 _metaFileSerializer;

        #endregion Private Fields

        #region Public Constructors

        /// <inheritdoc />
        public DataModelProductDefinitionFilesSelectionViewModel(IDataModel dataModel,
            string productDefinitionKey,
            Func<string, Common.DataContainers.DataContainer, (long maxId, ProductDefinition.Interfaces.IProductDefinition productDefinition)> loadFunction,
            Func<string, bool> unloadFunction,
            Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>> showEditMetaInfoDictionaryDialog)
            : base(productDefinitionKey, loadFunction, unloadFunction, showEditMetaInfoDictionaryDialog)
        {
            _dataModel = dataModel;

            // The command body runs on the thread pool through Task.Run. The task it returns is
            // handed to RelayCommand and not awaited here.
            StoreProductDefinitionCommand = new RelayCommand(_ => Task.Run(async () =>
            {
                // The container is fetched when the command runs, so it reflects whatever
                // description is loaded for the key at that moment.
                var complexDataContainer = dataModel.GetDataContainerByProductDescriptionKey(productDefinitionKey);

                var fileDialog = new SuiteUI.PlugInSide.Dialog.FileDialog
                {
                    CheckPathExists = true,
                    Title = "Save description file",
                    Multiselect = false
                };

                // HostDialogService is a factory. If either the factory or its result is null, the
                // command returns without any message.
                var hostDialogService = HostDialogService?.Invoke();

                if (hostDialogService is null)
                {
                    return;
                }

                if (complexDataContainer is null)
                {
                    // The message dialog is not awaited, so the command returns right after
                    // showing it.
                    hostDialogService.ShowMessageDialogAsync("No description loaded", "Error", SuiteUI.Contract.Dialog.DialogIcon.Error,
                        SuiteUI.PlugInSide.Dialog.DialogButtons.Ok);
                    return;
                }

                var result = await hostDialogService.ShowSaveFileDialogAsync(fileDialog);

                if (result == SuiteUI.Contract.Dialog.DialogResult.OK)
                {
                    try
                    {
                    // Both path calls can return null and are coalesced to empty. With an empty
                    // directory, Path.Combine("", "a.meta") gives "a.meta", so files land relative
                    // to the current directory.
                    var filename = System.IO.Path.GetFileName(fileDialog.FileName) ?? string.Empty;
                    var dir = System.IO.Path.GetDirectoryName(fileDialog.FileName) ?? string.Empty;

                    var container = new DataContainerCompositor(complexDataContainer, filename);
                    // The description is flattened into a list of named files, with the extension
                    // methods below naming the sub-zip and meta-info files.
                    var listOfFiles = DataModelSerializationHelper.FlattenDataContainers(_zipContainerHandler, _metaFileSerializer, container, GetSubFileZipExtension(), GetMetaInfoFileExtension());

                    foreach (var file in listOfFiles)
                    {
                        // Each file is written beside the chosen file, and WriteAllBytes
                        // overwrites any existing file with the same name. If one write throws,
                        // the files already written stay on disk and the error is shown.
                        System.IO.File.WriteAllBytes(System.IO.Path.Combine(dir, file.Name), file.GetContent());
                    }
                    }
                    catch (Exception ex)
                    {
                        hostDialogService.ShowMessageDialogAsync(ex.Message, "Error", SuiteUI.Contract.Dialog.DialogIcon.Error,
                            SuiteUI.PlugInSide.Dialog.DialogButtons.Ok);
                    }
                }
            }));

            ShowIoddViewerCommand = new RelayCommand(_ => Task.Run(() =>
            {
                // Viewer requires UI thread --> queued to UI thread
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    // The container is read when the click runs on the UI thread, and may be null
                    // if nothing is loaded for the key.
                    var viewModel = new ProductDescriptionViewModel(dataModel.GetDataContainerByProductDescriptionKey(productDefinitionKey));

                    var window = new ProductDescriptionView()
                    {
                        DataContext = viewModel
                    };

                    window.Show();
                });

            }));
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// ShowIoddViewerCommand.
        /// </summary>
        public RelayCommand ShowIoddViewerCommand { get; }

        /// <inheritdoc />
        protected virtual string GetSubFileZipExtension() => "subzip";

        /// <inheritdoc />
        protected virtual string GetMetaInfoFileExtension() => "meta";

        /// <inheritdoc />
        protected override void HandlePropertyChanges(string propertyName)
        {
            // Every other property change also raises a change for ProductDefinitionFileState, so
            // bindings re-query it. The state's own notification is excluded so it does not raise
            // itself again.
            base.HandlePropertyChanges(propertyName);
            if (propertyName != nameof(ProductDefinitionFileState))
            {
                OnPropertyChanged(nameof(ProductDefinitionFileState));
            }
        }

        /// <summary>
        /// ProductDefinitionFileState.
        /// </summary>
        public DataDescriptionState ProductDefinitionFileState
        {
            get
            {
                IEnumerable<(string ProductDefinitionKey, DataDescriptionState DescriptionState)> dataDescriptionState = null;

                // dataDescriptionState is read only after SendRequest returns, so only a callback
                // run during that call is seen. With a null Messenger the state stays null.
                Messenger?.SendRequest<IReadOnlyDictionary<Guid, IEnumerable<(string ProductDefinitionKey, DataDescriptionState DescriptionState)>>>
                    (DataModelMessageTypeDefines.ProductDefinitionStateRequest, _dataModel,
                        new RequestMessageArgs<IReadOnlyDictionary<Guid, IEnumerable<(string ProductDefinitionKey, DataDescriptionState DescriptionState)>>>
                            (productDescriptionStateDictionary => productDescriptionStateDictionary
                                .TryGetValue(_dataModel.DataModelId, out dataDescriptionState)));

                // A null result or no matching key gives the default state. With no match,
                // SingleOrDefault returns a default tuple, whose DescriptionState is default. More
                // than one entry with the same key makes SingleOrDefault throw.
                return dataDescriptionState?.SingleOrDefault(x => x.ProductDefinitionKey == ProductDefinitionKey).DescriptionState ?? default;
            }
        }

        /// <summary>
        /// Messenger.
        /// </summary>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // The change is raised on every set, even when the value is unchanged. An
                // already-created serializer keeps the earlier messenger.
                _messenger = value;
                OnPropertyChanged(nameof(Messenger));
            }
        }

        /// <summary>
        /// StoreProductDefinitionCommand.
        /// </summary>
        public RelayCommand StoreProductDefinitionCommand { get; }

        /// <inheritdoc />
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        /// <inheritdoc />
        public void Initialize()
        {
            _zipContainerHandler = new ZipContainerHandler();
            // The serializer takes Messenger as it stands now, so Messenger should be assigned
            // before this call.
            _metaFileSerializer = new MetaFileSerializerV1_0(Messenger);
            IsInitialized = true;
        }

        /// <inheritdoc />
        public bool IsInitialized { get; private set; }
        #endregion Public Properties
    }
}
