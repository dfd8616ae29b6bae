/*
 * Fills in the abstract members of the autotuning wizard view model with inert values, so the
 * wizard and its results page can be built as a designer data context. The two factory overrides
 * supply designer variants of the results page and the context menu. Address and enum entry
 * properties return null, and parameter wrappers start unset. All four status checks return false.
 */
using Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CommonUIComponents;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Drives.Configuration.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.Views
{
    /// <summary>
    /// Class is for grant designer data context.
    /// </summary>
    internal class DesignerAutotuningWizardViewModel : AutotuningWizardViewModel
    {
        /// <summary>
        /// The wizard gets the designer results page defined below, whose test run command
        /// addresses are null.
        /// </summary>
        protected override ResultsAutotuningPageViewModel CreateResultsAutotuningPageViewModel()
        {
            return new DesignerResultsAutotuningPageViewModel();
        }

        /// <summary>
        /// Returns a new DesignerAutotuningToolContextMenuViewModel as the wizard's context menu
        /// view model.
        /// </summary>
        protected override AutotuningToolContextMenuViewModel CreateAutotuningToolContextMenuViewModel()
        {
            return new DesignerAutotuningToolContextMenuViewModel();
        }

        /// <summary>
        /// Each read returns null, so none of these start or filter addresses, nor the stop
        /// category entry, refers to a parameter.
        /// </summary>
        public override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress VelocityActualValueFilterParameterAddress => null;
        public override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress KivStartParameterAddress => null;
        public override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress KpvStartParameterAddress => null;
        public override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress KppStartParameterAddress => null;
        public override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry DiagnosisLevelStopCategory2EnumEntry => null;
        /// <summary>
        /// These auto-properties have no initializer, so they stay null until a setter assigns
        /// them, and this class assigns none.
        /// </summary>
        public override ToolParameterWrapper AutotuningStatus { get; set; }
        public override ToolParameterWrapper DiagonsisStatus { get; set; }
        public override ToolParameterWrapper MovementAcceleration { get; set; }
        public override ToolParameterWrapper MovementAllowed { get; set; }
        public override ToolParameterWrapper MovementDeceleration { get; set; }
        public override ToolParameterWrapper TestRunMovementVelocity { get; set; }
        public override ToolParameterWrapper TestRunMovementAcceleration { get; set; }
        public override ToolParameterWrapper TestRunMovementDeceleration { get; set; }
        public override ToolParameterWrapper NumTestRuns { get; set; }
        public override ToolParameterWrapper MovementVelocity { get; set; }
        public override ToolParameterWrapper VelocityIntegralGain { get; set; }
        public override ToolParameterWrapper ResultAutotuningPositionProportionalGain { get; set; }
        public override ToolParameterWrapper TestRunMovementStroke { get; set; }
        public override ToolParameterWrapper ResultAutotuningVelocityIntegralGain { get; set; }
        public override ToolParameterWrapper VelocityTimeConstantFilter { get; set; }
        public override ToolParameterWrapper PositionProportionalGain { get; set; }
        public override ToolParameterWrapper VelocityProportionalGain { get; set; }
        public override ToolParameterWrapper ResultAutotuningVelocityProportionalGain { get; set; }
        public override ToolParameterWrapper MovementMeasurementCycles { get; set; }
        public override ToolParameterWrapper MovementStroke { get; set; }
        /// <summary>
        /// This is null, like the other enum entry override above.
        /// </summary>
        protected override EnumEntry WarningDiagnosisLevelEnumEntry => null;
        /// <summary>
        /// Ignores statusEnumEntry, even when it is null. With the three checks below it always
        /// returns false, so no status counts as an error, finished, test mode or FFT active.
        /// </summary>
        protected override bool CheckErrorOccured(EnumEntry statusEnumEntry)
        {
            return false;
        }

        protected override bool CheckAlgorithmFinished(EnumEntry statusEnumEntry)
        {
            return false;
        }

        protected override bool CheckTestMode(EnumEntry statusEnumEntry)
        {
            return false;
        }

        protected override bool CheckFFTActive(EnumEntry statusEnumEntry)
        {
            return false;
        }
    }

    /// <summary>
    /// Overrides only the two command address arrays of the results page.
    /// </summary>
    internal class DesignerResultsAutotuningPageViewModel : ResultsAutotuningPageViewModel
    {
        /// <summary>
        /// These are null arrays rather than empty ones, so no method address is given for
        /// executing or stopping a test run.
        /// </summary>
        protected override MethodAddress[] ExecuteTestRunCommandMethodAddresses => null;
        protected override MethodAddress[] StopTestRunCommandMethodAddresses => null;
    }
}
