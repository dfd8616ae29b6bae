/*
 * Manager contract that adds only a read-only TraceConfiguration to IManager.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;

namespace Zallevia.Tool.Drives.LogicBase.TraceConfiguration
{
    public interface ITraceConfigurationManager : IManager
    {
        TraceConfiguration TraceConfiguration { get; }
    }
}
