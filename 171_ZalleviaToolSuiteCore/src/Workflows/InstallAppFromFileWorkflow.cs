using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.App.Adapter.Reader;
using Zallevia.AppAdapter;
using Zallevia.Package.Adapter.Reader;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Workflows;
using SevenZipExtractor;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class InstallAppFromFileWorkflow : Workflow<(string filename, IEnumerable<AppModel> installedModels)>
    {
        private static readonly Log Log = new Log(nameof(InstallAppFromFileWorkflow));
        protected IUpdateManager UpdateManager { get; }
        protected IAppRepositoryManager RepoManager { get; }
        public InstallAppFromFileWorkflow(IUpdateManager updateManager, IAppRepositoryManager repoManager)
        {
            UpdateManager = updateManager;
            RepoManager = repoManager;
        }
        public string DefaultExtension { get; set; }

        public IEnumerable<string> Extensions { get; set; }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // Installing is refused while several suite instances are running, because they share
            // the local app repository.
            if (!UpdateManager.CheckMultiInstances())
            {
                //more than one engineering suite is running -> show message
                await
                    MessageHandler.ShowMessageAsync(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_MoreThanOneSuiteInstancesRunning, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_InstallationProblem, SeverityLevel.Warning);
                return false;
            }

            // App adapters are loaded from the entry assembly's directory. CodeBase is a URI, so
            // it goes through Uri.LocalPath to get a file system path.
            string adapterDirectory = Path.GetDirectoryName(new Uri(Assembly.GetEntryAssembly().CodeBase).LocalPath);
            Manager adapterManager = new Manager(adapterDirectory);

            string defaultExtension = DefaultExtension;
            IEnumerable<string> extensions = Extensions;

            // If either of DefaultExtension or Extensions was not set, both are replaced. The list
            // becomes ".app" plus every distinct format any reader supports, so a caller-provided
            // Extensions is discarded whenever DefaultExtension is null.
            if (defaultExtension == null || extensions == null)
            {
                List<string> extensionsCache = new List<string>
                {
                    ".app"
                };
                List<IAppReader> readers = adapterManager.GetMatchingAppReaders(string.Empty);
                extensionsCache.AddRange(readers.SelectMany(reader => reader.SupportedFileFormats).Distinct());

                defaultExtension = ".app";
                extensions = extensionsCache;
            }

            string fileName = await GetFileNameAsync(defaultExtension, extensions);

            if (fileName == null)
            {
                return false;
            }

            List<AdapterAppInfo> successfulAddedInfos = new List<AdapterAppInfo>();
            List<AdapterAppInfo> failedAddedExistingInfos = new List<AdapterAppInfo>();
            List<string> failedAddedEntries = new List<string>();
            List<AppModel> installedModels = new List<AppModel>();


            // Result is set on every exit after a file was chosen, including the invalid-file
            // throw and the finally block, so callers always see the file name and whatever models
            // were installed before a failure.
            void UpdateResult()
            {
                Result = (fileName, installedModels);
            }

            if (!File.Exists(fileName))
            {
                UpdateResult();
                throw new InvalidOperationException($"Invalid file '{fileName}'");
            }

            try
            {
                //show progress dialog
                await
                        ProgressHandler.BeginProgressAsync(Resources.SuiteCore_AppInstalling, null);

                //first, assume that the file is only one app-file
                var readers = adapterManager.GetMatchingAppReaders(fileName);

                // A file that some app reader claims is installed as a single app. Only files no
                // reader claims fall through to the archive path, so an .app file that a reader
                // also accepts is never opened as an archive.
                if (readers.Any())
                {
                    // Only the first matching reader is used; with several matches, the order
                    // returned by the manager decides which reader reads the file.
                    var (info, result) = readers.First().Read(fileName, true);
                    if (result == ReaderResult.Incompatible)
                    {
                        await MessageHandler.ShowMessageAsync(
                            Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppPartiallyIncompatible_Message,
                            Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppPartiallyIncompatible_Caption,
                            SeverityLevel.Warning);
                        return false;
                    }

                    //local backup of file is needed, otherwise - if an IOlinkMasterModel-plugin has an open handle on the temp file ("checking for support"), 
                    //archiving will throw an exception since the same file cannot be read concurrently (even only reading)
                    LinkedFileBuffer originalBuffer = new LinkedFileBuffer(new FileInfo(fileName), true);
                    // Both CheckAppAsync and AddAppLocallyAsync get their own stream from the one
                    // shared buffer, so the app check and the repository add each read the whole
                    // file from the start, independent of each other.
                    using (SharedBuffer sharedBuffer = new SharedBuffer(originalBuffer))
                    {
                        if (!await CheckAppAsync(sharedBuffer.Open(), fileName))
                        {
                            return false;
                        }

                        var (appModel, appRepoResult) = await AddAppLocallyAsync(info, sharedBuffer.Open(), CancellationToken.None);

                        // OnNotAddableAsync and OnAlreadyPresentAsync return false by default,
                        // which aborts the install after the message. An override that returns
                        // true lets installation go on, and the returned model is then added to
                        // installedModels as is.
                        if (appRepoResult == AppRepositoryActionResult.FileNotAddable && !await OnNotAddableAsync())
                        {
                            //app file could not be added to repo -> abort installation
                            return false;
                        }

                        if (appRepoResult == AppRepositoryActionResult.AlreadyPresent && !await OnAlreadyPresentAsync())
                        {
                            //app file already existed in repo -> abort installation
                            return false;
                        }

                        installedModels.Add(appModel);
                    }

                    await ConcludeSingleAsync(fileName, info);
                }
                else
                {
                    //fileName is maybe a zip file, which may contain several app files
                    if (!Path.GetExtension(fileName).Equals(".app",
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        //the selected file is neither a supported app file nor an .app archive
                        await MessageHandler.ShowMessageAsync(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppRepo_AppInstallFailedText, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppInstallationFailed, SeverityLevel.Warning);
                        return false;
                    }
                    using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    using (var archive = new ArchiveFile(fs))
                    {
                        //try to install each file from archive
                        await AddAppFilesFromArchive(adapterManager, archive, successfulAddedInfos, installedModels, failedAddedExistingInfos, failedAddedEntries);
                    }

                    await ConcludeMultiAsync(fileName, installedModels, failedAddedExistingInfos);
                }
            }
            catch (Exception ex)
            {
                Log.Error(() => $"Installation failed: {ex}");
                await
                    MessageHandler.ShowMessageAsync(ex.Message, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppInstallationFailed, SeverityLevel.Error);

                return false;
            }
            finally
            {
                UpdateResult();
            }

            return true;

        }

        /// <summary>
        /// Opens the dialog to select the app (or .zip-file with app-files) and returns a the filename of the selected file (null, if none was selected).
        /// </summary>
        public virtual async Task<string> GetFileNameAsync(string defaultExtension, IEnumerable<string> extensions)
        {

            // Any dialog result other than Ok counts as a cancel and yields null, which ends the
            // workflow with false and leaves Result unset.
            var (fileName, options) = await MessageHandler.SelectFileToOpenAsync(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_SelectAppFile,
                new FileFilter("Zallevia Automation Suite App", extensions.ToArray()), defaultExtension);

            return options == MessageOption.Ok ? fileName : null;
        }

        /// <summary>
        /// Shows the automation suite message dialog that the install package was added successfully.
        /// </summary>
        protected virtual Task ConcludeSingleAsync(string fileName, AdapterAppInfo addedInfo)
        {
            // The text is built lazily inside the binding, so the resource format and the product
            // list are evaluated when the dialog asks for them. Each product line is its type code
            // followed by the part number in parentheses when there is one.
            Func<string> textBinding = () =>
            {
                StringBuilder sb = new StringBuilder(100);
                sb.AppendLine();
                foreach (ProductIdentifier prodIdentifier in addedInfo.ProductIdentifiers)
                {
                    sb.AppendLine($"{prodIdentifier.TypeCode}" +
                                  (string.IsNullOrEmpty(prodIdentifier.PartNumber) ? string.Empty : " (" + prodIdentifier.PartNumber + ")"));
                }
                sb.AppendLine();
                return string.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppRepository_AddedAppFileSuccessfully, fileName, addedInfo.Version, sb);
            };
            Func<string> captionBinding = () => Resources.SuiteCore_AppRepository_AddingAppSuccessfulCaption;
            return MessageHandler.ShowMessageAsync(textBinding, captionBinding, SeverityLevel.Info);
        }

        /// <summary>
        /// Shows the automation suite message dialog that .zip file with several install packs were added successfully.
        /// </summary>
        protected virtual Task ConcludeMultiAsync(string fileName, List<AppModel> installedModels,
            List<AdapterAppInfo> failedAddedExistingInfos)
        {
            // Three outcomes: at least one model was installed, so a summary is shown even if
            // other entries failed; nothing was installed but some entries were duplicates; or no
            // entry was recognised as an app.
            if (installedModels.Count > 0)
            {
                //some infos could successfully be added                
                Func<string> textBinding = () =>
                {
                    //write version and compatible products per version to string
                    StringBuilder productsList = new StringBuilder(200);
                    Dictionary<string, string> productsDict = new Dictionary<string, string>();
                    foreach (AppModel appModel in installedModels)
                    {
                        Log.Info(() => $"Added App-models with version {appModel.Version}");
                        Log.Info("Compatible products:");
                        productsList.Append($"* {appModel.Version}" + "\n");

                        // Products are merged across all installed models by part number, and the
                        // first type code seen for a part number wins, so each product is listed
                        // once even when several versions support it. Two products with the same
                        // part number but different type codes collapse into one line.
                        foreach (SupportedProduct productIdentifier in appModel.SupportedProducts.Where(a => !productsDict.ContainsKey(a.PartNumber)))
                        {
                            productsDict.Add(productIdentifier.PartNumber, productIdentifier.TypeCode);
                            Log.Info(() => $"{productIdentifier.PartNumber} ({productIdentifier.TypeCode})");
                        }
                    }

                    //write available products to the string which can be accessed
                    StringBuilder installedVersionsString = new StringBuilder(200);
                    foreach (var prod in productsDict)
                    {
                        // A product with an empty part number is shown by type code alone, without
                        // the parenthesised part.
                        installedVersionsString.Append($"* {prod.Value}" + (string.IsNullOrEmpty(prod.Key) ? string.Empty : " (" + prod.Key + ")") + "\n");
                    }

                    return string.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_MultipleFwImport, installedModels.Count, fileName, productsList, installedVersionsString);
                };

                Func<string> captionBinding1 = () => Resources.SuiteCore_AppRepository_AddingAppSuccessfulCaption;
                return MessageHandler.ShowMessageAsync(textBinding, captionBinding1, SeverityLevel.Info);
            }

            if (failedAddedExistingInfos.Count > 0)
            {
                //no info could be added and some were already existing in the repo - so all files from the .zip-file which could be recognized as an app-file were failing
                return MessageHandler.ShowMessageAsync(() => string.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppRepository_AppFileExists, fileName),
                         () => Resources.SuiteCore_AppRepository_AddingAppCaption, SeverityLevel.Info);
            }

            //no info could be added, because there was no file in the .zip-file which could be recognized as an app-file
            return MessageHandler.ShowMessageAsync(() => string.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppRepository_AppFileNotFound_Message, fileName),
                     () => Resources.SuiteCore_AppRepository_AppFileNotFound_Caption, SeverityLevel.Info);
        }

        /// <summary>
        /// Checks the loaded app and returns true on success. If this method returns false, installation process will stop.
        /// </summary>
        /// <param name="appStream">Stream of app to be checked</param>
        /// <param name="appName">Name of tha app to be checked</param>
        protected virtual Task<bool> CheckAppAsync(Stream appStream, string appName)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Adds app to repository.
        /// </summary>
        /// <param name="info">App info</param>
        /// <param name="stream">App stream</param>
        /// <param name="cancellationToken">Cancellation token</param>
        protected virtual Task<(AppModel, AppRepositoryActionResult)> AddAppLocallyAsync(AdapterAppInfo info, Stream stream, CancellationToken cancellationToken)
        {
            return RepoManager.AddAppLocallyAsync(info, stream, cancellationToken);
        }

        protected virtual async Task<bool> OnAlreadyPresentAsync()
        {
            await MessageHandler.ShowMessageAsync(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppRepository_AppAlreadyExists,
               Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppRepository_AppAlreadyExistsCaption, SeverityLevel.Info);
            return false;
        }

        protected virtual async Task<bool> OnNotAddableAsync()
        {
            await MessageHandler.ShowMessageAsync(Zallevia.ToolSuite.Core.Properties.Resources.Suite_Core_AppNotAddable,
                Zallevia.ToolSuite.Core.Properties.Resources.Suite_Core_AppNotAddableCaption, SeverityLevel.Info);
            return false;
        }

        /// <summary>
        /// Adds all found app-files from the archive, writes log entries for errors.
        /// </summary>
        /// <param name="adapterManager">To read the app-files.</param>
        /// <param name="archive">The .zip-file which contains the app-files.</param>
        /// <param name="successfulAddedInfos">All successfully added infos. Needed to determine the failed ones if the .zip-file contained just one app-file.</param>
        /// <param name="installedModels">AppModel of the successfully added apps.</param>
        /// <param name="failedAddedExistingInfos">App-files, which could not be added, because there is already an equal file existing in the repo.</param>
        /// <param name="failedAddedEntries">All entries, which could not be read by any app adapter.</param>
        protected virtual async Task AddAppFilesFromArchive(Manager adapterManager, ArchiveFile archive,
            List<AdapterAppInfo> successfulAddedInfos, List<AppModel> installedModels, List<AdapterAppInfo> failedAddedExistingInfos,
            List<string> failedAddedEntries)
        {
            foreach (Entry entry in archive.Entries)
            {
                // Entries with an empty name or a trailing slash or backslash are directory
                // entries and are skipped; only file entries get extracted and offered to the
                // readers.
                if (!string.IsNullOrWhiteSpace(entry.FileName) && !entry.FileName.EndsWith("/") && !entry.FileName.EndsWith("\\"))
                {
                    using (MemoryStream entryStream = new MemoryStream())
                    {
                        using (MemoryStream readerStream = new MemoryStream())
                        {
                            // Extract writes into entryStream and leaves its position at the end,
                            // so the CopyToAsync below copies from that position onward; the copy
                            // step depends on where Extract leaves the stream.
                            entry.Extract(entryStream);

                            try
                            {
                                //copying the content of the entry-steam to the reader-stream, because the entry-stream is not seekable
                                await entryStream.CopyToAsync(readerStream);
                                entryStream.Close();

                                //Check if fileExtension is supported
                                IAppReader matchingAppReader = adapterManager.GetMatchingAppReaders(readerStream, entry.FileName).FirstOrDefault();

                                //Check if an app-reader was found of the current file extension                                        
                                if (matchingAppReader != null)
                                {
                                    //Read the content of the input stream
                                    var (appInfoBase, readerResult) = matchingAppReader.Read(readerStream, entry.FileName, true);

                                    //we can only use files which result is at least partially compatible
                                    if (readerResult == ReaderResult.Incompatible)
                                    {
                                        Log.Info(() => $"Could not add app for entry \"{entry.FileName}\", because the app file was partially incompatible");
                                        continue;
                                    }

                                    //Reset the position, because the whole content has to be added to the repo and not only from the current position on.
                                    readerStream.Position = 0;

                                    //Add app to local app repository
                                    var (appModel, addedResult) = await AddAppLocallyAsync(appInfoBase, readerStream, CancellationToken.None);

                                    // Every other repository result, FileNotAddable included, is
                                    // counted as a success here, unlike the single-file path,
                                    // which asks the user on FileNotAddable.
                                    if (addedResult == AppRepositoryActionResult.AlreadyPresent)
                                    {
                                        //File already added
                                        failedAddedExistingInfos.Add(appInfoBase);
                                        Log.Info(() => $"Could not add app for entry \"{entry.FileName}\", because a app file with the same metadata is already existing");
                                    }
                                    else
                                    {
                                        //Add to list of successfully added infos to show the summary message
                                        successfulAddedInfos.Add(appInfoBase);
                                        installedModels.Add(appModel);
                                    }
                                }
                                else
                                {
                                    failedAddedEntries.Add(entry.FileName);
                                    Log.Info(() => $"Could not find app adapter for entry \"{entry.FileName}\"");
                                }
                            }
                            catch (Exception ex) // we do not have to throw, just log for the next files
                            {
                                Log.Warn(() => $"Error occurred when trying to add \"{entry.FileName}\": {ex.Message}", ex);
                            }
                        }
                    }
                }
            }
        }
    }
}
