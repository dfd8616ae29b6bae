/*
 * Fits the shared manual-movements page to this drive: it names the enum entries the base logic
 * compares against, the method addresses behind each command, and the parameters, bound by address
 * string, that feed the page's wrappers. Several commands share one method: jog left, right and
 * stop all use M1_10113_0, and single step left and right, target-position execute and
 * PositionMethodAddress all use M1_10109_0. The brake-status wrappers feed the two brake checks,
 * which both test against the BM_CLOSED entry and treat an offline page as unknown or not engaged.
 * Closed-loop sets are wrapped in this device's own wrapper class.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using static Zallevia.Tool.CmmtAs.CommonLib.InternalEnumerations;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.CmmtAs.UI.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Control
{
    /// <inheritdoc />
    public class CmmtAsManualMovementsPageViewModel : ManualMovementsPageViewModel
    {
        /// <inheritdoc />
        protected override EnumEntry BrakeManagerStatusBrakeClosedEnumEntry => BMStatus.BM_CLOSED;

        /// <inheritdoc />
        protected override EnumEntry HomingStatusReferenced => MMHomingStatus.MM_REFERENCED;

        /// <inheritdoc />
        protected override MethodAddress PositionMethodAddress => MethodAddresses.M1_10109_0;

        /// <inheritdoc />
        public override MethodAddress SetActiveClosedLoopSetMethodAddress => MethodAddresses.M1_64812_0;

        /// <summary>
        /// Like every setter in this class, assigning stores the value and raises a change
        /// notification without checking whether the value changed.
        /// </summary>
        private ToolParameterWrapper _actuaPositionWrapper;
        /// <inheritdoc />
        [RepresentsParameter("P1.128.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper ActualPositionWrapper
        {
            get => _actuaPositionWrapper;
            set
            {
                _actuaPositionWrapper = value;
                OnPropertyChanged(nameof(ActualPositionWrapper));
            }
        }
        /// <summary>
        /// Unlike the wrappers, DefaultTargetX and DefaultLimitV are held as raw IToolParameter
        /// values and are protected, so only the base page and subclasses reach them.
        /// </summary>
        private IToolParameter _defaultTargetX;
        /// <inheritdoc />
        [RepresentsParameter("P1.10361.0.0", EssentialType.DriveOperation)]
        protected override IToolParameter DefaultTargetX
        {
            get => _defaultTargetX;
            set
            {
                _defaultTargetX = value;
                OnPropertyChanged(nameof(DefaultTargetX));
            }
        }

        private IToolParameter _defaultLimitV;
        /// <inheritdoc />
        [RepresentsParameter("P1.10362.0.0", EssentialType.DriveOperation)]
        protected override IToolParameter DefaultLimitV
        {
            get => _defaultLimitV;
            set
            {
                _defaultLimitV = value;
                OnPropertyChanged(nameof(DefaultLimitV));
            }
        }

        private ToolParameterWrapper _homingMethod;
        /// <inheritdoc />
        [RepresentsParameter("P1.8417.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper HomingMethod
        {
            get => _homingMethod;
            set
            {
                _homingMethod = value;
                OnPropertyChanged(nameof(HomingMethod));
            }
        }

        private ToolParameterWrapper _homingStatus;
        /// <inheritdoc />
        [RepresentsParameter("P1.840.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper HomingStatus
        {
            get => _homingStatus;
            set
            {
                _homingStatus = value;
                OnPropertyChanged(nameof(HomingStatus));
            }
        }

        /// <summary>
        /// Three brake status parameters are read, P1.24, P1.25 and P1.26; any one of them equal to
        /// the closed entry makes DetermineIsBrakeEngaged report an engaged brake while online.
        /// </summary>
        private ToolParameterWrapper _brakeOneStatus;
        /// <inheritdoc />
        [RepresentsParameter("P1.24.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper BrakeOneStatus
        {
            get => _brakeOneStatus;
            set
            {
                _brakeOneStatus = value;
                OnPropertyChanged(nameof(BrakeOneStatus));
            }
        }

        /// <summary>
        /// This property is not an override, so the base page has no slot for it; in this class it
        /// is read by DetermineBrakeTwoInfoText and DetermineIsBrakeEngaged.
        /// </summary>
        private ToolParameterWrapper _brakeTwoStatus;
        /// <summary>
        /// Provides the second value of the brake manager status.
        /// </summary>
        [RepresentsParameter("P1.25.0.0", EssentialType.DriveOperation)]
        public ToolParameterWrapper BrakeTwoStatus 
        { 
            get => _brakeTwoStatus;
            set
            {
                _brakeTwoStatus = value;
                OnPropertyChanged(nameof(BrakeTwoStatus));
            }
        }
        
        private ToolParameterWrapper _brakeStatus;
        /// <inheritdoc />
        [RepresentsParameter("P1.26.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper BrakeStatus 
        { 
            get => _brakeStatus;
            set
            {
                _brakeStatus = value;
                OnPropertyChanged(nameof(BrakeStatus));
            }
        }

        private ToolParameterWrapper _brakeSelection;
        /// <inheritdoc />
        [RepresentsParameter("P1.29.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper BrakeSelection 
        { 
            get => _brakeSelection;
            set
            {
                _brakeSelection = value;
                OnPropertyChanged(nameof(BrakeSelection));
            }
        }

        /// <inheritdoc />
        protected override EnumEntry MultiTurnEncoderTypeEnumEntry => EncoderTypeConfiguration.MultiTurn;

        /// <inheritdoc />
        protected override EnumEntry NoneEncoderTypeEnumEntry => EncoderTypeConfiguration.None;

        /// <inheritdoc />
        protected override string DetermineBrakeTwoInfoText()
        {
            // Without a connection or a bound wrapper the second brake's state cannot be known, so
            // the unknown text is returned instead of an engaged or disengaged one.
            if (!IsOnline || BrakeTwoStatus == null)
                return Translation.ManualMovementsBrakeTwoUnknown;

            // The static Equals compares the wrapper's current value with the closed entry and
            // copes with a null value; a missing engaged or disengaged translation becomes an
            // empty string.
            return Equals(BrakeTwoStatus.ObjectValue, BrakeManagerStatusBrakeClosedEnumEntry)
                ? Translation.ManualMovementsBrakeTwoEngagedText ?? ""
                : Translation.ManualMovementsBrakeTwoDisengagedText ?? "";
        }

        /// <inheritdoc />
        protected override bool DetermineIsBrakeEngaged()
        {
            // Because && binds tighter than ||, this is three independent status checks joined by
            // or. Example: brake one open, brake two null and the combined status closed gives
            // true through the third term.
            var returnValue = (BrakeOneStatus != null &&
                              Equals(BrakeOneStatus?.ObjectValue, BrakeManagerStatusBrakeClosedEnumEntry)) ||
                              (BrakeTwoStatus != null &&
                              Equals(BrakeTwoStatus?.ObjectValue, BrakeManagerStatusBrakeClosedEnumEntry)) ||
                              BrakeStatus != null &&
                              Equals(BrakeStatus?.ObjectValue, BrakeManagerStatusBrakeClosedEnumEntry);
            // A closed reading counts only while online, so the example above returns false when
            // offline; the page never reports an engaged brake without a connection.
            return returnValue && IsOnline;
        }

        /// <inheritdoc />
        protected override ClosedLoopSetWrapper CreateClosedLoopSetWrapper(ILogic logic, IMessenger messenger, IClosedLoopSet closedLoopSet,
            double d, bool isAxisLinear, ITranslationContainer translationContainer)
        {
            // Builds this device's wrapper with a fixed axis mass of 0.0, taking messenger, axis
            // linearity and translations from the page's own properties; the logic is converted
            // with as, so a logic that is not an IElectricDriveLogic reaches the wrapper as null.
            return new CmmtAsClosedLoopSetWrapper(logic as IElectricDriveLogic, Messenger, closedLoopSet, 0.0, IsAxisLinear,
                TranslationContainer);
        }

        /// <inheritdoc />
        protected override MethodAddress[] StartHomingCommandMethodAddresses { get; } =
            {
                MethodAddresses.M1_10108_0
            };

        /// <inheritdoc />
        protected override MethodAddress[] SaveToEncoderCommandMethodAddresses { get; } =
            {
                MethodAddresses.M1_840_0
            };

        /// <inheritdoc />
        protected override MethodAddress[] JogLeftCommandMethodAddresses { get; } =
            {
                MethodAddresses.M1_10113_0,
            };

        /// <inheritdoc />
        protected override MethodAddress[] JogRightCommandMethodAddresses { get; } =
            {
                MethodAddresses.M1_10113_0,
            };

        /// <inheritdoc />
        protected override MethodAddress[] JogStopCommandMethodAddresses { get; } =
            {
                MethodAddresses.M1_10113_0,
            };

        /// <inheritdoc />
        protected override MethodAddress[] SingleStepLeftCommandMethodAddresses { get; } =
            {
                MethodAddresses.M1_10109_0,
            };

        /// <inheritdoc />
        protected override MethodAddress[] SingleStepRightCommandMethodAddresses { get; } =
            {
                MethodAddresses.M1_10109_0,
            };

        /// <inheritdoc />
        protected override MethodAddress[] TargetPositionExecuteCommandMethodAddresses { get; } =
            {
                MethodAddresses.M1_10109_0,
            };

        /// <inheritdoc />
        protected override MethodAddress[] StopMovementCommandMethodAddresses { get; } =
            {
                MethodAddresses.M1_10107_0
            };

        /// <inheritdoc />
        protected override MethodAddress[] HoldingBrakeCommandMethodAddresses { get; } =
            {
                MethodAddresses.M1_10115_0
            };
    }
}
