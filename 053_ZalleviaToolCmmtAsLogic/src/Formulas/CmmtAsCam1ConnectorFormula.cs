using System.Collections.Generic;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using InternalParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// Defines the Cmmt specific formula which calculates the use of the cam 1 by searching for the
    /// cam function value and negotiate the digital output by dictionary map and assign the value accordingly.
    /// </summary>
    [ToolParametersInput(
        "P0.11303.0.0",
        "P0.11304.0.0",
        "P1.112700.1.0")]
    [ToolParametersTarget]

    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsCam1ConnectorFormula : CamConnectorFormula
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messenger">messenger detected by plugin manager</param>
        /// <param name="logic">logic detected by plugin manager</param>
        /// <param name="formulaIsDisabled">provide if formula is deactivated/activated in config data</param>
        public CmmtAsCam1ConnectorFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> DigitalOutputsParameterAddresses { get; } = new ParameterAddress[]
        {
            ParameterAddresses.P0_11303_0_0,
            ParameterAddresses.P0_11304_0_0,
        };

        /// <inheritdoc />
        protected override EnumEntry EnumEntrySearchValue => OutputFunctionId.OUT_POS_TRIGGER_1;

        /// <inheritdoc />
        protected override EnumEntry EnumEntryModeInactiveValue => PositionTriggerTrackOpMode
            .POSITION_TRIGGER_TRACK_DISABLED;

        /// <inheritdoc />
        protected override ParameterAddress CamModeParameterAddress => ParameterAddresses.P1_112700_1_0;

        /// <inheritdoc />
        protected override ushort ComponentIndexer => 1;

        /// <inheritdoc />
        protected override InternalParameterAddress DictionaryListHeadParameterAddress =>
            InternalParameterAddresses.I56;

        /// <inheritdoc />
        protected override string PageNavigationKey => "DigitalIo";

        /// <inheritdoc />
        protected override string ParameterisationNavigationKey => "PARAMETERISATION";
    }
}
