/*
 * Derives an internal feed-forward page view model. Its wrappers are auto-properties holding null
 * until assigned, its link dictionary is always null, and its friction wizard factory creates
 * nothing.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.UIBase.Wizards;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    class DesignerFeedForwardControlPageViewModel : FeedForwardControlPageViewModel
    {
        /// <summary>
        /// It is getter-only with no initializer, so callers always get null.
        /// </summary>
        protected override Dictionary<string, LinkItem> LinkDictionary { get; }

        /// <summary>
        /// The set-point, filter, gain and output wrappers keep no link to one another, and each
        /// only stores what is assigned to it.
        /// </summary>
        public override ToolParameterWrapper SetPointManagementOutputPosition { get; set; }
        public override ToolParameterWrapper SetPointManagementOutputVelocity { get; set; }
        public override ToolParameterWrapper SetPointManagementOutputAcceleration { get; set; }
        public override ToolParameterWrapper AccelerationFilterConstant { get; set; }
        public override ToolParameterWrapper VelocityFilterConstant { get; set; }
        public override ToolParameterWrapper PositionDelay { get; set; }
        public override ToolParameterWrapper ConstantTorque { get; set; }
        public override ToolParameterWrapper Inertia { get; set; }
        public override ToolParameterWrapper SetPointFriction { get; set; }
        public override ToolParameterWrapper SetPointInertia { get; set; }
        public override ToolParameterWrapper FeedForwardTorqueGain { get; set; }
        public override ToolParameterWrapper FeedForwardVelocityGain { get; set; }
        public override ToolParameterWrapper OutputTorque { get; set; }
        public override ToolParameterWrapper OutputVelocity { get; set; }
        public override ToolParameterWrapper OutputPosition { get; set; }

        /// <summary>
        /// Always returns null, so any caller asking for a new friction wizard gets none.
        /// </summary>
        public override FrictionWizard CreateNewFrictionWizard() => null;
    }
}
