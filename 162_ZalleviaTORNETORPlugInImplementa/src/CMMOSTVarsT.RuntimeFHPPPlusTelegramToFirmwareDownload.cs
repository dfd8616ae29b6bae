/*
 * Builds part of a tree of named runtime variables for a drive plugin. The tree holds a telegram
 * of two messages, brake flags, FHPP settings, a stroke measurement and a firmware file record,
 * along with the interfaces callers use to reach them. Each class creates its children in its name
 * constructor through Add with a fixed name, then marks itself Fixed and keeps typed fields
 * pointing at those children. The copy constructors leave the children to the base class and then
 * rebind the fields by looking the same names up in Members, so the names passed to Add and to
 * SetFields must stay equal. Two classes attach expressions in DoInit that compute their values
 * from variable paths elsewhere in the tree.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK;
using Zallevia.Common;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {
        #region sub classes
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {            
            public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
            {
                public partial class FHPPPlusTelegramT : GenBaseComplexVar, IFHPPPlusTelegramT
                {                    
                    /// <summary>
                    /// Creates both child messages with the supplied factory and stores the new
                    /// instances in request and response directly. On this path no name lookup is
                    /// needed.
                    /// </summary>
                    public FHPPPlusTelegramT(String name, VariantFactory varFactory) : 
                        base(name)
                    {
                        // The save flag is set before any child is added, and Fixed only after the
                        // last Add. Every name constructor in this file keeps that order.
                        DefaultSaveData = true;
                        // The assignment inside the Add call puts one instance both in the field
                        // and in Members under "Request". SetFields later finds it again by that
                        // exact key.
                        Add(request = new FHPPPlusMessageT("Request", varFactory));
                        Add(response = new FHPPPlusMessageT("Response", varFactory));
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor. No field values are passed in here, so SetFields reads
                    /// them back from Members after the base constructor has run. Without that
                    /// call, request and response would stay unset on the copy.
                    /// </summary>
                    public FHPPPlusTelegramT(FHPPPlusTelegramT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Variant that takes initialization and expression flags. Both flags go
                    /// straight to the base constructor, and the fields are then rebound the same
                    /// way as in the public copy constructor.
                    /// </summary>
                    protected FHPPPlusTelegramT(FHPPPlusTelegramT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Rebinds the typed fields by name. The casts assume Members holds
                    /// FHPPPlusMessageT instances under these keys, as the name constructor adds
                    /// them. A member of any other type under a key makes the cast throw
                    /// InvalidCastException.
                    /// </summary>
                    void SetFields()
                    {
                        request = (FHPPPlusMessageT)Members["Request"];
                        response = (FHPPPlusMessageT)Members["Response"];
                    }

                    /// <summary>
                    /// Explicit interface members are reachable only through IFHPPPlusTelegramT.
                    /// They hand out the stored children typed as the shared message interface from
                    /// DrivesVarsT.
                    /// </summary>
                    DrivesVarsT.IFHPPPlusMessageT IFHPPPlusTelegramT.Request
                    {
                        get { return request; }
                    }
                    DrivesVarsT.IFHPPPlusMessageT IFHPPPlusTelegramT.Response
                    {
                        get { return response; }
                    }

                    /// <summary>
                    /// Lets a caller that holds only the interface get back the concrete telegram,
                    /// for example to pass it where FHPPPlusTelegramT itself is required.
                    /// </summary>
                    FHPPPlusTelegramT IFHPPPlusTelegramT.GetVar()
                    {
                        return this;
                    }

                }
                /// <summary>
                /// Holds two brake flags whose values come from the expressions attached in DoInit,
                /// not from writes made in this class.
                /// </summary>
                public class BrakeT : GenBaseComplexVar, IBrakeT
                {
                    public BrakeT(String name, VariantFactory varFactory) : 
                        base(name)
                    {
                        DefaultSaveData = true;
                        Add(brakeActivated = new BoolVar("BrakeActivated"));
                        Add(brakeControlEnabled = new BoolVar("BrakeControlEnabled"));
                        // BrakeControlEnabled gets SaveMode Always on top of the default save
                        // flag. BrakeActivated receives only the default save flag, so the two
                        // flags can be saved differently.
                        brakeControlEnabled.DefaultSaveData = true;
                        brakeControlEnabled.SaveMode = Variable.SaveModes.Always;
                        brakeActivated.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public BrakeT(BrakeT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected BrakeT(BrakeT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// The base initialization runs first, then both flags are bound to expressions
                    /// through calcFactory.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        // Brake control is only enabled while the tool has control of the device,
                        // the drive is not in operation, and the plugin does not ask for
                        // operation. One false term disables it. For example, TORNETORControl true with
                        // EnableOperation false and EnableOperationDesired false gives true, but
                        // the same state with EnableOperationDesired true gives false.
                        brakeControlEnabled.AddExpression("{Drives.Device.Status.TORNETORControl} & !{Drives.Device.Status.EnableOperation} & !{Drives.Plugin.Configuration.EnableOperationDesired}", calcFactory);
                        // BrakeActivated mirrors the device status flag under the CmmoBase path
                        // one to one, with no extra terms.
                        brakeActivated.AddExpression("{CmmoBase.Device.Status.BrakeActivated}", calcFactory);
                    }

                    /// <summary>
                    /// Same name-based rebinding as the telegram uses. The keys must match the
                    /// names given to the BoolVar instances in the name constructor, or the copy's
                    /// fields will not point at its members.
                    /// </summary>
                    void SetFields()
                    {
                        brakeActivated = (BoolVar)Members["BrakeActivated"];
                        brakeControlEnabled = (BoolVar)Members["BrakeControlEnabled"];
                    }

                    /// <summary>
                    /// Bound either by the name constructor or by SetFields, and read only through
                    /// the explicit IBrakeT property below.
                    /// </summary>
                    BoolVar brakeActivated;
                    BoolVar IBrakeT.BrakeActivated
                    {
                        get { return brakeActivated; }
                    }
                    BoolVar brakeControlEnabled;
                    BoolVar IBrakeT.BrakeControlEnabled
                    {
                        get { return brakeControlEnabled; }
                    }
                    BrakeT IBrakeT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// Groups the FHPP device profile, network port and timeout, each a typed variable
                /// created with the factory passed to the constructor.
                /// </summary>
                public class FhppSettingsT : GenBaseComplexVar, IFhppSettingsT
                {
                    public FhppSettingsT(String name, VariantFactory varFactory) : 
                        base(name)
                    {
                        DefaultSaveData = true;
                        Add(deviceProfile = new FhppProfilesT("DeviceProfile", varFactory));
                        // Port and timeout use the limited types. Any range they enforce lives in
                        // those types; nothing in this class checks the values.
                        Add(port = new TypeNetworkPortLimitedT("Port", varFactory));
                        Add(timeout = new TypeTimeLimitedT("Timeout", varFactory));
                        
                        Fixed = true;
                    }

                    public FhppSettingsT(FhppSettingsT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected FhppSettingsT(FhppSettingsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Rebinds all three fields after a copy. The key strings here and in the name
                    /// constructor must be changed together.
                    /// </summary>
                    void SetFields()
                    {
                        deviceProfile = (FhppProfilesT)Members["DeviceProfile"];
                        port = (TypeNetworkPortLimitedT)Members["Port"];
                        timeout = (TypeTimeLimitedT)Members["Timeout"];
                    }

                    /// <summary>
                    /// Private backing fields, one per child. Each field is returned unchanged by
                    /// its explicit interface property.
                    /// </summary>
                    private FhppProfilesT deviceProfile;
                    FhppProfilesT IFhppSettingsT.DeviceProfile
                    {
                        get { return deviceProfile; }
                    }
                    private TypeNetworkPortLimitedT port;
                    TypeNetworkPortLimitedT IFhppSettingsT.Port
                    {
                        get { return port; }
                    }
                    private TypeTimeLimitedT timeout;
                    TypeTimeLimitedT IFhppSettingsT.Timeout
                    {
                        get { return timeout; }
                    }
                    FhppSettingsT IFhppSettingsT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// Holds a single derived value, the usable stroke of the axis.
                /// </summary>
                public class MeasurementsT : GenBaseComplexVar, IMeasurementsT
                {
                    public MeasurementsT(String name, VariantFactory varFactory) : 
                        base(name)
                    {
                        DefaultSaveData = true;
                        Add(usableStroke = new DoubleVar("UsableStroke"));
                        // UsableStroke is saved by default even though DoInit binds it to an
                        // expression.
                        usableStroke.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public MeasurementsT(MeasurementsT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected MeasurementsT(MeasurementsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Attaches the stroke formula after the base initialization has run.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        // Usable stroke is the positive software limit minus the negative one. For
                        // example, limits of 300 and 20 give 280, and limits of 150 and -50 give
                        // 200. If the negative limit lies above the positive one the result is
                        // negative, since the expression applies no clamp.
                        usableStroke.AddExpression("{CmmoBase.Data.Axis.Measurements.SoftwareLimitPositive} - {CmmoBase.Data.Axis.Measurements.SoftwareLimitNegative}", calcFactory);
                    }

                    void SetFields()
                    {
                        usableStroke = (DoubleVar)Members["UsableStroke"];
                    }

                    /// <summary>
                    /// Set by the name constructor or by SetFields. Its value comes from the
                    /// expression, not from code in this class.
                    /// </summary>
                    DoubleVar usableStroke;
                    DoubleVar IMeasurementsT.UsableStroke
                    {
                        get { return usableStroke; }
                    }
                    MeasurementsT IMeasurementsT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// Wraps a single FirmwareFileT child. Its interface exposes that child as
                /// IFirmwareFileT rather than as the concrete class.
                /// </summary>
                public class FirmwareDownloadT : GenBaseComplexVar, IFirmwareDownloadT
                {
                    public FirmwareDownloadT(String name, VariantFactory varFactory) : 
                        base(name)
                    {
                        DefaultSaveData = true;
                        // Only one child is added here. All the firmware details live inside
                        // FirmwareFileT.
                        Add(firmwareFile = new FirmwareFileT("FirmwareFile", varFactory));
                        Fixed = true;
                    }

                    public FirmwareDownloadT(FirmwareDownloadT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected FirmwareDownloadT(FirmwareDownloadT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    void SetFields()
                    {
                        firmwareFile = (FirmwareFileT)Members["FirmwareFile"];
                    }

                    private FirmwareFileT firmwareFile;
                    /// <summary>
                    /// The property returns IFirmwareFileT while the field holds the concrete type.
                    /// Callers use GetVar on that interface to reach FirmwareFileT.
                    /// </summary>
                    IFirmwareFileT IFirmwareDownloadT.FirmwareFile
                    {
                        get { return firmwareFile; }
                    }
                    FirmwareDownloadT IFirmwareDownloadT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Contains all items of FirmwareFileT
                    /// </summary>
                    public class FirmwareFileT : GenBaseComplexVar, IFirmwareFileT
                    {
                        /// <summary>
                        /// Creates fourteen string members and then marks each of them for saving
                        /// by default. Adding a member takes all of the following: an Add here, a
                        /// save flag, a lookup in SetFields, a field, an interface property and its
                        /// explicit implementation. Skipping the SetFields lookup leaves the field
                        /// unset on copies.
                        /// </summary>
                        public FirmwareFileT(String name, VariantFactory varFactory) : 
                            base(name)
                        {
                            DefaultSaveData = true;
                            Add(firmwareVersion = new StringVar("FirmwareVersion"));
                            Add(firmwareCreationDate = new StringVar("FirmwareCreationDate"));
                            Add(devicePartNumber = new StringVar("DevicePartNumber"));
                            Add(minPluginVersion = new StringVar("MinPluginVersion"));
                            Add(circuitBoardPartNumber = new StringVar("CircuitBoardPartNumber"));
                            // Min and max values for each board are held as plain strings. No
                            // comparison between a min and its max happens in this class.
                            Add(circuitBoardFCCMin = new StringVar("CircuitBoardFCCMin"));
                            Add(circuitBoardFCCMax = new StringVar("CircuitBoardFCCMax"));
                            Add(busProtocol = new StringVar("BusProtocol"));
                            Add(powerCircuitBoardPartNumber = new StringVar("PowerCircuitBoardPartNumber"));
                            Add(powerCircuitBoardFCCMin = new StringVar("PowerCircuitBoardFCCMin"));
                            Add(powerCircuitBoardFCCMax = new StringVar("PowerCircuitBoardFCCMax"));
                            Add(encoderCircuitBoardPartNumber = new StringVar("EncoderCircuitBoardPartNumber"));
                            Add(encoderCircuitBoardFCCMin = new StringVar("EncoderCircuitBoardFCCMin"));
                            Add(encoderCircuitBoardFCCMax = new StringVar("EncoderCircuitBoardFCCMax"));
                            // The save flags are set in a second pass after all Add calls. Order
                            // inside this pass does not matter, because each line touches a
                            // different member.
                            firmwareVersion.DefaultSaveData = true;
                            firmwareCreationDate.DefaultSaveData = true;
                            devicePartNumber.DefaultSaveData = true;
                            minPluginVersion.DefaultSaveData = true;
                            circuitBoardPartNumber.DefaultSaveData = true;
                            circuitBoardFCCMin.DefaultSaveData = true;
                            circuitBoardFCCMax.DefaultSaveData = true;
                            busProtocol.DefaultSaveData = true;
                            powerCircuitBoardPartNumber.DefaultSaveData = true;
                            powerCircuitBoardFCCMin.DefaultSaveData = true;
                            powerCircuitBoardFCCMax.DefaultSaveData = true;
                            encoderCircuitBoardPartNumber.DefaultSaveData = true;
                            encoderCircuitBoardFCCMin.DefaultSaveData = true;
                            encoderCircuitBoardFCCMax.DefaultSaveData = true;
                            Fixed = true;
                        }

                        public FirmwareFileT(FirmwareFileT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected FirmwareFileT(FirmwareFileT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Adds nothing beyond the base initialization. Unlike BrakeT and
                        /// MeasurementsT, this class attaches no expression to any of its strings.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Rebinds all fourteen fields by key after a copy. A key that does not
                        /// match its Add name leaves that field pointing at whatever the lookup
                        /// returns, not at the copied member.
                        /// </summary>
                        void SetFields()
                        {
                            firmwareVersion = (StringVar)Members["FirmwareVersion"];
                            firmwareCreationDate = (StringVar)Members["FirmwareCreationDate"];
                            devicePartNumber = (StringVar)Members["DevicePartNumber"];
                            minPluginVersion = (StringVar)Members["MinPluginVersion"];
                            circuitBoardPartNumber = (StringVar)Members["CircuitBoardPartNumber"];
                            circuitBoardFCCMin = (StringVar)Members["CircuitBoardFCCMin"];
                            circuitBoardFCCMax = (StringVar)Members["CircuitBoardFCCMax"];
                            busProtocol = (StringVar)Members["BusProtocol"];
                            powerCircuitBoardPartNumber = (StringVar)Members["PowerCircuitBoardPartNumber"];
                            powerCircuitBoardFCCMin = (StringVar)Members["PowerCircuitBoardFCCMin"];
                            powerCircuitBoardFCCMax = (StringVar)Members["PowerCircuitBoardFCCMax"];
                            encoderCircuitBoardPartNumber = (StringVar)Members["EncoderCircuitBoardPartNumber"];
                            encoderCircuitBoardFCCMin = (StringVar)Members["EncoderCircuitBoardFCCMin"];
                            encoderCircuitBoardFCCMax = (StringVar)Members["EncoderCircuitBoardFCCMax"];
                        }

                        /// <summary>
                        /// Each private field below backs exactly one explicit IFirmwareFileT
                        /// property and is returned without change.
                        /// </summary>
                        private StringVar firmwareVersion;
                        StringVar IFirmwareFileT.FirmwareVersion
                        {
                            get { return firmwareVersion; }
                        }
                        private StringVar firmwareCreationDate;
                        StringVar IFirmwareFileT.FirmwareCreationDate
                        {
                            get { return firmwareCreationDate; }
                        }
                        private StringVar devicePartNumber;
                        StringVar IFirmwareFileT.DevicePartNumber
                        {
                            get { return devicePartNumber; }
                        }
                        private StringVar minPluginVersion;
                        StringVar IFirmwareFileT.MinPluginVersion
                        {
                            get { return minPluginVersion; }
                        }
                        private StringVar circuitBoardPartNumber;
                        StringVar IFirmwareFileT.CircuitBoardPartNumber
                        {
                            get { return circuitBoardPartNumber; }
                        }
                        private StringVar circuitBoardFCCMin;
                        StringVar IFirmwareFileT.CircuitBoardFCCMin
                        {
                            get { return circuitBoardFCCMin; }
                        }
                        private StringVar circuitBoardFCCMax;
                        StringVar IFirmwareFileT.CircuitBoardFCCMax
                        {
                            get { return circuitBoardFCCMax; }
                        }
                        private StringVar busProtocol;
                        StringVar IFirmwareFileT.BusProtocol
                        {
                            get { return busProtocol; }
                        }
                        private StringVar powerCircuitBoardPartNumber;
                        StringVar IFirmwareFileT.PowerCircuitBoardPartNumber
                        {
                            get { return powerCircuitBoardPartNumber; }
                        }
                        private StringVar powerCircuitBoardFCCMin;
                        StringVar IFirmwareFileT.PowerCircuitBoardFCCMin
                        {
                            get { return powerCircuitBoardFCCMin; }
                        }
                        private StringVar powerCircuitBoardFCCMax;
                        StringVar IFirmwareFileT.PowerCircuitBoardFCCMax
                        {
                            get { return powerCircuitBoardFCCMax; }
                        }
                        private StringVar encoderCircuitBoardPartNumber;
                        StringVar IFirmwareFileT.EncoderCircuitBoardPartNumber
                        {
                            get { return encoderCircuitBoardPartNumber; }
                        }
                        private StringVar encoderCircuitBoardFCCMin;
                        StringVar IFirmwareFileT.EncoderCircuitBoardFCCMin
                        {
                            get { return encoderCircuitBoardFCCMin; }
                        }
                        private StringVar encoderCircuitBoardFCCMax;
                        StringVar IFirmwareFileT.EncoderCircuitBoardFCCMax
                        {
                            get { return encoderCircuitBoardFCCMax; }
                        }
                        /// <summary>
                        /// Returns this instance, so code holding IFirmwareFileT can reach the
                        /// concrete class.
                        /// </summary>
                        FirmwareFileT IFirmwareFileT.GetVar()
                        {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Interface to FirmwareFileT
                    /// </summary>
                    public interface IFirmwareFileT
                    {
                        /// <summary>
                        /// Property names match the member keys used in FirmwareFileT, which keeps
                        /// the interface, the Add calls and SetFields in step.
                        /// </summary>
                        StringVar FirmwareVersion { get; }
                        StringVar FirmwareCreationDate { get; }
                        StringVar DevicePartNumber { get; }
                        StringVar MinPluginVersion { get; }
                        StringVar CircuitBoardPartNumber { get; }
                        StringVar CircuitBoardFCCMin { get; }
                        StringVar CircuitBoardFCCMax { get; }
                        StringVar BusProtocol { get; }
                        StringVar PowerCircuitBoardPartNumber { get; }
                        StringVar PowerCircuitBoardFCCMin { get; }
                        StringVar PowerCircuitBoardFCCMax { get; }
                        StringVar EncoderCircuitBoardPartNumber { get; }
                        StringVar EncoderCircuitBoardFCCMin { get; }
                        StringVar EncoderCircuitBoardFCCMax { get; }
                        FirmwareFileT GetVar();
                    }
                }
                /// <summary>
                /// Interface to FHPPPlusTelegramT
                /// </summary>
                public interface IFHPPPlusTelegramT
                {
                    /// <summary>
                    /// Each interface in this file that declares GetVar pairs read-only access to
                    /// child variables with a GetVar that returns the concrete type. In the
                    /// implementations shown, GetVar returns the object itself.
                    /// </summary>
                    DrivesVarsT.IFHPPPlusMessageT Request { get; }
                    DrivesVarsT.IFHPPPlusMessageT Response { get; }
                    FHPPPlusTelegramT GetVar();
                }
                public interface IBrakeT
                {
                    /// <summary>
                    /// Implemented by BrakeT, where both flags it returns are bound to expressions
                    /// in DoInit.
                    /// </summary>
                    BoolVar BrakeActivated { get; }
                    BoolVar BrakeControlEnabled { get; }
                    BrakeT GetVar();
                }
                /// <summary>
                /// Interface to FhppSettingsT
                /// </summary>
                public interface IFhppSettingsT
                {
                    /// <summary>
                    /// DeviceProfile, Port and Timeout map one to one onto the children that
                    /// FhppSettingsT adds.
                    /// </summary>
                    FhppProfilesT DeviceProfile { get; }
                    TypeNetworkPortLimitedT Port { get; }
                    TypeTimeLimitedT Timeout { get; }
                    FhppSettingsT GetVar();
                }
                /// <summary>
                /// Interface to MeasurementsT
                /// </summary>
                public interface IMeasurementsT
                {
                    /// <summary>
                    /// UsableStroke is derived in MeasurementsT.DoInit from the two software
                    /// limits.
                    /// </summary>
                    DoubleVar UsableStroke { get; }
                    MeasurementsT GetVar();
                }
                /// <summary>
                /// Interface to FirmwareDownloadT
                /// </summary>
                public interface IFirmwareDownloadT
                {
                    /// <summary>
                    /// Typed as the nested interface, so callers see only the fourteen string
                    /// properties and GetVar.
                    /// </summary>
                    FirmwareDownloadT.IFirmwareFileT FirmwareFile { get; }
                    FirmwareDownloadT GetVar();
                }

                #region CanOpen
                public interface ICanOpenSettingsT
                {
                    /// <summary>
                    /// CANopen settings contract: baud rate, node ID and profile, plus GetVar for
                    /// the concrete settings object.
                    /// </summary>
                    CanOpenBaudratesT Baudrate { get; }
                    TypeCanOpenNodeIdLimitedT CanID { get; }
                    CanOpenProfilesT Profile { get; }
                    CanOpenSettingsT GetVar();
                }
                #endregion
                /// <summary>
                /// Interface to IpConfigurationT
                /// </summary>
                public interface IIpConfigurationT
                {
                    /// <summary>
                    /// IP settings are reached through interfaces nested in IpConfigurationT, one
                    /// each for address, mode, subnet and gateway.
                    /// </summary>
                    IpConfigurationT.IIpV4AddressT IpV4Address { get; }
                    IpConfigurationT.IIpModeT IpMode { get; }
                    IpConfigurationT.IIpV4SubnetT IpV4Subnet { get; }
                    IpConfigurationT.IIpV4GatewayT IpV4Gateway { get; }
                    IpConfigurationT GetVar();
                }
                /// <summary>
                /// Interface to ConfigurationT
                /// </summary>
                public interface IConfigurationT
                {
                    /// <summary>
                    /// Configuration flags and descriptions. The English descriptions sit alongside
                    /// the plain ones, and TotalGear is returned as an interface rather than a
                    /// concrete type.
                    /// </summary>
                    BoolVar Present { get; }
                    StringVar ControllerDescription { get; }
                    BoolVar MotorHasEncoder { get; }
                    StringVar MotorDescription { get; }
                    StringVar AxisDescription { get; }
                    StringVar EnglishMotorDescription { get; }
                    StringVar EnglishAxisDescription { get; }
                    BoolVar DeviceNameValid { get; }
                    BoolVar HomingMethodDirectionChanging { get; }
                    BoolVar HomingMethodTargetChanging { get; }
                    ITypeTotalGearT TotalGear { get; }
                    ConfigurationT GetVar();
                }
            }           
        }
        #endregion
    }
}
