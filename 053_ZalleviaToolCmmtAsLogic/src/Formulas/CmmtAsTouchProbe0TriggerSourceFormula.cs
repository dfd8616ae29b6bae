/*
 * Ties the shared touch-probe trigger-source formula to touch probe 0 of this drive. The class
 * holds no logic of its own; each override returns a fixed parameter address or enumeration entry.
 * The values that belong to probe 0 are the IN_POS_CAPTURE_0 input function, the .0.0 sub-index of
 * the mode (P1_113000) and configured source (P1_113001) parameters, and ComponentIndexer 0. The
 * strings in ToolParametersInput match, one for one, the five addresses returned by
 * DigitalInputsParameterAddresses, TouchProbeModeParameterAddress,
 * ConfigTouchProbeSourceParameterAddress and X0SourceParameterAddress.
 */
using System.Collections.Generic;
using System.Composition;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.LogicBase.Extensions;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Enumerations = Zallevia.Tool.CmmtAs.CommonLib.Enumerations;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    #region ToolParameters and InternalParameters
    /// <summary>
    /// This formula determines the state of the radio button on user parameterisation page that represents touch probe 0 trigger source.
    /// </summary>
    [ToolParametersInput(
            "P0.11301.0.0",
            "P0.11302.0.0",
            "P1.113000.0.0",
            "P1.113001.0.0",
            "P1.122.0.0")]
    [ToolParametersTarget]
    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsTouchProbe0TriggerSourceFormula : TouchProbeTriggerSourceFormula
    {
        #region Auxiliary fields

        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override IEnumerable<ParameterAddress> DigitalInputsParameterAddresses { get; } = new[]
        {
            ParameterAddresses.P0_11301_0_0,
            ParameterAddresses.P0_11302_0_0
        };
        #endregion

        #region Constructors
        /// <summary>
        /// Passes the messenger, the logic and the disabled flag unchanged to the base and adds no
        /// state. In C# the initializer of DigitalInputsParameterAddresses runs before the base
        /// constructor, so that array is already set if the base constructor reads it. The other
        /// overrides are expression-bodied and return their constants whenever they are read. To
        /// adapt this formula to another probe, change the values those overrides return.
        /// </summary>
        public CmmtAsTouchProbe0TriggerSourceFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }
        #endregion

        #region Abstract properties
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry EnumEntrySearchValue => Enumerations.InputFunctionId.IN_POS_CAPTURE_0;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry EnumEntryModeInactiveValue => Enumerations.PositionCaptureMode.POSITION_CAPTURE_DISABLED;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override ParameterAddress TouchProbeModeParameterAddress => ParameterAddresses.P1_113000_0_0;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override ParameterAddress X0SourceParameterAddress => ParameterAddresses.P1_122_0_0;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry AmSourcesPrimaryEncoderEnumEntry => Enumerations.AmSources.AmPrimaryEncoder;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry AmSourcesSecondaryEncoderEnumEntry => Enumerations.AmSources.AmSecondaryEncoder;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override ParameterAddress ConfigTouchProbeSourceParameterAddress => ParameterAddresses.P1_113001_0_0;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry PositionCaptureSourcePrimaryEnumEntry => Enumerations.PositionCaptureSource.POSITION_CAPTURE_ENCODER_PRIMARY;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry PositionCaptureSourceSecondaryEnumEntry => Enumerations.PositionCaptureSource.POSITION_CAPTURE_ENCODER_SECONDARY;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry PositionCaptureSourcePositionReferenceEnumEntry => Enumerations.PositionCaptureSource.POSITION_CAPTURE_POSITION_REFERENCE;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override ushort ComponentIndexer => 0;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override InternalParameterAddress DictionaryListHeadParameterAddress => InternalParameterAddresses.I58;
        #endregion

        #region Overwritten methods

        #region Pagenavigation key
        /// <see cref="IComponentIdentifier.Key" />
        protected override string PageNavigationKey => "DigitalIo";

        /// <see cref="IComponentIdentifier.Key" />
        protected override string ParameterisationNavigationKey => "PARAMETERISATION";
        #endregion
        #endregion
    }
    #endregion
}
