/*
 * Exposes localizable text entries for parameter pages as read-only TranslationItem properties on
 * CMXHTranslationTable, which derives from DrivesTranslationTable. Every property here is a
 * get-only accessor that returns a backing field named like the property but with a lowercase
 * first letter, with no computation, caching, null check or side effect. No property has a setter,
 * so consumers can read items but cannot replace them, and each call yields whatever its field
 * holds at that moment. Members are grouped into regions by parameter page, plus one region for
 * fault-location enumeration texts; regions only affect editor folding and change nothing in the
 * compiled class.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHTranslationTable : DrivesTranslationTable
    {
        #region Parameter page Motor Data

        /// <summary>
        /// Motor Data items start with three MotorOperation entries that share a prefix and sit
        /// apart from the BrakeControl group below, so a new motor-operation text fits the naming
        /// pattern best next to these.
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationMessages
        { get { return parameterPageMotorDataMotorOperationMessages; } }
        public TranslationItem ParameterPageMotorDataMotorOperationUnderVoltage
        { get { return parameterPageMotorDataMotorOperationUnderVoltage; } }
        public TranslationItem ParameterPageMotorDataMotorOperationWarning
        { get { return parameterPageMotorDataMotorOperationWarning; } }
	
		/// <summary>
		/// BrakeControl is the group item, and BrakeTiming, LockDelay and UnlockDelay extend its
		/// name; each getter reads only its own field by name, so renaming a field without updating
		/// its getter is a compile error rather than a silently missing text.
		/// </summary>
		public TranslationItem ParameterPageMotorDataBrakeControl
        { get { return parameterPageMotorDataBrakeControl; } }
		public TranslationItem ParameterPageMotorDataBrakeControlBrakeTiming
        { get { return parameterPageMotorDataBrakeControlBrakeTiming; } }
		public TranslationItem ParameterPageMotorDataBrakeControlLockDelay
        { get { return parameterPageMotorDataBrakeControlLockDelay; } }
		public TranslationItem ParameterPageMotorDataBrakeControlUnlockDelay
        { get { return parameterPageMotorDataBrakeControlUnlockDelay; } }

        #endregion        
        
        #region Parameter page Controller
        
        /// <summary>
        /// ParameterPageController is the page-level item, and the other Controller items append a
        /// suffix to its name; none of these getters looks anything up by key, so the property
        /// chosen at the call site fixes which field is read.
        /// </summary>
        public TranslationItem ParameterPageController
        { get { return parameterPageController; } }
        public TranslationItem ParameterPageControllerSelectedController
        { get { return parameterPageControllerSelectedController; } }
        public TranslationItem ParameterPageControllerControllerInfo
        { get { return parameterPageControllerControllerInfo; } }
        public TranslationItem ParameterPageControllerHardwareVersion
        { get { return parameterPageControllerHardwareVersion; } }
        public TranslationItem ParameterPageControllerFirmwareVersion
        { get { return parameterPageControllerFirmwareVersion; } }
        public TranslationItem ParameterPageControllerSerialNumber
        { get { return parameterPageControllerSerialNumber; } }
        /// <summary>
        /// Unknown sits beside the hardware version, firmware version and serial number items; its
        /// getter returns the field unconditionally, so any choice to show it in place of a real
        /// value is made by the caller, not here.
        /// </summary>
        public TranslationItem ParameterPageControllerUnknown
        { get { return parameterPageControllerUnknown; } }
		public TranslationItem ParameterPageControllerOfflineInfo
        { get { return parameterPageControllerOfflineInfo; } }
        /// <summary>
        /// WarningTimeoutMonitoring is a Controller item and is independent of the Timeout items on
        /// the Network Settings page and of the Modbus timeout items on the Fieldbus page.
        /// </summary>
        public TranslationItem ParameterPageControllerWarningTimeoutMonitoring
        { get { return parameterPageControllerWarningTimeoutMonitoring; } }

        #endregion

        #region Parameter page Network Settings

        /// <summary>
        /// Network Settings starts with a Title item, unlike the Controller and Digital IO pages,
        /// whose page-level items have no Title suffix; keep this in mind when searching for a page
        /// heading by name.
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsTitle
        { get { return parameterPageNetworkSettingsTitle; } }
        public TranslationItem ParameterPageNetworkSettingsButtonSetNetworkSettings
        { get { return parameterPageNetworkSettingsButtonSetNetworkSettings; } }
        public TranslationItem ParameterPageNetworkSettingsCurrentSettings
        { get { return parameterPageNetworkSettingsCurrentSettings; } }
        public TranslationItem ParameterPageNetworkSettingsCurrentMode
        { get { return parameterPageNetworkSettingsCurrentMode; } }
        public TranslationItem ParameterPageNetworkSettingsCurrentIp
        { get { return parameterPageNetworkSettingsCurrentIp; } }
        /// <summary>
        /// DhcpServer, DhcpClient and ConstantIp are three separate items, not one parameterized
        /// text, so supporting another mode text means adding another field and property pair.
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsDhcpServer
        { get { return parameterPageNetworkSettingsDhcpServer; } }
        public TranslationItem ParameterPageNetworkSettingsDhcpClient
        { get { return parameterPageNetworkSettingsDhcpClient; } }
        public TranslationItem ParameterPageNetworkSettingsConstantIp
        { get { return parameterPageNetworkSettingsConstantIp; } }
        public TranslationItem ParameterPageNetworkSettingsPort
        { get { return parameterPageNetworkSettingsPort; } }
        /// <summary>
        /// Timeout, TimeoutActivate and TimeoutDeactivate form one family, while DeactivateTimeout
        /// further down uses the same words in the opposite order; they are separate fields, and
        /// changing one leaves the others unchanged.
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsTimeout
        { get { return parameterPageNetworkSettingsTimeout; } }        
        public TranslationItem ParameterPageNetworkSettingsTimeoutActivate
        { get { return parameterPageNetworkSettingsTimeoutActivate; } }
        public TranslationItem ParameterPageNetworkSettingsTimeoutDeactivate
        { get { return parameterPageNetworkSettingsTimeoutDeactivate; } }
        /// <summary>
        /// PortWarning and RestartInfo are standalone items; nothing in this class ties them to the
        /// Port item or to any particular setting.
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsPortWarning
        { get { return parameterPageNetworkSettingsPortWarning; } }
        public TranslationItem ParameterPageNetworkSettingsRestartInfo
        { get { return parameterPageNetworkSettingsRestartInfo; } }
        public TranslationItem ParameterPageNetworkSettingsDeactivateTimeout
        { get { return parameterPageNetworkSettingsDeactivateTimeout; } }
        #endregion

        #region Parameter page Digital IO

        /// <summary>
        /// ParameterPageDigitalIO is the page-level item; DigitalInputs and DigitalOutputs are
        /// separate items, and the Number and Function items are shared names rather than one per
        /// list.
        /// </summary>
        public TranslationItem ParameterPageDigitalIO
        { get { return parameterPageDigitalIO; } }
        public TranslationItem ParameterPageDigitalIOSelectedControlMethod
        { get { return parameterPageDigitalIOSelectedControlMethod; } }
        public TranslationItem ParameterPageDigitalIODigitalInputs
        { get { return parameterPageDigitalIODigitalInputs; } }
        public TranslationItem ParameterPageDigitalIODigitalOutputs
        { get { return parameterPageDigitalIODigitalOutputs; } }
        public TranslationItem ParameterPageDigitalIONumber
        { get { return parameterPageDigitalIONumber; } }
        public TranslationItem ParameterPageDigitalIOFunction
        { get { return parameterPageDigitalIOFunction; } }
        /// <summary>
        /// LimitSwitches is followed by LimitSwitchePositive and LimitSwitcheNegative, which use a
        /// different stem; callers must use these exact identifiers, because the compiler resolves
        /// each property by name.
        /// </summary>
        public TranslationItem ParameterPageDigitalIOLimitSwitches
        { get { return parameterPageDigitalIOLimitSwitches; } }
        public TranslationItem ParameterPageDigitalIOLimitSwitchePositive
        { get { return parameterPageDigitalIOLimitSwitchePositive; } }
        public TranslationItem ParameterPageDigitalIOLimitSwitcheNegative
        { get { return parameterPageDigitalIOLimitSwitcheNegative; } }
        public TranslationItem ParameterPageDigitalIOHoming
        { get { return parameterPageDigitalIOHoming; } }
        public TranslationItem ParameterPageDigitalIOHomingSwitch
        { get { return parameterPageDigitalIOHomingSwitch; } }
        /// <summary>
        /// AutomaticSaveAfterTeach and AutomaticSaveActivate are separate items, as are
        /// FlyingMeasure and FlyingMeasureMode; in this code each pair is linked only by its shared
        /// prefix, not through its fields.
        /// </summary>
        public TranslationItem ParameterPageDigitalIOAutomaticSaveAfterTeach
        { get { return parameterPageDigitalIOAutomaticSaveAfterTeach; } }
        public TranslationItem ParameterPageDigitalIOAutomaticSaveActivate
        { get { return parameterPageDigitalIOAutomaticSaveActivate; } }
        public TranslationItem ParameterPageDigitalIOFlyingMeasure
        { get { return parameterPageDigitalIOFlyingMeasure; } }
        public TranslationItem ParameterPageDigitalIOFlyingMeasureMode
        { get { return parameterPageDigitalIOFlyingMeasureMode; } }

        #endregion

        #region Parameter page Fieldbus

        /// <summary>
        /// The Fieldbus region holds several subgroups: OperationParameters, the FHPPPlusEditor
        /// item, ProfiNet, and the Modbus timeout items, all as flat properties with no nesting in
        /// the type.
        /// </summary>
        public TranslationItem ParameterPageFieldbus
        { get { return parameterPageFieldbus; } }
		
        public TranslationItem ParameterPageFieldbusOperationParameters
        { get { return parameterPageFieldbusOperationParameters; } }
        /// <summary>
        /// OperationParameters has its own Parameter and CurrentSettings items, which are distinct
        /// fields from the ProfiNetParameter and ProfiNetCurrentSettings items below, even though
        /// the words match.
        /// </summary>
        public TranslationItem ParameterPageFieldbusOperationParametersParameter
        { get { return parameterPageFieldbusOperationParametersParameter; } }
        public TranslationItem ParameterPageFieldbusOperationParametersCurrentSettings
        { get { return parameterPageFieldbusOperationParametersCurrentSettings; } }
        public TranslationItem ParameterPageFieldbusOperationParametersType
        { get { return parameterPageFieldbusOperationParametersType; } }
        /// <summary>
        /// CanID, Baudrate and Profile follow Type under the OperationParameters prefix; like every
        /// member here, each maps to exactly one field.
        /// </summary>
        public TranslationItem ParameterPageFieldbusOperationParametersCanID
        { get { return parameterPageFieldbusOperationParametersCanID; } }
        public TranslationItem ParameterPageFieldbusOperationParametersBaudrate
        { get { return parameterPageFieldbusOperationParametersBaudrate; } }
        public TranslationItem ParameterPageFieldbusOperationParametersProfile
        { get { return parameterPageFieldbusOperationParametersProfile; } }

		public TranslationItem ParameterPageFieldbusFHPPPlusEditor
        { get { return parameterPageFieldbusFHPPPlusEditor; } }

		public TranslationItem ParameterPageFieldbusProfiNet
        { get { return parameterPageFieldbusProfiNet; } }
        /// <summary>
        /// CtrlInterface, FieldbusDeviceName, IpAddress, Subnetmask and Gateway are ProfiNet items
        /// and are separate from the CurrentIp item on the Network Settings page.
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetCtrlInterface
        { get { return parameterPageFieldbusProfiNetCtrlInterface; } }
        public TranslationItem ParameterPageFieldbusProfiNetParameter
        { get { return parameterPageFieldbusProfiNetParameter; } }
        public TranslationItem ParameterPageFieldbusProfiNetCurrentSettings
        { get { return parameterPageFieldbusProfiNetCurrentSettings; } }
        public TranslationItem ParameterPageFieldbusProfiNetFieldbusDeviceName
        { get { return parameterPageFieldbusProfiNetFieldbusDeviceName; } }
        public TranslationItem ParameterPageFieldbusProfiNetIpAddress
        { get { return parameterPageFieldbusProfiNetIpAddress; } }
        public TranslationItem ParameterPageFieldbusProfiNetSubnetmask
        { get { return parameterPageFieldbusProfiNetSubnetmask; } }
        public TranslationItem ParameterPageFieldbusProfiNetGateway
        { get { return parameterPageFieldbusProfiNetGateway; } }
        /// <summary>
        /// The MAC address text is split into three items numbered 0, 1 and 2 instead of one
        /// indexed lookup; each number is its own field and property, and any index outside 0 to 2
        /// has no item here.
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetMacAddress0
        { get { return parameterPageFieldbusProfiNetMacAddress0; } }
        public TranslationItem ParameterPageFieldbusProfiNetMacAddress1
        { get { return parameterPageFieldbusProfiNetMacAddress1; } }
        public TranslationItem ParameterPageFieldbusProfiNetMacAddress2
        { get { return parameterPageFieldbusProfiNetMacAddress2; } }

        /// <summary>
        /// ModbusTimeout and ModbusTimeoutActive are the only Modbus-named items in the class and
        /// are independent of the Network Settings timeout items.
        /// </summary>
        public TranslationItem ParameterPageFieldbusModbusTimeout
        { get { return parameterPageFieldbusModbusTimeout; } }
        public TranslationItem ParameterPageFieldbusModbusTimeoutActive
        { get { return parameterPageFieldbusModbusTimeoutActive; } }
        #endregion

        #region Parameter page Jog Mode

        /// <summary>
        /// This getter is the only one laid out over several lines; it behaves exactly like the
        /// single-line getters and returns its field directly.
        /// </summary>
        public TranslationItem ParameterPageJogMode
        {
            get { return parameterPageJogMode; }
        }

        public TranslationItem ParameterPageJogModeCrawling
        { get { return parameterPageJogModeCrawling; } }
        /// <summary>
        /// Jog Mode has both a Parameter item and a Parameters item; they read different fields, so
        /// choosing the singular or plural property selects a different text.
        /// </summary>
        public TranslationItem ParameterPageJogModeParameter
        { get { return parameterPageJogModeParameter; } }
        /// <summary>
        /// CrawlingVelocity and SlowMovingTime follow the Crawling heading, and MaximumVelocity,
        /// Acceleration, MaxFollowingError and MessageDelay follow Parameters, but that grouping
        /// exists only in the source order.
        /// </summary>
        public TranslationItem ParameterPageJogModeCrawlingVelocity
        { get { return parameterPageJogModeCrawlingVelocity; } }
        public TranslationItem ParameterPageJogModeSlowMovingTime
        { get { return parameterPageJogModeSlowMovingTime; } }
        public TranslationItem ParameterPageJogModeParameters
        { get { return parameterPageJogModeParameters; } }
        public TranslationItem ParameterPageJogModeMaximumVelocity
        { get { return parameterPageJogModeMaximumVelocity; } }
        public TranslationItem ParameterPageJogModeAcceleration
        { get { return parameterPageJogModeAcceleration; } }
        public TranslationItem ParameterPageJogModeMaxFollowingError
        { get { return parameterPageJogModeMaxFollowingError; } }
        public TranslationItem ParameterPageJogModeMessageDelay
        { get { return parameterPageJogModeMessageDelay; } }

        #endregion

        #region Parameter page Direct Mode

        /// <summary>
        /// PositioningMode, VelocityMode and ForceMode are three separate Direct Mode items;
        /// General and the motion values after it share no prefix with any one mode, so the names
        /// do not tie a value to a particular mode.
        /// </summary>
        public TranslationItem ParameterPageDirectMode
        { get { return parameterPageDirectMode; } }
        public TranslationItem ParameterPageDirectModeParameter
        { get { return parameterPageDirectModeParameter; } }
        public TranslationItem ParameterPageDirectModeComparator
        { get { return parameterPageDirectModeComparator; } }
        public TranslationItem ParameterPageDirectModePositioningMode
        { get { return parameterPageDirectModePositioningMode; } }

		public TranslationItem ParameterPageDirectModeVelocityMode
        { get { return parameterPageDirectModeVelocityMode; } }
		public TranslationItem ParameterPageDirectModeForceMode
        { get { return parameterPageDirectModeForceMode; } }
        public TranslationItem ParameterPageDirectModeGeneral
        { get { return parameterPageDirectModeGeneral; } }

        /// <summary>
        /// Velocity, EndVelocity, Acceleration, Deceleration, BasisAcceleration and Jerk are
        /// distinct from the same-worded Jog Mode and Record Table items; for example,
        /// ParameterPageDirectModeAcceleration and ParameterPageJogModeAcceleration read different
        /// fields and can hold different texts.
        /// </summary>
        public TranslationItem ParameterPageDirectModeVelocity
        { get { return parameterPageDirectModeVelocity; } }
        public TranslationItem ParameterPageDirectModeEndVelocity
        { get { return parameterPageDirectModeEndVelocity; } }
        public TranslationItem ParameterPageDirectModeAcceleration
        { get { return parameterPageDirectModeAcceleration; } }
        public TranslationItem ParameterPageDirectModeDeceleration
        { get { return parameterPageDirectModeDeceleration; } }
        public TranslationItem ParameterPageDirectModeBasisAcceleration
        { get { return parameterPageDirectModeBasisAcceleration; } }
        public TranslationItem ParameterPageDirectModeJerk
        { get { return parameterPageDirectModeJerk; } }

        /// <summary>
        /// MaximumForce, MaximumDistance, TorqueFeedForward, StartDelay and StartCondition are
        /// further Direct Mode items; StartDelay and StartCondition share only the Start prefix and
        /// are separate fields.
        /// </summary>
        public TranslationItem ParameterPageDirectModeMaximumForce
        { get { return parameterPageDirectModeMaximumForce; } }
        public TranslationItem ParameterPageDirectModeMaximumDistance
        { get { return parameterPageDirectModeMaximumDistance; } }
        public TranslationItem ParameterPageDirectModeTorqueFeedForward
        { get { return parameterPageDirectModeTorqueFeedForward; } }
        public TranslationItem ParameterPageDirectModeStartDelay
        { get { return parameterPageDirectModeStartDelay; } }
		public TranslationItem ParameterPageDirectModeStartCondition
        { get { return parameterPageDirectModeStartCondition; } }

        /// <summary>
        /// SetMessages heads the group below, where Comparators, Minimum, Maximum and WindowTime
        /// come before Position, Velocity, Time and Force; the SetMessagesComparators item is
        /// separate from the singular DirectModeComparator item above.
        /// </summary>
        public TranslationItem ParameterPageDirectModeSetMessages
        { get { return parameterPageDirectModeSetMessages; } }
        public TranslationItem ParameterPageDirectModeSetMessagesComparators
        { get { return parameterPageDirectModeSetMessagesComparators; } }
        public TranslationItem ParameterPageDirectModeSetMessagesMinimum
        { get { return parameterPageDirectModeSetMessagesMinimum; } }
        public TranslationItem ParameterPageDirectModeSetMessagesMaximum
        { get { return parameterPageDirectModeSetMessagesMaximum; } }
        public TranslationItem ParameterPageDirectModeSetMessagesWindowTime
        { get { return parameterPageDirectModeSetMessagesWindowTime; } }
        public TranslationItem ParameterPageDirectModeSetMessagesPosition
        { get { return parameterPageDirectModeSetMessagesPosition; } }
        public TranslationItem ParameterPageDirectModeSetMessagesVelocity
        { get { return parameterPageDirectModeSetMessagesVelocity; } }
        public TranslationItem ParameterPageDirectModeSetMessagesTime
        { get { return parameterPageDirectModeSetMessagesTime; } }
        public TranslationItem ParameterPageDirectModeSetMessagesForce
        { get { return parameterPageDirectModeSetMessagesForce; } }

        #endregion

        #region Parameter page Record Table

        /// <summary>
        /// Record Table items mostly come in threes: a plain item, a Sync item and a Print item, as
        /// in TargetX, SyncTargetX and PrintTargetX. Type and Comment have only a plain and a Sync
        /// form, with no Print variant.
        /// </summary>
        public TranslationItem ParameterPageRecordTable
        { get { return parameterPageRecordTable; } }
        public TranslationItem ParameterPageRecordTableType
        { get { return parameterPageRecordTableType; } }
        public TranslationItem ParameterPageRecordTableSyncType
        { get { return parameterPageRecordTableSyncType; } }
        public TranslationItem ParameterPageRecordTableTargetX
        { get { return parameterPageRecordTableTargetX; } }
        public TranslationItem ParameterPageRecordTableSyncTargetX
        { get { return parameterPageRecordTableSyncTargetX; } }
        public TranslationItem ParameterPageRecordTablePrintTargetX
        { get { return parameterPageRecordTablePrintTargetX; } }
        public TranslationItem ParameterPageRecordTableTargetY
        { get { return parameterPageRecordTableTargetY; } }
        public TranslationItem ParameterPageRecordTableSyncTargetY
        { get { return parameterPageRecordTableSyncTargetY; } }
        public TranslationItem ParameterPageRecordTablePrintTargetY
        { get { return parameterPageRecordTablePrintTargetY; } }
        public TranslationItem ParameterPageRecordTableComment
        { get { return parameterPageRecordTableComment; } }
        public TranslationItem ParameterPageRecordTableSyncComment
        { get { return parameterPageRecordTableSyncComment; } }
        public TranslationItem ParameterPageRecordTableVelocity
        { get { return parameterPageRecordTableVelocity; } }
        public TranslationItem ParameterPageRecordTableSyncVelocity
        { get { return parameterPageRecordTableSyncVelocity; } }
        public TranslationItem ParameterPageRecordTablePrintVelocity
        { get { return parameterPageRecordTablePrintVelocity; } }
        public TranslationItem ParameterPageRecordTableAcceleration
        { get { return parameterPageRecordTableAcceleration; } }
        public TranslationItem ParameterPageRecordTableSyncAcceleration
        { get { return parameterPageRecordTableSyncAcceleration; } }
        public TranslationItem ParameterPageRecordTablePrintAcceleration
        { get { return parameterPageRecordTablePrintAcceleration; } }
        /// <summary>
        /// Jerk, SyncJerk and PrintJerk complete the last three-item group; adding a new column
        /// text in the same style takes up to three field and property pairs.
        /// </summary>
        public TranslationItem ParameterPageRecordTableJerk
        { get { return parameterPageRecordTableJerk; } }
        public TranslationItem ParameterPageRecordTableSyncJerk
        { get { return parameterPageRecordTableSyncJerk; } }
        public TranslationItem ParameterPageRecordTablePrintJerk
        { get { return parameterPageRecordTablePrintJerk; } }

        #endregion

        #region Parameter page Controller Messages

        /// <summary>
        /// Controller Messages has three headings, FollwoingError, VelocityZero and MotionComplete,
        /// each followed by value or window items and a Delay item. The heading identifier uses the
        /// FollwoingError stem, while its value and delay items use FollowingError, so a search on
        /// one stem does not find the other.
        /// </summary>
        public TranslationItem ParameterPageControllerMessages
        { get { return parameterPageControllerMessages; } }
        public TranslationItem ParameterPageControllerMessagesFollwoingError
        { get { return parameterPageControllerMessagesFollwoingError; } }
        public TranslationItem ParameterPageControllerMessagesFollowingErrorValue
        { get { return parameterPageControllerMessagesFollowingErrorValue; } }
        public TranslationItem ParameterPageControllerMessagesFollowingErrorDelay
        { get { return parameterPageControllerMessagesFollowingErrorDelay; } }
        public TranslationItem ParameterPageControllerMessagesVelocityZero
        { get { return parameterPageControllerMessagesVelocityZero; } }
        public TranslationItem ParameterPageControllerMessagesVelocityZeroWindow
        { get { return parameterPageControllerMessagesVelocityZeroWindow; } }
        public TranslationItem ParameterPageControllerMessagesVelocityZeroDelay
        { get { return parameterPageControllerMessagesVelocityZeroDelay; } }
        public TranslationItem ParameterPageControllerMessagesMotionComplete
        { get { return parameterPageControllerMessagesMotionComplete; } }
        /// <summary>
        /// MotionCompleteWindowPosition names what its window measures, while VelocityZeroWindow
        /// carries only the group name; both are plain field reads.
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMotionCompleteWindowPosition
        { get { return parameterPageControllerMessagesMotionCompleteWindowPosition; } }
        public TranslationItem ParameterPageControllerMessagesMotionCompleteDelay
        { get { return parameterPageControllerMessagesMotionCompleteDelay; } }

        #endregion

        #region Parameter page Closed Loop

        /// <summary>
        /// Closed Loop holds section items such as CurrentControl, VelocityControl and
        /// PositionControl, the Soft, Medium and Hard items, the calculation items, and a set of
        /// simulation messages.
        /// </summary>
        public TranslationItem ParameterPageClosedLoop
        { get { return parameterPageClosedLoop; } }

        public TranslationItem ParameterPageClosedLoopGain
        { get{ return parameterPageClosedLoopGain; } }

        public TranslationItem ParameterPageClosedLoopTimeConstant
        { get { return parameterPageClosedLoopTimeConstant; } }
		
        public TranslationItem ParameterPageClosedLoopCurrentControl
        { get { return parameterPageClosedLoopCurrentControl; } }
		public TranslationItem ParameterPageClosedLoopVelocityControl
        { get { return parameterPageClosedLoopVelocityControl; } }
		public TranslationItem ParameterPageClosedLoopActualVelocityFilter
        { get { return parameterPageClosedLoopActualVelocityFilter; } }
		public TranslationItem ParameterPageClosedLoopPositionControl
        { get { return parameterPageClosedLoopPositionControl; } }
		public TranslationItem ParameterPageClosedLoopApplicationData
        { get { return parameterPageClosedLoopApplicationData; } }
		public TranslationItem ParameterPageClosedLoopCorrectionVelocity
        { get { return parameterPageClosedLoopCorrectionVelocity; } }
		public TranslationItem ParameterPageClosedLoopInertiaRatio
        { get { return parameterPageClosedLoopInertiaRatio; } }
        public TranslationItem ParameterPageClosedLoopClosedLoopCalculation
        { get { return parameterPageClosedLoopClosedLoopCalculation; } }

        /// <summary>
        /// Soft, Medium and Hard are three independent fields, and these getters impose no order or
        /// relation between them.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopSoft
        { get { return parameterPageClosedLoopSoft; } }

        public TranslationItem ParameterPageClosedLoopMedium
        { get { return parameterPageClosedLoopMedium; } }

        public TranslationItem ParameterPageClosedLoopHard
        { get { return parameterPageClosedLoopHard; } }

        /// <summary>
        /// Calculate and ToolTipCalculate are separate items, so the two can hold different texts;
        /// Warning is a third independent item in the same group.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopCalculate
        { get { return parameterPageClosedLoopCalculate; } }

        public TranslationItem ParameterPageClosedLoopWarning
        { get { return parameterPageClosedLoopWarning; } }

        public TranslationItem ParameterPageClosedLoopToolTipCalculate
        { get { return parameterPageClosedLoopToolTipCalculate; } }

        /// <summary>
        /// Simulation messages come in title-and-body pairs: SimulationError, SimulationInvalid,
        /// SimulationInvalidValues, SimulationNotPossible and SimulationMissingClutchMessage each
        /// have a Title item and a body item. A caller that needs both must read two properties,
        /// and nothing here checks that they are used together.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopSimulationErrorTitle
        { get { return parameterPageClosedLoopSimulationErrorTitle; } }
        public TranslationItem ParameterPageClosedLoopSimulationError
        { get { return parameterPageClosedLoopSimulationError; } }

        public TranslationItem ParameterPageClosedLoopSimulationInvalidTitle
        { get { return parameterPageClosedLoopSimulationInvalidTitle; } }

        public TranslationItem ParameterPageClosedLoopSimulationInvalid
        { get { return parameterPageClosedLoopSimulationInvalid; } }

        /// <summary>
        /// The SimulationInvalidValues pair is distinct from the SimulationInvalid pair above,
        /// despite the shared prefix; choosing the wrong one compiles and simply yields the other
        /// text.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopSimulationInvalidValuesTitle
        { get { return parameterPageClosedLoopSimulationInvalidValuesTitle; } }

        public TranslationItem ParameterPageClosedLoopSimulationInvalidValues
        { get { return parameterPageClosedLoopSimulationInvalidValues; } }

        public TranslationItem ParameterPageClosedLoopSimulationNotPossibleTitle
        { get { return parameterPageClosedLoopSimulationNotPossibleTitle; } }

        public TranslationItem ParameterPageClosedLoopSimulationNotPossible
        { get { return parameterPageClosedLoopSimulationNotPossible; } }

        public TranslationItem ParameterPageClosedLoopSimulationMissingClutchMessageTitle
        { get { return parameterPageClosedLoopSimulationMissingClutchMessageTitle; } }

        public TranslationItem ParameterPageClosedLoopSimulationMissingClutchMessage
        { get { return parameterPageClosedLoopSimulationMissingClutchMessage; } }

        #endregion

        #region FaultLocation

        /// <summary>
        /// Fault-location items use an Enum prefix instead of ParameterPage and exist only for
        /// Generic, Motor1 and Motor2; any other location has no property in this class.
        /// </summary>
        public TranslationItem EnumFaultLocationGeneric
        { get { return enumFaultLocationGeneric; } }
        public TranslationItem EnumFaultLocationMotor1
        { get { return enumFaultLocationMotor1; } }
        public TranslationItem EnumFaultLocationMotor2
        { get { return enumFaultLocationMotor2; } }

        #endregion

        #region Parameter page Error Management

        /// <summary>
        /// Error Management starts with the Sorting and DefaultValues items, followed by the items
        /// named TableHeader.
        /// </summary>
        public TranslationItem ParameterPageErrorManagement
        { get { return parameterPageErrorManagement; } }
        public TranslationItem ParameterPageErrorManagementSorting
        { get { return parameterPageErrorManagementSorting; } }
        public TranslationItem ParameterPageErrorManagementDefaultValues
        { get { return parameterPageErrorManagementDefaultValues; } }
        public TranslationItem ParameterPageErrorManagementTableHeaderNumber
        { get { return parameterPageErrorManagementTableHeaderNumber; } }
        public TranslationItem ParameterPageErrorManagementTableHeaderErrorText
        { get { return parameterPageErrorManagementTableHeaderErrorText; } }
        /// <summary>
        /// Error, Warning and Ignore exist as separate header items and also as the combined
        /// ErrorWarningIgnore item; these are four independent fields, so editing one text leaves
        /// the other three unchanged.
        /// </summary>
        public TranslationItem ParameterPageErrorManagementTableHeaderError
        { get { return parameterPageErrorManagementTableHeaderError; } }
        public TranslationItem ParameterPageErrorManagementTableHeaderWarning
        { get { return parameterPageErrorManagementTableHeaderWarning; } }
        public TranslationItem ParameterPageErrorManagementTableHeaderIgnore
        { get { return parameterPageErrorManagementTableHeaderIgnore; } }
        public TranslationItem ParameterPageErrorManagementTableHeaderErrorWarningIgnore
        { get { return parameterPageErrorManagementTableHeaderErrorWarningIgnore; } }
        /// <summary>
        /// ReactionOnError and OutputStageOn are the last table header items, and each reads only
        /// its own field like every other property in the class.
        /// </summary>
        public TranslationItem ParameterPageErrorManagementTableHeaderReactionOnError
        { get { return parameterPageErrorManagementTableHeaderReactionOnError; } }
        public TranslationItem ParameterPageErrorManagementTableHeaderOutputStageOn
        { get { return parameterPageErrorManagementTableHeaderOutputStageOn; } }

        #endregion
    }
}
