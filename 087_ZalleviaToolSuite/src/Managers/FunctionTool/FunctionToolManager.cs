/*
 * Maps the FunctionTool enum to tool GUIDs and ids, and manages the installed version and updates
 * of those tools. The manager forwards the tool manager's FunctionToolInitialized event. It reads
 * the local version from the matching installed tool token and finds the latest package among the
 * update manager's entries for the function tools document type. UpdateFunctionTool checks for
 * multiple instances, downloads the chosen package on the thread pool while feeding a progress
 * dialog, and then either shows a result-specific message or starts the install step. The progress
 * dialog, its cancel button and the cancellation source all belong to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using static Zallevia.MyProjects.Facade.UpdateResult;
using Zallevia.Suite.Design;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Properties;
using ToolEventArgs = Zallevia.ToolManagement.ToolEventArgs;
using UpdateInfo = Zallevia.ToolSuite.Core.Managers.Updating.UpdateInfo;

namespace Zallevia.ToolSuite.Managers.FunctionTool
{
    public static class FunctionToolEnumExtensions
    {
        private static Guid codesysGuid = Core.Constants.ToolSuiteConstants.ToolGuid.CodeSys;
        private static string CodeSysName = "CODESYS";

        /// <summary>
        /// Undefined maps to Guid.Empty and to an empty id. Any value without a case here throws
        /// ArgumentOutOfRangeException, so a new enum member needs an entry in both switches.
        /// </summary>
        public static Guid ToolGuid(this FunctionTool tool) => tool switch
        {
            FunctionTool.Undefined => Guid.Empty,
            FunctionTool.Codesys => codesysGuid,
            _ => throw new ArgumentOutOfRangeException(nameof(tool)),
        };
        public static string Id(this FunctionTool tool) => tool switch
        {
            FunctionTool.Undefined => string.Empty,
            FunctionTool.Codesys => CodeSysName,
            _ => throw new ArgumentOutOfRangeException(nameof(tool)),
        };
    }

    public class FunctionToolManager
    {
        /// <summary>
        /// This document type selects the function tool packages when update entries are requested.
        /// </summary>
        private readonly Guid FunctionToolsDocumentTypeGuid = KnownDocumentTypes.AutomationSuiteFunctionToolsId;
        private readonly SystemInstances _systemInstances;
        private readonly IUpdateManager _updateManager;
        public event EventHandler<ToolEventArgs>? FunctionToolInitialized;

        private IEnumerable<IToolToken> FunctionToolTokens => _systemInstances.ToolManager.FunctionToolTokens;

        public FunctionToolManager(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            _updateManager = _systemInstances.UpdateManager;

            // Re-raises the tool manager's event with its own sender and arguments, so subscribers
            // do not need a reference to the tool manager. This handler is never removed.
            _systemInstances.ToolManager.FunctionToolInitialized += (sender, args) =>
            {
                FunctionToolInitialized?.Invoke(sender, args);
            };
        }

        public Version? GetLocalToolVersion(FunctionTool functionTool)
        {
            // Uses the first installed token whose manifest GUID matches. A manifest version such
            // as "3.5.17" becomes Version 3.5.17, and a string that Version cannot parse throws.
            string? version = FunctionToolTokens
                .FirstOrDefault(ft => ft.Manifest.ToolGuid == functionTool.ToolGuid())?
                .Manifest.Version;

            if (version != null)
            {
                return new Version(version);
            }

            return null;
        }

        public async Task<UpdateInfo?> GetLatestToolInfo(FunctionTool functionTool)
        {
            // Fetches every function tool update entry and keeps the first one whose document id
            // equals the tool's GUID, or null if none matches.
            IEnumerable<UpdateInfo> updateInfos = await _updateManager.GetUpdateInfosAsync(FunctionToolsDocumentTypeGuid);
            var guid = functionTool.ToolGuid();
            return updateInfos.FirstOrDefault(i => guid.Equals(i.Info.Id));
        }

        public async Task UpdateFunctionTool(UpdateInfo functionToolInfo, ProgressDialogViewModel progress, CancellationTokenSource cancellationTokenSource)
        {
            // If the multi-instance check fails, the progress dialog is closed and an error is
            // shown before any download starts.
            if (!_updateManager.CheckMultiInstances())
            {
                progress.FireCompleted();
                await _systemInstances.DialogService.ShowMessageDialogAsync(Resources.SuiteCore_MoreThanOneSuiteInstancesRunning, Resources.SuiteCore_InstallationProblem, DialogIcon.Error, Suite.Design.DialogButtons.Ok);
                return;
            }

            // Progress<int> posts reports to the synchronization context captured here. The
            // dialog's percent and caption are therefore updated on the calling thread, even
            // though the download reports from the thread pool.
            var prog = new Progress<int>();
            prog.ProgressChanged += (sender, i) =>
            {
                progress.ProgressPercent = i;
                progress.Caption = string.Format(Resources.SuiteCore_DownloadingUpdateProgress, i);
            };

            progress.IsCancelCommandVisible = true;

            var cancellationToken = cancellationTokenSource.Token;
            // The download runs on the thread pool with only the token. The caller keeps the token
            // source and cancels through it.
            var (result, message) = await Task.Run(() => 
                _updateManager.GetUpdate(
                    new DocumentInfo[] { functionToolInfo.Info }, 
                    prog, 
                    cancellationToken,
                    null,
                    null,
                    false));

            if (result != UpdateConclusion.Success)
            {
                progress.FireCompleted();
                // Canceled closes the dialog without a message. The disk space and cloud
                // maintenance results insert the returned message into their own text, and any
                // other failure shows the message as it is.
                switch (result)
                {
                    case UpdateConclusion.Canceled: break;
                    case UpdateConclusion.NoDiscSpace:
                        {
                            await _systemInstances.DialogService.ShowMessageDialogAsync(
                                string.Format(Resources.SuiteCore_DiskSpaceRequirements, message),
                                Resources.SuiteCore_InstallationProblem,
                                DialogIcon.Error,
                                Suite.Design.DialogButtons.Ok);
                        }
                        break;
                    case UpdateConclusion.CloudUnderMaintanance:
                        {
                            await _systemInstances.DialogService.ShowMessageDialogAsync(
                                string.Format(Resources.SuiteCore_CloudMaintenanceMessage, message),
                                Resources.SuiteCore_CloudMaintenanceMessageCaption,
                                DialogIcon.Error,
                                Suite.Design.DialogButtons.Ok);
                        }
                        break;
                    default:
                        {
                            await _systemInstances.DialogService.ShowMessageDialogAsync(
                                message,
                                Resources.SuiteCore_ToolInstallProgressCaption,
                                DialogIcon.Information,
                                Zallevia.DialogService.DialogButtons.Ok);
                        }
                        break;
                }
            }
            else
            {
                // The install step is started only after a Success result.
                _updateManager.InitiateAvailableUpdate(false);
            }
        }
    }
}
