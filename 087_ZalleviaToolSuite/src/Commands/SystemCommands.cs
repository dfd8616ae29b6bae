using System;

namespace Zallevia.ToolSuite.Commands
{
    /// <summary>
    /// Ids of the suite's system shortcuts (the developer's global debug timer).
    /// </summary>
    public static class SystemCommands
    {
        // Ids chosen because no file names them.
        public static readonly Guid StartDebugTimer = Guid.Parse("5C0E7A52-2D6B-4F0E-9C3A-6B1F2E9D4A01");

        public static readonly Guid StopDebugTimer = Guid.Parse("5C0E7A52-2D6B-4F0E-9C3A-6B1F2E9D4A02");
    }
}
