/*
 * Installs a suite update as a background job and then ends the running process. Run fetches the
 * first available update info and downloads it, writing the progress into State. It renames the
 * downloaded file to .zip, extracts it into a fresh Extracted folder beside it, and finds the
 * installer executable anywhere under that folder. It then starts the installer quietly, signals
 * the program's close event and exits. Any failure inside the outer try is logged, written into
 * the State message and rethrown.
 */
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using log4net;
using System;
using System.Diagnostics;
using System.IO;
using Zallevia.ToolSuite.Rest.Models.Jobs;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Rest.Utils.Exceptions.Job;
using ICSharpCode.SharpZipLib.Zip;
using System.Linq;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Backstage
{
    internal class UpdateSuiteJob : Job
    {
        private readonly ILog _logger;
        private readonly SystemInstancesBase _systemInstancesBase;
        /// <summary>
        /// Set by Run from the first update info returned.
        /// </summary>
        private UpdateInfo _updateInfo;

        public UpdateSuiteJob(SystemInstancesBase systemInstancesBase, ILog logger)
        {
            _systemInstancesBase = systemInstancesBase;
            _logger = logger;
        }
        /// <summary>
        /// On execute.
        /// </summary>
        /// <returns></returns>
        protected override async Task Run()
        {
            try
            {
                _logger.Info("Starting the UpdateSuiteJob.");

                var updateManager = _systemInstancesBase.UpdateManager;

                _logger.Info("Fetching suite update information.");
                // Both a null result and an empty list give null here through ?. and
                // FirstOrDefault, and only the first entry is ever used.
                _updateInfo = (await updateManager.GetUpdateInfosAsync(KnownDocumentTypes.AutomationSuiteApplicationId))?.FirstOrDefault();

                if (_updateInfo == null)
                {
                    // This exception reaches the outer catch, which logs it, stores the message in
                    // State and rethrows it.
                    throw new JobFailedException("No Automation Suite update available.");
                }

                _logger.Info("Suite update information fetched successfully.");

                _logger.Info("Downloading the suite update file.");
                // The download cannot be cancelled from here. Each reported integer replaces State
                // with ChangeProgress, so a poll of the job shows the download progress.
                var (conclusion, errorMessage) = updateManager.GetUpdate(new[] { _updateInfo.Info }, new Progress<int>(i => State = State.ChangeProgress(i)), System.Threading.CancellationToken.None);
                // Any conclusion other than Success fails the job, and a null error message is
                // replaced by a generic one.
                if (conclusion != MyProjects.Facade.UpdateResult.UpdateConclusion.Success)
                {
                    throw new JobFailedException(errorMessage ?? "Failed to download suite update.");
                }

                _logger.Info("Suite update file downloaded successfully.");

                // Rename the downloaded file to .zip
                string downloadedFile = updateManager.UpdateFile;
                // The update manager must have left the path of an existing file in UpdateFile.
                if (string.IsNullOrWhiteSpace(downloadedFile) || !File.Exists(downloadedFile))
                {
                    throw new JobFailedException("Downloaded update file not found.");
                }

                string zipFile = Path.ChangeExtension(downloadedFile, ".zip");
                File.Move(downloadedFile, zipFile);
                _logger.Info("Downloaded file renamed to .zip.");

                // Extract the ZIP file
                string extractionPath = Path.Combine(Path.GetDirectoryName(zipFile), "Extracted");
                // Deleting the old folder first keeps files from an earlier run out of the new
                // extraction and out of the executable search.
                if (Directory.Exists(extractionPath))
                {
                    Directory.Delete(extractionPath, true);
                }
                Directory.CreateDirectory(extractionPath);
                _logger.Info("Extraction directory prepared.");

                try
                {
                    _logger.Info("Extracting the ZIP file.");
                    // The root is made absolute and given a trailing separator, for example
                    // C:\tmp\Extracted\, so a path in C:\tmp\Extracted2 does not pass the prefix
                    // test.
                    string extractionRoot = Path.GetFullPath(extractionPath);
                    if (!extractionRoot.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                    {
                        extractionRoot += Path.DirectorySeparatorChar;
                    }
                    using (var zipStream = new ZipInputStream(File.OpenRead(zipFile)))
                    {
                        ZipEntry entry;
                        // GetNextEntry returns null after the last entry.
                        while ((entry = zipStream.GetNextEntry()) != null)
                        {
                            try
                            {
                                // GetFullPath resolves .. segments before the check, so an entry
                                // named ..\x.dll resolves above the extraction root and is
                                // skipped.
                                string filePath = Path.GetFullPath(Path.Combine(extractionPath, entry.Name));
                                if (!filePath.StartsWith(extractionRoot, StringComparison.OrdinalIgnoreCase))
                                {
                                    _logger.Error($"Skipping entry outside the extraction directory: {entry.Name}");
                                    continue;
                                }

                                // Ensure all parent directories of the entry exist
                                var parentDirectory = Path.GetDirectoryName(filePath);
                                // Parent folders are created before the directory check, so
                                // directory entries produce their folders too.
                                if (!string.IsNullOrEmpty(parentDirectory))
                                {
                                    Directory.CreateDirectory(parentDirectory);
                                }

                                // Skip directories (handled by ensuring parent directories exist)
                                if (entry.IsDirectory)
                                {
                                    continue;
                                }

                                // Handle duplicate file names by renaming
                                if (File.Exists(filePath))
                                {
                                    // When a target name already exists, a GUID is inserted before
                                    // the extension, for example a.dll becomes a_<guid>.dll in the
                                    // same parent folder.
                                    filePath = Path.Combine(parentDirectory, $"{Path.GetFileNameWithoutExtension(entry.Name)}_{Guid.NewGuid()}{Path.GetExtension(entry.Name)}");
                                }

                                // Extract the file
                                using (var outputStream = File.Create(filePath))
                                {
                                    // ZipInputStream ends at the current entry's boundary, so
                                    // CopyTo writes only this entry's data.
                                    zipStream.CopyTo(outputStream);
                                }
                            }
                            catch (Exception innerEx)
                            {
                                // A failing entry is logged and rethrown, so extraction stops
                                // and the job fails here.
                                _logger.Error($"Failed to extract entry: {entry.Name}. Exception: {innerEx.Message}");
                                // The exception goes on to the extraction catch, which wraps it.
                                throw;
                            }
                        }
                    }
                    _logger.Info("ZIP file extracted successfully.");
                }
                catch (Exception ex)
                {
                    // Any extraction error, including a failure to open the zip file, is reported
                    // as a JobFailedException that keeps the original as its inner exception.
                    throw new JobFailedException("An error occurred while extracting the ZIP file.", ex);
                }

                // Locate ZalleviaAutomationSuite.exe
                _logger.Info("Locating the ZalleviaAutomationSuite.exe in the extracted files.");
                // The search covers every subfolder and takes the first match; when there are
                // several copies, which one comes first is not specified.
                string exePath = Directory.GetFiles(extractionPath, "ZalleviaAutomationSuite.exe", SearchOption.AllDirectories).FirstOrDefault();
                if (string.IsNullOrWhiteSpace(exePath) || !File.Exists(exePath))
                {
                    throw new JobFailedException("ZalleviaAutomationSuite.exe not found in the extracted update package.");
                }
                _logger.Info("ZalleviaAutomationSuite.exe located successfully.");

                // Start the process without waiting
                _logger.Info("Starting the installation process.");
                string arguments = "-install -quiet";
                // Turning off shell execute and the window starts the installer without a console,
                // and the job does not wait for it.
                var startInfo = new ProcessStartInfo
                {
                    FileName = exePath,
                    Arguments = arguments,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                Process.Start(startInfo);
                _logger.Info("Installation process started successfully.");

                _logger.Info("Closing the REST API process.");
                // The close event is signalled first, then Environment.Exit ends the whole process
                // with exit code 0.
                Program.OnCloseEvent.Set();
                Environment.Exit(0);

                State = State.ChangeMessage("Automation Suite update installed successfully.");
                _logger.Info("UpdateSuiteJob completed successfully.");
            }
            catch (Exception ex)
            {
                // The message is logged and stored in State before the exception is rethrown, so
                // the job base sees the failure.
                _logger.Error($"Job failed: {ex.Message}");
                State = State.ChangeMessage($"Job failed: {ex.Message}");
                throw;
            }
        }

        protected override JobResult GetResultInternal()
        {
            // Returns a fixed message and does not read State.
            return new ObjectJobResult("Automation Suite update installed successfully.");
        }
    }
}
