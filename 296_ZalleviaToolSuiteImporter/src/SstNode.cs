/*
 * Plain data holder for one node: identity, type, two layout positions, grouping, a group size and
 * the components it carries.
 */
using System.Diagnostics;

namespace Zallevia.ToolSuite.Importer
{
    [DebuggerDisplay( "{Name} : {Type}" )]
    public class SstNode
    {
        public string Id;
        public string Name;
        public string Type;
        public SstPosition Position;
        public SstPosition PositionAbsolute;
        public string GroupId;
        public string MainComponent;

        public string SolutionId;
        public SstDimension GroupDimension;

        /// <summary>
        /// No array is created here, so this stays null until assigned.
        /// </summary>
        public SstComponent[] Components;

        public SstComponentConfiguration ComponentConfiguration;
    }
}
