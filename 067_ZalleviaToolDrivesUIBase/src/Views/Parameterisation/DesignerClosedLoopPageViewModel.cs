/*
 * Derives an internal closed-loop page view model that fills its overridden members with inert
 * values. Wrapper properties are auto-properties that hold null until assigned, getter-only
 * members return their type's default, and the set-wrapper factory returns null. Base code that
 * reaches these through virtual dispatch gets no link dictionary, no wrappers and no closed-loop
 * set wrapper, whatever logic, messenger or set it passes.
 */
using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    class DesignerClosedLoopPageViewModel : ClosedLoopPageViewModel
    {
        /// <summary>
        /// It is getter-only with no initializer, so it is always null.
        /// </summary>
        protected override Dictionary<string, LinkItem> LinkDictionary { get; }

        /// <summary>
        /// ApplicationMass and DeadTime hold whatever wrapper is assigned, with no check on its
        /// value.
        /// </summary>
        public override ToolParameterWrapper ApplicationMass { get; set; }
        public override ToolParameterWrapper DeadTime { get; set; }
        public override ToolParameterWrapper PositionGain { get; set; }
        public override ToolParameterWrapper VelocityActualValueFilter { get; set; }
        /// <summary>
        /// The readable wrapper types, here and on TotalInertia, and the value wrappers such as
        /// InertiaRatio follow the same rule: they are null until a caller sets them.
        /// </summary>
        public override ReadableToolParameterWrapper VelocityKI { get; set; }
        public override ToolParameterWrapper VelocityKP { get; set; }
        public override ReadableToolParameterWrapper CurrentKIQ { get; set; }
        public override ToolParameterWrapper CurrentKID { get; set; }
        public override ToolParameterWrapper CurrentKPQ { get; set; }
        public override ToolParameterWrapper CurrentKPD { get; set; }
        public override ToolParameterWrapper OutputVelocityRef { get; set; }
        public override ToolParameterWrapper VRef { get; set; }
        public override ToolParameterWrapper FilteredVelocityLimitationActive { get; set; }
        public override ToolParameterWrapper VMax { get; set; }
        public override ToolParameterWrapper VDiff { get; set; }
        public override ToolParameterWrapper VMin { get; set; }
        public override ToolParameterWrapper OutputV0 { get; set; }
        public override ToolParameterWrapper OutputTorqueRef { get; set; }
        public override ToolParameterWrapper FilteredCurrentLimitationActive { get; set; }
        public override ToolParameterWrapper TorqueMax { get; set; }
        public override ToolParameterWrapper TorqueMin { get; set; }
        public override ToolParameterWrapper TorqueMaxSymUser { get; set; }
        public override ToolParameterWrapper TorqueRef { get; set; }
        public override ToolParameterWrapper IqRef { get; set; }
        public override ToolParameterWrapper IdActualValue { get; set; }
        public override ToolParameterWrapper IqDiff { get; set; }
        public override ToolValueWrapper InertiaRatio { get; set; }
        /// <summary>
        /// Each name must match the base member it overrides, so a rename has to happen in the base
        /// class as well.
        /// </summary>
        public override ToolParameterWrapper SetPontPositionToolParameterWrapper { get; set; }
        public override ToolParameterWrapper ActualPositionToolParameterWrapper { get; set; }
        public override ToolParameterWrapper DeadBandFilterToolParameterWrapper { get; set; }
        public override ToolParameterWrapper PositionGainToolParameterWrapper { get; set; }
        public override ToolParameterWrapper PcCorrectionVelocityMinParameterWrapper { get; set; }
        public override ToolParameterWrapper PcCorrectionVelocityMaxParameterWrapper { get; set; }
        public override ToolParameterWrapper XDiffToolParameterWrapper { get; set; }
        public override ToolValueWrapper VelocityIntegralTimeWrapper { get; set; }
        public override ToolValueWrapper CurrentIntegralTimeWrapper { get; set; }
        public override ReadableToolParameterWrapper TotalInertia { get; set; }
        public override ReadableToolValueWrapper CalculationStatus { get; set; }

        public override ToolParameterWrapper MotorCableLentghParameterWrapper { get; set; }
        public override ToolParameterWrapper MotorCableCrossSectionParameterWrapper { get; set; }
        /// <summary>
        /// It is getter-only without an initializer, so it always returns false.
        /// </summary>
        public override bool IsMotorCableInformationRequired { get; }
        /// <summary>
        /// Ignores every argument, including axisMassValue and isAxisLinear, and creates nothing,
        /// so any caller receives null.
        /// </summary>
        protected override ClosedLoopSetWrapper CreateClosedLoopSetWrapper(ILogic logic, IMessenger messenger, IClosedLoopSet closedLoopSet,
            double axisMassValue, bool isAxisLinear, ITranslationContainer translationContainer)
        {
            // Because it returns null straight away, this method never touches the logic, the
            // messenger or the translation container.
            return null;
        }
    }
}
