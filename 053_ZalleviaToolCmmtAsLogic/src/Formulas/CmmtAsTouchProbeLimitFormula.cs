using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.LogicBase.Extensions;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    #region ToolParameters and InternalParameters
    /// <summary>
    /// This formula calculates the DICT for touch probe limit.
    /// </summary>
    [ToolParametersInput(
            "P1.4629.0.0",
            "P1.4630.0.0")]
    [ToolParametersTarget(
            "P1.113003.0.0",
            "P1.113004.0.0",
            "P1.113003.1.0",
            "P1.113004.1.0",
            "P1.112703.0.0",
            "P1.112702.0.0",
            "P1.112703.1.0",
            "P1.112702.1.0")]
    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsTouchProbeLimitFormula : TouchProbeLimitFormula
    {
        #region Constructor
        /// <see cref="TouchProbeLimitFormula" />
        public CmmtAsTouchProbeLimitFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
           : base(messenger, logic, formulaIsDisabled)
        {
        }
        #endregion
        #region Abstract properties
        /// <see cref="TouchProbeLimitFormula" />
        protected override ParameterAddress NegativeSoftwareLimitParameterAddress => ParameterAddresses.P1_4629_0_0;
        /// <see cref="TouchProbeLimitFormula" />
        protected override ParameterAddress PositiveSoftwareLimitParameterAddress => ParameterAddresses.P1_4630_0_0;
        /// <see cref="TouchProbeLimitFormula" />
        protected override ParameterAddress NegativeModuloPosition0ParameterAddress => ParameterAddresses.P1_113004_0_0;
        /// <see cref="TouchProbeLimitFormula" />
        protected override ParameterAddress PositiveModuloPosition0ParameterAddress => ParameterAddresses.P1_113003_0_0;
        /// <see cref="TouchProbeLimitFormula" />
        protected override ParameterAddress NegativeModuloPosition1ParameterAddress => ParameterAddresses.P1_113004_1_0;
        /// <see cref="TouchProbeLimitFormula" />
        protected override ParameterAddress PositiveModuloPosition1ParameterAddress => ParameterAddresses.P1_113003_1_0;
        /// <see cref="TouchProbeLimitFormula" />
        protected override ParameterAddress ConfigLowerLimit0ParameterAddress => ParameterAddresses.P1_112703_0_0;
        /// <see cref="TouchProbeLimitFormula" />
        protected override ParameterAddress ConfigUpperLimit0ParameterAddress => ParameterAddresses.P1_112702_0_0;
        /// <see cref="TouchProbeLimitFormula" />
        protected override ParameterAddress ConfigLowerLimit1ParameterAddress => ParameterAddresses.P1_112703_1_0;
        /// <see cref="TouchProbeLimitFormula" />
        protected override ParameterAddress ConfigUpperLimit1ParameterAddress => ParameterAddresses.P1_112702_1_0;
        #endregion
    }

    #endregion
}
