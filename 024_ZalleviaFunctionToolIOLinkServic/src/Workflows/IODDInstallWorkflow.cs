/*
 * Installs an IODD device description into the repository. A load workflow parses the file first;
 * its result is checked against an optionally selected device and against local descriptions that
 * are already installed. If it passes, the description gets a path, catalog items and details, and
 * the referenced image files are collected. Those files are copied with the IODD into a
 * per-version folder under the repository root while the repository's file system mutex is held.
 * Finally the device is added to the repository and handed to the device installer, with progress
 * reported from 0 to 100 under one title.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData.Contract;
using Zallevia.FunctionTool.IOLinkServices.Helpers;
using Zallevia.FunctionTool.IOLinkServices.Properties;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ComponentData.Contract.Device;
using System.Text.RegularExpressions;

namespace Zallevia.FunctionTool.IOLinkServices.Workflows
{
    public class IODDInstallWorkflow : IOLinkWorkflow
    {
        #region IconMarkup

        /// <summary>
        /// Key under which the generic product's icon markup is stored in Repository.Strings; every
        /// created product sets its IconMarkup to "ref#" plus this key instead of holding the
        /// markup itself.
        /// </summary>
        private static readonly Guid GenericIconMarkupId =
            new Guid("{C339A6D3-E38D-42D7-A80D-C46FAD953FDB}");

        #endregion

        #region GenericIOLink Tool

        /// <summary>
        /// Tool guid written into every catalog item built by CreateCatalogItems.
        /// </summary>
        private static readonly Guid GenericIOLinkTooGuid = IOLink.Shared.ToolInformation.DeviceToolGuid;

        #endregion

        /// <summary>
        /// The IODD being installed; its Name is used in the progress title and as the last segment
        /// of the install path.
        /// </summary>
        private readonly IFileInfo _ioddFile;
        /// <summary>
        /// When not the default value, the loaded IODD must match this device or the user must
        /// confirm the mismatch.
        /// </summary>
        private readonly DeviceIdentification _selectedDevice;
        private readonly IDirectoryInfo _rootDirectory;
        /// <summary>
        /// When true, the folder deletion and file copy are skipped, but the device is still added
        /// to the repository and passed to the installer.
        /// </summary>
        private readonly bool _skipCopy;
        /// <summary>
        /// Forwarded to the load workflow, and here it hides the "already installed" warning; the
        /// workflow still returns false in that case.
        /// </summary>
        private readonly bool _suppressUserInteraction;
        /// <summary>
        /// Forwarded unchanged to the load workflow.
        /// </summary>
        protected readonly bool _batchInstall;

        /// <summary>
        /// Variant without a selected device: it chains with the default identification, so the
        /// compatibility check in MainExecuteAsync never runs, and the three flags are assigned
        /// afterwards from this constructor's own arguments.
        /// </summary>
        public IODDInstallWorkflow(
            IOLinkDeviceRepository repository,
            IFileInfo ioddFile,
            IAsyncProgress<DeviceProgress> progress,
            bool batchInstall = false,
            bool skipCopy = false,
            bool suppressUserInteraction = false)
            : this(repository, ioddFile, default(DeviceIdentification), progress, false, false, false)
        {
            _batchInstall = batchInstall;
            _skipCopy = skipCopy;
            _suppressUserInteraction = suppressUserInteraction;
        }

        /// <summary>
        /// The repository's root directory is captured here and is the base for the target folder
        /// created during the copy.
        /// </summary>
        public IODDInstallWorkflow(
            IOLinkDeviceRepository repository,
            IFileInfo ioddFile,
            DeviceIdentification selectedDevice,
            IAsyncProgress<DeviceProgress> progress,
            bool batchInstall = false,
            bool skipCopy = false,
            bool suppressUserInteraction = false)
            : base(repository, progress)
        {
            _ioddFile = ioddFile;
            _selectedDevice = selectedDevice;
            _rootDirectory = repository.RootDirectory;
            _skipCopy = skipCopy;
            _suppressUserInteraction = suppressUserInteraction;
            _batchInstall = batchInstall;
        }

        /// <summary>
        /// Set only after the compatibility and duplicate checks pass; it stays unset when
        /// MainExecuteAsync returns false before that point.
        /// </summary>
        public IOLinkDeviceDescription InstalledDevice { get; private set; }

        /// <summary>
        /// Each invalid character is turned into a one-character string so that
        /// string.Replace(string, string) can substitute a replacement of any length, including an
        /// empty one that simply drops the character.
        /// </summary>
        public string GetValidFileName(string filename, string replacement)
        {
            string[] invalidChars =
                Path.GetInvalidFileNameChars().Select(i => new string((char)i, 1)).ToArray();
            var result = filename;
            foreach (var c in invalidChars)
            {
                result = result.Replace(c, replacement);
            }

            return result;
        }

        /// <summary>
        /// Returns false when loading fails, when the user cancels the incompatibility warning, or
        /// when an equal local description already exists; copy failures are rethrown instead.
        /// </summary>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            var title = string.Format(Resources.IOL_InstallIodd, _ioddFile.Name);
            await ReportProgress(title, 0);
            // The load workflow shares this workflow's message and progress handlers. Its results
            // (identification, parsed device, source directory, file list and identity) drive
            // every later step.
            var loadWf = new LoadIODDWorkflow(Repository, _ioddFile, Progress, _batchInstall, _suppressUserInteraction);
            loadWf.SetMessageHandler(MessageHandler);
            loadWf.SetProgressHandler(ProgressHandler);
            if (!await loadWf.ExecuteAsync(ct))
                return false;
            var deviceIdentification = loadWf.DeviceIdentification;
            var ioDevice = loadWf.IoDevice;
            var sourceDir = loadWf.SourceDir;
            var sourceFiles = loadWf.SourceFiles;
            var identity = loadWf.Identity;
            // The loaded IODD matches when the types are equal and the selected Id begins with the
            // loaded Id; for example, a selected Id "0012_00000345_ABC" matches a loaded Id
            // "0012_00000345".
            if (_selectedDevice != default(DeviceIdentification))
            {
                string id = _selectedDevice.Id ?? string.Empty;
                if (_selectedDevice.Type != deviceIdentification.Type ||
                    !id.StartsWith(deviceIdentification.Id))
                {
                    var vendorName = loadWf.LoadedDevice.Vendor.GetUIValue();
                    var familyName = loadWf.LoadedDevice.Family.GetUIValue();
                    var deviceName = loadWf.LoadedDevice.Name.GetUIValue();
                    var messageValue = string.Format(Regex.Unescape(Resources.IOL_IncompatibleIODDMessage), vendorName, familyName, deviceName);

                    // Progress is suspended while the warning is open and resumed only when the
                    // user chooses OK.
                    await Progress.SupendAsync();
                    if (await MessageHandler.ShowMessageAsync(
                        messageValue,
                        Resources.IOL_IncompatibleIODD,
                        SeverityLevel.Warning,
                        MessageOptions.OkCancel) ==
                        MessageOption.Cancel)
                        return false;
                    await Progress.ResumeAsync();
                }
            }

            // The repository file is synced before every node in the tree, flattened through
            // Children, is searched for a local description with an equal identification.
            Repository.SyncRepositoryFile();
            foreach (var node in Repository.Nodes.Flatten(n => n.Children).Cast<IOLinkNode>())
            {
                foreach (var deviceDescription in node.DeviceDescriptions.Cast<IOLinkDeviceDescription>())
                {
                    if (deviceDescription.DeviceIdentification == deviceIdentification &&
                        deviceDescription.IsLocal)
                    {
                        // Progress is suspended whether or not the warning is shown.
                        await Progress.SupendAsync();
                        var message = string.Format(
                            Resources.IOL_DeviceAlreadyInstalled,
                            node.Name.GetUIValue(),
                            deviceDescription.DeviceIdentification.Version);
                        if(!_suppressUserInteraction)
                        {
                            await MessageHandler.ShowMessageAsync(
                                null,
                                message,
                                SeverityLevel.Warning);
                        }
                        return false;
                    }
                }
            }

            InstalledDevice = loadWf.LoadedDevice;
            // The path has the form Id/Version/FileName ('/' so that the folder is found on every platform), with characters that are invalid in file
            // names replaced by "_" in the version, e.g. version "1.0/2" becomes "1.0_2".
            InstalledDevice.Path =
                $"{InstalledDevice.DeviceIdentification.Id}/{GetValidFileName(InstalledDevice.DeviceIdentification.Version, "_")}/{_ioddFile.Name}";
            // One catalog item is built for each device variant in the IODD.
            InstalledDevice.CatalogItems = CreateCatalogItems(ioDevice, InstalledDevice);
            // The details the repository shows: the IODD file, the device's identification and IO-Link revision, and the
            // products it describes.
            var texts = ioDevice.ExternalTextCollection?.PrimaryLanguage?.Text;
            // Looks up a text by id in the primary language collection and trims it; the result is
            // null when the collection, the reference or the entry is missing.
            string Text(TextRefT textRef) => texts?.FirstOrDefault(t => t.Id == textRef?.TextId)?.Value?.Trim();
            new Zallevia.Cloud.Interfaces.DeviceDescription
            {
                DeviceDescriptionFileNameWithoutExtension = Path.GetFileNameWithoutExtension(_ioddFile.Name),
                VendorId = identity.VendorId,
                DeviceId = (int)identity.DeviceId,
                Revision = ioDevice.ProfileHeader?.ProfileRevision == ProfileHeaderTProfileRevision.Item10 ? "1.0" : "1.1",
                ReleaseDate = ioDevice.DocumentInfo.ReleaseDate
            }.RefreshDetails(InstalledDevice, identity.DeviceVariantCollection?.DeviceVariant?.Select(v => new Zallevia.Cloud.Interfaces.ProductVariantDto
            {
                ProductName = Text(v.Name), ProductId = v.ProductId, ProductDescription = Text(v.Description) ?? string.Empty
            }).ToList());

            #region Add Files for copying

            // Logos, icons, symbols and connection symbols are appended to the load workflow's
            // file list, which therefore decides what the copy loop writes.
            AddFile(identity.VendorLogo?.Name, sourceDir, sourceFiles);
            var deviceVariants = identity.DeviceVariantCollection?.DeviceVariant;
            if (deviceVariants != null)
                foreach (var variant in deviceVariants)
                {
                    AddFile(variant.DeviceIcon, sourceDir, sourceFiles);
                    AddFile(variant.DeviceSymbol, sourceDir, sourceFiles);
                }

            var connections = ioDevice.CommNetworkProfile?.TransportLayers?.PhysicalLayer?.Connection;
            if (connections != null)
                foreach (var connectionSymbol in connections.Select(connection => connection.ConnectionSymbol))
                    AddFile(connectionSymbol, sourceDir, sourceFiles);

            #endregion

            #region Copy Files

            // Stays null when copying is skipped.
            IDirectoryInfo targetDir = null;
            if (!_skipCopy)
            {
                bool mutexAcquired = false;
                try
                {
                    // The mutex guards the whole delete-and-copy sequence. The flag makes the
                    // finally block release it only after WaitAsync has succeeded, so a cancelled
                    // wait releases nothing.
                    await Repository.FileSystemMutex.WaitAsync(ct);
                    mutexAcquired = true;
                    // For a path "Id/Version/File.xml" this yields "Id/Version", the per-version
                    // folder.
                    var dirPath = Path.GetDirectoryName(InstalledDevice.Path);
                    try
                    {
                        // GetDirectory may throw for a folder that does not exist; targetDir then
                        // stays null and nothing is deleted.
                        targetDir = _rootDirectory.GetDirectory(dirPath);
                    }
                    catch
                    {
                        // ignored because there is no directory that needs to be deleted
                    }

                    // Any existing version folder is removed recursively and recreated, so the
                    // copy always starts from an empty folder.
                    targetDir?.Delete(true);
                    targetDir = _rootDirectory.CreateSubDirectory(dirPath);
                    for (var i = 0; i < sourceFiles.Count; i++)
                    {
                        var name = sourceFiles[i].Item1;
                        var sourceFile = sourceFiles[i].Item2;
                        var targetFile = targetDir.CreateFile(name);
                        using (var source = sourceFile.OpenRead())
                        using (var target = targetFile.OpenWrite(false))
                            await Task.Run(() => source.CopyTo(target), ct);
                        // Integer percentage of files copied, for example 4 files give 25, 50, 75
                        // and 100; the report is not awaited.
                        ReportProgress(title, (i + 1) * 100 / sourceFiles.Count);
                    }
                }
                catch
                {
                    try
                    {
                        // On failure only the version folder is removed, and the exception is
                        // rethrown to the caller.
                        var targetDirPath = _rootDirectory.GetDirectory(Path.GetDirectoryName(InstalledDevice.Path));
                        targetDirPath?.Delete(true);
                    }
                    catch
                    {
                        // ignored - because there is anyway going to be an exception on outer layer
                    }

                    // Progress is pushed to 100 before the exception propagates, so the title
                    // shows completion even on failure.
                    ReportProgress(title, 100);
                    throw;
                }
                finally
                {
                    if (mutexAcquired)
                    {
                        Repository.FileSystemMutex.Release();
                    }
                }
            }

            #endregion

            // The flag filled by AddDevice is not read afterwards.
            var added = false;
            Repository.AddDevice(InstalledDevice, ref added);
            // The installer is called only after the device is in the repository, and after the
            // copy unless copying is skipped.
            await Repository.CodesysDeviceInstaller.InstallIoddAsync(InstalledDevice, ct, 3000);
            ReportProgress(title, 100);
            return true;
        }

        /// <summary>
        /// Reports 100 again under the same title before running the base post-processing.
        /// </summary>
        protected override Task<bool> PostExecuteAsync(CancellationToken ct)
        {
            var title = string.Format(Resources.IOL_InstallIodd, _ioddFile.Name);
            ReportProgress(title, 100);
            return base.PostExecuteAsync(ct);
        }

        /// <summary>
        /// A name is added only if it is not blank, is not already listed (compared
        /// case-insensitively), and matches exactly one file in the directory; zero or several
        /// matches leave the list unchanged. The stored name is the found file's own name.
        /// </summary>
        private void AddFile(string fileName, IDirectoryInfo directory, List<(string, IFileInfo)> files)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                return;
            if (files.Select(f => f.Item1).Contains(fileName, StringComparer.OrdinalIgnoreCase))
                return;
            var found = directory.GetFiles(fileName).ToArray();
            if (found.Length != 1)
                return;
            var file = found[0];
            files.Add((file.Name, file));
        }

        /// <summary>
        /// For each device variant this builds a new product, an engineering component and a
        /// catalog item with fresh guids, linked both ways through MainEngineeringComponent and
        /// MainRuntimeComponent.
        /// </summary>
        private CatalogItemData2[] CreateCatalogItems(IODevice ioDevice, IOLinkDeviceDescription dd)
        {
            var genericProd = MappingHelper.GenericIOLinkProduct;
            var resultSet = new List<CatalogItemData2>();
            foreach (var deviceVariant in ioDevice.ProfileBody.DeviceIdentity.DeviceVariantCollection.DeviceVariant)
            {
                var prod = new EngineeringProductData(Guid.NewGuid());
                var comp = new EngineeringComponentData(Guid.NewGuid()) { Product = prod };
                // Null when the description has no order-code delegate.
                var orderCode = dd.GetOrderCode?.Invoke(deviceVariant);
                var partNumber = deviceVariant.ProductId.Trim();
                var entry = new CatalogItemData2(Guid.NewGuid())
                {
                    ToolGuid = GenericIOLinkTooGuid,
                    MainEngineeringComponent = comp,
                    Vendor = dd.Vendor,
                    OrderCode = orderCode,
                    PartNumber = partNumber
                };
                comp.MainRuntimeComponent = entry;

                // Vendor, order code and part number are duplicated on the product so it carries
                // them independently of the catalog item.
                prod.Vendor = dd.Vendor.Text;
                prod.OrderCode = orderCode;
                prod.PartNumber = partNumber;
                prod.IconMarkup = $"ref#{GenericIconMarkupId}";

                var features = ioDevice.ProfileBody.DeviceFunction.Features;
                prod.ParameterSet = new ParameterSetData
                {
                    new ParameterData<string>("DeviceSymbol", deviceVariant.DeviceSymbol),
                    new ParameterData<string>("SupportsFwUpdate", features?.ProfileCharacteristic.Contains(49).ToString() ?? "false"),
                    new ParameterData<string>("VendorId", ioDevice.ProfileBody.DeviceIdentity.VendorId.ToString()),
                    new ParameterData<string>("DeviceId", ioDevice.ProfileBody.DeviceIdentity.DeviceId.ToString()),
                    new ParameterData<string>("IolinkRevision", ioDevice.CommNetworkProfile.IolinkRevision),
                    new ParameterData<bool>("DataStorage", features?.DataStorage ?? false)
                };
                // The same generic markup is written under the shared key on every iteration, so
                // all products resolve their "ref#" icon to it.
                Repository.Strings.Set(GenericIconMarkupId, genericProd.IconMarkup);

                // Catalog items are filed under the description's family and then its name.
                entry.DeviceTypes = IOLinkDeviceRepository.CatalogDeviceTypes;
                entry.SubCategoryPaths = new[] { new[] { dd.Family, dd.Name } };
                // The Id joins the vendor id as 4 hex digits, the device id as 8 hex digits and
                // the trimmed product id; for example, vendor 18, device 837 and " ABC " give
                // "0012_00000345_ABC". Type and version come from the description.
                entry.DeviceIdentification =
                    new DeviceIdentification(dd.DeviceIdentification.Type,
                        string.Format("{0:X4}_{1:X8}_{2}", ioDevice.ProfileBody.DeviceIdentity.VendorId,
                            ioDevice.ProfileBody.DeviceIdentity.DeviceId, deviceVariant.ProductId.Trim()),
                        dd.DeviceIdentification.Version);

                #region Connector

                // connectors are shared across all products, but it cannot use the same connector guids
                // therefore the items from the generic product need to be cloned
                prod.Connectors = genericProd.Connectors
                    .Select(genericConnector => new ConnectorData(Guid.NewGuid(), genericConnector.Name, genericConnector.Role, genericConnector.ConnectionType)
                    {
                        Constraints = genericConnector.Constraints,
                        Attributes = genericConnector.Attributes,
                        Actions = genericConnector.Actions
                    })
                    .ToList();

                #endregion

                // The returned array follows the order of the device variants in the IODD.
                resultSet.Add(entry);
            }

            return resultSet.ToArray();
        }
    }
}
