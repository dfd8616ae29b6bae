/*
 * Exposes a drive's closed-loop parameterisation page by overriding the wrapper properties of
 * ClosedLoopPageViewModel. Each property has a private backing field, a RepresentsParameter
 * attribute holding its drive address string, and a setter that raises OnPropertyChanged. The
 * wrappers are grouped into the position, velocity and current loops, plus total and limitation
 * values. A few are typed as readable or value wrappers rather than parameter wrappers.
 * LinkDictionary supplies the navigation targets for the page's links, ParametersWritable follows
 * the inherited ConfigurationIsValid flag, and CreateClosedLoopSetWrapper builds the
 * CmmtAsClosedLoopSetWrapper that the base class asks for.
 */
using System.Collections.Generic;
using Zallevia.Tool.CmmtAs.UI.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    /// The overrides hold no logic beyond storing and announcing wrappers, so every wrapper
    /// property stays null until something outside assigns it.
    /// </summary>
    public class CmmtAsClosedLoopPageViewModel : ClosedLoopPageViewModel
    {
        /// <summary>
        /// Each read builds a fresh dictionary, so callers never share one instance, and every
        /// LinkItem captures whatever NavigationService holds at the moment of that read.
        /// </summary>
        protected override Dictionary<string, LinkItem> LinkDictionary
        {
            get
            {
                // The three controller keys all open the same "ClosedLoop" page and differ only in
                // the ClosedLoopKey value passed along, while Motor, Encoder and FeedForward each
                // open their own page with no extra key; a duplicate key in this initializer would
                // throw ArgumentException on the first read.
                return new Dictionary<string, LinkItem>
                {
                    {"PositionController", new LinkItem(this.NavigationService, "PARAMETERISATION", "ClosedLoop", string.Empty, new KeyValuePair<string, string>("ClosedLoopKey", "PositionController"))},
                    {"VelocityController",  new LinkItem(this.NavigationService, "PARAMETERISATION", "ClosedLoop", string.Empty, new KeyValuePair<string, string>("ClosedLoopKey", "VelocityController"))},
                    {"CurrentController",  new LinkItem(this.NavigationService, "PARAMETERISATION", "ClosedLoop", string.Empty,new KeyValuePair<string, string>("ClosedLoopKey", "CurrentController"))},
                    {"Motor",  new LinkItem(this.NavigationService, "PARAMETERISATION", "Motor", string.Empty)},
                    {"Encoder",  new LinkItem(this.NavigationService, "PARAMETERISATION", "EncoderInterface", string.Empty)},
                    {"FeedForward",  new LinkItem(this.NavigationService, "PARAMETERISATION", "FeedForwardControl", string.Empty)}
                };
            }
        }

        #region POSITION CONTROLLER PARAMETERS

        private ToolParameterWrapper _applicationMass;

        /// <summary>
        /// The attribute carries the drive address for this wrapper; every property below follows
        /// the same pattern of field, attribute and notifying setter.
        /// </summary>
        [RepresentsParameter("P1.1193.0.0")]
        public override ToolParameterWrapper ApplicationMass
        {
            get { return _applicationMass; }
            set
            {
                // The field is written before OnPropertyChanged so listeners reading the property
                // during the notification already see the new wrapper; the name string must match
                // the property name exactly or bindings listening for it are not refreshed.
                _applicationMass = value;
                OnPropertyChanged("ApplicationMass");
            }
        }

        private ToolParameterWrapper _deadTime;

        [RepresentsParameter("P1.221.0.0")]
        public override ToolParameterWrapper DeadTime
        {
            get { return _deadTime; }
            set
            {
                _deadTime = value;
                OnPropertyChanged("DeadTime");
            }
        }

        private ToolParameterWrapper _positionGain;

        [RepresentsParameter("P1.220.0.0")]
        public override ToolParameterWrapper PositionGain
        {
            get { return _positionGain; }
            set
            {
                _positionGain = value;
                OnPropertyChanged("PositionGain");
            }
        }

        private ToolParameterWrapper _velocityActualValueFilter;

        /// <summary>
        /// This is the only address in the class under the P0 prefix; all other parameter wrappers
        /// here use P1.
        /// </summary>
        [RepresentsParameter("P0.11618.0.0")]
        public override ToolParameterWrapper VelocityActualValueFilter
        {
            get { return _velocityActualValueFilter; }
            set
            {
                _velocityActualValueFilter = value;
                OnPropertyChanged("VelocityActualValueFilter");
            }
        }

        #endregion

        #region VELOCITY LOOP PARAMETERS

        private ReadableToolParameterWrapper _velocityKi;

        /// <summary>
        /// VelocityKI is typed as ReadableToolParameterWrapper while VelocityKP beside it is a
        /// ToolParameterWrapper; an override must keep the base property's type, so that choice
        /// cannot be changed here alone.
        /// </summary>
        [RepresentsParameter("P1.225.0.0")]
        public override ReadableToolParameterWrapper VelocityKI
        {
            get { return _velocityKi; }
            set
            {
                _velocityKi = value;
                OnPropertyChanged("VelocityKI");
            }
        }

        private ToolParameterWrapper _velocityKp;

        [RepresentsParameter("P1.224.0.0")]
        public override ToolParameterWrapper VelocityKP
        {
            get { return _velocityKp; }
            set
            {
                _velocityKp = value;
                OnPropertyChanged("VelocityKP");
            }
        }

        #endregion

        #region CURRENT LOOP PARAMETERS

        private ReadableToolParameterWrapper _currentKiq;

        /// <summary>
        /// CurrentKIQ is the only current-loop wrapper with the readable type; CurrentKID,
        /// CurrentKPQ and CurrentKPD all use ToolParameterWrapper.
        /// </summary>
        [RepresentsParameter("P1.83.0.0")]
        public override ReadableToolParameterWrapper CurrentKIQ
        {
            get { return _currentKiq; }
            set
            {
                _currentKiq = value;
                OnPropertyChanged("CurrentKIQ");
            }
        }

        private ToolParameterWrapper _currentKid;

        [RepresentsParameter("P1.81.0.0")]
        public override ToolParameterWrapper CurrentKID
        {
            get { return _currentKid; }
            set
            {
                _currentKid = value;
                OnPropertyChanged("CurrentKID");
            }
        }

        private ToolParameterWrapper _currentKpq;

        [RepresentsParameter("P1.82.0.0")]
        public override ToolParameterWrapper CurrentKPQ
        {
            get { return _currentKpq; }
            set
            {
                _currentKpq = value;
                OnPropertyChanged("CurrentKPQ");
            }
        }

        private ToolParameterWrapper _currentKpd;

        [RepresentsParameter("P1.80.0.0")]
        public override ToolParameterWrapper CurrentKPD
        {
            get { return _currentKpd; }
            set
            {
                _currentKpd = value;
                OnPropertyChanged("CurrentKPD");
            }
        }

        #endregion

        #region Total values

        private ReadableToolParameterWrapper _totalInertia;

        /// <summary>
        /// TotalInertia is the third and last property using the readable parameter wrapper type,
        /// after VelocityKI and CurrentKIQ.
        /// </summary>
        [RepresentsParameter("P1.973.0.0")]
        public override ReadableToolParameterWrapper TotalInertia
        {
            get { return _totalInertia; }
            set
            {
                _totalInertia = value;
                OnPropertyChanged("TotalInertia");
            }
        }


        private ReadableToolValueWrapper _calculationStatus;

        /// <summary>
        /// Addresses starting with "I", here and on InertiaRatio and the two integral-time
        /// wrappers, sit on value wrappers rather than parameter wrappers; CalculationStatus is the
        /// only readable one among them.
        /// </summary>
        [RepresentsParameter("I30")]
        public override ReadableToolValueWrapper CalculationStatus
        {
            get { return _calculationStatus; }
            set
            {
                _calculationStatus = value;
                OnPropertyChanged("CalculationStatus");
            }
        }


        private ToolValueWrapper _inertiaRatio;

        /// <summary>
        /// Unlike CalculationStatus, InertiaRatio uses the plain ToolValueWrapper type even though
        /// both carry "I" addresses.
        /// </summary>
        [RepresentsParameter("I55")]
        public override ToolValueWrapper InertiaRatio
        {
            get { return _inertiaRatio; }
            set
            {
                _inertiaRatio = value;
                OnPropertyChanged("InertiaRatio");
            }
        }

        private ToolParameterWrapper _setPontPositionToolParameterWrapper;

        /// <summary>
        /// The property name is used as it stands, spelling included, because it must match the
        /// base declaration, and the OnPropertyChanged string must match it in turn.
        /// </summary>
        [RepresentsParameter("P1.90.0.0")]
        public override ToolParameterWrapper SetPontPositionToolParameterWrapper
        {
            get { return _setPontPositionToolParameterWrapper; }
            set
            {
                _setPontPositionToolParameterWrapper = value;
                OnPropertyChanged("SetPontPositionToolParameterWrapper");
            }
        }

        private ToolParameterWrapper _actualPositionToolParameterWrapper;

        [RepresentsParameter("P1.128.0.0")]
        public override ToolParameterWrapper ActualPositionToolParameterWrapper
        {
            get { return _actualPositionToolParameterWrapper; }
            set
            {
                _actualPositionToolParameterWrapper = value;
                OnPropertyChanged("ActualPositionToolParameterWrapper");
            }
        }

        private ToolParameterWrapper _deadBandFilterToolParameterWrapper;

        /// <summary>
        /// Carries the same address as DeadTime above, so both resolve to one drive parameter.
        /// </summary>
        [RepresentsParameter("P1.221.0.0")]
        public override ToolParameterWrapper DeadBandFilterToolParameterWrapper
        {
            get { return _deadBandFilterToolParameterWrapper; }
            set
            {
                _deadBandFilterToolParameterWrapper = value;
                OnPropertyChanged("DeadBandFilterToolParameterWrapper");
            }
        }

        private ToolParameterWrapper _positionGainToolParameterWrapper;

        /// <summary>
        /// Carries the same address as PositionGain above.
        /// </summary>
        [RepresentsParameter("P1.220.0.0")]
        public override ToolParameterWrapper PositionGainToolParameterWrapper
        {
            get { return _positionGainToolParameterWrapper; }
            set
            {
                _positionGainToolParameterWrapper = value;
                OnPropertyChanged("PositionGainToolParameterWrapper");
            }
        }

        private ToolParameterWrapper _pcCorrectionVelocityMinToolParameterWrapper;

        /// <summary>
        /// The backing field's name includes "Tool" while the property name omits it; only the
        /// property name, passed to OnPropertyChanged, matters for bindings.
        /// </summary>
        [RepresentsParameter("P1.222.0.0")]
        public override ToolParameterWrapper PcCorrectionVelocityMinParameterWrapper
        {
            get { return _pcCorrectionVelocityMinToolParameterWrapper; }
            set
            {
                _pcCorrectionVelocityMinToolParameterWrapper = value;
                OnPropertyChanged("PcCorrectionVelocityMinParameterWrapper");
            }
        }

        private ToolParameterWrapper _pcCorrectionVelocityMaxParameterWrapper;

        [RepresentsParameter("P1.223.0.0")]
        public override ToolParameterWrapper PcCorrectionVelocityMaxParameterWrapper
        {
            get { return _pcCorrectionVelocityMaxParameterWrapper; }
            set
            {
                _pcCorrectionVelocityMaxParameterWrapper = value;
                OnPropertyChanged("PcCorrectionVelocityMaxParameterWrapper");
            }
        }

        private ToolParameterWrapper _xDiffToolParameterWrapper;

        [RepresentsParameter("P1.2217.0.0")]
        public override ToolParameterWrapper XDiffToolParameterWrapper
        {
            get { return _xDiffToolParameterWrapper; }
            set
            {
                _xDiffToolParameterWrapper = value;
                OnPropertyChanged("XDiffToolParameterWrapper");
            }
        }

        private ToolValueWrapper _velocityIntegralTimeWrapper;

        [RepresentsParameter("I61")]
        public override ToolValueWrapper VelocityIntegralTimeWrapper
        {
            get { return _velocityIntegralTimeWrapper; }
            set
            {
                _velocityIntegralTimeWrapper = value;
                OnPropertyChanged("VelocityIntegralTimeWrapper");
            }
        }

        private ToolValueWrapper _currentIntegralTimeWrapper;

        [RepresentsParameter("I62")]
        public override ToolValueWrapper CurrentIntegralTimeWrapper
        {
            get { return _currentIntegralTimeWrapper; }
            set
            {
                _currentIntegralTimeWrapper = value;
                OnPropertyChanged("CurrentIntegralTimeWrapper");
            }
        }

        #region Velocity controller

        private ToolParameterWrapper _outputVelocityRef;

        /// <summary>
        /// The velocity controller tab wrappers start here and are nested inside the Total values
        /// region, so collapsing that region hides them too.
        /// </summary>
        [RepresentsParameter("P1.91.0.0")]
        public override ToolParameterWrapper OutputVelocityRef
        {
            get { return _outputVelocityRef; }
            set
            {
                _outputVelocityRef = value;
                OnPropertyChanged("OutputVelocityRef");
            }
        }

        private ToolParameterWrapper _vRef;

        [RepresentsParameter("P1.2216.0.0")]
        public override ToolParameterWrapper VRef
        {
            get { return _vRef; }
            set
            {
                _vRef = value;
                OnPropertyChanged("VRef");
            }
        }

        private ToolParameterWrapper _filteredVelocityLimitationActive;

        [RepresentsParameter("P1.52675.0.0")]
        public override ToolParameterWrapper FilteredVelocityLimitationActive
        {
            get { return _filteredVelocityLimitationActive; }
            set
            {
                _filteredVelocityLimitationActive = value;
                OnPropertyChanged("FilteredVelocityLimitationActive");
            }
        }

        private ToolParameterWrapper _vMax;

        [RepresentsParameter("P1.6101.0.0")]
        public override ToolParameterWrapper VMax
        {
            get { return _vMax; }
            set
            {
                _vMax = value;
                OnPropertyChanged("VMax");
            }
        }

        private ToolParameterWrapper _vDiff;

        [RepresentsParameter("P1.2215.0.0")]
        public override ToolParameterWrapper VDiff
        {
            get { return _vDiff; }
            set
            {
                _vDiff = value;
                OnPropertyChanged("VDiff");
            }
        }

        private ToolParameterWrapper _vMin;

        [RepresentsParameter("P1.6100.0.0")]
        public override ToolParameterWrapper VMin
        {
            get { return _vMin; }
            set
            {
                _vMin = value;
                OnPropertyChanged("VMin");
            }
        }

        private ToolParameterWrapper _outputV0;

        [RepresentsParameter("P1.1210.0.0")]
        public override ToolParameterWrapper OutputV0
        {
            get { return _outputV0; }
            set
            {
                _outputV0 = value;
                OnPropertyChanged("OutputV0");
            }
        }

        #endregion

        #region current controller Tab

        /// <summary>
        /// The current controller tab region is also nested in Total values, and both regions close
        /// together after IqDiff.
        /// </summary>
        private ToolParameterWrapper _outputTorqueRef;

        [RepresentsParameter("P1.94.0.0")]
        public override ToolParameterWrapper OutputTorqueRef
        {
            get { return _outputTorqueRef; }
            set
            {
                _outputTorqueRef = value;
                OnPropertyChanged("OutputTorqueRef");
            }
        }

        private ToolParameterWrapper _filteredCurrentLimitationActive;

        /// <summary>
        /// Mirrors FilteredVelocityLimitationActive on the neighbouring address, P1.52676.0.0 after
        /// P1.52675.0.0.
        /// </summary>
        [RepresentsParameter("P1.52676.0.0")]
        public override ToolParameterWrapper FilteredCurrentLimitationActive
        {
            get { return _filteredCurrentLimitationActive; }
            set
            {
                _filteredCurrentLimitationActive = value;
                OnPropertyChanged("FilteredCurrentLimitationActive");
            }
        }

        private ToolParameterWrapper _torqueMax;

        [RepresentsParameter("P1.2219.0.0")]
        public override ToolParameterWrapper TorqueMax
        {
            get { return _torqueMax; }
            set
            {
                _torqueMax = value;
                OnPropertyChanged("TorqueMax");
            }
        }

        private ToolParameterWrapper _torqueMin;

        [RepresentsParameter("P1.2218.0.0")]
        public override ToolParameterWrapper TorqueMin
        {
            get { return _torqueMin; }
            set
            {
                _torqueMin = value;
                OnPropertyChanged("TorqueMin");
            }
        }

        private ToolParameterWrapper _torqueMaxSymUser;

        [RepresentsParameter("P1.526796.0.0")]
        public override ToolParameterWrapper TorqueMaxSymUser
        {
            get { return _torqueMaxSymUser; }
            set
            {
                _torqueMaxSymUser = value;
                OnPropertyChanged("TorqueMaxSymUser");
            }
        }

        private ToolParameterWrapper _torqueRef;

        [RepresentsParameter("P1.2220.0.0")]
        public override ToolParameterWrapper TorqueRef
        {
            get { return _torqueRef; }
            set
            {
                _torqueRef = value;
                OnPropertyChanged("TorqueRef");
            }
        }

        private ToolParameterWrapper _iqRef;

        [RepresentsParameter("P1.86.0.0")]
        public override ToolParameterWrapper IqRef
        {
            get { return _iqRef; }
            set
            {
                _iqRef = value;
                OnPropertyChanged("IqRef");
            }
        }

        private ToolParameterWrapper _idActualValue;

        [RepresentsParameter("P1.814.0.0")]
        public override ToolParameterWrapper IdActualValue
        {
            get { return _idActualValue; }
            set
            {
                _idActualValue = value;
                OnPropertyChanged("IdActualValue");
            }
        }

        private ToolParameterWrapper _iqDiff;

        [RepresentsParameter("P1.825.0.0")]
        public override ToolParameterWrapper IqDiff
        {
            get { return _iqDiff; }
            set
            {
                _iqDiff = value;
                OnPropertyChanged("IqDiff");
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// These two are plain auto-properties, so assigning them raises no change notification,
        /// unlike every wrapper above; the name MotorCableLentghParameterWrapper is fixed by the
        /// base member it overrides.
        /// </summary>
        public override ToolParameterWrapper MotorCableLentghParameterWrapper { get; set; }

        public override ToolParameterWrapper MotorCableCrossSectionParameterWrapper { get; set; }

        /// <summary>
        /// Returns a constant false for this drive, independent of the two cable wrappers above.
        /// </summary>
        public override bool IsMotorCableInformationRequired
        {
            get { return false; }
        }

        /// <summary>
        /// Re-read from the inherited ConfigurationIsValid on every access with no cached copy, so
        /// it follows that flag immediately.
        /// </summary>
        public override bool ParametersWritable
        {
            get { return ConfigurationIsValid; }
        }

        /// <summary>
        /// Ignores the messenger and translationContainer arguments and passes the Messenger and
        /// TranslationContainer properties instead; closedLoopSet, axisMassValue and isAxisLinear
        /// go through unchanged.
        /// </summary>
        protected override ClosedLoopSetWrapper CreateClosedLoopSetWrapper(ILogic logic, IMessenger messenger, IClosedLoopSet closedLoopSet, double axisMassValue, bool isAxisLinear, ITranslationContainer translationContainer)
        {
            // The as cast yields null rather than throwing when logic does not implement
            // IElectricDriveLogic, so the new wrapper would then receive a null logic.
            return new CmmtAsClosedLoopSetWrapper(logic as IElectricDriveLogic, Messenger, closedLoopSet, axisMassValue, isAxisLinear, TranslationContainer);
        }
    }
}
