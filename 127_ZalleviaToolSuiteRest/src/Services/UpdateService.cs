using Zallevia.Cloud.Interfaces;
using static Zallevia.MyProjects.Facade.UpdateResult;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using Zallevia.ToolSuite.Rest.Utils.Exceptions.Job;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Zallevia.ToolSuite.Core.KnownDocumentTypes;
using UpdateInfo = Zallevia.ToolSuite.Core.Managers.Updating.UpdateInfo;

namespace Zallevia.ToolSuite.Rest.Services
{
    /// <summary>
    /// Caches the most recent update scan results; name lookups run against those caches.
    /// </summary>
    internal class UpdateService
    {
        private readonly IUpdateManager _updateManager;
        private readonly IToolManager _toolManager;

        private IList<UpdateInfo> _pluginUpdateInfos;
        private IList<UpdateInfo> _extensionUpdateInfos;


        private readonly Guid _automationSuiteDocumentTypeGuid = AutomationSuiteApplicationId;
        private readonly Guid _functionToolsDocumentTypeGuid = AutomationSuiteFunctionToolsId;
        private readonly Guid _engineeringToolsDocumentTypeGuid = AutomationSuiteEngineeringToolsId;

        /// <summary>
        /// Files queued for install; a HashSet ignores adding the same file twice.
        /// </summary>
        public HashSet<string> PendingInstalls { get; } = new HashSet<string>();

        public UpdateService(IUpdateManager updateManager, IToolManager toolManager)
        {
            _updateManager = updateManager;
            _toolManager = toolManager;
        }

        /// <summary>
        /// Scans for plugin updates.
        /// </summary>
        /// <returns>The found update infos.</returns>
        public async Task<IList<UpdateInfo>> ScanForEngineeringToolUpdates()
        {

            // Overwrites the cache on every scan.
            _pluginUpdateInfos = (await _updateManager.GetUpdateInfosAsync(_engineeringToolsDocumentTypeGuid)).ToList();
            return _pluginUpdateInfos;

        }

        /// <summary>
        /// Scans for function tool updates.
        /// </summary>
        /// <returns>The found update infos.</returns>
        public async Task<IList<UpdateInfo>> ScanForFunctionToolUpdates()
        {
            _extensionUpdateInfos =
                (await _updateManager.GetUpdateInfosAsync(_functionToolsDocumentTypeGuid)).ToList();
            return _extensionUpdateInfos;
        }
        


        /// <summary>
        /// Downloads the plugin package.
        /// </summary>
        /// <returns></returns>
        public async Task DownloadEngineeringTool(IProgress<int> progress, CancellationToken cancellationToken, string name)
        {
            // Rescans on every download so the lookup uses current update infos rather than the
            // cached ones.
            _pluginUpdateInfos = await ScanForEngineeringToolUpdates();

            // Matches on the exact, case-sensitive title.
            UpdateInfo updateInfo = _pluginUpdateInfos.FirstOrDefault(ui => ui.Info.Title.Equals(name));

            if (updateInfo == null)
            {
                throw new JobFailedException("UpdateInfo not found");
            }

            (UpdateConclusion updateConclusion, string updateFile) =
                _updateManager.GetUpdate(new[] { updateInfo.Info }, progress, cancellationToken);

            if (updateConclusion != UpdateConclusion.Success)
            {
                // On any outcome other than Success, the second tuple value is used as the failure
                // message.
                throw new JobFailedException(updateFile);
            }
        }

        public void CheckIfPluginAvailable(string name)
        {
            if (_pluginUpdateInfos == null)
            {
                // Blocks on the async scan when nothing is cached yet; later calls reuse the cache
                // without rescanning.
                _pluginUpdateInfos = ScanForEngineeringToolUpdates().Result;
            }

            UpdateInfo pluginUpdate = _pluginUpdateInfos.FirstOrDefault(ui => ui.Info.Title.Equals(name));
            if (pluginUpdate is null)
            {
                throw new JobFailedException($"{name} not found.");
            }
        }

        public void CheckIfUpdateAlreadyInstalled(string name)
        {
            if (_pluginUpdateInfos == null)
            {
                _pluginUpdateInfos = ScanForEngineeringToolUpdates().Result;
            }

            // Substring match on the manifest id, so a short name can match another tool whose id
            // contains it.
            IToolToken toolToken = _toolManager.DeviceToolTokens.FirstOrDefault(t => t.Manifest.Id.Contains(name));

            // Matches by Name here, while the other lookups match by Info.Title.
            UpdateInfo pluginUpdate = _pluginUpdateInfos.FirstOrDefault(ui => ui.Name.Equals(name));

            // Fails only when both the tool and the update exist and their versions are equal;
            // otherwise the call returns quietly.
            if (!(toolToken is null) && !(pluginUpdate is null) &&
                toolToken.Manifest.Version == pluginUpdate.Info.Version)
            {
                throw new JobFailedException($"{name} already installed.");
            }
        }

        public bool PluginIsInstalled(string name)
        {
            return !(_toolManager.DeviceToolTokens.FirstOrDefault(t => t.Manifest.Id.Contains(name)) is null);
        }

        /// <summary>
        /// Installs the currently downloaded update. (Legacy)
        /// </summary>
        /// <returns></returns>
        public void InstallEngineeringToolInline(IProgress<int> progress, CancellationToken cancellationToken)
        {
            // A non-null result from InstallDocument means failure and becomes the job error.
            string result;

            // install update package
            // will ask for restart after installing
            try
            {
                result = _updateManager.InstallDocument(cancellationToken, true);
                // cleanup the update file
                _updateManager.PostInstall(cancellationToken);
                    }
            catch (Exception exception)
            {
                // Any exception, from either the install or the post-install cleanup, becomes a
                // JobFailedException that carries only its message.
                throw new JobFailedException(exception.Message);
            }

            if (result != null)
            {
                throw new JobFailedException(result);
            }
        }

        /// <summary>
        /// Installs the given update.
        /// </summary>
        /// <returns></returns>
        public void InstallEngineeringTool()
        {
            // add the file to the pending installs
            // without restarting the installation simply runs "in the background" and will automatically 
            // go through as soon as the Rest Server is restarted
            PendingInstalls.Add(_updateManager.UpdateFile);

            // install the file just queued
            _updateManager.InstallFromFile(_updateManager.UpdateFile, false);
        }

        public void UpdateEngineeringTool(string fileName)
        {
            // add the file to the pending installs
            // without restarting the installation simply runs "in the background" and will automatically 
            // go through as soon as the Rest Server is restarted
            PendingInstalls.Add(fileName);

            // install the file just queued
            _updateManager.InstallFromFile(fileName, false);
        }

        /// <summary>
        /// Uninstalls the given engineering tool.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public void UninstallEngineeringTool(string name)
        {
            if (_updateManager.GetUninstall(name, false))
            {
                // The update file is queued only when GetUninstall reports true.
                PendingInstalls.Add(_updateManager.UpdateFile);
            }
        }

        /// <summary>
        /// Returns a list of Installation entries.
        /// </summary>
        /// <returns></returns>
        public Task<List<Cloud.Interfaces.Configuration>> GetCurrentInstallation()
        {
            return _updateManager.GetCurrentConfigurationAsync();
        }

        /// <summary>
        /// Restarts the Rest API for installs. (Update with FileCopyJob)
        /// </summary>
        public void Restart()
        {
            _updateManager.RestartRestApiForInstalls();
        }
    }
}
