/*
 * Declares the device's WeightUnitRenameFormula without overriding anything, so all behaviour
 * comes from the base class. The attributes give it no inputs. Its targets are internal parameters
 * I43, I44 and I45 plus tool parameter P1.1193.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using System;


namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    [InternalParametersInput()]
    [InternalParametersTarget(InternalParameterAddresses.I43_AddressString, InternalParameterAddresses.I44_AddressString, InternalParameterAddresses.I45_AddressString)]
    [ToolParametersInput()]
    [ToolParametersTarget("P1.1193.0.0")]
    public class CmmtAsWeightUnitRenameFormula : WeightUnitRenameFormula
    {

        /// <summary>
        /// Forwards all three arguments unchanged. System.Boolean is the same type as the bool used
        /// by the sibling formulas.
        /// </summary>
        public CmmtAsWeightUnitRenameFormula(IMessenger messenger, ILogic logic, Boolean formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }
    }
}
