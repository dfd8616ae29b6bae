/*
 * Defines the CMMT-AS drive-configuration parameter group by handing a fixed set of parameter
 * addresses to the shared ParameterGroupDefinition base. A static address array, grouped by the
 * inline comments into key elements, information, IO data, drive protocol, remote command,
 * effective record values, error storage and actual values, is built once per type. The
 * constructor then passes it to the base along with a constant numeric argument, the literal
 * "DriveConfiguration" and null. Callers choose only the messenger, the logic object and the group
 * name. Everything else about the group is fixed in this class.
 */
namespace Zallevia.Tool.CmmtAs.Logic.ParameterGroupDefinitions
{
    using Zallevia.Tool.Drives.Interfaces.Logic;
    using Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    using ParameterAddresses = Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses;

    /// <summary>
    /// The class adds no members of its own beyond the whitelist and the constructor. To change
    /// which parameters the group carries, edit the array rather than overriding anything.
    /// </summary>
    public class CmmtAsDriveConfigurationParameterGroupDefinition : ParameterGroupDefinition
    {
        #region static fields

        /// <summary>
        /// Because the field is static, every instance of this group definition shares this one
        /// array. Since readonly only fixes the reference, altering an element at run time would
        /// affect every instance. The static initializer runs before the first instance is
        /// constructed, so the array is fully populated by the time the constructor passes it to
        /// the base. Most entries use P1_ addresses, while the key elements and a few others use
        /// P0_. The block P1_21, P1_20 and P1_1230 to P1_1233 carries no label. New entries go in
        /// the section whose inline label matches, and the last element must not end with a
        /// trailing comma issue when appending after it.
        /// </summary>
        private static readonly ParameterAddress[] _initialWhiteList =
        {
            ////key elements
            ParameterAddresses.P0_70_0_0,
            ParameterAddresses.P0_71_0_0,

            ////information
            ParameterAddresses.P1_7184_0_0,

            ////DriveName
            ParameterAddresses.P1_7182_0_0,
            
            ////Information Data
            ParameterAddresses.P1_7117_0_0,            ////MonitorConfig
            ParameterAddresses.P1_7120_0_0,            ////CommutationMode
            ParameterAddresses.P1_71421_0_0,           ////OscilloscopeConfig 
            ParameterAddresses.P1_7123_0_0,            ////InterfaceUsage
            ParameterAddresses.P1_7126_0_0,            ////DriveMode
            ParameterAddresses.P1_7135_0_0,            ////TieRodDriveCurrent
            ParameterAddresses.P1_7132_0_0,            ////CurrentMotorCurrent
            ParameterAddresses.P1_7129_0_0,            ////MotorCurrentPeak
            ParameterAddresses.P1_7111_0_0,            ////ControllerEnable
            ParameterAddresses.P1_718_0_0,             ////ControllerType
            ParameterAddresses.P0_11616_0_0,           ////NominalCurrent
            ParameterAddresses.P1_7153_0_0,            ////VoltageClass

            ParameterAddresses.P1_21_0_0,
            ParameterAddresses.P1_20_0_0,
            ParameterAddresses.P1_1230_0_0,
            ParameterAddresses.P1_1231_0_0,
            ParameterAddresses.P1_1232_0_0,
            ParameterAddresses.P1_1233_0_0,

            ////IO Data
            ParameterAddresses.P1_1191_0_0,            ////Warning 
            ParameterAddresses.P1_1192_0_0,            ////CommandNotAllowed 
            ParameterAddresses.P1_1196_0_0,            ////ControllerEnabled 
            ParameterAddresses.P1_1194_0_0,            ////PositionReached 
            ParameterAddresses.P1_1195_0_0,            ////ReferencingReached 
            ParameterAddresses.P1_1234_0_0,            ////PowerRemoved
            ParameterAddresses.P1_1235_0_0,            ////PowerOutputStageActive 
            ParameterAddresses.P1_1236_0_0,            ////LogicVoltageDefective 
            ParameterAddresses.P1_1237_0_0,            ////DriveDisabled
            
            ParameterAddresses.P1_1197_0_0,            ////FatalError 

            ParameterAddresses.P1_1238_0_0,            ////Redundant1 
            ParameterAddresses.P1_1239_0_0,            ////Redundant2 
            ParameterAddresses.P1_1240_0_0,            ////Redundant3 
            ParameterAddresses.P1_1241_0_0,            ////Redundant4 
            
            ParameterAddresses.P1_1193_0_0,            ////WarningREx 

            ParameterAddresses.P1_1200_0_0,            ////UPos1 
            ParameterAddresses.P1_1201_0_0,            ////UPos2 
            ParameterAddresses.P1_1202_0_0,            ////UNeg1 
            ParameterAddresses.P1_1203_0_0,            ////UNeg2

            ParameterAddresses.P1_1198_0_0,            ////FatalErrorREx 

            ParameterAddresses.P1_1242_0_0,            ////ControlReady 
            ParameterAddresses.P1_1243_0_0,            ////Redundant5             

            ////DriveProtocol

            ////ControlWord
            ParameterAddresses.P1_8417_0_0,            ////ControlWord

            ////BaseControl        
            ParameterAddresses.P1_8414_0_0,            ////StartRecord 
            ParameterAddresses.P1_841_0_0,             ////Warning 
            ParameterAddresses.P1_8416_0_0,            ////QuitError 

            ////StatusWord
            ParameterAddresses.P1_4628_0_0,            ////StatusWord

            ////BaseStatus
            ParameterAddresses.P1_4629_0_0,            ////DriveDisable 
            ParameterAddresses.P1_4630_0_0,            ////Error 

            ////RemoteCommand
            ParameterAddresses.P1_82_0_0,              ////Command 
            ParameterAddresses.P1_83_0_0,              ////CommandValue 
            ParameterAddresses.P1_80_0_0,              ////CommandStatus 
            ParameterAddresses.P1_81_0_0,              ////CommandValueReturn 

            ////SAConfiguration - EffectiveParameter (last selected record) 
            ParameterAddresses.P1_224_0_0,             ////Position 
            ParameterAddresses.P1_225_0_0,             ////Velocity 

            ////ErrorStorage 
            ParameterAddresses.P0_11618_0_0,           ////Count 
            ParameterAddresses.P1_220_0_0,             ////ActiveError 
            ParameterAddresses.P1_222_0_0,             ////LastError 
            ParameterAddresses.P1_223_0_0,             ////ErrorLatch 
            ParameterAddresses.P1_221_0_0,             ////StoredError

            ////ActualValues 
            ParameterAddresses.P1_1170_0_0,            ////ActualPosition 
            ParameterAddresses.P1_101200_0_0,          ////ActualResolverPosition 
            ParameterAddresses.P1_101100_0_0,          ////ActualElectricalAngle
            
            ParameterAddresses.P1_101101_0_0,          ////ActualCurrent         
            ParameterAddresses.P1_1150_0_0,            ////ActualCalcVelocity 
            ParameterAddresses.P1_1207_0_0             ////ActualMotionStatusWord
        };

        #endregion

        #region constructors

        /// <summary>
        /// Arguments reach the base in a fixed positional order: messenger, logic, the unsigned
        /// constant 4294967294u, the literal "DriveConfiguration", the caller's groupName, null and
        /// the static whitelist. Only messenger, logic and groupName come from the caller, so two
        /// instances created with different group names still share the same constant, literal and
        /// address array. The u suffix makes the constant a uint literal, which fits because the
        /// value lies above int.MaxValue. The constructor body is empty, so all setup happens in
        /// the base constructor.
        /// </summary>
        public CmmtAsDriveConfigurationParameterGroupDefinition(IMessenger messenger, ILogic logic, string groupName)
            : base(messenger,
                   logic,
                   4294967294u,
                   "DriveConfiguration",
                   groupName,
                   null,
                   _initialWhiteList)
        {
        }

        #endregion
    }
}
