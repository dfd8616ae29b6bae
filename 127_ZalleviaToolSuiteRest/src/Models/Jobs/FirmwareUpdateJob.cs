/*
 * Runs a firmware update from one local file. The file's contents go into the local firmware
 * repository first. The job then looks up the stored firmware info by the file's name and, if the
 * scanned device supports firmware update, runs a download-and-transfer workflow for that firmware
 * and device. Job.Start calls Run, which calls InstallFromFileAsync, then the lookup, then the
 * workflow. The workflow gets the password through RequestPasswordAsync. Installation errors are
 * logged and swallowed, while errors from the lookup or the workflow propagate to Job.Start, which
 * marks the job Failed.
 */
using Zallevia.DeviceServices.Model;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.FirmwareAdapter;
using Zallevia.Package.Adapter.Reader;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository.DownloadHandler;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository.ScanHandler;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Rest.Services;
using System.Collections.Generic;
using log4net;
using System;
using System.Reflection;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
        /// <summary>
        /// Represents a firmware update job.
        /// </summary>
        internal class FirmwareUpdateJob : Job
        {
        /// <summary>
        /// Used to get the device from the last scan result for _deviceId.
        /// </summary>
        private readonly ScanService _scanService;
        private readonly Guid _deviceId;
        /// <summary>
        /// Returned to the workflow whenever it asks for a password.
        /// </summary>
        private readonly string _password;
        /// <summary>
        /// Supplies the repository, device services, scheduler and other services the workflow
        /// needs.
        /// </summary>
        private readonly SystemInstancesBase _systemInstances;
        /// <summary>
        /// Path of the firmware file, either a .zip archive or a single file that a firmware reader
        /// accepts.
        /// </summary>
        private readonly string _filePath;
        private ILog _logger;

        /// <summary>
        /// Only stores its arguments; nothing runs until Job.Start calls Run.
        /// </summary>
        public FirmwareUpdateJob(string filePath, ScanService scanService, Guid deviceId, string password, SystemInstancesBase systemInstancesBase, ILog logger)
            {
            _filePath = filePath;
            _scanService = scanService;
            _deviceId = deviceId;
            _password = password;
            _systemInstances = systemInstancesBase;
            _logger = logger;
        }

        protected override Results.JobResult GetResultInternal()
        {
            // Job.GetResult calls this only after Job.Start has set the state to Succeeded, so the
            // message is the same whether the workflow ran or the device lacked firmware update
            // support.
            return new Results.ObjectJobResult(new Results.JobResultDetails { Message = "OK Status", State = this.State.Status.ToString(), Progress = this.State.Progress.ToString() });
        }

        /// <summary>
        /// Passed to the workflow as a callback; it returns the password from the constructor as an
        /// already completed task.
        /// </summary>
        private Task<string> RequestPasswordAsync()
                {
            return Task.FromResult(_password);
        }

        protected override async Task Run()
        {
            // Only the name part, for example "fw.zip" from a full path, is matched against the
            // repository entries' names below.
            string firmwareFileName = Path.GetFileName(_filePath);

            // Installation must finish first so the repository can hold the file before the lookup
            // on the next line.
            await InstallFromFileAsync(_filePath);

            // FirstOrDefault yields null when no entry's Name equals firmwareFileName.
            var firmwareInfo = (await _systemInstances.FirmwareRepositoryManager.GetFirmwareInfosAsync(null)).FirstOrDefault(f => f.Name == firmwareFileName);
            var deviceJobScheduler = _systemInstances.DeviceServicesManager.DeviceJobSchedulerService.GetDeviceJobScheduler(Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobSchedulerId.Default);

            // The device comes from the last scan result for this ID, so a scan must have been
            // done for it before the job starts.
            Zallevia.DeviceServices.Model.Device device = this._scanService.GetLastScanResultById(_deviceId).Device;
            // When the device cannot execute firmware update, only an error is logged and Run
            // returns normally, so Job.Start still marks the job Succeeded.
            if (device.GetDeviceFunction<Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate>().CanExecute)
            {
                // The helper is a local variable and this class derives from Job directly, not
                // from FirmwareUpdateFromCloudJob, so Job.GetResult reports State.Progress: 0
                // while running, 100 when done.
                var firmwareDownloadHelper = new FirmwareDownloadHelperBase(firmwareInfo, device);

                var workflow = new FirmwareDownloadAndTransferWorkflow(
                    _systemInstances.ComponentManager,
                    _systemInstances.FirmwareRepositoryManager,
                    deviceJobScheduler,
                    _systemInstances.DeviceServicesManager,
                    _systemInstances.BusyService,
                    _systemInstances.NotificationService,
                    null,
                    new List<FirmwareDownloadHelperBase> { firmwareDownloadHelper },
                    _systemInstances.ReportManager,
                    RequestPasswordAsync);

                // Exceptions thrown by the workflow are not caught here; Job.Start catches them
                // and records the message in the job state.
                await workflow.ExecuteAsync();
            }
            else
            {
                _logger.Error("The device does not support the IFirmwareUpdate interface.");
            }
        }


        private async Task InstallFromFileAsync(string filePath)
        {
            // CodeBase is a URI, so Uri.LocalPath turns it into a file-system path, and the
            // adapter manager gets the folder that holds this assembly.
            string workingDirectory = Path.GetDirectoryName(new Uri(Assembly.GetAssembly(this.GetType()).CodeBase).LocalPath);
            FirmwareAdapter.Manager _adapterManager = new FirmwareAdapter.Manager(workingDirectory);


            List<Zallevia.Firmware.Adapter.Reader.IFirmwareReader> firmwareReaders = _adapterManager.GetMatchingFirmwareReaders(string.Empty);

            // Starts with "*.zip" and adds each distinct extension once. For example, readers
            // supporting ".bin" and ".bin, .hex" give "*.zip;*.bin;*.hex".
            string openFileDialogFilter = "*.zip";
            List<string> extList = new List<string>();
            foreach (Zallevia.Firmware.Adapter.Reader.IFirmwareReader reader in firmwareReaders)
            {
                foreach (string ext in reader.SupportedFileFormats.Where(ext => !extList.Contains(ext)))
                {
                    extList.Add(ext);
                    openFileDialogFilter = openFileDialogFilter + ";*" + ext;
                }
            }

            try
            {
                // The comparison is case-sensitive, so a name ending in ".ZIP" takes the
                // single-file branch below.
                if (Path.GetExtension(filePath).Equals(".zip"))
                {
                    List<AdapterFirmwareInfo> firmwareFilesAdded = new List<AdapterFirmwareInfo>();
                    List<AdapterFirmwareInfo> firmwareFilesIgnored = new List<AdapterFirmwareInfo>();
                    List<string> entryList = new List<string>();

                    // ZipArchive opens in read mode by default and disposes the FileStream when it
                    // is disposed.
                    using (ZipArchive arch = new ZipArchive(new FileStream(filePath, FileMode.Open)))
                    {
                        foreach (var entry in arch.Entries)
                        {
                            // Directory entries have an empty Name or a FullName ending in a slash
                            // and hold no firmware.
                            if (string.IsNullOrWhiteSpace(entry.Name) || entry.FullName.EndsWith("/") || entry.FullName.EndsWith("\\"))
                                continue;

                            // Stored and compressed entries are both read; an entry that yields
                            // no stream is skipped without a log line.
                            if (!(entry.Open() is Stream compressedFile))
                                continue;

                            // Each entry is copied into memory so that one seekable copy can be
                            // passed to reader matching, reading and the repository.
                            MemoryStream memStream = new MemoryStream();
                            await compressedFile.CopyToAsync(memStream);
                            compressedFile.Close();

                            using (memStream)
                            {
                                // A failure on one entry is logged as a warning, and the loop goes
                                // on with the remaining entries.
                                try
                                {
                                    // Only the first reader that matches the entry's content and
                                    // name is used.
                                    var reader = _adapterManager.GetMatchingFirmwareReaders(memStream, entry.Name).FirstOrDefault();
                                    if (reader != null)
                                    {
                                        (var localFirmware, var readResult) = reader.Read(memStream, entry.Name, true);
                                        // A partially compatible entry is neither added nor
                                        // counted as ignored.
                                        if (readResult == ReaderResult.Partial)
                                        {
                                           _logger.Info($"Could not add firmware for entry \"{entry.FullName}\", because the firmware file was partially incompatible");
                                           continue;
                                        }
                                        // Item2 of AlreadyPresent means an entry with the same metadata
                                        // already exists; the entry is counted as ignored, not as
                                        // a failure.
                                        var result = await _systemInstances.FirmwareRepositoryManager.AddFirmwareLocallyAsync(localFirmware, memStream, CancellationToken.None);

                                        if (result.Item2 == FirmwareRepositoryActionResult.AlreadyPresent)
                                        {
                                            firmwareFilesIgnored.Add(localFirmware);
                                            _logger.Info($"Could not add firmware for entry \"{entry.FullName}\", because a firmware file with the same metadata is already existing");

                                        }
                                        else
                                        {
                                            // Any result other than AlreadyPresent counts the
                                            // entry as added.
                                            firmwareFilesAdded.Add(localFirmware);
                                        }
                                    }
                                    else
                                    {
                                        // Entries no reader accepts are collected by full name and
                                        // logged.
                                        entryList.Add(entry.FullName);
                                        _logger.Info($"Could not find firmware adapter for entry \"{entry.FullName}\"");
                                    }
                                }
                                catch (Exception e)
                                {
                                    _logger.Warn($"Error occurred when trying to add \"{entry.FullName}\": {e.Message}", e);
                                }
                            }
                        }
                    }

                    string addedCompatibleProducts = string.Empty;
                    // Keyed by part number, so the first type code seen for a part wins. For
                    // example, added files listing (A1, T1) and (A1, T2) log only "A1 (T1)".
                    Dictionary<string, string> productIdentifiers = new Dictionary<string, string>();
                    foreach (AdapterFirmwareInfo firmwareFile in firmwareFilesAdded)
                    {
                        _logger.Info($"Added FW-File with version {firmwareFile.Version}");
                        _logger.Info("Compatible products:");

                        addedCompatibleProducts += "* " + firmwareFile.Version + "\n";

                        foreach (ProductIdentifier productIdentifier in firmwareFile.ProductIdentifiers)
                        {
                            if (!productIdentifiers.ContainsKey(productIdentifier.PartNumber))
                            {
                                productIdentifiers.Add(productIdentifier.PartNumber, productIdentifier.TypeCode);
                                _logger.Info($"{productIdentifier.PartNumber} ({productIdentifier.TypeCode})");
                            }
                        }
                    }

                    string compatibleProducts = string.Empty;
                    foreach (var productIdentifier in productIdentifiers)
                    {
                        // Each distinct part becomes a line "* TypeCode (PartNumber)" followed by
                        // a newline.
                        compatibleProducts += "* " + productIdentifier.Value + " (" + productIdentifier.Key + ")" + "\n";
                    }

                    foreach (AdapterFirmwareInfo firmwareFile in firmwareFilesIgnored)
                    {
                        _logger.Info($"Ignored already existing FW-File with version {firmwareFile.Version}");
                    }
                }
                else
                {
                    // Readers are matched by the file path here instead of by content.
                    List<IFirmwareReader> firmwareReader = _adapterManager.GetMatchingFirmwareReaders(filePath);
                    if (firmwareReader.Any())
                    {
                        (AdapterFirmwareInfo localFirmware, ReaderResult readResult) = firmwareReader.First().Read(filePath, true);
                        // A partially compatible file stops the installation before anything is
                        // added.
                        if (readResult == ReaderResult.Partial)
                        {
                            _logger.Info($"Could not add firmware for entry \"{filePath}\", because the firmware file was partially incompatible");
                            return;
                        }
                        // The file is opened again so the repository receives its bytes as a
                        // stream after the reader has read it by path.
                        using (FileStream firmwareFileStream = new FileStream(filePath, FileMode.Open))
                        {
                            var result = await _systemInstances.FirmwareRepositoryManager.AddFirmwareLocallyAsync(localFirmware, firmwareFileStream, CancellationToken.None);

                            // A duplicate is logged as an error and installation ends, but Run
                            // still goes on to the lookup.
                            if (result.Item2 == FirmwareRepositoryActionResult.AlreadyPresent)
                            {
                                _logger.Error("The selected firmware file could not be added, because it already exists in the repository.");
                                return;
                            }
                        }
                        // Entries are separated by newlines with no trailing one. For example, two
                        // identifiers give "T1 (A1)\nT2 (B2)".
                        string compatibleProducts = string.Empty;
                        foreach (var productIdentifier in localFirmware.ProductIdentifiers)
                        {
                            compatibleProducts += productIdentifier.TypeCode + " (" + productIdentifier.PartNumber + ")";
                            if (localFirmware.ProductIdentifiers.Last() != productIdentifier)
                            {
                                compatibleProducts += "\n";
                            }
                        }
                        _logger.Info("Added firmware file successfully");
                    }
                    else
                    {
                        // Reached when no reader matches the path.
                        _logger.Error("The selected firmware file could not be added, because it was invalid or corrupt.");
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception here, for example when the file cannot be opened, is logged and
                // not rethrown, so Run continues with the lookup.
                _logger.Error($"Installation failed: {e}");
                _logger.Error("Installing firmware failed");
                return;
            }
        }

        }
    }
