/*
 * Request body naming a local file for a plug-in install.
 */
namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    public class PluginInstallFromLocalFileJobRequest
    {
        public string fileName { get; set; }
    }
}
