/*
 * Provides eight read-only, cyclic gear-ratio wrappers for a GearboxPageViewModel page. Each
 * wrapper is tied to a parameter identifier by RepresentsParameter. There are three numbered
 * ratios and one unnumbered ratio, and each splits into a motor-side and a driving-shaft wrapper.
 * Each setter stores its value and raises a change notification named after the property, and
 * there is no other logic.
 */
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsGearboxPageViewModel : GearboxPageViewModel
    {
        #region private wrapper

        /// <summary>
        /// The fields pair up by ratio, with each motor-side field matched by a driving-shaft
        /// field. That gives four pairs for the eight properties.
        /// </summary>
        private ToolParameterWrapper _gearRatio1MotorSideWrapper;
        private ToolParameterWrapper _gearRatio1DrivingShaftWrapper;
        private ToolParameterWrapper _gearRatio2MotorSideWrapper;
        private ToolParameterWrapper _gearRatio2DrivingShaftWrapper;
        private ToolParameterWrapper _gearRatio3MotorSideWrapper;
        private ToolParameterWrapper _gearRatio3DrivingShaftWrapper;
        private ToolParameterWrapper _gearRatioMotorSideWrapper;
        private ToolParameterWrapper _gearRatioDrivingShaftWrapper;
        #endregion

        #region properties

        /// <summary>
        /// In each numbered pair, the driving-shaft identifier is one above the motor-side one:
        /// 1232/1233, 1236/1237 and 1240/1241. Each pair starts four above the previous one.
        /// </summary>
        [RepresentsParameter("P1.1232.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper GearRatio1MotorSideWrapper
        {
            get { return _gearRatio1MotorSideWrapper; }
            // The setter has no equality check, so OnPropertyChanged fires on every assignment,
            // even with the same wrapper.
            set { _gearRatio1MotorSideWrapper = value; OnPropertyChanged(nameof(GearRatio1MotorSideWrapper)); }
        }

        [RepresentsParameter("P1.1233.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper GearRatio1DrivingShaftWrapper
        {
            get { return _gearRatio1DrivingShaftWrapper; }
            set { _gearRatio1DrivingShaftWrapper = value; OnPropertyChanged(nameof(GearRatio1DrivingShaftWrapper)); }
        }

        [RepresentsParameter("P1.1236.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper GearRatio2MotorSideWrapper
        {
            get { return _gearRatio2MotorSideWrapper; }
            set { _gearRatio2MotorSideWrapper = value; OnPropertyChanged(nameof(GearRatio2MotorSideWrapper)); }
        }

        [RepresentsParameter("P1.1237.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper GearRatio2DrivingShaftWrapper
        {
            get { return _gearRatio2DrivingShaftWrapper; }
            set { _gearRatio2DrivingShaftWrapper = value; OnPropertyChanged(nameof(GearRatio2DrivingShaftWrapper)); }
        }

        [RepresentsParameter("P1.1240.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper GearRatio3MotorSideWrapper
        {
            get { return _gearRatio3MotorSideWrapper; }
            set { _gearRatio3MotorSideWrapper = value; OnPropertyChanged(nameof(GearRatio3MotorSideWrapper)); }
        }

        [RepresentsParameter("P1.1241.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper GearRatio3DrivingShaftWrapper
        {
            get { return _gearRatio3DrivingShaftWrapper; }
            set { _gearRatio3DrivingShaftWrapper = value; OnPropertyChanged(nameof(GearRatio3DrivingShaftWrapper)); }
        }

        /// <summary>
        /// The unnumbered pair uses 1242 and 1243, straight after the third pair's identifiers. The
        /// PROFINET page binds these same two identifiers to its gear-ratio properties.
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

        #endregion
    }
}
