using System.Composition;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.LogicBase.Extensions;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Enumerations = Zallevia.Tool.CmmtAs.CommonLib.Enumerations;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    #region ToolParameters and InternalParameters

    /// <summary>
    /// This formula calculates the DATA_TRIGGER_MODE_THRESHOLD and DATA_TRIGGER_TYPE based on upcoming TraceDataTriggerMode .
    /// </summary>
    [ToolParametersInput(
        "P0.341.0.0",
        "P0.6000.0.0",
        "P0.6001.0.0",
        "P0.6002.0.0",
        "P0.6003.0.0",
        "P0.6004.0.0",
        "P0.60012.0.0",
        "P0.60013.0.0")]
    [ToolParametersTarget]
    [InternalParametersInput]
    [InternalParametersTarget("I60")]
    public class CmmtAsTraceDataTriggerModeFormula : TraceDataTriggerModeFormula
    {
        #region Constructor
        /// <summary>Constructor of <see cref="CmmtAsTraceDataTriggerModeFormula"/></summary>
        /// <param name="messenger"></param>
        /// <param name="logic"></param>
        /// <param name="formulaIsDisabled"></param>
        public CmmtAsTraceDataTriggerModeFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
           : base(messenger, logic, formulaIsDisabled)
        {
        }
        #endregion
        #region Abstract properties
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override ParameterAddress DataTriggerAxisIdParameterAddress => ParameterAddresses.P0_6000_0_0;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override ParameterAddress DataTriggerIdParameterAddress => ParameterAddresses.P0_6001_0_0;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override ParameterAddress DataTriggerIndexerParameterAddress => ParameterAddresses.P0_6002_0_0;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override ParameterAddress DataTriggerListIndexerParameterAddress => ParameterAddresses.P0_6003_0_0;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override EnumEntry FallingEdgeEnumEntry => Enumerations.TriggerEvent.TRIGGER_EVENT_FALLING_EDGE;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override EnumEntry RisingEdgeEnumEntry => Enumerations.TriggerEvent.TRIGGER_EVENT_RISING_EDGE;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override EnumEntry DataTriggerModeUserdefinedEnumEntry => InternalEnumerations.DataTriggerMode.Userdefined;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override EnumEntry DataTriggerModeBitmaskAndEnumEntry => InternalEnumerations.DataTriggerMode.BitmaskAND;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override EnumEntry DataTriggerModeBitmaskOrEnumEntry => InternalEnumerations.DataTriggerMode.BitmaskOR;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override EnumEntry DataTriggerModeThresholdEnumEntry => InternalEnumerations.DataTriggerMode.Threshold;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override InternalParameterAddress DataTriggerModeAddress => InternalParameterAddresses.I60;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override ParameterAddress ThresholdParameterAddress => ParameterAddresses.P0_60012_0_0;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override ParameterAddress BitmaskAddress => ParameterAddresses.P0_60013_0_0;
        /// <see cref="TraceDataTriggerModeFormula" />
        protected override ParameterAddress DataTriggerEventSelectionAddress => ParameterAddresses.P0_6004_0_0;
        #endregion
    }
    #endregion
}
