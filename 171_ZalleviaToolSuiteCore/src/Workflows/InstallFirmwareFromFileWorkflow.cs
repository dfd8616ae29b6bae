/*
 * Installs firmware into the local repository from a file the user picks: either one firmware
 * image that a firmware reader recognizes, or a zip archive whose entries are each read and added.
 * MainExecuteAsync drives the flow. It checks for other running instances, works out the file
 * filter, asks for a file, then takes the single-file path (read, CheckFirmwareAsync,
 * AddFirmwareLocallyAsync, outcome hooks, ConcludeSingleAsync) or the zip path
 * (AddFirmwareFilesFromZip, then ConcludeMultiAsync). The virtual hooks let a subclass change the
 * checking, the adding and the user messages without changing that order. Once a file name is
 * chosen, Result is set on every exit, carrying that name and the models installed so far.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Utilities;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.FirmwareAdapter;
using Zallevia.MyProjects.Facade;
using Zallevia.Package.Adapter.Reader;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.SDK.Workflows.Attributes;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// The workflow result is a tuple of the chosen file name and the firmware models that were
    /// actually installed, which may be empty when installation stops early or fails.
    /// </summary>
    public class InstallFirmwareFromFileWorkflow : Workflow<(string FileName, IEnumerable<FirmwareModel> InstalledModels)>
    {
        /// <summary>
        /// Static, so a single logger is shared by every instance of the workflow.
        /// </summary>
        private static readonly Log Log = new Log(nameof(InstallFirmwareFromFileWorkflow));

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallFirmwareFromFileWorkflow"/> class.
        /// </summary>
        /// <param name="updateManager">The system update manager.</param>
        /// <param name="repoManager">The repo manager.</param>
        public InstallFirmwareFromFileWorkflow(IUpdateManager updateManager, IFirmwareRepositoryManager repoManager)
        {
            this.UpdateManager = updateManager;
            this.RepoManager = repoManager;
        }

        /// <summary>
        /// Gets or sets the default file extension (e.g. .zip)
        /// </summary>
        public string DefaultExtension { get; set; }

        /// <summary>
        /// Gets or sets the extensions array of valid file extensions (e.g '.zip', '.csv')
        /// </summary>
        public IEnumerable<string> Extensions { get; set; }

        /// <summary>
        /// Gets the update manager.
        /// </summary>
        /// <value>The system update manager.</value>
        protected IUpdateManager UpdateManager { get; }

        /// <summary>
        /// Gets the repository manager.
        /// </summary>
        /// <value>The repo manager.</value>
        protected IFirmwareRepositoryManager RepoManager { get; }

        /// <inheritdoc/>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // Installation is refused before any file dialog when the update manager reports a
            // problem with multiple running instances, so nothing is read or added in that case.
            if (!this.UpdateManager.CheckMultiInstances())
            {
                await this.MessageHandler.ShowMessageAsync(Resources.SuiteCore_MoreThanOneSuiteInstancesRunning, Resources.SuiteCore_InstallationProblem, SeverityLevel.Warning);
                return false;
            }

            var adapterManager = FirmwareAdapterManager.Instance;
            var extension = this.DefaultExtension;
            var extensions = this.Extensions;
            // If either the default extension or the extension list is unset, both are replaced,
            // so a caller-set DefaultExtension is discarded when Extensions is null. The list
            // starts with ".zip" and then adds the deduplicated formats of the readers returned
            // for an empty name.
            if (extension == null || extensions == null)
            {
                var validExtensions = new List<string>() { ".zip" };
                var allReaders = adapterManager.GetMatchingFirmwareReaders(string.Empty);
                validExtensions.AddRange(allReaders.SelectMany(reader => reader.SupportedFileFormats).Distinct());
                extension = ".zip";
                extensions = validExtensions;
            }

            // A null name means the user did not confirm the dialog; the workflow then ends with
            // false and leaves Result unset.
            var fileName = await this.GetFileNameAsync(extension, extensions);
            if (fileName == null)
            {
                return false;
            }

            // These four lists collect outcomes; successfulAddedInfos and failedAddedEntries are
            // filled only by the zip path.
            var successfulAddedInfos = new List<AdapterFirmwareInfo>();
            var failedAddedExistingInfos = new List<AdapterFirmwareInfo>();
            var failedAddedEntries = new List<string>();
            var installedModels = new List<FirmwareModel>();

            // This check sits outside the try block, so the exception is not caught by the catch
            // below and reaches the caller, with Result already set to the name and an empty model
            // list.
            if (!File.Exists(fileName))
            {
                this.Result = (fileName, installedModels);
                throw new InvalidOperationException($"Invalid file '{fileName}'");
            }

            // The finally block sets Result on every exit from the try, including the early
            // returns, so callers always see the models added before a stop.
            try
            {
                await this.ProgressHandler.BeginProgressAsync(Resources.SuiteCore_FirmwareInstalling, null);
                // Readers are matched by file name first; the zip branch is used only when no
                // reader claims the file, so a zip that a reader recognizes goes through the
                // single-file path.
                var readers = adapterManager.GetMatchingFirmwareReaders(fileName);
                if (readers.Any())
                {
                    // Only the first matching reader is used; the returned tuple holds the
                    // firmware info in Item1 and the reader outcome in Item2.
                    var info = readers.First().Read(fileName, true);

                    // A partially incompatible firmware stops the workflow with a warning before
                    // any buffer is opened, so nothing is added.
                    if (info.Item2 == ReaderResult.PartiallyIncompatible)
                    {
                        await this.MessageHandler.ShowMessageAsync(Resources.SuiteCore_FirmwarePartiallyIncompatible_Message, Resources.SuiteCore_FirmwarePartiallyIncompatible_Caption, SeverityLevel.Warning);
                        return false;
                    }

                    // The file is wrapped read-only in a shared buffer, and Open is called
                    // separately for the check and for the add rather than handing one stream to
                    // both.
                    using (LinkedFileBuffer fileBuffer = new LinkedFileBuffer(new FileInfo(fileName), readOnly: true))
                    using (SharedBuffer buffer = new SharedBuffer(fileBuffer))
                    {
                        // A failed check ends the workflow with false; any message about the
                        // failure is up to the override, since none is shown here.
                        if (!await this.CheckFirmwareAsync(buffer.Open(), fileName))
                        {
                            return false;
                        }

                        var addedModel = await this.AddFirmwareLocallyAsync(info.Item1, buffer.Open(), CancellationToken.None);
                        // With the default hooks, NotAddable and AlreadyPresent both end the
                        // workflow with false; an override that returns true lets execution fall
                        // through to record the returned model and show the success message.
                        if (addedModel.Item2 == FirmwareRepositoryActionResult.FileNotAddable)
                        {
                            if (!await this.OnNotAddableAsync())
                            {
                                return false;
                            }
                        }
                        else if (addedModel.Item2 == FirmwareRepositoryActionResult.AlreadyPresent)
                        {
                            if (!await this.OnAlreadyPresentAsync())
                            {
                                return false;
                            }
                        }

                        // Reached on a plain success, or when one of the outcome hooks chose to
                        // continue.
                        installedModels.Add(addedModel.Item1);

                        await this.ConcludeSingleAsync(fileName, info.Item1);
                    }
                }
                else if (Path.GetExtension(fileName).Equals(".zip", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The archive owns the file stream and disposes it when this block ends.
                    using var archive = new ZipArchive(new FileStream(fileName, FileMode.Open, FileAccess.Read));
                    await this.AddFirmwareFilesFromZip(adapterManager, archive, successfulAddedInfos, installedModels, failedAddedExistingInfos, failedAddedEntries);

                    // The conclusion runs even when no entry was installed, because
                    // ConcludeMultiAsync picks the message from the lists, and the workflow still
                    // returns true.
                    await this.ConcludeMultiAsync(fileName, installedModels, failedAddedExistingInfos);
                }
                else
                {
                    // The file is neither recognized by a reader nor has a .zip extension, so it
                    // is rejected with a warning.
                    await this.MessageHandler.ShowMessageAsync(Resources.SuiteCore_FirmwareRepo_FirmwareInstallFailedText, Resources.SuiteCore_FirmwareInstallationFailed, SeverityLevel.Warning);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Catches failures from readers, buffers, the zip archive, the repository and the
                // message handler inside the try; the full exception is logged, but the user sees
                // only its message.
                Log.Error(() => $"Installation failed: {ex}");
                await this.MessageHandler.ShowMessageAsync(ex.Message, Resources.SuiteCore_FirmwareInstallationFailed, SeverityLevel.Error);
                return false;
            }
            finally
            {
                this.Result = (fileName, installedModels);
            }

            return true;
        }

        /// <summary>
        /// Get the file name.
        /// </summary>
        /// <param name="defaultExtension">Given default extension.</param>
        /// <param name="extensions">Given valid extensions.</param>
        /// <returns>The file name.</returns>
        public virtual async Task<string> GetFileNameAsync(string defaultExtension, IEnumerable<string> extensions)
        {
            // The filter label is fixed and its patterns come from the extension list; any answer
            // other than Ok yields null, which MainExecuteAsync treats as a cancel.
            var (fileName, answer) = await this.MessageHandler.SelectFileToOpenAsync(Resources.SuiteCore_SelectFirmwareFile, new FileFilter("Zallevia Automation Suite Firmware", extensions.ToArray()), defaultExtension);
            return answer == MessageOption.Ok ? fileName : null;
        }

        /// <summary>
        /// Shows a success message after a single firmware file was added successfully.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="addedInfo">The info object of the added firmware file.</param>
        /// <returns>A task to await.</returns>
        protected virtual Task ConcludeSingleAsync(string fileName, AdapterFirmwareInfo addedInfo)
        {
            // Text and caption are passed as factories, so the product list is built only when the
            // message handler evaluates them.
            return this.MessageHandler.ShowMessageAsync(
                () =>
                {
                    var productInfo = new StringBuilder(100);
                    foreach (var prodIdentifier in addedInfo.ProductIdentifiers)
                    {
                        productInfo.Append(prodIdentifier.TypeCode + " (" + prodIdentifier.PartNumber + ")");
                        // The newline goes between entries only, so none trails the last; for
                        // identifiers T1/P1 and T2/P2 the text is "T1 (P1)\nT2 (P2)".
                        if (addedInfo.ProductIdentifiers.Last() != prodIdentifier)
                        {
                            productInfo.Append('\n');
                        }
                    }

                    // The file name, firmware version and product list are passed as format
                    // arguments in that order, matching the resource's placeholders 0, 1 and 2.
                    return string.Format(
                        Resources.SuiteCore_FirmwareRepository_AddedFirmwareFileSuccessfully,
                        fileName,
                        addedInfo.Version,
                        productInfo);
                },
                () => Resources.SuiteCore_FirmwareRepository_AddingFirmwareSuccessfulCaption,
                SeverityLevel.Informational,
                MessageOptions.Ok);
        }

        /// <summary>
        /// Shows a success message after multiple firmware files were installed.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="installedModels">The successfully installed files in the repo.</param>
        /// <param name="failedAddedExistingInfos">The failed added existing infos.</param>
        /// <returns>A task to await.</returns>
        protected virtual Task ConcludeMultiAsync(string fileName, List<FirmwareModel> installedModels, List<AdapterFirmwareInfo> failedAddedExistingInfos)
        {
            // The message has three cases in priority order: any installed model gives the
            // summary, otherwise any already-present entry gives the "exists" message, otherwise
            // the not-found message.
            if (installedModels.Count > 0)
            {
                return this.MessageHandler.ShowMessageAsync(
                    () =>
                    {
                        var firmwareInfo = new StringBuilder(200);
                        // Keyed by part number across all installed models, so each product is
                        // listed once, keeping the type code first seen for it.
                        var productsDict = new Dictionary<string, string>();
                        foreach (var firmwareModel in installedModels)
                        {
                            Log.Info(() => "Added FW-models with version " + firmwareModel.Version);
                            Log.Info("Compatible products:");

                            firmwareInfo.Append("* " + firmwareModel.Version + "\n");

                            // The Where filter is evaluated lazily while the loop adds keys, so a
                            // part number repeated within one model's list is also skipped and Add
                            // never meets a duplicate key. For example, v1 supporting P1 and v2
                            // supporting P1 and P2 give two product lines.
                            foreach (var productIdentifier in firmwareModel.SupportedProducts.Where(a => !productsDict.ContainsKey(a.PartNumber)))
                            {
                                productsDict.Add(productIdentifier.PartNumber, productIdentifier.TypeCode);
                                Log.Info(() => productIdentifier.PartNumber + " (" + productIdentifier.TypeCode + ")");
                            }
                        }

                        var productInfo = new StringBuilder(200);
                        foreach (var productInfoStr in productsDict)
                        {
                            productInfo.Append("* " + productInfoStr.Value + " (" + productInfoStr.Key + ")\n");
                        }

                        // The count argument is the number of installed models, not the number of
                        // archive entries; the version list and the product list follow the file
                        // name.
                        return string.Format(Resources.SuiteCore_MultipleFwImport, installedModels.Count, fileName, firmwareInfo, productInfo);
                    },
                    () => Resources.SuiteCore_FirmwareRepository_AddingFirmwareSuccessfulCaption,
                    SeverityLevel.Informational,
                    MessageOptions.Ok);
            }

            // Reached only when nothing was installed. Entries skipped for having no reader, being
            // not addable, being partially incompatible or throwing are not passed in, so an
            // archive of only such entries gets the not-found message.
            if (failedAddedExistingInfos.Count > 0)
            {
                return this.MessageHandler.ShowMessageAsync(
                    () => string.Format(Resources.SuiteCore_FirmwareRepository_FirmwareFileExists, fileName),
                    () => Resources.SuiteCore_FirmwareRepository_AddingFirmwareCaption,
                    SeverityLevel.Informational,
                    MessageOptions.Ok);
            }

            // file could not be found.
            return this.MessageHandler.ShowMessageAsync(
                () => string.Format(Resources.SuiteCore_FirmwareRepository_FirmwareFileNotFound_Message, fileName),
                () => Resources.SuiteCore_FirmwareRepository_FirmwareFileNotFound_Caption,
                SeverityLevel.Informational,
                MessageOptions.Ok);
        }

        /// <summary>
        /// Checks the given firmware.
        /// </summary>
        /// <param name="fwStream">The firmware file stream.</param>
        /// <param name="fwName">The firmware file name.</param>
        /// <returns>A task with result.</returns>
        protected virtual Task<bool> CheckFirmwareAsync(Stream fwStream, string fwName)
        {
            // The default accepts every file. The check runs only on the single-file path, never
            // for zip entries, so an override cannot reject entries inside an archive.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Adds the firmware file locally.
        /// </summary>
        /// <param name="info">The info to add.</param>
        /// <param name="stream">The stream to read from.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>A task with the result of the adding action.</returns>
        protected virtual Task<(FirmwareModel Model, FirmwareRepositoryActionResult Result)> AddFirmwareLocallyAsync(AdapterFirmwareInfo info, Stream stream, CancellationToken cancellationToken)
        {
            // Delegates to the repository manager; the result tuple's outcome drives the hooks in
            // MainExecuteAsync and the per-entry sorting in AddFirmwareFilesFromZip.
            return this.RepoManager.AddFirmwareLocallyAsync(info, stream, cancellationToken);
        }

        /// <summary>
        /// Shows an already existing error message and returns <code>false</code>.
        /// </summary>
        /// <returns>A task with the result <code>false</code>.</returns>
        protected virtual async Task<bool> OnAlreadyPresentAsync()
        {
            // file already exists
            await this.MessageHandler.ShowMessageAsync(Resources.SuiteCore_FwRepository_FirmwareAlreadyExists, Resources.SuiteCore_FwRepository_FirmwareAlreadyExistsCaption, SeverityLevel.Warning);
            // Returning false stops the single-file path after the warning; an override returning
            // true lets that path record the model and show success.
            return false;
        }

        /// <summary>
        /// Shows a not addable error message and returns <code>false</code>.
        /// </summary>
        /// <returns>A task with the result <code>false</code>.</returns>
        protected virtual async Task<bool> OnNotAddableAsync()
        {
            // Same contract as OnAlreadyPresentAsync: false stops the single-file path, true
            // continues to the success message.
            await this.MessageHandler.ShowMessageAsync(Resources.Suite_Core_FirmwareNotAddable, Resources.Suite_Core_FirmwareNotAddableCaption, SeverityLevel.Warning);
            return false;
        }

        /// <summary>
        /// Adds the firmware file(s) from a zip archive file.
        /// </summary>
        /// <param name="adapterManager">The firmware adapter manager.</param>
        /// <param name="archive">The zip file archive.</param>
        /// <param name="successfulAddedInfos">An output parameter containing the successfully added firmware infos.</param>
        /// <param name="installedModels">An output parameter containing the successfully installed models.</param>
        /// <param name="failedAddedExistingInfos">An output parameter containing the failed added firmware infos.</param>
        /// <param name="failedAddedEntries">An output parameter containing the file names for problematic entries in the archive.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        protected virtual async Task AddFirmwareFilesFromZip(
            Manager adapterManager,
            ZipArchive archive,
            List<AdapterFirmwareInfo> successfulAddedInfos,
            List<FirmwareModel> installedModels,
            List<AdapterFirmwareInfo> failedAddedExistingInfos,
            List<string> failedAddedEntries)
        {
            // Each entry is handled independently; the per-entry try/catch keeps one bad entry
            // from stopping the rest of the archive.
            foreach (var entry in archive.Entries)
            {
                // Directory entries have an empty Name or a FullName ending in a separator; they
                // are skipped without being recorded in any list.
                if (string.IsNullOrWhiteSpace(entry.Name) || entry.FullName.EndsWith("/") || entry.FullName.EndsWith(@"\"))
                {
                    // skip invalid zip entries
                    continue;
                }

                try
                {
                    // Stored and compressed entries are both read.
                    using (var stream = entry.Open())
                    {
                        // The entry is copied fully into memory so the reader and the repository
                        // work on a buffered stream instead of the archive's entry stream.
                        using var fwStream = new MemoryStream();
                        await stream.CopyToAsync(fwStream);
                        stream.Close();

                        // The reader is chosen from both the entry's content and its name, and
                        // only the first match is used.
                        var reader = adapterManager.GetMatchingFirmwareReaders(fwStream, entry.Name).FirstOrDefault();
                        if (reader != null)
                        {
                            var info = reader.Read(fwStream, entry.Name, true);
                            // Partially incompatible entries are only logged and recorded in no
                            // list, so they count toward none of the conclusion messages.
                            if (info.Item2 == ReaderResult.PartiallyIncompatible)
                            {
                                Log.Info(() => $"Could not add firmware for entry \"{entry.FullName}\", because the firmware file was partially incompatible");
                                continue;
                            }

                            // Any result other than AlreadyPresent or FileNotAddable counts as
                            // success here. FileNotAddable entries are collected in
                            // failedAddedEntries.
                            var addedModel = await this.AddFirmwareLocallyAsync(info.Item1, fwStream, CancellationToken.None);

                            // Already-present entries feed failedAddedExistingInfos, which
                            // produces the "file exists" message when nothing else was installed.
                            if (addedModel.Result == FirmwareRepositoryActionResult.AlreadyPresent)
                            {
                                failedAddedExistingInfos.Add(info.Item1);
                                Log.Info(() => $"Could not add firmware for entry \"{entry.FullName}\", because a firmware file with the same metadata is already existing");
                            }
                            else if (addedModel.Result == FirmwareRepositoryActionResult.FileNotAddable)
                            {
                                // Not-addable entries are recorded by their full path inside the
                                // archive, not by the firmware info.
                                failedAddedEntries.Add(entry.FullName);
                                Log.Info(() => $"Could not add firmware for entry \"{entry.FullName}\", because the firmware file is not addable");
                            }
                            else
                            {
                                // Only this branch adds to installedModels, so its count is the
                                // installed total used by ConcludeMultiAsync.
                                successfulAddedInfos.Add(info.Item1);
                                installedModels.Add(addedModel.Model);
                            }
                        }
                        else
                        {
                            // An entry that no reader recognizes is recorded by its full path, and
                            // the loop continues with the next entry.
                            failedAddedEntries.Add(entry.FullName);
                            Log.Info(() => $"Could not find firmware adapter for entry \"{entry.FullName}\"");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The failure is logged as a warning with the entry's path; the entry lands in
                    // no list and processing continues.
                    Log.Warn(() => $"Error occurred when trying to add \"{entry.FullName}\": {ex.Message}", ex);
                }
            }
        }
    }
}
