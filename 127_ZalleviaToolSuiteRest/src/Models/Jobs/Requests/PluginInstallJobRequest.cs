/*
 * Request body giving a plug-in name and the install action to perform.
 */
namespace Zallevia.ToolSuite.Rest.Models.Jobs.Requests
{
    public class PluginInstallJobRequest
    {
        public string Name { get; set; }
        public string InstallAction { get; set; }
    }
}
