/*
 * Installs an engineering tool by name, one step after another: scan for updates, run the
 * availability and already-installed checks, download with progress, then install. If the plugin
 * is already installed the install is deferred; otherwise it runs inline. The _installedInline
 * flag set by Run decides which message GetResultInternal returns.
 */
using System;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class EngineeringToolInstallJob : Job
    {
        private readonly UpdateService _updateService;
        private readonly string _name;
        private bool _installedInline;

        public EngineeringToolInstallJob(UpdateService updateService, string name)
        {
            _updateService = updateService;
            _name = name;
        }

        protected override async Task Run()
        {
            // Progress is halved with integer division, so 80 becomes 40 and 5 becomes 2; the
            // inline install reuses the same reporter.
            var progress = new Progress<int>(i => State = State.ChangeProgress(i / 2));
            // A newly constructed CancellationToken can never be cancelled, so neither the
            // download nor the inline install can be cancelled from this job.
            var cancellationToken = new System.Threading.CancellationToken();
            await _updateService.ScanForEngineeringToolUpdates();
            _updateService.CheckIfPluginAvailable(_name);
            _updateService.CheckIfUpdateAlreadyInstalled(_name);
            await _updateService.DownloadEngineeringTool(progress, cancellationToken, _name);
            State = State.ChangeMessage(_name + " downloaded");
            // An already installed plugin takes the deferred path with a pending message;
            // otherwise the tool is installed inline and the flag is set.
            if (_updateService.PluginIsInstalled(_name))
            {
                _updateService.InstallEngineeringTool();
                State = State.ChangeMessage(_name + " pending");
            }
            else
            {
                this._updateService.InstallEngineeringToolInline(progress, cancellationToken);
                _installedInline = true;
                State = State.ChangeMessage(_name + " installed");
            }
        }

        /// <summary>
        /// Returns the restart message unless the install ran inline.
        /// </summary>
        protected override JobResult GetResultInternal()
        {
            if (_installedInline)
            {
                return new ObjectJobResult(_name + " installed");
            }
            return new ObjectJobResult("pending.. restart server to install the plugin");
        }
    }
}
