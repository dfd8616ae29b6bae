/*
 * Holds one generation log entry, tying a message and its explanation to a file, an order code and
 * two categories.
 */
namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx
{
    class GenerationLog
    {
        public string ApddFileName { get; set; }
        public string OrderCode { get; set; }
        public LogType Type { get; set; }
        public LogResourceType ResourceType { get; set; }
        public string LogMessage { get; set; }
        public string Explanation { get; set; }
    }
}
