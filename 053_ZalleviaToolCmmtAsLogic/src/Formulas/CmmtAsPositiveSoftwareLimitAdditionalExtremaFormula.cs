// The addresses of CmmtAsNegativeSoftwareLimitAdditionalExtremaFormula, with the positive limit as target.
using Zallevia.Tool.CmmtAs.CommonLib.FormulaKnowledge;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    [InternalParametersInput()]
    [InternalParametersTarget()]
    [ToolParametersInput("P1.4628.0.0",
                         "P1.8417.0.0",
                         "P1.1196.0.0",
                         "P1.2424.0.0",
                         "P1.4629.0.0")]
    [ToolParametersTarget("P1.4630.0.0")]
    public class CmmtAsPositiveSoftwareLimitAdditionalExtremaFormula : PositiveSoftwareLimitAdditionalExtremaFormula
    {
        public CmmtAsPositiveSoftwareLimitAdditionalExtremaFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override ParameterAddress AreSoftwareLimitsActiveParameterAddress => ParameterAddresses.P1_4628_0_0;
        protected override ParameterAddress HomingMethodParameterAddress => ParameterAddresses.P1_8417_0_0;
        protected override ParameterAddress WorkingStrokeParameterAddress => ParameterAddresses.P1_1196_0_0;
        protected override ParameterAddress IsAxisUnlimitedParameterAddress => ParameterAddresses.P1_2424_0_0;
        protected override ParameterAddress NegativeSoftwareLimitParameterAddress => ParameterAddresses.P1_4629_0_0;
        protected override ParameterAddress PositiveSoftwareLimitParameterAddress => ParameterAddresses.P1_4630_0_0;
        protected override PhysicalUnitDefinition Revolution => PhysicalQuantities.Position.Revolution;
        protected override PhysicalUnitDefinition Meter => PhysicalQuantities.Position.Meter;

        protected override bool IsHomingDirectionPositive(EnumEntry homingMethod)
        {
            return CommonFormulaKnowledge.IsHomingDirectionPositive(homingMethod);
        }
    }
}
