/*
 * Installs missing device descriptions and then, if needed, tool updates. It first asks every
 * device repository offered by the tool manager's function tools to install descriptions for the
 * given device identifications. It then checks which identifications now match a catalog product.
 * If all of them match, it ends successfully. Otherwise it runs a nested InstallToolsWorkflow for
 * the document infos and copies that workflow's IsPackageCreating flag. An internal cancellation
 * source is linked with the caller's token for the run and disposed in FinalizeAsync after
 * progress ends.
 */
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Contract.Notifications;
using Zallevia.Common.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Workflow = Zallevia.ToolSuite.SDK.Workflows.Workflow;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class InstallProductsWorkflow: Workflow
    {
        /// <summary>
        /// Linked with the caller's token in MainExecuteAsync and disposed in FinalizeAsync, so it
        /// is usable only until finalization.
        /// </summary>
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        private readonly IEnumerable<DeviceIdentification> _deviceIdentifications;
        private readonly ProductInstallationHelper _installationHelper;
        private readonly ICatalogManager _catalogManager;
        private readonly Action _beforeInstallHandler;
        private readonly bool _showConfirmationDialog;
        private readonly IEnumerable<DocumentInfo> _documentInfos;

        public InstallProductsWorkflow(IEnumerable<DeviceIdentification> deviceIdentifications, IEnumerable<DocumentInfo> documentInfos, ProductInstallationHelper installationHelper, ICatalogManager catalogManager, Action beforeInstallHandler = null, bool showConfirmationDialog = true)
        {
            _deviceIdentifications = deviceIdentifications;
            _documentInfos = documentInfos;
            _installationHelper = installationHelper;
            _catalogManager = catalogManager;
            _beforeInstallHandler = beforeInstallHandler;
            _showConfirmationDialog = showConfirmationDialog;
        }

        public bool IsPackageCreating { get; set; }
        /// <summary>
        /// The linked source is disposed as soon as InstallProductsAsync completes, so the token
        /// must not be kept beyond this call.
        /// </summary>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token, ct))
                return await InstallProductsAsync(cts.Token);
        }

        /// <summary>
        /// Progress is ended before the internal source is disposed and before the base
        /// finalization runs.
        /// </summary>
        protected override async Task FinalizeAsync(bool result)
        {
            await ProgressHandler.EndProgressAsync();
            _cts.Dispose();
            await base.FinalizeAsync(result);
        }

        private async Task<bool> InstallProductsAsync(CancellationToken ct)
        {
            // Moves the rest of the work onto the thread pool before any progress or repository
            // calls.
            await TaskContext.ToThreadPool();
            await ProgressHandler.BeginProgressAsync(Resources.SuiteCore_SearchForDeviceDescriptions, string.Empty);
            if (_deviceIdentifications != null && _deviceIdentifications.Any())
            {
                var installedItems = await SearchAndInstallDeviceDescriptionsAsync(_deviceIdentifications, ct);
                // Example: with identifications A and B, if both now match catalog products the
                // method returns true and skips the tool update. If B still matches nothing, it
                // falls through to the tool update step.
                if (!_deviceIdentifications.Where(ci => !installedItems.Contains(ci)).Any())
                    return true;
            }

            await ProgressHandler.UpdateProgressAsync(Resources.SuiteCore_TextBlockSearchForUpdates, string.Empty);

            // If no document infos are given, the result is true even when some devices still have
            // no matching product.
            if (_documentInfos != null && _documentInfos.Any())
            {
                // The nested workflow shares this workflow's message handler and receives the
                // update manager, the pre-install handler and the confirmation flag.
                var wf = new InstallToolsWorkflow(_installationHelper.UpdateManager, _documentInfos, _beforeInstallHandler, _showConfirmationDialog);
                wf.SetMessageHandler(MessageHandler);
                var result = await wf.ExecuteAsync(ct);
                IsPackageCreating = wf.IsPackageCreating;
                return result;
            }
            return true;
        }

        private async Task<IEnumerable<DeviceIdentification>> SearchAndInstallDeviceDescriptionsAsync(IEnumerable<DeviceIdentification> deviceIdentifications, CancellationToken ct)
        {
            var repositories = await GetRepositoriesAsync();
            // Duplicates are dropped by grouping on DeviceIdentification equality and keeping the
            // first of each group, and empty identifications are removed. The query is deferred,
            // so it is re-evaluated for each repository.
            var deviceDescriptions = deviceIdentifications.GroupBy(di => di).Select(g => g.First()).Where(di => !di.IsEmpty);
            foreach (var repository in repositories)
            {
                // A progress object is created for each repository. It forwards title and
                // percentage updates, plus suspend and resume requests, to the ProgressHandler.
                var progress = new AsyncProgress<DeviceProgress>(value => ProgressHandler.UpdateProgressAsync(value.Title.Value, null,
                    value.Percentage),
                    () => ProgressHandler.SuspendProgressAsync(),
                    () => ProgressHandler.ResumeProgressAsync());
                foreach (var deviceDescription in deviceDescriptions)
                {
                    await ProgressHandler.UpdateProgressAsync(Resources.SuiteCore_DeviceDescriptionMissingCaption, Resources.SuiteCore_InstallingMissingDeviceDescriptions);
                    // A repository that throws NotImplementedException is skipped for that
                    // description, so the loop continues with the remaining descriptions and
                    // repositories.
                    try
                    {
                        // Repositories that implement IDeviceRepository2 get the overload with an
                        // extra true argument, and all others get the three-argument call.
                        if (repository is IDeviceRepository2 deviceRepository)
                        {
                            await deviceRepository.InstallDeviceIfNotExistsAsync(deviceDescription, ct, progress, true);
                        }
                        else
                        {
                            await repository.InstallDeviceIfNotExistsAsync(deviceDescription, ct, progress);
                        }
                    }
                    catch (NotImplementedException)
                    {
                        // no missing remote devices support
                    }
                }
            }
            // The returned sequence is deferred and keeps the original input, duplicates and empty
            // identifications included. The catalog is therefore queried each time the caller
            // enumerates it, for example on every Contains check.
            return deviceIdentifications.Where(i => _catalogManager.GetMatchingProducts(i).FirstOrDefault() != null);
        }

        /// <summary>
        /// Collects the repositories of every function tool monitor in monitor order. Tools without
        /// the service, or with a null repository list, contribute nothing.
        /// </summary>
        private async Task<ICollection<IDeviceRepository>> GetRepositoriesAsync()
        {
            var repositoryList = new List<IDeviceRepository>();
            foreach (var funcTool in _installationHelper.ToolManager.FunctionToolMonitors)
            {
                var repositoryService = await funcTool.Instance.GetServiceAsync<IDeviceRepositoryService>();
                var repositories = repositoryService?.DeviceRepositories;
                if (repositories != null)
                    repositoryList.AddRange(repositories);
            }
            return repositoryList;
        }
    }
}
