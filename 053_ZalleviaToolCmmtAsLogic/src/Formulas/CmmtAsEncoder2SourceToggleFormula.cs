using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// Ensures that the encoder 2 source differs from the encoder 1 source.
    /// If both are equal, the first other legal possibility is chosen for encoder 2.
    /// </summary>
    [InternalParametersInput()]
    [ToolParametersInput(
        "P1.122.0.0")]
    [InternalParametersTarget()]
    [ToolParametersTarget(
        "P1.123.0.0")]
    public class CmmtAsEncoder2SourceToggleFormula : Encoder2SourceToggleFormula
    {
        #region c'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="CmmtAsEncoder2SourceToggleFormula" /> class.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        /// <param name="logic">The logic.</param>
        /// <param name="formulaIsDisabled">if set to <c>true</c> [formula is disabled].</param>
        public CmmtAsEncoder2SourceToggleFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        #endregion

        #region Encoder2SourceToggleFormula implementation

        /// <summary>
        /// Same address as the ToolParametersInput attribute; Calculate reads it only through
        /// GetInputToolParameter.
        /// </summary>
        protected override ParameterAddress Encoder1SourceParameterAddress
        {
            get { return ParameterAddresses.P1_122_0_0; }
        }

        /// <summary>
        /// Same address as the ToolParametersTarget attribute; Calculate fetches it through
        /// GetTargetToolParameter and may overwrite its ObjectValue.
        /// </summary>
        protected override ParameterAddress Encoder2SourceParameterAddress
        {
            get { return ParameterAddresses.P1_123_0_0; }
        }

        protected override void Calculate(
            IEnumerable<IToolParameter> toolParametersInputs, 
            IEnumerable<IToolValue> internalParametersInputs, 
            IEnumerable<IToolParameter> toolParametersTargets, 
            IEnumerable<IToolValue> internalParametersTargets,
            string addressString,
            string propertyName)
        {
            // Changes to any other named property are ignored, so only a value change (or an
            // unnamed trigger) can move encoder 2.
            if (propertyName != nameof(IToolParameter.ObjectValue) && propertyName != String.Empty)
                return;
            
            var encoder1Source = this.GetInputToolParameter(this.Encoder1SourceParameterAddress);
            var encoder2Source = this.GetTargetToolParameter(this.Encoder2SourceParameterAddress);
            // Nothing happens if either parameter is missing or the two values already differ.
            if (encoder1Source != null
                && encoder2Source != null
                && Equals(encoder1Source.ObjectValue, encoder2Source.ObjectValue))
            {
                // Each possibility is compared as an EnumEntry; a possibility that is not an
                // EnumEntry compares as null. For example, if both sources hold A and the
                // possibilities are A, B, C, encoder 2 becomes B. If no possibility differs, or
                // LegalPossibilities is null, FirstOrDefault yields null and null is assigned.
                encoder2Source.ObjectValue = encoder2Source.LegalPossibilities?.Cast<object>().FirstOrDefault(x => !Equals(x as EnumEntry, encoder1Source.ObjectValue));
            }
        }

        #endregion
    }
}
