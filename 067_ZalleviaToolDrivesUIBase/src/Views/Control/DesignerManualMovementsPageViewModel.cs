/*
 * Supplies an internal ManualMovementsPageViewModel subclass that meets every abstract member
 * without touching a drive. Enum entries, the position method address and all command-address
 * arrays return null. The parameter wrappers are auto-properties that keep their default until
 * assigned. The two Determine methods give fixed answers, and CreateClosedLoopSetWrapper returns
 * null, so no closed-loop set wrapper ever comes out of this type.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Control
{
    /// <summary>
    /// SetActiveClosedLoopSetMethodAddress is get-only and has no initializer. Unlike the settable
    /// wrappers, it cannot be given a value from outside, so it always reads as its default.
    /// </summary>
    internal class DesignerManualMovementsPageViewModel : ManualMovementsPageViewModel
    {
        /// <inheritdoc />
        protected override EnumEntry BrakeManagerStatusBrakeClosedEnumEntry => null;

        /// <inheritdoc />
        protected override EnumEntry HomingStatusReferenced => null;

        /// <inheritdoc />
        protected override MethodAddress PositionMethodAddress => null;

        /// <inheritdoc />
        public override MethodAddress SetActiveClosedLoopSetMethodAddress { get; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActualPositionWrapper { get; set; }

        /// <inheritdoc />
        protected override IToolParameter DefaultTargetX { get; set; }

        /// <inheritdoc />
        protected override IToolParameter DefaultLimitV { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper HomingMethod { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper HomingStatus { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper BrakeOneStatus { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper BrakeStatus { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper BrakeSelection { get; set; }

        /// <inheritdoc />
        protected override string DetermineBrakeTwoInfoText()
        {
            // Returns null for the second brake's info text, whatever the brake properties
            // currently hold.
            return null;
        }

        /// <inheritdoc />
        protected override bool DetermineIsBrakeEngaged()
        {
            // Reports the brake as not engaged regardless of BrakeStatus, BrakeOneStatus or
            // BrakeSelection, because none of them is read here.
            return false;
        }

        /// <inheritdoc />
        protected override MethodAddress[] StartHomingCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] SaveToEncoderCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] JogLeftCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override EnumEntry MultiTurnEncoderTypeEnumEntry => null;

        /// <inheritdoc />
        protected override EnumEntry NoneEncoderTypeEnumEntry => null;

        /// <inheritdoc />
        protected override MethodAddress[] JogRightCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] JogStopCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] SingleStepLeftCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] SingleStepRightCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] TargetPositionExecuteCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] StopMovementCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] HoldingBrakeCommandMethodAddresses => null;

        /// <summary>
        /// The parameters, including d and isAxisLinear, are accepted only to match the base
        /// signature, and none of them is read.
        /// </summary>
        protected override ClosedLoopSetWrapper CreateClosedLoopSetWrapper(ILogic invoke, IMessenger messenger, IClosedLoopSet closedLoopSet, double d, bool isAxisLinear,
            ITranslationContainer translationContainer)
        {
            // Returns null without using invoke, messenger or translationContainer, so no message
            // is sent and no translation is looked up, even when closedLoopSet is non-null.
            return null;
        }
    }
}
