/*
 * Specialises the shared fieldbus parameter page for one drive family by overriding the base
 * page's wrapper properties and tagging each one with a RepresentsParameter attribute. That
 * attribute carries a parameter identifier string, an EssentialType and a user-manual text entry.
 * Every property is a plain backing-field store whose setter raises OnPropertyChanged with the
 * property's own name, so bindings on that property re-read the new wrapper. Nothing in this class
 * creates the wrappers: they come in through the setters, so each getter returns null until its
 * setter has run. Two regular-expression overrides hand the base page its patterns for
 * point-to-point and interpolated entries.
 */
using Zallevia.Tool.Drives.UIBase;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsFieldbusPageViewModel : FieldbusPageViewModel
    {
        /// <summary>
        /// Backing fields, one per overridden wrapper property; the setters below are their only
        /// writers in this class, so each field stays null until its setter runs.
        /// </summary>
        private ToolParameterWrapper _activeUserUnitWrapper;

        private ToolParameterWrapper _prefixPosWrapper;

        private ToolParameterWrapper _prefixVelWrapper;

        private ToolParameterWrapper _prefixAccWrapper;

        private ToolParameterWrapper _prefixJrkWrapper;

        private ToolParameterWrapper _isDeviceConfigured;

        private ToolParameterWrapper _velocityReferenceWrapper;

        private ToolParameterWrapper _accelerationReferenceWrapper;

        private ToolParameterWrapper _decelerationReferenceWrapper;

        private ToolParameterWrapper _maxAccelerationWrapper;

        private ToolParameterWrapper _maxDecelerationWrapper;

        private ToolParameterWrapper _maxJerkWrapper;

        private ToolParameterWrapper _stopDecelerationWrapper;

        private ToolParameterWrapper _deviceNameWrapper;

        private ToolParameterWrapper _ipaddressActiveWrapper;

        private ToolParameterWrapper _subnetmaskActiveWrapper;

        private ToolParameterWrapper _gatewayActiveWrapper;

        private ToolParameterWrapper _macAddressWrapper;

        private ToolParameterWrapper _telegramSelectionWrapper;

        private ToolParameterWrapper _selectedApplicationClassWrapper;

        #region GUI related properties

        /// <summary>
        /// The unit wrapper and the four prefix wrappers in this region are all tagged
        /// EssentialType.View, while most of the properties further down are tagged
        /// EssentialType.Persistence.
        /// </summary>
        [RepresentsParameter("P1.1150.0.0", 
            EssentialType.View, 
            UserManualText1.CMMTAS_USERMANUAL_UNITS)]
        public override ToolParameterWrapper ActiveUserUnitWrapper
        {
            get { return _activeUserUnitWrapper; }
            set
            {
                // The field is assigned before the event is raised, so a handler that reads the
                // property already sees the new wrapper; there is no equality check, so assigning
                // the same instance again still raises the event.
                _activeUserUnitWrapper = value;
                OnPropertyChanged(nameof(ActiveUserUnitWrapper));
            }
        }

        /// <summary>
        /// The four prefix properties share the same measurement-standard manual text and differ
        /// only in their identifier strings, which run from P1.7841 to P1.7844.
        /// </summary>
        [RepresentsParameter("P1.7841.0.0", 
            EssentialType.View, 
            UserManualText1.CMMTAS_USERMANUAL_MEASUREMENTSTANDARD)]
        public override ToolParameterWrapper PrefixPosWrapper
        {
            get { return _prefixPosWrapper; }
            set
            {
                _prefixPosWrapper = value;
                OnPropertyChanged(nameof(PrefixPosWrapper));
            }
        }

        [RepresentsParameter("P1.7842.0.0", 
            EssentialType.View, 
            UserManualText1.CMMTAS_USERMANUAL_MEASUREMENTSTANDARD)]
        public override ToolParameterWrapper PrefixVelWrapper
        {
            get { return _prefixVelWrapper; }
            set
            {
                _prefixVelWrapper = value;
                OnPropertyChanged(nameof(PrefixVelWrapper));
            }
        }

        [RepresentsParameter("P1.7843.0.0", 
            EssentialType.View, 
            UserManualText1.CMMTAS_USERMANUAL_MEASUREMENTSTANDARD)]
        public override ToolParameterWrapper PrefixAccWrapper
        {
            get { return _prefixAccWrapper; }
            set
            {
                _prefixAccWrapper = value;
                OnPropertyChanged(nameof(PrefixAccWrapper));
            }
        }

        [RepresentsParameter("P1.7844.0.0", 
            EssentialType.View, 
            UserManualText1.CMMTAS_USERMANUAL_MEASUREMENTSTANDARD)]
        public override ToolParameterWrapper PrefixJrkWrapper
        {
            get { return _prefixJrkWrapper; }
            set
            {
                _prefixJrkWrapper = value;
                OnPropertyChanged(nameof(PrefixJrkWrapper));
            }
        }

        /// <summary>
        /// The pattern is anchored only at the start, with no end anchor. Any text that begins with
        /// the fixed prefix and contains "_PTP" somewhere after it matches, for example the prefix
        /// followed by "_A_PTP_B".
        /// </summary>
        protected override string PointToPointRegularExpression => "^1D_007B1A95.*_PTP";

        /// <summary>
        /// This pattern uses the same prefix as the point-to-point pattern and differs only in
        /// "_SM". Because neither pattern is end-anchored, a text with both "_PTP" and "_SM" after
        /// the prefix matches both patterns.
        /// </summary>
        protected override string InterpolatedRegularExpression => "^1D_007B1A95.*_SM";

        #endregion

        /// <summary>
        /// This property sits outside the GUI region yet is still tagged EssentialType.View, unlike
        /// the Persistence-tagged properties that follow it.
        /// </summary>
        [RepresentsParameter("P1.1207.0.0", EssentialType.View, UserManualText1.CMMTAS_USERMANUAL_P11207)]
        public override ToolParameterWrapper IsDeviceConfigured
        {
            get { return _isDeviceConfigured; }
            set
            {
                _isDeviceConfigured = value;
                OnPropertyChanged(nameof(IsDeviceConfigured));
            }
        }

        /// <summary>
        /// The three reference wrappers share the identifier stem P1.11280 and differ only in the
        /// trailing digits 701, 702 and 703; the identifier string, not the property name, is what
        /// the attribute records.
        /// </summary>
        [RepresentsParameter("P1.11280701.0.0", EssentialType.Persistence, UserManualText1.CMMTAS_USERMANUAL_MAX_VELOCITY)]
        public override ToolParameterWrapper VelocityReferenceWrapper
        {
            get { return _velocityReferenceWrapper; }
            set
            {
                _velocityReferenceWrapper = value;
                OnPropertyChanged(nameof(VelocityReferenceWrapper));
            }
        }

        [RepresentsParameter("P1.11280702.0.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_MAX_ACCELERATION)]
        public override ToolParameterWrapper AccelerationReferenceWrapper
        {
            get { return _accelerationReferenceWrapper; }
            set
            {
                _accelerationReferenceWrapper = value;
                OnPropertyChanged(nameof(AccelerationReferenceWrapper));
            }
        }

        [RepresentsParameter("P1.11280703.0.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_MAX_DECELERATION)]
        public override ToolParameterWrapper DecelerationReferenceWrapper
        {
            get { return _decelerationReferenceWrapper; }
            set
            {
                _decelerationReferenceWrapper = value;
                OnPropertyChanged(nameof(DecelerationReferenceWrapper));
            }
        }

        /// <summary>
        /// The manual-text keys are reused: this property shares its text with
        /// AccelerationReferenceWrapper, and MaxDecelerationWrapper and StopDecelerationWrapper
        /// share theirs with DecelerationReferenceWrapper. Only the identifier string tells these
        /// properties apart.
        /// </summary>
        [RepresentsParameter("P1.11280402.0.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_MAX_ACCELERATION)]
        public override ToolParameterWrapper MaxAccelerationWrapper
        {
            get { return _maxAccelerationWrapper; }
            set
            {
                _maxAccelerationWrapper = value;
                OnPropertyChanged(nameof(MaxAccelerationWrapper));
            }
        }

        [RepresentsParameter("P1.11280403.0.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_MAX_DECELERATION)]
        public override ToolParameterWrapper MaxDecelerationWrapper
        {
            get { return _maxDecelerationWrapper; }
            set
            {
                _maxDecelerationWrapper = value;
                OnPropertyChanged(nameof(MaxDecelerationWrapper));
            }
        }

        [RepresentsParameter("P1.11280404.0.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_MAX_JERK)]
        public override ToolParameterWrapper MaxJerkWrapper
        {
            get { return _maxJerkWrapper; }
            set
            {
                _maxJerkWrapper = value;
                OnPropertyChanged(nameof(MaxJerkWrapper));
            }
        }

        [RepresentsParameter("P1.11280405.0.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_MAX_DECELERATION)]
        public override ToolParameterWrapper StopDecelerationWrapper
        {
            get { return _stopDecelerationWrapper; }
            set
            {
                _stopDecelerationWrapper = value;
                OnPropertyChanged(nameof(StopDecelerationWrapper));
            }
        }

        /// <summary>
        /// The device-name, network and telegram-selection identifiers start with P0, whereas the
        /// other identifiers on this page start with P1.
        /// </summary>
        [RepresentsParameter("P0.11295001.0.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_DEVICENAME)]
        public override ToolParameterWrapper DeviceNameWrapper
        {
            get { return _deviceNameWrapper; }
            set
            {
                _deviceNameWrapper = value;
                OnPropertyChanged(nameof(DeviceNameWrapper));
            }
        }

        /// <summary>
        /// The IP, subnet, gateway and MAC identifiers end in .1.0, where the other identifiers on
        /// this page end in .0.0. The subnet-mask property reuses this IP-address manual text.
        /// </summary>
        [RepresentsParameter("P0.12004.1.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_IPADDRESS)]
        public override ToolParameterWrapper IpaddressActiveWrapper
        {
            get { return _ipaddressActiveWrapper; }
            set
            {
                _ipaddressActiveWrapper = value;
                OnPropertyChanged(nameof(IpaddressActiveWrapper));
            }
        }

        [RepresentsParameter("P0.12005.1.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_IPADDRESS)]
        public override ToolParameterWrapper SubnetmaskActiveWrapper
        {
            get { return _subnetmaskActiveWrapper; }
            set
            {
                _subnetmaskActiveWrapper = value;
                OnPropertyChanged(nameof(SubnetmaskActiveWrapper));
            }
        }

        [RepresentsParameter("P0.12006.1.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_GATEWAY)]
        public override ToolParameterWrapper GatewayActiveWrapper
        {
            get { return _gatewayActiveWrapper; }
            set
            {
                _gatewayActiveWrapper = value;
                OnPropertyChanged(nameof(GatewayActiveWrapper));
            }
        }

        [RepresentsParameter("P0.12007.1.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_MAC)]
        public override ToolParameterWrapper MacAddressWrapper
        {
            get { return _macAddressWrapper; }
            set
            {
                _macAddressWrapper = value;
                OnPropertyChanged(nameof(MacAddressWrapper));
            }
        }

        /// <summary>
        /// Like its neighbours, the telegram selection is only stored and announced here; any
        /// reaction to a new selection lies with whoever handles the change notification.
        /// </summary>
        [RepresentsParameter("P0.11280201.0.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_TELEGRAMSELECTION)]
        public override ToolParameterWrapper TelegramSelectionWrapper
        {
            get { return _telegramSelectionWrapper; }
            set
            {
                _telegramSelectionWrapper = value;
                OnPropertyChanged(nameof(TelegramSelectionWrapper));
            }
        }


        /// <summary>
        /// This property uses the same pattern as the others but with an expression-bodied getter;
        /// it still returns the backing field unchanged.
        /// </summary>
        [RepresentsParameter("P1.11280109.0.0", EssentialType.Persistence,
            UserManualText1.CMMTAS_USERMANUAL_APPCLASS)]
        public override ToolParameterWrapper SelectedApplicationClassWrapper
        {
            get => _selectedApplicationClassWrapper;
            set
            {
                // It follows the same store-then-notify order as every other setter, so listeners
                // never observe the old wrapper after the event.
                _selectedApplicationClassWrapper = value;
                OnPropertyChanged(nameof(SelectedApplicationClassWrapper));
            }
        }
    }
}
