/*
 * Binds the read-only, cyclic parameters and values that a ProfiNetFieldbusPageViewModel page
 * needs. These are unit prefixes, references, limits, gear ratio, feed constant, torque, bus cycle
 * time, position gain and increments per revolution. Each override carries a RepresentsParameter
 * identifier, most in a P-prefixed form and two in an I-prefixed form. Each setter stores its
 * field and then raises OnPropertyChanged with the property name. The rpm unit is read from the
 * device description on each access.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsProfiNetFieldbusPageViewModel : ProfiNetFieldbusPageViewModel
    {
        #region private wrapper

        /// <summary>
        /// Most fields are ToolParameterWrapper. The feed constant, bus cycle time and position
        /// gain fields use other wrapper types, and each must match the type of the base property
        /// its property overrides.
        /// </summary>
        private ToolParameterWrapper _activeUserUnitWrapper;
        private ToolParameterWrapper _prefixPosWrapper;
        private ToolParameterWrapper _prefixVelWrapper;
        private ToolParameterWrapper _prefixAccWrapper;
        private ToolParameterWrapper _prefixJrkWrapper;
        private ToolParameterWrapper _isDeviceConfigured;
        private ToolParameterWrapper _velocityReferenceWrapper;
        private ToolParameterWrapper _telegramSelectionWrapper;
        private ToolParameterWrapper _selectedApplicationClassWrapper;
        private ToolParameterWrapper _maxAccelerationWrapper;
        private ToolParameterWrapper _maxDecelerationWrapper;
        private ToolParameterWrapper _maxJerkWrapper;
        private ToolParameterWrapper _accelerationReferenceWrapper;
        private ToolParameterWrapper _decelerationReferenceWrapper;
        private ToolParameterWrapper _gearRatioMotorSideWrapper;
        private ToolParameterWrapper _gearRatioDrivingShaftWrapper;
        /// <summary>
        /// The field and property keep the spelling FeedConstantWrappr. nameof passes that spelling
        /// to OnPropertyChanged, so listeners that match on the name see it too.
        /// </summary>
        private ReadableToolValueWrapper _feedConstantWrappr;
        private ToolParameterWrapper _referenceTorqueWrapper;
        private ToolValueWrapper _busCycleTimeWrapper;
        private ReadableToolParameterWrapper _positionGain;
        private ToolParameterWrapper _incrementsPerRevolutionWrapper;
        private ToolParameterWrapper _maximumVelocityWrapper;
        #endregion


        #region properties

        /// <summary>
        /// The identifiers for the user unit, the four prefixes and IsDeviceConfigured are the same
        /// as on the EtherCAT page.
        /// </summary>
        [RepresentsParameter("P1.1150.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper ActiveUserUnitWrapper
        {
            get { return _activeUserUnitWrapper; }
            set
            {
                _activeUserUnitWrapper = value; OnPropertyChanged(nameof(ActiveUserUnitWrapper));
            }
        }

        [RepresentsParameter("P1.7841.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper PrefixPosWrapper
        {
            get { return _prefixPosWrapper; }
            set
            {
                _prefixPosWrapper = value; OnPropertyChanged(nameof(PrefixPosWrapper));
            }
        }

        [RepresentsParameter("P1.7842.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper PrefixVelWrapper
        {
            get { return _prefixVelWrapper; }
            set { _prefixVelWrapper = value; OnPropertyChanged(nameof(PrefixVelWrapper)); }
        }

        [RepresentsParameter("P1.7843.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper PrefixAccWrapper
        {
            get { return _prefixAccWrapper; }
            set { _prefixAccWrapper = value; OnPropertyChanged(nameof(PrefixAccWrapper)); }
        }

        [RepresentsParameter("P1.7844.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper PrefixJrkWrapper
        {
            get { return _prefixJrkWrapper; }
            set
            {
                _prefixJrkWrapper = value; OnPropertyChanged(nameof(PrefixJrkWrapper));
            }
        }


        [RepresentsParameter("P1.1207.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper IsDeviceConfigured
        {
            get { return _isDeviceConfigured; }
            set
            {
                _isDeviceConfigured = value; OnPropertyChanged(nameof(IsDeviceConfigured));
            }
        }

        /// <summary>
        /// The setter has no equality check, so OnPropertyChanged fires even when the same wrapper
        /// is assigned again.
        /// </summary>
        [RepresentsParameter("P1.4660.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper MaximumVelocityWrapper
        {
            get { return _maximumVelocityWrapper; }
            set { _maximumVelocityWrapper = value; OnPropertyChanged(nameof(MaximumVelocityWrapper)); }
        }

        [RepresentsParameter("P1.11280701.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper VelocityReferenceWrapper
        {
            get { return _velocityReferenceWrapper; }
            set { _velocityReferenceWrapper = value; OnPropertyChanged(nameof(VelocityReferenceWrapper)); }
        }

        /// <summary>
        /// This uses P0.11280201, whereas the EtherNet/IP page binds TelegramSelectionWrapper to
        /// P0.3030101.
        /// </summary>
        [RepresentsParameter("P0.11280201.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper TelegramSelectionWrapper
        {
            get { return _telegramSelectionWrapper; }
            set { _telegramSelectionWrapper = value; OnPropertyChanged(nameof(TelegramSelectionWrapper)); }
        }

        [RepresentsParameter("P1.11280109.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper SelectedApplicationClassWrapper
        {
            get { return _selectedApplicationClassWrapper; }
            set { _selectedApplicationClassWrapper = value; OnPropertyChanged(nameof(SelectedApplicationClassWrapper)); }
        }

        /// <summary>
        /// The maximum acceleration, deceleration and jerk use 11280402 to 11280404, as on the
        /// EtherNet/IP page.
        /// </summary>
        [RepresentsParameter("P1.11280402.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper MaxAccelerationWrapper
        {
            get { return _maxAccelerationWrapper; }
            set { _maxAccelerationWrapper = value; OnPropertyChanged(nameof(MaxAccelerationWrapper)); }
        }

        [RepresentsParameter("P1.11280403.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper MaxDecelerationWrapper
        {
            get { return _maxDecelerationWrapper; }
            set { _maxDecelerationWrapper = value; OnPropertyChanged(nameof(MaxDecelerationWrapper)); }
        }

        [RepresentsParameter("P1.11280404.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper MaxJerkWrapper
        {
            get { return _maxJerkWrapper; }
            set { _maxJerkWrapper = value; OnPropertyChanged(nameof(MaxJerkWrapper)); }
        }

        /// <summary>
        /// The acceleration and deceleration references continue the velocity reference numbering:
        /// 11280701, 11280702 and 11280703.
        /// </summary>
        [RepresentsParameter("P1.11280702.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper AccelerationReferenceWrapper
        {
            get { return _accelerationReferenceWrapper; }
            set { _accelerationReferenceWrapper = value; OnPropertyChanged(nameof(AccelerationReferenceWrapper)); }
        }

        [RepresentsParameter("P1.11280703.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper DecelerationReferenceWrapper
        {
            get { return _decelerationReferenceWrapper; }
            set { _decelerationReferenceWrapper = value; OnPropertyChanged(nameof(DecelerationReferenceWrapper)); }
        }

        /// <summary>
        /// This gear-ratio pair uses the same identifiers, 1242 and 1243, as the unnumbered pair on
        /// the gearbox page.
        /// </summary>
        [RepresentsParameter("P1.1242.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper GearRatioMotorSideWrapper
        {
            get { return _gearRatioMotorSideWrapper; }
            set { _gearRatioMotorSideWrapper = value; OnPropertyChanged(nameof(GearRatioMotorSideWrapper)); }

        }

        [RepresentsParameter("P1.1243.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper GearRatioDrivingShaftWrapper
        {
            get { return _gearRatioDrivingShaftWrapper; }
            set { _gearRatioDrivingShaftWrapper = value; OnPropertyChanged(nameof(GearRatioDrivingShaftWrapper)); }
        }

        /// <summary>
        /// I27 does not follow the P-prefixed form used by most properties here. The property is a
        /// ReadableToolValueWrapper, not a ToolParameterWrapper.
        /// </summary>
        [RepresentsParameter("I27", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ReadableToolValueWrapper FeedConstantWrappr
        {
            get { return _feedConstantWrappr; }
            set { _feedConstantWrappr = value; OnPropertyChanged(nameof(FeedConstantWrappr)); }
        }
        /// <summary>
        /// The property is expression-bodied, so the unit definition is looked up on each access,
        /// the same way as on the EtherNet/IP page.
        /// </summary>
        protected override PhysicalUnitDefinition RevolutionsPerMinute => DeviceDescription.PhysicalQuantities.Speed.RevolutionPerMIn;

        /// <summary>
        /// The flags are written as Cyclic | Readonly here, the reverse of the other properties.
        /// Bitwise OR does not depend on order, so the combined value is identical.
        /// </summary>
        [RepresentsParameter("P1.381.0.0", EssentialType.Cyclic | EssentialType.Readonly)]
        public override ToolParameterWrapper ReferenceTorqueWrapper
        {
            get { return _referenceTorqueWrapper; }
            set { _referenceTorqueWrapper = value; OnPropertyChanged(nameof(ReferenceTorqueWrapper)); }
        }

        /// <summary>
        /// This is a ToolValueWrapper bound to the I-form identifier I59, and like every other
        /// property here it is flagged read-only and cyclic.
        /// </summary>
        [RepresentsParameter("I59", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolValueWrapper BusCycleTimeWrapper
        {
            get { return _busCycleTimeWrapper; }
            set { _busCycleTimeWrapper = value; OnPropertyChanged(nameof(BusCycleTimeWrapper)); }
        }

        /// <summary>
        /// This property has no Wrapper suffix, so its setter notifies with the name PositionGain.
        /// It is typed as ReadableToolParameterWrapper.
        /// </summary>
        [RepresentsParameter("P1.220.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ReadableToolParameterWrapper PositionGain
        {
            get { return _positionGain; }
            set { _positionGain = value; OnPropertyChanged(nameof(PositionGain)); }
        }

        /// <summary>
        /// 231545 is the only six-digit P1 number on this page. The others have three, four or
        /// eight digits.
        /// </summary>
        [RepresentsParameter("P1.231545.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper IncrementsPerRevolutionWrapper
        {
            get { return _incrementsPerRevolutionWrapper; }
            set { _incrementsPerRevolutionWrapper = value; OnPropertyChanged(nameof(IncrementsPerRevolutionWrapper)); }
        }

        #endregion
    }
}
