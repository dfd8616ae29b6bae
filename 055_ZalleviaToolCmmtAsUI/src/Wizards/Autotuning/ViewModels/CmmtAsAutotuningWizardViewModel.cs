/*
 * Adapts the generic autotuning wizard to the CmmtAs device. The two factory methods plug in the
 * CmmtAs results page and tool context menu. Fixed overrides tell the base wizard which parameter
 * addresses and diagnosis level entries to use, and four check methods sort autotuning status
 * entries. Each ToolParameterWrapper property carries an id string in RepresentsParameter. Its
 * setter stores the value and calls OnPropertyChanged with the property's own name. The status
 * checks only compare the EnumEntry they receive with entries of Enumerations.AutotuningStatus, so
 * when they run and what follows from their answer is decided by the base class.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.Wizards.Autotuning.ViewModels
{
	public class CmmtAsAutotuningWizardViewModel : AutotuningWizardViewModel
	{
        /// <summary>
        /// Returns a new CmmtAsResultsAutotuningPageViewModel on every call, which is how the
        /// results page gets the CmmtAs start and stop test run method addresses instead of generic
        /// ones.
        /// </summary>
        protected override ResultsAutotuningPageViewModel CreateResultsAutotuningPageViewModel() =>
            new CmmtAsResultsAutotuningPageViewModel();

        /// <summary>
        /// Same pattern for the context menu: each call builds a fresh
        /// CmmtAsAutotuningToolContextMenuViewModel carrying the CmmtAs stop, reset, store and
        /// other command method addresses.
        /// </summary>
        protected override AutotuningToolContextMenuViewModel CreateAutotuningToolContextMenuViewModel() =>
            new CmmtAsAutotuningToolContextMenuViewModel();

        /// <summary>
        /// This and the next three overrides are expression-bodied, so every read goes straight
        /// back to the ParameterAddresses member and nothing is stored in this class.
        /// </summary>
        public override ParameterAddress VelocityActualValueFilterParameterAddress =>
            ParameterAddresses.P1_8614_0_0;

        public override ParameterAddress KivStartParameterAddress =>
            ParameterAddresses.P1_8613_0_0;

        public override ParameterAddress KpvStartParameterAddress =>
            ParameterAddresses.P1_8612_0_0;

        public override ParameterAddress KppStartParameterAddress =>
            ParameterAddresses.P1_8611_0_0;

        /// <summary>
        /// This and WarningDiagnosisLevelEnumEntry below both come from Enumerations.DiagnosisLevel
        /// and give the base wizard its stop category 2 and warning entries.
        /// </summary>
        public override EnumEntry DiagnosisLevelStopCategory2EnumEntry =>
            Enumerations.DiagnosisLevel.DIAGNOSIS_LEVEL_STOP_CATEGORY_2;

        /// <summary>
        /// The setter assigns without comparing old and new values, so assigning the same wrapper
        /// again still calls OnPropertyChanged.
        /// </summary>
        [RepresentsParameter("P1.860.0.0")]
        public override ToolParameterWrapper AutotuningStatus
        {
            get => _autotuningStatus;
            set
            {
                _autotuningStatus = value;
                OnPropertyChanged(nameof(AutotuningStatus));
            }
        }

        /// <summary>
        /// The DiagonsisStatus spelling must stay as it is, because the property overrides a base
        /// member of that name. Renaming it only here breaks the override, and the nameof string
        /// would change with it.
        /// </summary>
        [RepresentsParameter("P0.301.0.0")]
        public override ToolParameterWrapper DiagonsisStatus
        {
            get => _diagonsisStatus;
            set
            {
                _diagonsisStatus = value;
                OnPropertyChanged(nameof(DiagonsisStatus));
            }
        }

        /// <summary>
        /// Acceleration here, and deceleration, velocity, stroke, allowed flag and measurement
        /// cycles below, are each a separate wrapper with its own id string in RepresentsParameter.
        /// </summary>
        [RepresentsParameter("P1.8623.0.0")]
        public override ToolParameterWrapper MovementAcceleration
        {
            get => _movementAcceleration;
            set
            {
                _movementAcceleration = value;
                OnPropertyChanged(nameof(MovementAcceleration));
            }
        }

        /// <summary>
        /// Using nameof keeps the notification string equal to the property name, which
        /// property-change bindings to MovementAllowed match on.
        /// </summary>
        [RepresentsParameter("P1.8619.0.0")]
        public override ToolParameterWrapper MovementAllowed
        {
            get => _movementAllowed;
            set
            {
                _movementAllowed = value;
                OnPropertyChanged(nameof(MovementAllowed));
            }
        }

        [RepresentsParameter("P1.8624.0.0")]
        public override ToolParameterWrapper MovementDeceleration
        {
            get => _movementDeceleration;
            set
            {
                _movementDeceleration = value;
                OnPropertyChanged(nameof(MovementDeceleration));
            }
        }

        /// <summary>
        /// The test run velocity, acceleration, deceleration, stroke and run count use their own
        /// fields and ids, separate from the Movement properties, so assigning one set leaves the
        /// other untouched.
        /// </summary>
        [RepresentsParameter("P1.8632.0.0")]
        public override ToolParameterWrapper TestRunMovementVelocity
        {
            get => _testRunMovementVelocity;
            set
            {
                _testRunMovementVelocity = value;
                OnPropertyChanged(nameof(TestRunMovementVelocity));
            }
        }

        [RepresentsParameter("P1.8633.0.0")]
        public override ToolParameterWrapper TestRunMovementAcceleration
        {
            get => _testRunMovementAcceleration;
            set
            {
                _testRunMovementAcceleration = value;
                OnPropertyChanged(nameof(TestRunMovementAcceleration));
            }
        }

        [RepresentsParameter("P1.8634.0.0")]
        public override ToolParameterWrapper TestRunMovementDeceleration
        {
            get => _testRunMovementDeceleration;
            set
            {
                _testRunMovementDeceleration = value;
                OnPropertyChanged(nameof(TestRunMovementDeceleration));
            }
        }

        /// <summary>
        /// Same store-and-notify pattern; this class sets no range for the wrapper it holds.
        /// </summary>
        [RepresentsParameter("P1.8630.0.0")]
        public override ToolParameterWrapper NumTestRuns
        {
            get => _numTestRuns;
            set
            {
                _numTestRuns = value;
                OnPropertyChanged(nameof(NumTestRuns));
            }
        }

        [RepresentsParameter("P1.8622.0.0")]
        public override ToolParameterWrapper MovementVelocity
        {
            get => _movementVelocity;
            set
            {
                _movementVelocity = value;
                OnPropertyChanged(nameof(MovementVelocity));
            }
        }

        /// <summary>
        /// VelocityIntegralGain, PositionProportionalGain and VelocityProportionalGain hold the
        /// current gains. The three ResultAutotuning properties hold separate wrappers with their
        /// own ids, and nothing in this class copies values between the two groups.
        /// </summary>
        [RepresentsParameter("P1.225.0.0")]
        public override ToolParameterWrapper VelocityIntegralGain
        {
            get => _velocityIntegralGain;
            set
            {
                _velocityIntegralGain = value;
                OnPropertyChanged(nameof(VelocityIntegralGain));
            }
        }

        /// <summary>
        /// One of the three ResultAutotuning gain wrappers; assigning it does not touch
        /// PositionProportionalGain.
        /// </summary>
        [RepresentsParameter("P1.8601.0.0")]
        public override ToolParameterWrapper ResultAutotuningPositionProportionalGain
        {
            get => _resultAutotuningPositionProportionalGain;
            set
            {
                _resultAutotuningPositionProportionalGain = value;
                OnPropertyChanged(nameof(ResultAutotuningPositionProportionalGain));
            }
        }

        [RepresentsParameter("P1.8631.0.0")]
        public override ToolParameterWrapper TestRunMovementStroke
        {
            get => _testRunMovementStroke;
            set
            {
                _testRunMovementStroke = value;
                OnPropertyChanged(nameof(TestRunMovementStroke));
            }
        }

        [RepresentsParameter("P1.8602.0.0")]
        public override ToolParameterWrapper ResultAutotuningVelocityIntegralGain
        {
            get => _resultAutotuningVelocityIntegralGain;
            set
            {
                _resultAutotuningVelocityIntegralGain = value;
                OnPropertyChanged(nameof(ResultAutotuningVelocityIntegralGain));
            }
        }

        /// <summary>
        /// Unlike VelocityActualValueFilterParameterAddress above, which hands the base class only
        /// a ParameterAddress, this filter value is exposed as a wrapper with notification.
        /// </summary>
        [RepresentsParameter("P0.11618.0.0")]
        public override ToolParameterWrapper VelocityTimeConstantFilter
        {
            get => _velocityTimeConstantFilter;
            set
            {
                _velocityTimeConstantFilter = value;
                OnPropertyChanged(nameof(VelocityTimeConstantFilter));
            }
        }

        [RepresentsParameter("P1.220.0.0")]
        public override ToolParameterWrapper PositionProportionalGain
        {
            get => _positionProportionalGain;
            set
            {
                _positionProportionalGain = value;
                OnPropertyChanged(nameof(PositionProportionalGain));
            }
        }

        [RepresentsParameter("P1.224.0.0")]
        public override ToolParameterWrapper VelocityProportionalGain
        {
            get => _velocityProportionalGain;
            set
            {
                _velocityProportionalGain = value;
                OnPropertyChanged(nameof(VelocityProportionalGain));
            }
        }

        [RepresentsParameter("P1.8603.0.0")]
        public override ToolParameterWrapper ResultAutotuningVelocityProportionalGain
        {
            get => _resultAutotuningVelocityProportionalGain;
            set
            {
                _resultAutotuningVelocityProportionalGain = value;
                OnPropertyChanged(nameof(ResultAutotuningVelocityProportionalGain));
            }
        }

        [RepresentsParameter("P1.8620.0.0")]
        public override ToolParameterWrapper MovementMeasurementCycles
        {
            get => _movementMeasurementCycles;
            set
            {
                _movementMeasurementCycles = value;
                OnPropertyChanged(nameof(MovementMeasurementCycles));
            }
        }

        [RepresentsParameter("P1.8621.0.0")]
        public override ToolParameterWrapper MovementStroke
        {
            get => _movementStroke;
            set
            {
                _movementStroke = value;
                OnPropertyChanged(nameof(MovementStroke));
            }
        }

        /// <summary>
        /// Supplies the warning level entry to the base class from the same DiagnosisLevel
        /// enumeration as the stop category 2 entry.
        /// </summary>
        protected override EnumEntry WarningDiagnosisLevelEnumEntry => Enumerations.DiagnosisLevel.DIAGNOSIS_LEVEL_WARNING;

        /// <summary>
        /// True only when the status is one of the three ERROR_ entries, and false for any other
        /// status. For example, ERROR_STROKE_TOO_SHORT gives true here, while TESTMODE gives false.
        /// The two-argument Equals is the static one, so a null status is compared without
        /// throwing.
        /// </summary>
        protected override bool CheckErrorOccured(EnumEntry statusEnumEntry)
        {
            return  (Equals(statusEnumEntry, Enumerations.AutotuningStatus.ERROR_STROKE_TOO_SHORT)) ||
                    (Equals(statusEnumEntry, Enumerations.AutotuningStatus.ERROR_ALGORITHM_NOT_FINISHED)) ||
                    (Equals(statusEnumEntry, Enumerations.AutotuningStatus.ERROR_NO_VALID_PARAMETER_FOUND));
        }

        /// <summary>
        /// True only for ALGORITHM_FINISHED. The error entries are not matched here, so an
        /// algorithm that stopped with ERROR_ALGORITHM_NOT_FINISHED returns false from this check
        /// and true from CheckErrorOccured.
        /// </summary>
        protected override bool CheckAlgorithmFinished(EnumEntry statusEnumEntry)
        {
            return Equals(statusEnumEntry, Enumerations.AutotuningStatus.ALGORITHM_FINISHED);
        }

        /// <summary>
        /// Matches the single TESTMODE entry; any other status, including FFT_ACTIVE, returns
        /// false.
        /// </summary>
        protected override bool CheckTestMode(EnumEntry statusEnumEntry)
        {
            return Equals(statusEnumEntry, Enumerations.AutotuningStatus.TESTMODE);
        }

        /// <summary>
        /// Matches the single FFT_ACTIVE entry. Each check compares against its own entries only,
        /// so the four checks do not depend on one another.
        /// </summary>
        protected override bool CheckFFTActive(EnumEntry statusEnumEntry)
        {
            return Equals(statusEnumEntry, Enumerations.AutotuningStatus.FFT_ACTIVE);
        }

        /// <summary>
        /// No field has an initializer, so each getter returns null until its setter has run.
        /// </summary>
        private ToolParameterWrapper _autotuningStatus;
        private ToolParameterWrapper _diagonsisStatus;
        private ToolParameterWrapper _movementAcceleration;
        private ToolParameterWrapper _movementAllowed;
        private ToolParameterWrapper _movementDeceleration;
        private ToolParameterWrapper _testRunMovementVelocity;
        private ToolParameterWrapper _testRunMovementDeceleration;
        private ToolParameterWrapper _testRunMovementAcceleration;
        private ToolParameterWrapper _numTestRuns;
        private ToolParameterWrapper _velocityIntegralGain;
        private ToolParameterWrapper _resultAutotuningPositionProportionalGain;
        private ToolParameterWrapper _testRunMovementStroke;
        private ToolParameterWrapper _resultAutotuningVelocityIntegralGain;
        private ToolParameterWrapper _velocityTimeConstantFilter;
        private ToolParameterWrapper _positionProportionalGain;
        private ToolParameterWrapper _velocityProportionalGain;
        private ToolParameterWrapper _resultAutotuningVelocityProportionalGain;
        private ToolParameterWrapper _movementMeasurementCycles;
        private ToolParameterWrapper _movementStroke;
        private ToolParameterWrapper _movementVelocity;
    }
}
