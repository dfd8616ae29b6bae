/*
 * Autotuning result handling for the CmmtAs drive; all behaviour comes from the
 * AutotuningResultManager base class, and this class only adds an address declaration.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Autotuning;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.Autotuning
{
    [EssentialForLogicModuleAddressStrings("M1.860.0")]
    public class CmmtAsAutotuningResultManager : AutotuningResultManager
    {
        /// <summary>
        /// The logic instance is passed unchanged to the base constructor, and nothing else is set
        /// up here.
        /// </summary>
        public CmmtAsAutotuningResultManager(ILogic logic)
            :base (logic)
        {
        }
    }
}
