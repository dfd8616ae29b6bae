/*
 * Plain data holder that pairs a solution id and component id with an import type and raw XML
 * text; the debugger shows it as solution id and import type.
 */
using System.Diagnostics;

namespace Zallevia.ToolSuite.Importer
{
    [DebuggerDisplay( "{SolutionId}: {ImportType}" )]
    public class SstAdditionalNodeDataItem
    {
        public string SolutionId;
        public string ComponentId;
        public string ImportType;
        public string Xml;
    }
}
