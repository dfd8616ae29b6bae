/*
 * Adapts the shared touch probe manager to this drive by giving the base class the internal
 * parameter address it reads as the trigger source, and lists that address in the class attribute.
 */
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.TouchProbe;

namespace Zallevia.Tool.CmmtAs.Logic.TouchProbe
{
    using Zallevia.Tool.Drives.Interfaces.Logic;
    using Zallevia.Tool.CmmtAs.CommonLib;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    [EssentialForLogicModuleAddressStrings(new string[] { "I58" })]
    public class CmmtAsTouchProbeManager : TouchProbeManager
    {
        public CmmtAsTouchProbeManager(ILogic logic, int touchProbeCount)
            : base(logic, touchProbeCount)
        {
        }

        // The address returned here and the "I58" string in the class attribute name the same
        // parameter, so change both together.
        protected override InternalParameterAddress TriggerSourceInternalParameterAddress
        {
            get
            {
                return InternalParameterAddresses.I58;
            }
        }
    }
}
