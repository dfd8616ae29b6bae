// Stand-in for the maker's extended debug parser of the suite core: 171's bootstrapper creates it in an application
// domain of its own and passes it the command-line arguments it does not know; the answer names the cloud system (its
// name, the portal address, the ID service address). This stand-in answers from its setting (CloudName, CloudUrl in
// ZalleviaDebug.ToolSuite.Core.dll.config beside it) with the cloud services stand-in's portal and its "id/" service.
using System;
using System.Configuration;

namespace ZalleviaDebug.ToolSuite.Core
{
    public class Parser : MarshalByRefObject
    {
        /// <summary>
        /// [0] the cloud system's name, [1] the portal address, [2] the ID service address; null without an address in
        /// the setting.
        /// </summary>
        public string[] Parse(string[] arguments)
        {
            var settings = ConfigurationManager.OpenExeConfiguration(typeof(Parser).Assembly.Location).AppSettings.Settings;
            var url = settings["CloudUrl"]?.Value;
            if (string.IsNullOrWhiteSpace(url))
            {
                return null;
            }

            var portal = url.Trim().TrimEnd('/');
            return new[] { settings["CloudName"]?.Value ?? string.Empty, portal, portal + "/id/" };
        }
    }
}
