using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.DeviceEngpXmlHandler;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.DeviceEngpXmlHandler
{
    /// <summary>
    /// These address strings must match the two parameter addresses returned below, or the logic
    /// module may not load them.
    /// </summary>
    [EssentialForLogicModuleAddressStrings(
        "P0.70.0.0",
        "P0.71.0.0"
        )]
    public class CmmtAsDeviceEngpXmlManager : DeviceEngpXmlManager
    {
        public CmmtAsDeviceEngpXmlManager(ILogic logic) : base(logic)
        {
        }

        /// <summary>
        /// The NOC code and part number come from neighbouring parameters; swapping these two would
        /// mix up the controller identity.
        /// </summary>
        protected override ParameterAddress ControllerNocCodeParameterAddress => ParameterAddresses.P0_71_0_0;

        protected override ParameterAddress ControllerPartNumberParameterAddress => ParameterAddresses.P0_70_0_0;
    }
}
