// No file names CMMT-AS parameters for the holder of master control and the power stage or for the drive's connection
// table (neither the device description constants 048/051 nor the pages of 055), so none are given: the manager reports
// no other connection and no holder, and master control is requested and returned through the device control methods
// only.
using Zallevia.Tool.Drives.LogicBase;
using Zallevia.Tool.Drives.LogicBase.ConnectionHandler;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.ConnectionHandler
{
    /// <summary>The connection manager of the CMMT-AS logic.</summary>
    public class CmmtAsConnectionManager : ConnectionManager
    {
        public CmmtAsConnectionManager(LogicBase logic)
            : base(logic)
        {
        }

        protected override ParameterAddress MasterControlConnectionIdParameterAddress => null;

        protected override ParameterAddress PowerstageConnectionIdParameterAddress => null;

        protected override ParameterAddress EngpConnectionIdFirstArrayElementParameterAddress => null;

        protected override ParameterAddress EngpConnectionIsActiveFirstArrayElementParameterAddress => null;

        protected override ParameterAddress EngpConnectionSourceIpFirstArrayElementParameterAddress => null;

        protected override ParameterAddress EngpConnectionSourcePortFirstArrayElementParameterAddress => null;
    }
}
