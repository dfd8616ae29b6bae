// The third page of the CMMT-AS first-setup wizard (CmmtAsFirstSetupWizardViewModel): the application data, on the
// parameters the CMMT-AS closed loop and axis pages name (application mass P1.1193, rotation direction P1.1170) and the
// internal mounting positions (I48, I49).
using static Zallevia.Tool.CmmtAs.CommonLib.InternalEnumerations;
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.Wizards.FirstSetup.ViewModels
{
    public class CmmtAsApplicationDataViewModel : ApplicationDataViewModel
    {
        private ToolParameterWrapper _isDeviceConfigured;
        private IToolValue _mountingPositionTwoPossibilities;
        private IToolValue _mountingPositionFourPossibilities;
        private ToolParameterWrapper _applicationMassWrapper;
        private ToolParameterWrapper _isRotationInvertedWrapper;

        [RepresentsParameter("P1.1207.0.0")]
        public override ToolParameterWrapper IsDeviceConfigured
        {
            get => _isDeviceConfigured;
            set
            {
                _isDeviceConfigured = value;
                OnPropertyChanged(nameof(IsDeviceConfigured));
            }
        }

        [RepresentsParameter("I48")]
        public override IToolValue MountingPositionTwoPossibilities
        {
            get => _mountingPositionTwoPossibilities;
            set
            {
                _mountingPositionTwoPossibilities = value;
                OnPropertyChanged(nameof(MountingPositionTwoPossibilities));
            }
        }

        [RepresentsParameter("I49")]
        public override IToolValue MountingPositionFourPossibilities
        {
            get => _mountingPositionFourPossibilities;
            set
            {
                _mountingPositionFourPossibilities = value;
                OnPropertyChanged(nameof(MountingPositionFourPossibilities));
            }
        }

        protected override EnumEntry MountingPositionUpperLeft => MountingPositionFourPossibilitiesConfiguration.UpperLeft;

        protected override EnumEntry MountingPositionLowerLeft => MountingPositionFourPossibilitiesConfiguration.LowerLeft;

        protected override EnumEntry MountingPositionLowerRight => MountingPositionFourPossibilitiesConfiguration.LowerRight;

        protected override EnumEntry MountingPositionUpperRight => MountingPositionFourPossibilitiesConfiguration.UpperRight;

        protected override EnumEntry MountingPositionLeft => MountingPositionTwoPossibilitiesConfiguration.Left;

        protected override EnumEntry MountingPositionRight => MountingPositionTwoPossibilitiesConfiguration.Right;

        [RepresentsParameter("P1.1193.0.0")]
        public override ToolParameterWrapper ApplicationMassWrapper
        {
            get => _applicationMassWrapper;
            set
            {
                _applicationMassWrapper = value;
                OnPropertyChanged(nameof(ApplicationMassWrapper));
            }
        }

        [RepresentsParameter("P1.1170.0.0")]
        public override ToolParameterWrapper IsRotationInvertedWrapper
        {
            get => _isRotationInvertedWrapper;
            set
            {
                _isRotationInvertedWrapper = value;
                OnPropertyChanged(nameof(IsRotationInvertedWrapper));
            }
        }

        /// <summary>
        /// As on the closed loop page: the CMMT-AS asks for no motor cable data.
        /// </summary>
        public override ToolParameterWrapper MotorCableLentghParameterWrapper { get; set; }

        public override ToolParameterWrapper MotorCableCrossSectionParameterWrapper { get; set; }

        public override bool IsMotorCableInformationRequired => false;
    }
}
