/*
 * Supplies the device-specific parameter addresses, position units and homing-method tests to the
 * inherited NegativeSoftwareLimitAdditionalExtremaFormula, which holds the calculation itself. The
 * class defines no logic of its own. Each abstract address property is set to one of the P1
 * addresses named in the attributes. The three homing predicates pass straight through to
 * CommonFormulaKnowledge. Changing an address therefore means editing both the attribute list and
 * the matching override.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.CommonLib.FormulaKnowledge;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// The six input addresses map to the overrides for active limits (4628), axis zero point
    /// (8416), homing method (8417), working stroke (1196), unlimited axis (2424) and positive
    /// limit (4630). The single target, 4629, is NegativeSoftwareLimitParameterAddress. The
    /// positive limit is only read here and never written.
    /// </summary>
    [InternalParametersInput()]
    [InternalParametersTarget()]
    [ToolParametersInput("P1.4628.0.0",
                         "P1.8416.0.0",
                         "P1.8417.0.0",
                         "P1.1196.0.0",
                         "P1.2424.0.0",
                         "P1.4630.0.0")]
    [ToolParametersTarget("P1.4629.0.0")]
    public class CmmtAsNegativeSoftwareLimitAdditionalExtremaFormula : NegativeSoftwareLimitAdditionalExtremaFormula
    {
        protected override ParameterAddress AreSoftwareLimitsActiveParameterAddress => ParameterAddresses.P1_4628_0_0;

        protected override ParameterAddress HomingMethodParameterAddress => ParameterAddresses.P1_8417_0_0;

        protected override ParameterAddress WorkingStrokeParameterAddress => ParameterAddresses.P1_1196_0_0;

        protected override ParameterAddress IsAxisUnlimitedParameterAddress => ParameterAddresses.P1_2424_0_0;

        protected override ParameterAddress NegativeSoftwareLimitParameterAddress => ParameterAddresses.P1_4629_0_0;

        protected override ParameterAddress PositiveSoftwareLimitParameterAddress => ParameterAddresses.P1_4630_0_0;

        protected override ParameterAddress AxisZeroPointParameterAddress => ParameterAddresses.P1_8416_0_0;

        /// <summary>
        /// Revolution and Meter give the base class its position unit definitions, taken from
        /// PhysicalQuantities.Position rather than defined locally.
        /// </summary>
        protected override PhysicalUnitDefinition Revolution => PhysicalQuantities.Position.Revolution;

        protected override PhysicalUnitDefinition Meter => PhysicalQuantities.Position.Meter;

        /// <summary>
        /// This predicate and the two below delegate to CommonFormulaKnowledge. How a homing method
        /// counts as positive-direction or to-block is decided there, so that decision is shared
        /// with any other formula that uses the same helper.
        /// </summary>
        protected override bool IsHomingDirectionPositive(EnumEntry homingMethod)
        {
            return CommonFormulaKnowledge.IsHomingDirectionPositive(homingMethod);
        }

        protected override bool IsHomingPositiveToBlock(EnumEntry homingMethod)
        {
            return CommonFormulaKnowledge.IsHomingPositiveToBlock(homingMethod);
        }

        protected override bool IsHomingNegativeToBlock(EnumEntry homingMethod)
        {
            return CommonFormulaKnowledge.IsHomingNegativeToBlock(homingMethod);
        }

        public CmmtAsNegativeSoftwareLimitAdditionalExtremaFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }
    }
}
