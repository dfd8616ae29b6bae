/*
 * Builds a snapshot of what is installed and returns it as an already completed task. The snapshot
 * holds the non-embedded device and function tools, the selected Codesys install info, this
 * assembly's version and informational version, and the current project's location. All work runs
 * synchronously. The three injected managers are only read, never changed.
 */
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.InstallationStatus;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.ProjectManagement;

namespace Zallevia.ToolSuite.Core.Services
{
    public class InstallationStatusService : IInstallationStatusService
    {
        private readonly IToolManager _toolManager;
        private readonly ICodesysManager _codesysManager;
        private readonly IProjectManager _projectManager;

        public InstallationStatusService(IToolManager toolManager, ICodesysManager codesysManager, IProjectManager projectManager)
        {
            _toolManager = toolManager;
            _codesysManager = codesysManager;
            _projectManager = projectManager;
        }

        /// <summary>
        /// Copies only the manifest id and version; any other manifest data is dropped.
        /// </summary>
        private static ToolInstallationStatus CreateToolInstallationStatus(IToolToken t)
        {
            return new ToolInstallationStatus
            {
                Id = t.Manifest.Id,
                Version = t.Manifest.Version
            };
        }

        public Task<InstallationStatus> GetInstallationStatusAsync()
        {
            // Each step is null-conditional, so a null tool manager or token list gives null here
            // rather than an empty array. Embedded tools are always excluded.
            var plugins = _toolManager
                ?.DeviceToolTokens
                ?.Where(t => !t.IsEmbedded)
                ?.Select(CreateToolInstallationStatus)
                ?.ToArray();

            var extensions = _toolManager
                ?.FunctionToolTokens
                ?.Where(t => !t.IsEmbedded)
                ?.Select(CreateToolInstallationStatus)
                ?.ToArray();

            var selectedCodesys = _codesysManager?.SelectedInstallInfo;

            // Stays null when no install is selected, so the status then carries no Codesys entry.
            CodesysInstallationStatus codesysStatus = null;
            if (selectedCodesys != null)
            {
                codesysStatus = new CodesysInstallationStatus
                {
                    Location = selectedCodesys.InstallLocation,
                    Version = selectedCodesys.Version.ToString(),
                    Profile = selectedCodesys.DefaultProfile
                };
            }

            // Uses the assembly that runs this code, which is not necessarily the entry assembly
            // of the process.
            var appVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            var appStatus = new ApplicationInstallationStatus
            {
                Version = appVersion.ToString()
            };

            // Revision is set only when an informational version attribute exists; otherwise it
            // keeps its default.
            if (System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(
                        typeof(System.Reflection.AssemblyInformationalVersionAttribute), false)
                    is System.Reflection.AssemblyInformationalVersionAttribute[] { Length: > 0 } attributes)
            {
                appStatus.Revision = attributes[0].InformationalVersion;
            }

            // Unlike the other managers, _projectManager is dereferenced directly, so it must be
            // non-null. UserProjectLocation is null when there is no current project or it has no
            // location.
            return Task.FromResult(new InstallationStatus
            {
                Application = appStatus,
                Plugins = plugins,
                Extensions = extensions,
                Codesys = codesysStatus,
                UserProjectLocation = _projectManager.CurrentProject?.Location?.AbsolutePath
            });
        }
    }
}
