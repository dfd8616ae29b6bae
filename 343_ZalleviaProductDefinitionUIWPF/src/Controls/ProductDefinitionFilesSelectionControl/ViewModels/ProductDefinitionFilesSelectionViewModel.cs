/*
 * Holds the state behind a product definition file selection view: a main file path, extra files
 * with their own meta info, and the result of loading. Commands open file dialogs to fill the path
 * and the extra file list, and the load command combines them through GetFullDataContainer into
 * one DataContainerFile tree before handing it, with the product definition key, to the injected
 * load function. The returned load time and definition are stored; properties derived from the
 * definition's meta infos are recomputed on each read and announced when the definition changes.
 * Unloading goes through the injected unload function and clears the state only when that function
 * reports success.
 */
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.ViewModels
{
    public class ProductDefinitionFilesSelectionViewModel : ViewModelBase
    {
        #region Fields

        private long? _loadTime;
        private IReadOnlyDictionary<string, string> _metaInfoDictionary;
        private IProductDefinition _productDefinition;
        private string _productDefinitionFilePath;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The key is passed unchanged to both the load and the unload function, so this view model
        /// always acts on the same entry; the dialog function receives a meta info dictionary and
        /// returns the edited one.
        /// </summary>
        public ProductDefinitionFilesSelectionViewModel(
            string productDefinitionKey,
            Func<string, DataContainer, (long, IProductDefinition)> loadFunction,
            Func<string, bool> unloadFunction,
            Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>> showEditMetaInfoDictionaryDialog)
        {
            ProductDefinitionKey = productDefinitionKey;

            ProductDefinitionOpenCommand = new RelayCommand(
                e =>
                    {
                        var openFileDialog = new OpenFileDialog
                        {
                            ShowReadOnly = true,
                            Multiselect = false
                        };

                        openFileDialog.ShowDialog();
                        // The file name is assigned however the dialog was closed;
                        // ProductDefinitionFilePathIsValid then reports whether that path exists
                        // on disk.
                        ProductDefinitionFilePath = openFileDialog.FileName;
                    });

            ProductDefinitionAddAdditionalFilesCommand = new RelayCommand(
                e =>
                    {
                        var openFileDialog = new OpenFileDialog
                        {
                            ShowReadOnly = true,
                            Multiselect = true
                        };

                        openFileDialog.ShowDialog();

                        foreach (string fileName in openFileDialog.FileNames)
                        {
                            // Each chosen file gets a remove callback that disposes its view model
                            // and takes it out of the list, and an edit callback forwarded to the
                            // injected dialog function, which yields null when no function was
                            // given.
                            AdditionalFilePaths.Add(new FilePathViewModel(fileName, filePathViewModel =>
                                                                                    {
                                                                                        filePathViewModel.Dispose();
                                                                                        AdditionalFilePaths.Remove(filePathViewModel);
                                                                                    }, dictionary => showEditMetaInfoDictionaryDialog?.Invoke(dictionary)));
                        }
                    });

            ProductDefinitionLoadCommand = new RelayCommand(
                e =>
                    {
                        DataContainer dataContainer = GetFullDataContainer();

                        // GetFullDataContainer has already shown a message and returned null when
                        // the main file is missing, so loading stops here without calling the load
                        // function.
                        if (dataContainer == null)
                        {
                            return;
                        }

                        try
                        {
                            (long loadTime, IProductDefinition productDefinition) = loadFunction(productDefinitionKey, dataContainer);

                            LoadTime = loadTime;
                            ProductDefinition = productDefinition;

                            // An empty property name tells bindings that every property may have
                            // changed, which also refreshes values such as
                            // ProductDefinitionFilePathIsValid that are not announced elsewhere.
                            OnPropertyChanged(string.Empty);
                        }
                        catch (Exception exception)
                        {
                            // Any failure in the load function is shown as text built by
                            // GetExceptionPlot and leaves the previous load time and definition
                            // untouched.
                            MessageBox.Show(exception.GetExceptionPlot());
                        }
                    });

            ProductDefinitionUnloadCommand = new RelayCommand(
                e =>
                    {
                        try
                        {
                            // State is cleared only when the unload function returns true; the
                            // full refresh below is raised either way.
                            if (unloadFunction(productDefinitionKey))
                            {
                                LoadTime = null;
                                ProductDefinition = null;
                            }

                            OnPropertyChanged(string.Empty);
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(exception.GetExceptionPlot());
                        }
                    });

            EditMetaInfoDictionaryCommand = new RelayCommand(
                e =>
                    {
                        // The dialog function runs on a thread-pool task, so the command returns
                        // before editing ends; its result replaces the main meta info dictionary,
                        // which becomes null when no dialog function was given.
                        Task.Run(() =>
                                 MetaInfoDictionary = showEditMetaInfoDictionaryDialog?.Invoke(MetaInfoDictionary));
                    });
        }

        /// <summary>
        /// Meta info for the main file; it is private and is read only by GetFullDataContainer and
        /// the edit command.
        /// </summary>
        private IReadOnlyDictionary<string, string> MetaInfoDictionary
        {
            get
            {
                return _metaInfoDictionary;
            }

            set
            {
                _metaInfoDictionary = value;
                OnPropertyChanged(nameof(MetaInfoDictionary));
            }
        }

        #endregion Constructors

        #region Properties

        public ObservableCollection<FilePathViewModel> AdditionalFilePaths { get; } = new ObservableCollection<FilePathViewModel>();
        public string ProductDefinitionKey { get; }
        public RelayCommand ProductDefinitionAddAdditionalFilesCommand { get; }
        public RelayCommand ProductDefinitionOpenCommand { get; }
        public RelayCommand ProductDefinitionLoadCommand { get; }
        public RelayCommand ProductDefinitionUnloadCommand { get; }
        public RelayCommand EditMetaInfoDictionaryCommand { get; }

        public string ProductDefinitionFilePath
        {
            get
            {
                return _productDefinitionFilePath;
            }

            set
            {
                _productDefinitionFilePath = value;
                OnPropertyChanged(nameof(ProductDefinitionFilePath));
                OnPropertyChanged(nameof(ProductDefinitionFilePathIsValid));
            }
        }

        /// <summary>
        /// Checked on every read, so the result follows the file system rather than a value cached
        /// when the path was set.
        /// </summary>
        public bool ProductDefinitionFilePathIsValid => File.Exists(ProductDefinitionFilePath);

        /// <summary>
        /// Only the first data source files entry among the meta infos is used; the result is null
        /// when the definition, its meta infos, that entry or its main file entry is missing.
        /// </summary>
        public string FileSchemaVersion => ProductDefinition?.ProductMetaInfos?.OfType<ProductMetaInfoDataSourceFiles>()
                                                            .FirstOrDefault()?.MetaInfoMainDataSourceFile?.SchemaVersion;

        public string FileVersion => ProductDefinition?.ProductMetaInfos?.OfType<ProductMetaInfoDataSourceFiles>()
                                                       .FirstOrDefault()?.MetaInfoMainDataSourceFile?.FileVersion;

        /// <summary>
        /// StringHelper.CreateNewLineConcatString receives null whenever the definition, its meta
        /// infos or an order codes entry is missing; the same pattern holds for part numbers and
        /// firmware versions.
        /// </summary>
        public string OrderCodes => StringHelper.CreateNewLineConcatString(ProductDefinition?.ProductMetaInfos?.OfType<ProductMetaInfoOrderCodes>().FirstOrDefault()?.OrderCodes);

        public string PartNumbers => StringHelper.CreateNewLineConcatString(ProductDefinition?.ProductMetaInfos?.OfType<ProductMetaInfoPartNumbers>().FirstOrDefault()?.PartNumbers);

        public string FirmwareVersions => StringHelper.CreateNewLineConcatString(ProductDefinition?.ProductMetaInfos?.OfType<ProductMetaInfoFirmwareVersions>().FirstOrDefault()?.FirmwareVersions);

        public ObservableCollection<IDisplayInformation> ProductMetaInfos
        {
            get
            {
                // Each read creates a new collection holding the meta infos that implement
                // IDisplayInformation, or an empty one when there is no definition.
                return new ObservableCollection<IDisplayInformation>(ProductDefinition?.ProductMetaInfos?.OfType<IDisplayInformation>() ?? Array.Empty<IDisplayInformation>().ToList());
            }
        }

        /// <summary>
        /// Always null.
        /// </summary>
        public string FileCulture => null;

        public long? LoadTime
        {
            get
            {
                return _loadTime;
            }

            private set
            {
                _loadTime = value;
                OnPropertyChanged(nameof(LoadTime));
            }
        }

        public IProductDefinition ProductDefinition
        {
            get
            {
                return _productDefinition;
            }

            set
            {
                // Setting the same definition again returns early and raises no notifications.
                if (Equals(value, _productDefinition))
                {
                    return;
                }

                _productDefinition = value;
                OnPropertyChanged(nameof(ProductDefinition));

                // The meta info properties are computed from the definition and have no setters,
                // so they are announced here; LoadTime is set separately by the commands.
                OnPropertyChanged(nameof(FileSchemaVersion));
                OnPropertyChanged(nameof(FileVersion));
                OnPropertyChanged(nameof(OrderCodes));
                OnPropertyChanged(nameof(PartNumbers));
                OnPropertyChanged(nameof(FirmwareVersions));
                OnPropertyChanged(nameof(ProductMetaInfos));
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds the container passed to the load function: the main file at the root, with one
        /// child per additional file. For example, with three additional paths of which one no
        /// longer exists, the result is the main file with two children. Returns null, after
        /// showing a message, when the main file does not exist.
        /// </summary>
        public DataContainer GetFullDataContainer()
        {
            List<DataContainer> additionalLoadDataContainers = new List<DataContainer>();

            foreach (FilePathViewModel filePathViewModel in AdditionalFilePaths)
            {
                string filePath = filePathViewModel?.Path;

                // Null paths and files missing from disk are skipped without any message.
                if (filePath != null && File.Exists(filePath))
                {
                    // An empty meta info dictionary is passed on as null, so each container gets
                    // either real entries or nothing.
                    IReadOnlyDictionary<string, string> extraMetaInfo = filePathViewModel.MetaInfoDictionary?.Any() == true
                                                                            ? filePathViewModel.MetaInfoDictionary
                                                                            : null;

                    // Additional files are leaves in the tree and have no children of their own.
                    additionalLoadDataContainers.Add(new DataContainerFile(filePath, extraMetaInfo, Array.Empty<DataContainer>()));
                }
            }

            // If there is no productDefinitionFilePath then it is not possible to successfully call loadfunction.
            if (!File.Exists(ProductDefinitionFilePath))
            {
                MessageBox.Show("Not supported main file", "Parse error");
                return null;
            }

            // The main file's meta info follows the same rule, with an empty dictionary normalised
            // to null.
            IReadOnlyDictionary<string, string> metaInfo = MetaInfoDictionary?.Any() == true
                ? MetaInfoDictionary
                : null;

            DataContainer dataContainer = new DataContainerFile(ProductDefinitionFilePath, metaInfo, additionalLoadDataContainers.ToArray());

            return dataContainer;
        }

        #endregion Methods
    }
}
