/*
 * Binds twelve read-only, cyclic parameter wrappers for an EtherNetIpFieldbusPageViewModel page
 * and supplies its rpm unit definition. Each override carries a RepresentsParameter attribute with
 * an identifier and the combined Readonly and Cyclic flags. Each setter writes its backing field
 * first and only then raises OnPropertyChanged with the property's own name, so any listener that
 * reads the property sees the new wrapper. Nothing in this class reads the fields except the
 * getters.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsEtherNetIpFieldbusPageViewModel : EtherNetIpFieldbusPageViewModel
    {
        #region private wrapper

        /// <summary>
        /// Each field backs exactly one overridden property below. The setters are the only
        /// writers, and the getters return whatever was last assigned, which is null until a setter
        /// runs.
        /// </summary>
        private ToolParameterWrapper _activeUserUnitWrapper;
        private ToolParameterWrapper _prefixPosWrapper;
        private ToolParameterWrapper _prefixVelWrapper;
        private ToolParameterWrapper _isDeviceConfigured;
        private ToolParameterWrapper _velocityReferenceWrapper;
        private ToolParameterWrapper _accelerationReferenceWrapper;
        private ToolParameterWrapper _decelerationReferenceWrapper;
        private ToolParameterWrapper _maxAccelerationWrapper;
        private ToolParameterWrapper _maxDecelerationWrapper;
        private ToolParameterWrapper _maxJerkWrapper;
        private ToolParameterWrapper _telegramSelectionWrapper;
        private ToolParameterWrapper _selectedApplicationClassWrapper;
        #endregion

        #region properties
        /// <summary>
        /// The first four properties use the same identifiers and flags as the EtherCAT and
        /// PROFINET pages: P1.1150, P1.7841, P1.7842 and P1.1207.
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

        /// <summary>
        /// IsDeviceConfigured is typed as a wrapper, not a bool, so a caller must read the value
        /// through the wrapper it holds.
        /// </summary>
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
        /// The velocity, acceleration and deceleration reference identifiers run from 11280701 to
        /// 11280703. The maximum acceleration, deceleration and jerk identifiers below run from
        /// 11280402 to 11280404.
        /// </summary>
        [RepresentsParameter("P1.11280701.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper VelocityReferenceWrapper
        {
            get { return _velocityReferenceWrapper; }
            set { _velocityReferenceWrapper = value; OnPropertyChanged(nameof(VelocityReferenceWrapper)); }
        }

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
        /// The setter has no equality check, so assigning the same wrapper again still raises a
        /// notification.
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
        /// This is the only property here with a P0 identifier. It also differs from the one the
        /// PROFINET page binds to the same property, which is P0.11280201.
        /// </summary>
        [RepresentsParameter("P0.3030101.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper TelegramSelectionWrapper
        {
            get { return _telegramSelectionWrapper; }
            set { _telegramSelectionWrapper = value; OnPropertyChanged(nameof(TelegramSelectionWrapper)); }
        }

        /// <summary>
        /// The application class and telegram selection are exposed here only as wrappers. This
        /// class takes no action when either one changes.
        /// </summary>
        [RepresentsParameter("P1.11280109.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper SelectedApplicationClassWrapper
        {
            get { return _selectedApplicationClassWrapper; }
            set { _selectedApplicationClassWrapper = value; OnPropertyChanged(nameof(SelectedApplicationClassWrapper)); }
        }

        /// <summary>
        /// The property is expression-bodied, so the unit definition is read from the device
        /// description on each access instead of being stored in a field.
        /// </summary>
        protected override PhysicalUnitDefinition RevolutionsPerMinute => DeviceDescription.PhysicalQuantities.Speed.RevolutionPerMIn;
        #endregion
    }
}
