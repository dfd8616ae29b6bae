/*
 * Ties the shared touch-probe trigger-source formula to touch probe 1. Like the probe 0 formula in
 * this document, it holds no logic; every override returns a fixed address or enumeration entry.
 * The differences are IN_POS_CAPTURE_1, the .1.0 sub-index of the mode (P1_113000) and configured
 * source (P1_113001) parameters, and ComponentIndexer 1. The digital input addresses, the X0
 * source P1_122_0_0, the encoder and capture-source entries, I58 and the navigation keys are the
 * same for both probes. The ToolParametersInput strings mirror the five addresses the overrides
 * return.
 */
using System.Collections.Generic;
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
    /// This formula determines the state of the radio button on user parameterisation page that represents touch probe 1 trigger source.
    /// </summary>
    [ToolParametersInput(
            "P0.11301.0.0",
            "P0.11302.0.0",
            "P1.113000.1.0",
            "P1.113001.1.0",
            "P1.122.0.0")]
    [ToolParametersTarget]
    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsTouchProbe1TriggerSourceFormula : TouchProbeTriggerSourceFormula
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
        /// Forwards the messenger, the logic and the disabled flag to the base and stores nothing.
        /// In C# the DigitalInputsParameterAddresses initializer runs before this base call, so the
        /// two digital input addresses exist even during base construction. When an address
        /// override changes, edit the matching ToolParametersInput string with it. Otherwise the
        /// attribute and the address the base class is given will name different parameters.
        /// </summary>
        public CmmtAsTouchProbe1TriggerSourceFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }
        #endregion

        #region Abstract properties
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry EnumEntrySearchValue => Enumerations.InputFunctionId.IN_POS_CAPTURE_1;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry EnumEntryModeInactiveValue => Enumerations.PositionCaptureMode.POSITION_CAPTURE_DISABLED;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override ParameterAddress TouchProbeModeParameterAddress => ParameterAddresses.P1_113000_1_0;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override ParameterAddress X0SourceParameterAddress => ParameterAddresses.P1_122_0_0;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry AmSourcesPrimaryEncoderEnumEntry => Enumerations.AmSources.AmPrimaryEncoder;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry AmSourcesSecondaryEncoderEnumEntry => Enumerations.AmSources.AmSecondaryEncoder;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override ParameterAddress ConfigTouchProbeSourceParameterAddress => ParameterAddresses.P1_113001_1_0;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry PositionCaptureSourcePrimaryEnumEntry => Enumerations.PositionCaptureSource.POSITION_CAPTURE_ENCODER_PRIMARY;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry PositionCaptureSourceSecondaryEnumEntry => Enumerations.PositionCaptureSource.POSITION_CAPTURE_ENCODER_SECONDARY;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override EnumEntry PositionCaptureSourcePositionReferenceEnumEntry => Enumerations.PositionCaptureSource.POSITION_CAPTURE_POSITION_REFERENCE;
        /// <see cref="TouchProbeTriggerSourceFormula" />
        protected override ushort ComponentIndexer => 1;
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
