/*
 * Supplies the CmmtAs constants that the generic trace CSV handler needs: the enum entries for no
 * trigger, data trigger and diagnosis trigger, and the physical quantity used for position.
 */
using static Zallevia.Tool.CmmtAs.CommonLib.Enumerations;
using static Zallevia.Tool.CmmtAs.DeviceDescription.PhysicalQuantities;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic
{
    [EssentialForLogicModuleAddressStrings()]
    public class CmmtAsTraceDataCsvFileHandler : TraceDataCsvFileHandler
    {
        /// <summary>
        /// Each property maps one base-class trigger slot to the matching CmmtAs TriggerType entry.
        /// </summary>
        public override EnumEntry NoTriggerEnumEntry => Zallevia.Tool.CmmtAs.CommonLib.Enumerations.TriggerType.TRIGGER_TYPE_NO_TRIGGER;
        public override EnumEntry DataTriggerEnumEntry => Zallevia.Tool.CmmtAs.CommonLib.Enumerations.TriggerType.TRIGGER_TYPE_DATA_TRIGGER;
        public override EnumEntry DiagnosisTriggerEnumEntry => Zallevia.Tool.CmmtAs.CommonLib.Enumerations.TriggerType.TRIGGER_TYPE_DIAGNOSIS_TRIGGER;
        public override PhysicalQuantity PhysicalQuantityPosition => Zallevia.Tool.CmmtAs.DeviceDescription.PhysicalQuantities.Position.Definition;
    }
}
