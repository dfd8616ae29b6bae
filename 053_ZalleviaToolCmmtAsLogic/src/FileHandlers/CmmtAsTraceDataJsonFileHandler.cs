using Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.FileHandlers
{
    /// <summary>
    /// The JSON trace file handler with the position quantity of the CMMT-AS.
    /// </summary>
    public class CmmtAsTraceDataJsonFileHandler : TraceDataJsonFileHandler
    {
        public override PhysicalQuantity PhysicalQuantityPosition => Zallevia.Tool.CmmtAs.DeviceDescription.PhysicalQuantities.Position.Definition;
    }
}
