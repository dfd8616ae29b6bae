/*
 * Gives access to the IToolConnector held inside a bus connector.
 */
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.ToolToTool.Contract;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    public interface IBusConnector
    {
        IToolConnector InnerConnector { get; }
    }
}
