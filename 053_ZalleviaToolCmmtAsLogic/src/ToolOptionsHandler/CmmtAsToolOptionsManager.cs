/*
 * Plugs the CMMT-AS into the shared ToolOptionsManager with no overrides and no essential
 * addresses of its own.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.ToolOptionsHandler;

namespace Zallevia.Tool.CmmtAs.Logic.ToolOptionsHandler
{
    [EssentialForLogicModuleAddressStrings()]
    public class CmmtAsToolOptionsManager : ToolOptionsManager
    {
        public CmmtAsToolOptionsManager(ILogic logic) : base(logic)
        {
        }
    }
}
