// The addresses the other CMMT-AS parts name for the same values: the NOC code P0.71 (the tool connection manager), the
// device name P0.902 (the logic) and the point-to-point device filter of the EtherCAT fieldbus page (055).
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.ToolConnectionHandler;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.ToolToTool.Contract;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.ContractServices.ToolConnection
{
    /// <summary>
    /// The EtherCAT slave connector of a CMMT-AS drive: hands its ident code and device name to the master tool.
    /// </summary>
    public class CmmtAsEtherCatConnector : EtherCatConnector
    {
        public CmmtAsEtherCatConnector(ILogic logic, IMessenger messenger, IToolConnector innerConnector, IToolConnectionService toolConnectionService)
            : base(logic, messenger, innerConnector, toolConnectionService)
        {
        }

        protected override ParameterAddress ControllerIdentCodeParameterAddress => ParameterAddresses.P0_71_0_0;

        protected override ParameterAddress DeviceNameParameterAddress => ParameterAddresses.P0_902_0_0;

        protected override string PointToPointRegularExpression => "^1D_007B1A95.*_PTP";
    }
}
