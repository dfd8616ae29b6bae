namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    using Zallevia.EditorSDK.Translation;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    /// <summary>
    /// Translation table for the CMMO-ST parameter set
    /// </summary>
    public partial class CMMOSTTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// Gets the translation item Fieldbus control interface
        /// </summary>
        public TranslationItem ParameterPageFieldbusControlInterface
        {
            // Read-only with no null check, so the caller gets null if this field was never
            // assigned; every getter in this class works the same way.
            get
            {
                // The field is returned as stored, so a caller that keeps this reference sees
                // whatever value the field holds when it reads it.
                return parameterPageFieldbusControlInterface;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus current operation parameters
        /// </summary>
        public TranslationItem ParameterPageFieldbusOperationParameters
        {
            get
            {
                // This item is the heading for the Parameter, Current settings, Type, Can id,
                // Baudrate, Profile and Address items that follow.
                return parameterPageFieldbusOperationParameters;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus current operation parameters Parameter
        /// </summary>
        public TranslationItem ParameterPageFieldbusOperationParametersParameter
        {
            get
            {
                return parameterPageFieldbusOperationParametersParameter;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus current operation parameters Current settings
        /// </summary>
        public TranslationItem ParameterPageFieldbusOperationParametersCurrentSettings
        {
            get
            {
                return parameterPageFieldbusOperationParametersCurrentSettings;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus current operation parameters Type
        /// </summary>
        public TranslationItem ParameterPageFieldbusOperationParametersType
        {
            get
            {
                return parameterPageFieldbusOperationParametersType;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus current operation parameters Can id
        /// </summary>
        public TranslationItem ParameterPageFieldbusOperationParametersCanID
        {
            get
            {
                return parameterPageFieldbusOperationParametersCanID;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus current operation parameters Baudrate
        /// </summary>
        public TranslationItem ParameterPageFieldbusOperationParametersBaudrate
        {
            get
            {
                return parameterPageFieldbusOperationParametersBaudrate;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus current operation parameters Profile
        /// </summary>
        public TranslationItem ParameterPageFieldbusOperationParametersProfile
        {
            get
            {
                return parameterPageFieldbusOperationParametersProfile;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus current operation parameters Address
        /// </summary>
        public TranslationItem ParameterPageFieldbusOperationParametersAddress
        {
            get
            {
                return parameterPageFieldbusOperationParametersAddress;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus factor group
        /// </summary>
        public TranslationItem ParameterPageFieldbusFactorGroup
        {
            get
            {
                return parameterPageFieldbusFactorGroup;
            }
        }

        /// <summary>
        /// Gets the translation item FHPP+ Editor
        /// </summary>
        public TranslationItem ParameterPageFieldbusFHPPPlusEditor
        {
            get
            {
                return parameterPageFieldbusFHPPPlusEditor;
            }
        }

        /// <summary>
        /// Gets the translation item Field bus Modbus settings Modbuse port (If protocol is modbus TCP)
        /// </summary>
        public TranslationItem ParameterPageFieldbusModbusPort
        {
            get
            {
                // The summary ties this label to Modbus TCP, but the getter returns it whatever
                // protocol is selected.
                return parameterPageFieldbusModbusPort;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus
        /// </summary>
        public TranslationItem ParameterPageFieldbusModbusTimeout
        {
            get
            {
                return parameterPageFieldbusModbusTimeout;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus ProfiNet
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNet
        {
            get
            {
                // This item is the heading for the ProfiNet items that follow.
                return parameterPageFieldbusProfiNet;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus ProfiNet Control interface selection ProfiNet "Movator" usage, else ProfiNet namur usage
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetCtrlInterface
        {
            get
            {
                // The summary describes this label as the choice between two ProfiNet control
                // interfaces, but nothing here picks one.
                return parameterPageFieldbusProfiNetCtrlInterface;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus ProfiNet Current operation parameters (FieldBus connection) Parameter
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetParameter
        {
            get
            {
                return parameterPageFieldbusProfiNetParameter;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus ProfiNet Current operation parameters (FieldBus connection) Current settings
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetCurrentSettings
        {
            get
            {
                return parameterPageFieldbusProfiNetCurrentSettings;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus ProfiNet Current operation parameters (FieldBus connection) Fieldbus device name (at ProfiNet Network)
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetFieldbusDeviceName
        {
            get
            {
                return parameterPageFieldbusProfiNetFieldbusDeviceName;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus ProfiNet Current operation parameters (FieldBus connection) IP address (at Profinet Network)
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetIpAddress
        {
            get
            {
                return parameterPageFieldbusProfiNetIpAddress;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus ProfiNet Current operation parameters (FieldBus connection) Subnetmask (at Profinet Network)
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetSubnetmask
        {
            get
            {
                return parameterPageFieldbusProfiNetSubnetmask;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus ProfiNet Current operation parameters (Fieldbus connection) Gateway (at Profinet Network)
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetGateway
        {
            get
            {
                return parameterPageFieldbusProfiNetGateway;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus ProfiNet Current operation parameters (Fieldbus connection) Mac Address 0 (at Profinet Network)
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetMacAddress0
        {
            get
            {
                // The MAC address is shown through three separate items numbered 0, 1 and 2.
                // Adding a fourth means adding a new field and property, because nothing here
                // builds the items by index.
                return parameterPageFieldbusProfiNetMacAddress0;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus ProfiNet Current operation parameters (Fieldbus connection) Mac Address 1 (at Profinet Network)
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetMacAddress1
        {
            get
            {
                return parameterPageFieldbusProfiNetMacAddress1;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus ProfiNet Current operation parameters (Fieldbus connection) Mac Address 2 (at Profinet Network)
        /// </summary>
        public TranslationItem ParameterPageFieldbusProfiNetMacAddress2
        {
            get
            {
                return parameterPageFieldbusProfiNetMacAddress2;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus factor group Current exponents
        /// </summary>
        public TranslationItem ParameterPageFieldbusFactorGroupCurrentExponents
        {
            get
            {
                // This item is the heading for the position, velocity, acceleration and smoothing
                // exponent items that follow.
                return parameterPageFieldbusFactorGroupCurrentExponents;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus factor group Exponent position
        /// </summary>
        public TranslationItem ParameterPageFieldbusFactorGroupExponentPosition
        {
            get
            {
                return parameterPageFieldbusFactorGroupExponentPosition;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus factor group Exponent velocity
        /// </summary>
        public TranslationItem ParameterPageFieldbusFactorGroupExponentVelocity
        {
            get
            {
                return parameterPageFieldbusFactorGroupExponentVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus factor group Exponent acceleration
        /// </summary>
        public TranslationItem ParameterPageFieldbusFactorGroupExponentAcceleration
        {
            get
            {
                return parameterPageFieldbusFactorGroupExponentAcceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus factor group Exponent smoothing
        /// </summary>
        public TranslationItem ParameterPageFieldbusFactorGroupExponentSmoothing
        {
            get
            {
                return parameterPageFieldbusFactorGroupExponentSmoothing;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus factor group Interface unit
        /// </summary>
        public TranslationItem ParameterPageFieldbusFactorGroupInterfaceUnit
        {
            get
            {
                return parameterPageFieldbusFactorGroupInterfaceUnit;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus factor group Normed
        /// </summary>
        public TranslationItem ParameterPageFieldbusFactorGroupNormed
        {
            get
            {
                return parameterPageFieldbusFactorGroupNormed;
            }
        }

        /// <summary>
        /// Gets the translation item Fieldbus factor group Project
        /// </summary>
        public TranslationItem ParameterPageFieldbusFactorGroupProject
        {
            get
            {
                return parameterPageFieldbusFactorGroupProject;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings
        /// </summary>
        public TranslationItem ParameterPageDefaultSettings
        {
            get
            {
                // This item is the page heading, and Title is a separate item. Swapping the two
                // would change which text appears where.
                return parameterPageDefaultSettings;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Title
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsTitle
        {
            get
            {
                return parameterPageDefaultSettingsTitle;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Reset
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsReset
        {
            get
            {
                return parameterPageDefaultSettingsReset;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Hint
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsHint
        {
            get
            {
                return parameterPageDefaultSettingsHint;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Basic data
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsBasicData
        {
            get
            {
                return parameterPageDefaultSettingsBasicData;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Basic data Limits
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsBasicDataLimits
        {
            get
            {
                return parameterPageDefaultSettingsBasicDataLimits;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Velocity
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsVelocity
        {
            get
            {
                return parameterPageDefaultSettingsVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Acceleration
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsAcceleration
        {
            get
            {
                return parameterPageDefaultSettingsAcceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Deceleration
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsDeceleration
        {
            get
            {
                return parameterPageDefaultSettingsDeceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Torque feed forward
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsTorqueFeedForward
        {
            get
            {
                return parameterPageDefaultSettingsTorqueFeedForward;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Smoothing Acceleration
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsSmoothingAcceleration
        {
            get
            {
                return parameterPageDefaultSettingsSmoothingAcceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Smoothing Deceleration
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsSmoothingDeceleration
        {
            get
            {
                return parameterPageDefaultSettingsSmoothingDeceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Maximum force
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsMaximumForce
        {
            get
            {
                return parameterPageDefaultSettingsMaximumForce;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Maximum distance
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsMaximumDistance
        {
            get
            {
                return parameterPageDefaultSettingsMaximumDistance;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Maximum offset position
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsMaximumOffsetPosition
        {
            get
            {
                return parameterPageDefaultSettingsMaximumOffsetPosition;
            }
        }

        /// <summary>
        /// Gets the translation item Default settings Maximum offset (velocity following err)
        /// </summary>
        public TranslationItem ParameterPageDefaultSettingsMaximumOffsetVelocity
        {
            get
            {
                return parameterPageDefaultSettingsMaximumOffsetVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Jog mode
        /// </summary>
        public TranslationItem ParameterPageJogMode
        {
            get
            {
                // The Crawling and Parameters items split this page into two groups, and each
                // group's items follow its heading.
                return parameterPageJogMode;
            }
        }

        /// <summary>
        /// Gets the translation item Jog mode Crawling
        /// </summary>
        public TranslationItem ParameterPageJogModeCrawling
        {
            get
            {
                return parameterPageJogModeCrawling;
            }
        }

        /// <summary>
        /// Gets the translation item Jog mode Crawling velocity
        /// </summary>
        public TranslationItem ParameterPageJogModeCrawlingVelocity
        {
            get
            {
                return parameterPageJogModeCrawlingVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Jog mode Slow Moving time
        /// </summary>
        public TranslationItem ParameterPageJogModeSlowMovingTime
        {
            get
            {
                return parameterPageJogModeSlowMovingTime;
            }
        }

        /// <summary>
        /// Gets the translation item Jog mode Parameters
        /// </summary>
        public TranslationItem ParameterPageJogModeParameters
        {
            get
            {
                return parameterPageJogModeParameters;
            }
        }

        /// <summary>
        /// Gets the translation item Jog mode Maximum velocity
        /// </summary>
        public TranslationItem ParameterPageJogModeMaximumVelocity
        {
            get
            {
                return parameterPageJogModeMaximumVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Jog mode Acceleration
        /// </summary>
        public TranslationItem ParameterPageJogModeAcceleration
        {
            get
            {
                return parameterPageJogModeAcceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Jog mode Maximum following error
        /// </summary>
        public TranslationItem ParameterPageJogModeMaxFollowingError
        {
            get
            {
                return parameterPageJogModeMaxFollowingError;
            }
        }

        /// <summary>
        /// Gets the translation item Jog mode Message delay
        /// </summary>
        public TranslationItem ParameterPageJogModeMessageDelay
        {
            get
            {
                return parameterPageJogModeMessageDelay;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode
        /// </summary>
        public TranslationItem ParameterPageDirectMode
        {
            get
            {
                return parameterPageDirectMode;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Parameters
        /// </summary>
        public TranslationItem ParameterPageDirectModeParameter
        {
            get
            {
                // The property name is singular, but the summary calls this item "Parameters".
                // Callers must use the name exactly as declared.
                return parameterPageDirectModeParameter;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Comparator
        /// </summary>
        public TranslationItem ParameterPageDirectModeComparator
        {
            get
            {
                return parameterPageDirectModeComparator;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Positioning mode
        /// </summary>
        public TranslationItem ParameterPageDirectModePositioningMode
        {
            get
            {
                return parameterPageDirectModePositioningMode;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Velocity mode
        /// </summary>
        public TranslationItem ParameterPageDirectModeVelocityMode
        {
            get
            {
                return parameterPageDirectModeVelocityMode;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Force mode
        /// </summary>
        public TranslationItem ParameterPageDirectModeForceMode
        {
            get
            {
                return parameterPageDirectModeForceMode;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode General
        /// </summary>
        public TranslationItem ParameterPageDirectModeGeneral
        {
            get
            {
                return parameterPageDirectModeGeneral;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Option codes
        /// </summary>
        public TranslationItem ParameterPageDirectModeOptionCodes
        {
            get
            {
                return parameterPageDirectModeOptionCodes;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode velocity
        /// </summary>
        public TranslationItem ParameterPageDirectModeVelocity
        {
            get
            {
                return parameterPageDirectModeVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Maximum velocity
        /// </summary>
        public TranslationItem ParameterPageDirectModeMaxVelocity
        {
            get
            {
                return parameterPageDirectModeMaxVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Final velocity
        /// </summary>
        public TranslationItem ParameterPageDirectModeEndVelocity
        {
            get
            {
                return parameterPageDirectModeEndVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Acceleration
        /// </summary>
        public TranslationItem ParameterPageDirectModeAcceleration
        {
            get
            {
                return parameterPageDirectModeAcceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Deceleration
        /// </summary>
        public TranslationItem ParameterPageDirectModeDeceleration
        {
            get
            {
                return parameterPageDirectModeDeceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Basis acceleration and deceleration
        /// </summary>
        public TranslationItem ParameterPageDirectModeBasisAcceleration
        {
            get
            {
                return parameterPageDirectModeBasisAcceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Smoothing Acceleration
        /// </summary>
        public TranslationItem ParameterPageDirectModeSmoothingAcceleration
        {
            get
            {
                return parameterPageDirectModeSmoothingAcceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Smoothing Deceleration
        /// </summary>
        public TranslationItem ParameterPageDirectModeSmoothingDeceleration
        {
            get
            {
                return parameterPageDirectModeSmoothingDeceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Maximum offset
        /// </summary>
        public TranslationItem ParameterPageDirectModeMaximumOffset
        {
            get
            {
                return parameterPageDirectModeMaximumOffset;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Maximum force
        /// </summary>
        public TranslationItem ParameterPageDirectModeMaximumForce
        {
            get
            {
                return parameterPageDirectModeMaximumForce;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Maximum distance
        /// </summary>
        public TranslationItem ParameterPageDirectModeMaximumDistance
        {
            get
            {
                return parameterPageDirectModeMaximumDistance;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Torque feed forward
        /// </summary>
        public TranslationItem ParameterPageDirectModeTorqueFeedForward
        {
            get
            {
                return parameterPageDirectModeTorqueFeedForward;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Start delay
        /// </summary>
        public TranslationItem ParameterPageDirectModeStartDelay
        {
            get
            {
                return parameterPageDirectModeStartDelay;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Condition
        /// </summary>
        public TranslationItem ParameterPageDirectModeStartCondition
        {
            get
            {
                return parameterPageDirectModeStartCondition;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Quick stop
        /// </summary>
        public TranslationItem ParameterPageDirectModeQuickStop
        {
            get
            {
                return parameterPageDirectModeQuickStop;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Shutdown
        /// </summary>
        public TranslationItem ParameterPageDirectModeShutdown
        {
            get
            {
                return parameterPageDirectModeShutdown;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Disable operation
        /// </summary>
        public TranslationItem ParameterPageDirectModeDisableOperation
        {
            get
            {
                return parameterPageDirectModeDisableOperation;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Halt behaviour
        /// </summary>
        public TranslationItem ParameterPageDirectModeHaltBehaviour
        {
            get
            {
                return parameterPageDirectModeHaltBehaviour;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Set messages
        /// </summary>
        public TranslationItem ParameterPageDirectModeSetMessages
        {
            get
            {
                // The Comparators, Minimum, Maximum, Window time, Position, Velocity, Time and
                // Force items below all share this heading.
                return parameterPageDirectModeSetMessages;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Comparator
        /// </summary>
        public TranslationItem ParameterPageDirectModeSetMessagesComparators
        {
            get
            {
                return parameterPageDirectModeSetMessagesComparators;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Minimum
        /// </summary>
        public TranslationItem ParameterPageDirectModeSetMessagesMinimum
        {
            get
            {
                return parameterPageDirectModeSetMessagesMinimum;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Maximum
        /// </summary>
        public TranslationItem ParameterPageDirectModeSetMessagesMaximum
        {
            get
            {
                return parameterPageDirectModeSetMessagesMaximum;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Window time
        /// </summary>
        public TranslationItem ParameterPageDirectModeSetMessagesWindowTime
        {
            get
            {
                return parameterPageDirectModeSetMessagesWindowTime;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Position
        /// </summary>
        public TranslationItem ParameterPageDirectModeSetMessagesPosition
        {
            get
            {
                return parameterPageDirectModeSetMessagesPosition;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Velocity
        /// </summary>
        public TranslationItem ParameterPageDirectModeSetMessagesVelocity
        {
            get
            {
                return parameterPageDirectModeSetMessagesVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Time
        /// </summary>
        public TranslationItem ParameterPageDirectModeSetMessagesTime
        {
            get
            {
                return parameterPageDirectModeSetMessagesTime;
            }
        }

        /// <summary>
        /// Gets the translation item Direct mode Force
        /// </summary>
        public TranslationItem ParameterPageDirectModeSetMessagesForce
        {
            get
            {
                return parameterPageDirectModeSetMessagesForce;
            }
        }

        /// <summary>
        /// Gets the translation item Record table
        /// </summary>
        public TranslationItem ParameterPageRecordTable
        {
            get
            {
                // The record table items follow a fixed grouping: Basic data, then Set messages,
                // then Set sequence. Each group is headed by the item without a suffix.
                return parameterPageRecordTable;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Type
        /// </summary>
        public TranslationItem ParameterPageRecordTableType
        {
            get
            {
                return parameterPageRecordTableType;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Header number
        /// </summary>
        public TranslationItem ParameterPageRecordTableHeaderNumber
        {
            get
            {
                return parameterPageRecordTableHeaderNumber;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Target
        /// </summary>
        public TranslationItem ParameterPageRecordTableTarget
        {
            get
            {
                return parameterPageRecordTableTarget;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Comment
        /// </summary>
        public TranslationItem ParameterPageRecordTableComment
        {
            get
            {
                return parameterPageRecordTableComment;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicData
        {
            get
            {
                return parameterPageRecordTableBasicData;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Start condition
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataStartCondition
        {
            get
            {
                return parameterPageRecordTableBasicDataStartCondition;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data synchron start condition
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataSyncStartCondition
        {
            get
            {
                // Several items come as a pair: a Sync variant and a plain variant. Keep both
                // getters in step when either changes.
                return parameterPageRecordTableBasicDataSyncStartCondition;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Velocity
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataVelocity
        {
            get
            {
                return parameterPageRecordTableBasicDataVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Acceleration
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataAcceleration
        {
            get
            {
                return parameterPageRecordTableBasicDataAcceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Deceleration
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataDeceleration
        {
            get
            {
                return parameterPageRecordTableBasicDataDeceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Acceleration and deceleration
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataAccelerationDeceleration
        {
            get
            {
                return parameterPageRecordTableBasicDataAccelerationDeceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Extra load
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataExtraLoad
        {
            get
            {
                return parameterPageRecordTableBasicDataExtraLoad;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Torque feed forward
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataTorqueFeedForward
        {
            get
            {
                return parameterPageRecordTableBasicDataTorqueFeedForward;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Synchron torque feed forward
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataSyncTorqueFeedForward
        {
            get
            {
                return parameterPageRecordTableBasicDataSyncTorqueFeedForward;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Limits
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataLimits
        {
            get
            {
                return parameterPageRecordTableBasicDataLimits;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Smoothing Acceleration
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataSmoothingAcceleration
        {
            get
            {
                return parameterPageRecordTableBasicDataSmoothingAcceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Smoothing Deceleration
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataSmoothingDeceleration
        {
            get
            {
                return parameterPageRecordTableBasicDataSmoothingDeceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Smoothing Acceleration and Deceleration 
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataSmoothingAccelerationDeceleration
        {
            get
            {
                return parameterPageRecordTableBasicDataSmoothingAccelerationDeceleration;
            }
        }


        /// <summary>
        /// Gets the translation item Record table Basic data Synchron Smoothing Acceleration
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataSyncSmoothingAcceleration
        {
            get
            {
                return parameterPageRecordTableBasicDataSyncSmoothingAcceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Synchron Smoothing Deceleration
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataSyncSmoothingDeceleration
        {
            get
            {
                return parameterPageRecordTableBasicDataSyncSmoothingDeceleration;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Maximum force
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataMaximumForce
        {
            get
            {
                return parameterPageRecordTableBasicDataMaximumForce;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Maximum distance
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataMaximumDistance
        {
            get
            {
                return parameterPageRecordTableBasicDataMaximumDistance;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Basic data Maximum offset
        /// </summary>
        public TranslationItem ParameterPageRecordTableBasicDataMaximumOffset
        {
            get
            {
                return parameterPageRecordTableBasicDataMaximumOffset;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessages
        {
            get
            {
                return parameterPageRecordTableSetMessages;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Minimum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesMinimum
        {
            get
            {
                return parameterPageRecordTableSetMessagesMinimum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Maximum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesMaximum
        {
            get
            {
                return parameterPageRecordTableSetMessagesMaximum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Window time
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesWindowTime
        {
            get
            {
                return parameterPageRecordTableSetMessagesWindowTime;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Position comparator
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesPositionComparator
        {
            get
            {
                // Each comparator heading groups Minimum, Maximum and Window time items under the
                // matching KOMP prefix.
                return parameterPageRecordTableSetMessagesPositionComparator;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Velocity comparator
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesVelocityComparator
        {
            get
            {
                return parameterPageRecordTableSetMessagesVelocityComparator;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Time comparator
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesTimeComparator
        {
            get
            {
                return parameterPageRecordTableSetMessagesTimeComparator;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Force comparator
        /// </summary>

        public TranslationItem ParameterPageRecordTableSetMessagesForceComparator
        {
            get
            {
                return parameterPageRecordTableSetMessagesForceComparator;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages PKOMP minimum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesPKOMPMinimum
        {
            get
            {
                return parameterPageRecordTableSetMessagesPKOMPMinimum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages PKOMP maximum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesPKOMPMaximum
        {
            get
            {
                return parameterPageRecordTableSetMessagesPKOMPMaximum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages PKOMP window time
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesPKOMPWindowTime
        {
            get
            {
                return parameterPageRecordTableSetMessagesPKOMPWindowTime;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages VKOMP minimum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesVKOMPMinimum
        {
            get
            {
                return parameterPageRecordTableSetMessagesVKOMPMinimum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages VKOMP maximum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesVKOMPMaximum
        {
            get
            {
                return parameterPageRecordTableSetMessagesVKOMPMaximum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages VKOMP window time
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesVKOMPWindowTime
        {
            get
            {
                return parameterPageRecordTableSetMessagesVKOMPWindowTime;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages FKOMP minimum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesFKOMPMinimum
        {
            get
            {
                return parameterPageRecordTableSetMessagesFKOMPMinimum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages FKOMP maximum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesFKOMPMaximum
        {
            get
            {
                return parameterPageRecordTableSetMessagesFKOMPMaximum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages FKOMP window time
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesFKOMPWindowTime
        {
            get
            {
                return parameterPageRecordTableSetMessagesFKOMPWindowTime;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages TKOMP minimum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesTKOMPMinimum
        {
            get
            {
                // TKOMP has only Minimum and Maximum items, with no Window time item, and the Sync
                // variant below matches this.
                return parameterPageRecordTableSetMessagesTKOMPMinimum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages TKOMP maximum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesTKOMPMaximum
        {
            get
            {
                return parameterPageRecordTableSetMessagesTKOMPMaximum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Synchron PKOMP minimum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesSyncPKOMPMinimum
        {
            get
            {
                return parameterPageRecordTableSetMessagesSyncPKOMPMinimum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Synchron PKOMP maximum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesSyncPKOMPMaximum
        {
            get
            {
                return parameterPageRecordTableSetMessagesSyncPKOMPMaximum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Synchron PKOMP window time
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesSyncPKOMPWindowTime
        {
            get
            {
                return parameterPageRecordTableSetMessagesSyncPKOMPWindowTime;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Synchron VKOMP minimum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesSyncVKOMPMinimum
        {
            get
            {
                return parameterPageRecordTableSetMessagesSyncVKOMPMinimum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Synchron VKOMP maximum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesSyncVKOMPMaximum
        {
            get
            {
                return parameterPageRecordTableSetMessagesSyncVKOMPMaximum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Synchron VKOMP window time
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesSyncVKOMPWindowTime
        {
            get
            {
                return parameterPageRecordTableSetMessagesSyncVKOMPWindowTime;
            }
        }


        /// <summary>
        /// Gets the translation item Record table Set messages Synchron FKOMP minimum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesSyncFKOMPMinimum
        {
            get
            {
                return parameterPageRecordTableSetMessagesSyncFKOMPMinimum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Synchron FKOMP maximum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesSyncFKOMPMaximum
        {
            get
            {
                return parameterPageRecordTableSetMessagesSyncFKOMPMaximum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Synchron FKOMP window time
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesSyncFKOMPWindowTime
        {
            get
            {
                return parameterPageRecordTableSetMessagesSyncFKOMPWindowTime;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Synchron TKOMP minimum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesSyncTKOMPMinimum
        {
            get
            {
                // This item and the Sync TKOMP maximum complete the Sync comparator set, which
                // mirrors the plain comparator items above.
                return parameterPageRecordTableSetMessagesSyncTKOMPMinimum;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set messages Synchron TKOMP maximum
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetMessagesSyncTKOMPMaximum
        {
            get
            {
                return parameterPageRecordTableSetMessagesSyncTKOMPMaximum;
            }
        }


        /// <summary>
        /// Gets the translation item Record table Set sequence
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetSequence
        {
            get
            {
                return parameterPageRecordTableSetSequence;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set sequence Condition
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetSequenceCondition
        {
            get
            {
                return parameterPageRecordTableSetSequenceCondition;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set sequence Start delay
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetSequenceStartDelay
        {
            get
            {
                return parameterPageRecordTableSetSequenceStartDelay;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set sequence Message complete visible
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetSequenceMCVisible
        {
            get
            {
                // MC in the property name stands for "Message complete visible", as the summary
                // says.
                return parameterPageRecordTableSetSequenceMCVisible;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set sequence Final velocity
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetSequenceFinalVelocity
        {
            get
            {
                return parameterPageRecordTableSetSequenceFinalVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Record table Set sequence Following set
        /// </summary>
        public TranslationItem ParameterPageRecordTableSetSequenceFollowingSet
        {
            get
            {
                return parameterPageRecordTableSetSequenceFollowingSet;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages
        /// </summary>
        public TranslationItem ParameterPageControllerMessages
        {
            get
            {
                // In these controller message items, the text after "Message ->" in each summary
                // names the message. A summary that ends in "-> Message delay" is the delay
                // belonging to that message.
                return parameterPageControllerMessages;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message delay
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageDelay
        {
            get
            {
                return parameterPageControllerMessagesMessageDelay;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message -> Offset
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageOffset
        {
            get
            {
                return parameterPageControllerMessagesMessageOffset;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message Offset -> Message delay
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageOffsetMessageDelay
        {
            get
            {
                return parameterPageControllerMessagesMessageOffsetMessageDelay;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message -> Velocity "zero"
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageVelocityZero
        {
            get
            {
                return parameterPageControllerMessagesMessageVelocityZero;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message Velocity "zero" -> Message delay
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageVelocityZeroMessageDelay
        {
            get
            {
                return parameterPageControllerMessagesMessageVelocityZeroMessageDelay;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message -> Window
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageWindow
        {
            get
            {
                return parameterPageControllerMessagesMessageWindow;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message -> Motion completeness
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageMotionComplete
        {
            get
            {
                return parameterPageControllerMessagesMessageMotionComplete;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message Va Motion completeness -> Message delay
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageMotionCompleteMessageDelay
        {
            get
            {
                return parameterPageControllerMessagesMessageMotionCompleteMessageDelay;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message -> Window position (absolute)
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageWindowPosition
        {
            get
            {
                // This window position item is absolute. The Delta item that follows is relative,
                // and the two must not be swapped.
                return parameterPageControllerMessagesMessageWindowPosition;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message -> Window position delta (relative)
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageWindowPositionDelta
        {
            get
            {
                return parameterPageControllerMessagesMessageWindowPositionDelta;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message -> Window velocity (absolute)
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageWindowVelocity
        {
            get
            {
                // This window velocity item is absolute. The Delta item that follows is relative,
                // and the two must not be swapped.
                return parameterPageControllerMessagesMessageWindowVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item Controller messages Message -> Window velocity delta (relative)
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageWindowVelocityDelta
        {
            get
            {
                return parameterPageControllerMessagesMessageWindowVelocityDelta;
            }
        }
    }
}
