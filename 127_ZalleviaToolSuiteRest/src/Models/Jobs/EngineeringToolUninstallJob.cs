/*
 * Uninstalls an engineering tool by name when it is installed and stores a text outcome in
 * _result, which GetResultInternal returns; until Run sets it, the result holds null.
 */
using System.Threading.Tasks;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    class EngineeringToolUninstallJob : Job
    {
        private readonly UpdateService _updateService;
        private readonly string _name;
        private string _result;

        public EngineeringToolUninstallJob(UpdateService updateService, string name)
        {
            _updateService = updateService;
            _name = name;
        }

        protected override Task Run()
        {
            // A plugin that is not installed returns early, without calling uninstall or changing
            // the job message.
            if (!_updateService.PluginIsInstalled(_name))
            {
                _result = "Plugin not installed.";
                return Task.CompletedTask;
            }
            _updateService.UninstallEngineeringTool(_name);
            State = State.ChangeMessage(_name + " pending");
            _result = "pending.. restart server to Uninstall the plugin";
            return Task.CompletedTask;
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult(_result);
        }
    }
}
