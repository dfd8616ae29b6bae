/*
 * Groups typed runtime values into named trees of child variables: valve control values, a segment
 * checksum, trace state, version strings and device status. Each container's main constructor
 * creates its children under fixed names, registers them with Add, sets per-child persistence
 * flags and sets Fixed last. Copy and deriving constructors instead rely on the base class to
 * supply the children in Members, then rebind the private fields by looking up the same names in
 * SetFields. DoInit first runs the base init and then attaches expression strings that compute
 * some flags from other variables, such as trace Running from Status. Interfaces are implemented
 * explicitly, so the typed children are reached only through the interface, and GetVar returns the
 * concrete container.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT
    {
        #region Interface declarations of runtime vars

        #region class RuntimeT

        /// <summary>
        /// Implementation of type container for runtime values.
        /// </summary>
        public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
        {											    		

            public partial class MovementTestDataT : GenBaseComplexVar, IMovementTestDataT
            {											    

                public partial class ValveControlValueT : GenBaseComplexVar, IValveControlValueT
                {													    

                    /// <summary>
                    /// Rebinds the three value fields to children the base class already holds in
                    /// Members, looked up by name. The strings must match the names the children
                    /// were created with, and a child of a different type makes the direct cast
                    /// throw.
                    /// </summary>
                    private void SetFields() {
                        this.deviceValue = (IntVar)(this.Members["DeviceValue"]);
                        this.displayValue = (DoubleVar)(this.Members["DisplayValue"]);
                        this.percent = (DoubleVar)(this.Members["Percent"]);
                    }

                    #region IValveControlValueT Members

                    /// <summary>
                    /// This is an explicit interface implementation, so the getter is reachable
                    /// only through an IValveControlValueT reference. It hands out the stored child
                    /// itself, so setting its value through the interface changes this tree.
                    /// </summary>
                    IntVar IValveControlValueT.DeviceValue {
                        get { return this.deviceValue; }
                    }



                    DoubleVar IValveControlValueT.DisplayValue {
                        get { return this.displayValue; }
                    }



                    DoubleVar IValveControlValueT.Percent {
                        get { return this.percent; }
                    }
                    /// <summary>
                    /// Returns this same instance, so code that holds only the interface can get
                    /// the concrete container back without a cast.
                    /// </summary>
                    ValveControlValueT IValveControlValueT.GetVar()
                    {
                        return this;
                    }


                    #endregion

                }


                /// <summary>
                /// Read-only view of the three children of a valve control value: one integer and
                /// two doubles, plus access to the owning container.
                /// </summary>
                public interface IValveControlValueT
                {
                    IntVar DeviceValue
                    {
                        get;
                    }


                    DoubleVar DisplayValue
                    {
                        get;
                    }


                    DoubleVar Percent
                    {
                        get;
                    }
                    /// <summary>
                    /// Get complex variable this interface belongs to.
                    /// </summary>
                    ValveControlValueT GetVar();
                }
            }
            /// <summary>
            /// Container for one checksum record: a segment number plus a nominal and an actual
            /// unsigned checksum. All three children and the container itself are flagged
            /// DefaultSaveData.
            /// </summary>
            public class ChecksumT : GenBaseComplexVar, IChecksumT
            {													    

                /// <summary>
                /// Integer segment number; the main constructor gives it the initial value "3"
                /// through SetValue.
                /// </summary>
                private IntVar segment;



                /// <summary>
                /// Unsigned nominal checksum; this type only stores it and never compares it with
                /// actualChecksum.
                /// </summary>
                private UIntVar nominalChecksum;



                /// <summary>
                /// Unsigned actual checksum, held next to the nominal one with the same save flag.
                /// </summary>
                private UIntVar actualChecksum;



                /// <summary>
                /// Rebinds the three fields from Members by the names used in the main
                /// constructor's Add calls; a renamed child must be renamed in both places, or the
                /// lookup and cast here no longer match.
                /// </summary>
                private void SetFields() {
                    this.segment = (IntVar)(this.Members["Segment"]);
                    this.nominalChecksum = (UIntVar)(this.Members["NominalChecksum"]);
                    this.actualChecksum = (UIntVar)(this.Members["ActualChecksum"]);
                }

                #region IChecksumT Members

                /// <summary>
                /// Returns the stored child, which is null on an instance built by the deriving
                /// constructor with beginInit true or while Excluded.
                /// </summary>
                IntVar IChecksumT.Segment {
                    get { return this.segment; }
                }



                UIntVar IChecksumT.NominalChecksum {
                    get { return this.nominalChecksum; }
                }



                UIntVar IChecksumT.ActualChecksum {
                    get { return this.actualChecksum; }
                }
                ChecksumT IChecksumT.GetVar()
                {
                    return this;
                }


                #endregion
                
                    

                #region Constructors

				/// <summary>
				/// Complex var constructor.
				/// </summary>
				/// <param name="name"></param>
				/// <param name="varFactory"></param>
				public ChecksumT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // This flag is set on the container; each child gets its own DefaultSaveData
                    // further down rather than depending on this one.
                    this.DefaultSaveData = true;
                                            

                    // **********
                    // Var setup
                    // **********
                    this.Add(this.segment = new IntVar("Segment"));
                    // Both checksums are UIntVar, so they hold unsigned values, unlike the IntVar
                    // segment.
                    this.Add(this.nominalChecksum = new UIntVar("NominalChecksum"));
                    this.Add(this.actualChecksum = new UIntVar("ActualChecksum"));

                    // The per-child save flags are set after every Add, while the fields still
                    // point at the newly created children.
                    this.actualChecksum.DefaultSaveData = true;
                    this.nominalChecksum.DefaultSaveData = true;
                    this.segment.DefaultSaveData = true;


                    // Initialise local variables
                    this.segment.SetValue("3", null);
                    // Set last, after every child has been added and given its initial value.
                    this.Fixed = true;
                }

				/// <summary>
				/// Copy constructor
				/// </summary>
				/// <param name="source"></param>
				public ChecksumT(ChecksumT source)
                    : base(source)
                {
                    // The base copy constructor fills Members but not these private fields, which
                    // stay null without this call, so the interface getters would then return
                    // null.
                    SetFields();
                }

				/// <summary>
				/// Deriving constructor
				/// </summary>
				protected ChecksumT(ChecksumT source
                                      , bool beginInit
                                      , bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // If the copy is Excluded or beginInit is true, SetFields is skipped, and the
                    // fields stay null in that state.
                    if (!this.Excluded && !beginInit)
                    {
                        SetFields();
                    }
                }
                #endregion


                #region GenBaseComplexVar overloads

                /// <summary>
                /// Called after connecting communication partner or variable links between this instance 
                /// and other variables are created. This should lead to correct calculation of variable 
                /// expressions added to this variable tree.
                /// </summary>
                /// <param name="calcFactory">Interface to a variant of the CalculatorFactory that was given 
                /// on creation of this variable tree.</param>
				protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // always call base here.
                    base.DoInit (calcFactory);
                }


                #endregion

            }

            /// <summary>
            /// Type container for Trace state
            /// </summary>
            public class TraceT : GenBaseComplexVar, ITraceT
            {
                #region ITraceT Members

                /// <summary>
                /// Hands out the TraceStatusTypeT child that the Running and UploadPossible
                /// expressions read as {Status}.
                /// </summary>
                TraceStatusTypeT ITraceT.Status
                {
                    get { return this.status; }
                }

                /// <summary>
                /// UploadPossible is computed by the expression added in DoInit, not stored from
                /// outside by this class.
                /// </summary>
                BoolVar ITraceT.UploadPossible
                {
                    get { return this.uploadPossible; }
                }

                /// <summary>
                /// Running is computed in DoInit from Status and is true only for Status values 1
                /// to 4.
                /// </summary>
                BoolVar ITraceT.Running
                {
                    get { return this.running; }
                }

                BoolVar ITraceT.StartResult
                {
                    get { return this.startResult; }
                }

                BoolVar ITraceT.StopResult
                {
                    get { return this.stopResult; }
                }

                /// <summary>
                /// Returns the typed ConfigurationResultT child, so callers read
                /// ConfigurationResultEnum values instead of a plain int.
                /// </summary>
                TraceT.ConfigurationResultT ITraceT.ConfigurationResult
                {
                    get { return this.configurationResult; }
                }

                BoolVar ITraceT.AbortResult
                {
                    get { return this.abortResult; }
                }
                /// <summary>
                /// Returns this instance so that interface holders can reach the concrete TraceT.
                /// </summary>
                TraceT ITraceT.GetVar()
                {
                    return this;
                }
                #endregion


                /// <summary>
                /// Indicates trace Status
                /// </summary>
                private TraceStatusTypeT status;

                /// <summary>
                /// True if trace data can be uploaded, false otherwise.
                /// </summary>
                BoolVar uploadPossible;

                /// <summary>
                /// True if still running, false otherwise.
                /// </summary>
                BoolVar running;

                /// <summary>
                /// True if succesfully started, false otherwise
                /// </summary>
                BoolVar startResult;

                /// <summary>
                /// True if succesfully stopped, false otherwise.
                /// </summary>
                BoolVar stopResult;

                /// <summary>
                /// Indicates if configuration is OK.
                /// </summary>
                ConfigurationResultT configurationResult;

                /// <summary>
                /// True if succesfully aborted, false otherwise.
                /// </summary>
                BoolVar abortResult;

                /// <summary>
                /// Define a series of constants that refer to configuration results.
                /// </summary>
                public enum ConfigurationResultEnum
                {
                    /// <summary>
                    /// The values run without gaps from 0 to 19, and each one is registered by name
                    /// in the ConfigurationResultT constructor.
                    /// </summary>
                    Ok = 0,

                    WrongVersion = 1,
                    WrongLength = 2,
                    IllegalType = 3,
                    NoTraceVariables = 4,

                    /// <summary>
                    /// Values 5 to 9 fill the range between NoTraceVariables and
                    /// IllegalTraceVariable1 and are registered by name like the others.
                    /// </summary>
                    reserved1 = 5,
                    reserved2 = 6,
                    reserved3 = 7,
                    reserved4 = 8,
                    reserved5 = 9,

                    /// <summary>
                    /// IllegalTraceVariableN has the value 9 + N; for example IllegalTraceVariable4
                    /// is 13, so subtracting 9 from the value gives the variable's position from 1
                    /// to 10.
                    /// </summary>
                    IllegalTraceVariable1 = 10,
                    IllegalTraceVariable2 = 11,
                    IllegalTraceVariable3 = 12,
                    IllegalTraceVariable4 = 13,
                    IllegalTraceVariable5 = 14,
                    IllegalTraceVariable6 = 15,
                    IllegalTraceVariable7 = 16,
                    IllegalTraceVariable8 = 17,
                    IllegalTraceVariable9 = 18,
                    IllegalTraceVariable10 = 19
                }
                /// <summary>
                /// Type for ConfigurationResult
                /// </summary>
                public class ConfigurationResultT : IntVar
                {
                    #region Properties

                    /// <summary>
                    /// Typed value accessor
                    /// </summary>
                    new public ConfigurationResultEnum Value
                    {
                        // Casts the stored int straight to the enum. C# allows any int here, so a
                        // stored 25 is returned as an unnamed enum value rather than causing an
                        // error. Because the property is declared with new, a reference typed as
                        // IntVar uses the base Value instead.
                        get
                        {
                            return (ConfigurationResultEnum)base.Value;
                        }
                        set
                        {
                            // Stores the enum's underlying int, so setting WrongLength writes 2.
                            base.Value = (int)value;
                        }
                    }

                    /// <summary>
                    /// Plain int value accessor.
                    /// </summary>
                    new public int IntValue
                    {
                        // Reads and writes the same int as Value, without the enum cast. Declared
                        // with new, it hides the base IntValue only when accessed through a
                        // ConfigurationResultT reference.
                        get
                        {
                            return base.Value;
                        }
                        set
                        {
                            base.Value = value;
                        }
                    }

                    #endregion

                    #region Constructors


                    /// <summary>
                    /// Constructor
                    /// </summary>
                    /// <param name="name"></param>
                    public ConfigurationResultT(string name
                                                , VariantFactory varFactory)
                        : base(name)
                    {
                        // DefaultSaveData is set, but the next line sets SaveMode to NoSave for
                        // this value.
                        this.DefaultSaveData = true;
                        this.SaveMode = SaveModes.NoSave;      


                        // **********
                        // Var setup
                        // **********
                        ParaEnum enumParam = new ParaEnum(false);

                        // Each name is paired with the int of the enum member of the same name. An
                        // enum member added without a matching line here is missing from
                        // EnumEntries.
                        enumParam.Add("Ok", (int)ConfigurationResultEnum.Ok);

                        enumParam.Add("WrongVersion", (int)ConfigurationResultEnum.WrongVersion);
                        enumParam.Add("WrongLength", (int)ConfigurationResultEnum.WrongLength);
                        enumParam.Add("IllegalType", (int)ConfigurationResultEnum.IllegalType);
                        enumParam.Add("NoTraceVariables", (int)ConfigurationResultEnum.NoTraceVariables);
                        enumParam.Add("reserved1", (int)ConfigurationResultEnum.reserved1);
                        enumParam.Add("reserved2", (int)ConfigurationResultEnum.reserved2);
                        enumParam.Add("reserved3", (int)ConfigurationResultEnum.reserved3);
                        enumParam.Add("reserved4", (int)ConfigurationResultEnum.reserved4);
                        enumParam.Add("reserved5", (int)ConfigurationResultEnum.reserved5);

                        enumParam.Add("IllegalTraceVariable1", (int)ConfigurationResultEnum.IllegalTraceVariable1);
                        enumParam.Add("IllegalTraceVariable2", (int)ConfigurationResultEnum.IllegalTraceVariable2);
                        enumParam.Add("IllegalTraceVariable3", (int)ConfigurationResultEnum.IllegalTraceVariable3);
                        enumParam.Add("IllegalTraceVariable4", (int)ConfigurationResultEnum.IllegalTraceVariable4);
                        enumParam.Add("IllegalTraceVariable5", (int)ConfigurationResultEnum.IllegalTraceVariable5);
                        enumParam.Add("IllegalTraceVariable6", (int)ConfigurationResultEnum.IllegalTraceVariable6);
                        enumParam.Add("IllegalTraceVariable7", (int)ConfigurationResultEnum.IllegalTraceVariable7);
                        enumParam.Add("IllegalTraceVariable8", (int)ConfigurationResultEnum.IllegalTraceVariable8);
                        enumParam.Add("IllegalTraceVariable9", (int)ConfigurationResultEnum.IllegalTraceVariable9);
                        enumParam.Add("IllegalTraceVariable10", (int)ConfigurationResultEnum.IllegalTraceVariable10);

                        // Assigned once, after all twenty entries have been added to the ParaEnum.
                        this.EnumEntries = enumParam;
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source"></param>
                    public ConfigurationResultT(ConfigurationResultT source)
                        : base(source)
                    {
                    }

                    /// <summary>
                    /// Deriving constructor
                    /// </summary>
                    protected ConfigurationResultT(ConfigurationResultT source
                                                    , bool beginInit
                                                    , bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    #endregion
                }

                /// <summary>
                /// Type container for Trace state
                /// </summary>
                public TraceT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Builds the seven trace children and flags the container DefaultSaveData.
                    // Only Status and ConfigurationResult receive the varFactory.
                    this.DefaultSaveData = true;
                                            

                    // **********
                    // Var setup
                    // **********
                    this.Add(this.status = new TraceStatusTypeT("Status", varFactory));
                    this.Add(this.uploadPossible = new BoolVar("UploadPossible"));
                    this.Add(this.running = new BoolVar("Running"));
                    this.Add(this.startResult = new BoolVar("StartResult"));
                    this.Add(this.stopResult = new BoolVar("StopResult"));
                    // ConfigurationResultT sets its own SaveMode to NoSave and loads its enum
                    // entries in its own constructor, so it is left out of the flag lines below.
                    this.Add(this.configurationResult = new ConfigurationResultT("ConfigurationResult", varFactory));
                    this.Add(this.abortResult = new BoolVar("AbortResult"));

                    // Every trace child ends up with SaveMode NoSave: six of them here and
                    // ConfigurationResult in its own constructor. Status is the one child here
                    // that is not also flagged DefaultSaveData.
                    this.status.SaveMode = SaveModes.NoSave;
                    this.running.DefaultSaveData = true;
                    this.running.SaveMode = SaveModes.NoSave;
                    this.startResult.DefaultSaveData = true;
                    this.startResult.SaveMode = SaveModes.NoSave;
                    this.stopResult.DefaultSaveData = true;
                    this.stopResult.SaveMode = SaveModes.NoSave;
                    this.uploadPossible.DefaultSaveData = true;
                    this.uploadPossible.SaveMode = SaveModes.NoSave;
                    this.abortResult.DefaultSaveData = true;
                    this.abortResult.SaveMode = SaveModes.NoSave;

                    // Set after all seven children are added and flagged.
                    this.Fixed = true;
                }

                /// <summary>
                /// Copy constructor
                /// </summary>
                /// <param name="source"></param>
                public TraceT(TraceT source)
                    : base(source)
                {
                    // Needed because the base copy constructor leaves these private fields unset;
                    // without it every ITraceT getter returns null.
                    SetFields();
                }

                /// <summary>
                /// Deriving constructor
                /// </summary>
                /// <param name="source"></param>
                /// <param name="beginInit"></param>
                protected TraceT(TraceT source
                                    , bool beginInit
                                    , bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // This follows the same rule as the other deriving constructors: the fields
                    // are bound only for a copy that is not Excluded and where beginInit is false.
                    if (!this.Excluded && !beginInit)
                    {
                        SetFields();
                    }
                }
                #region GenBaseComplexVar overloads

                /// <summary>
                /// Adds the expressions that derive Running and UploadPossible from the trace status.
                /// </summary>
                /// <param name="calcFactory"></param>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // always call base here.
                    base.DoInit(calcFactory);



                    // Init meta parameters
                    this.running.AddExpression("({Status} == 1) | ({Status} == 2) | ({Status} == 3) | ({Status} == 4)", calcFactory);
                    // Status 5 lies outside the 1 to 4 range that makes Running true in the
                    // expression above, so the two flags are never true together. For example,
                    // Status 3 gives Running true and UploadPossible false, Status 5 with the
                    // device online gives UploadPossible true, and Status 5 offline gives both
                    // false.
                    this.uploadPossible.AddExpression("({Status} == 5) & {Drives.Device.Status.Online}", calcFactory);
                    
                }

                #endregion

                /// <summary>
                /// Reads the references to the sub elements from the member list.
                /// </summary>
                private void SetFields()
                {
                    // Each cast must match the type created in the constructor. Status must be a
                    // TraceStatusTypeT and ConfigurationResult a ConfigurationResultT, or the cast
                    // throws.
                    this.status = (TraceStatusTypeT)(Members["Status"]);
                    this.uploadPossible = (BoolVar)(Members["UploadPossible"]);
                    this.running = (BoolVar)(Members["Running"]);
                    this.startResult = (BoolVar)(Members["StartResult"]);
                    this.stopResult = (BoolVar)(Members["StopResult"]);
                    this.configurationResult = (ConfigurationResultT)(Members["ConfigurationResult"]);
                    this.abortResult = (BoolVar)(Members["AbortResult"]);
                }
            }
            /// <summary>
            /// Container for four version strings. Each child and the container are flagged
            /// DefaultSaveData, and none has an expression attached in DoInit.
            /// </summary>
            public class CPXVersionT : GenBaseComplexVar, ICPXVersionT
            {													    

                /// <summary>
                /// The four fields are set by the main constructor's Add calls or rebound by
                /// SetFields, and are read only through the ICPXVersionT getters.
                /// </summary>
                private StringVar protocol;



                private StringVar hexFiles;



                private StringVar cBUSRevision;



                private StringVar kernelOS;



                /// <summary>
                /// Rebinds the four string fields from Members, using the same names given in the
                /// main constructor.
                /// </summary>
                private void SetFields() {
                    this.protocol = (StringVar)(this.Members["Protocol"]);
                    this.hexFiles = (StringVar)(this.Members["HexFiles"]);
                    this.cBUSRevision = (StringVar)(this.Members["CBUSRevision"]);
                    this.kernelOS = (StringVar)(this.Members["KernelOS"]);
                }

                #region ICPXVersionT Members

                /// <summary>
                /// Returns the stored child itself, so the caller sees later changes to its value.
                /// </summary>
                StringVar ICPXVersionT.Protocol {
                    get { return this.protocol; }
                }



                StringVar ICPXVersionT.HexFiles {
                    get { return this.hexFiles; }
                }



                StringVar ICPXVersionT.CBUSRevision {
                    get { return this.cBUSRevision; }
                }



                StringVar ICPXVersionT.KernelOS {
                    get { return this.kernelOS; }
                }
                /// <summary>
                /// Returns this instance for callers that hold only the interface.
                /// </summary>
                CPXVersionT ICPXVersionT.GetVar()
                {
                    return this;
                }


                #endregion
                
                    

                #region Constructors

				/// <summary>
				/// Complex var constructor.
				/// </summary>
				/// <param name="name"></param>
				/// <param name="varFactory"></param>
				public CPXVersionT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // The container is flagged here; each child gets its own DefaultSaveData
                    // further down.
                    this.DefaultSaveData = true;
                                            

                    // **********
                    // Var setup
                    // **********
                    this.Add(this.protocol = new StringVar("Protocol"));
                    this.Add(this.hexFiles = new StringVar("HexFiles"));
                    this.Add(this.cBUSRevision = new StringVar("CBUSRevision"));
                    this.Add(this.kernelOS = new StringVar("KernelOS"));

                    // All four strings are flagged DefaultSaveData, and none is given a SaveMode
                    // here.
                    this.hexFiles.DefaultSaveData = true;
                    this.kernelOS.DefaultSaveData = true;
                    this.cBUSRevision.DefaultSaveData = true;
                    this.protocol.DefaultSaveData = true;

                    // Set last, after the four children are added and flagged.
                    this.Fixed = true;
                }

				/// <summary>
				/// Copy constructor
				/// </summary>
				/// <param name="source"></param>
				public CPXVersionT(CPXVersionT source)
                    : base(source)
                {
                    // Binds the fields from the copied Members; without this call the getters
                    // return null.
                    SetFields();
                }

				/// <summary>
				/// Deriving constructor
				/// </summary>
				protected CPXVersionT(CPXVersionT source
                                      , bool beginInit
                                      , bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Skipped for an Excluded copy or while beginInit is true, so the fields then
                    // stay null.
                    if (!this.Excluded && !beginInit)
                    {
                        SetFields();
                    }
                }
                #endregion


                #region GenBaseComplexVar overloads

                /// <summary>
                /// Called after connecting communication partner or variable links between this instance 
                /// and other variables are created. This should lead to correct calculation of variable 
                /// expressions added to this variable tree.
                /// </summary>
                /// <param name="calcFactory">Interface to a variant of the CalculatorFactory that was given 
                /// on creation of this variable tree.</param>
				protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // always call base here.
                    base.DoInit (calcFactory);
                }


                #endregion

            }

            /// <summary>
            /// Runtime container for device status.
            /// </summary>
            public partial class DeviceStatusT : GenBaseComplexVar, IDeviceStatusT
            {
                #region IDeviceStatusT Members

                /// <summary>
                /// All getters in this region return the field bound either by the main constructor
                /// or by SetFields.
                /// </summary>
                BoolVar IDeviceStatusT.PasswordNeeded
                {
                    get { return this.passwordNeeded; }
                }

                BoolVar IDeviceStatusT.PasswordSet
                {
                    get { return this.passwordSet; }
                }

                /// <summary>
                /// Returns the TypeMotionT field through the ITypeMotionT interface type.
                /// </summary>
                ITypeMotionT IDeviceStatusT.Motion
                {
                    get { return this.motion; }
                }

                BoolVar IDeviceStatusT.NoTORNETORControl
                {
                    get { return this.noTORNETORControl; }
                }

                BoolVar IDeviceStatusT.TORNETORControlButNotEnabled
                {
                    get { return this.torneTorControlButNotEnabled; }
                }

                /// <summary>
                /// Clamping is computed in DoInit from the brake activation setting and the
                /// brake-open flag.
                /// </summary>
                BoolVar IDeviceStatusT.Clamping
                {
                    get { return this.clamping; }
                }

                TypeBrakeActivationT IDeviceStatusT.IODataBrakeActivation
                {
                    get { return this.iODataBrakeActivation; }
                }

                TypeSecondaryActualValueT IDeviceStatusT.IoDataSecondaryActualValue
                {
                    get { return this.ioDataSecondaryActualValue; }
                }

                TypePrimaryActualValueT IDeviceStatusT.IoDataPrimaryActualValue
                {
                    get { return this.ioDataPrimaryActualValue; }
                }

                TypeSecondaryNominalValuePositionT IDeviceStatusT.IoDataSecondaryNominalValuePosition
                {
                    get { return this.ioDataSecondaryNominalValuePosition; }
                }

                TypeSecondaryNominalValueForceT IDeviceStatusT.IoDataSecondaryNominalValueForce
                {
                    get { return this.ioDataSecondaryNominalValueForce; }
                }

                TypePrimaryNominalValuePositionT IDeviceStatusT.IoDataPrimaryNominalValuePosition
                {
                    get { return this.ioDataPrimaryNominalValuePosition; }
                }

                TypePrimaryNominalValueForceT IDeviceStatusT.IoDataPrimaryNominalValueForce
                {
                    get { return this.ioDataPrimaryNominalValueForce; }
                }

                /// <summary>
                /// Returns the InputDataT child typed as DeviceStatusT.IInputDataT.
                /// </summary>
                DeviceStatusT.IInputDataT IDeviceStatusT.InputData
                {
                    get { return this.inputData; }
                }

                DeviceStatusT.IOutputDataT IDeviceStatusT.OutputData
                {
                    get { return this.outputData; }
                }

                /// <summary>
                /// Returns the IODirectOutputDataT child typed as its nested interface, like
                /// InputData and OutputData above.
                /// </summary>
                DeviceStatusT.IIODirectOutputDataT IDeviceStatusT.IODirectOutputData { get { return this.iODirectOutputData; } } 
                #endregion

                /// <summary>
                /// Eighteen fields, one for each child added in the main constructor and rebound in
                /// SetFields.
                /// </summary>
                private BoolVar passwordNeeded;
                private BoolVar passwordSet;
                private TypeMotionT motion;
                private BoolVar noTORNETORControl;
                private BoolVar torneTorControlButNotEnabled;
                private BoolVar clamping;
                private TypeBrakeActivationT iODataBrakeActivation;
                private TypeSecondaryActualValueT ioDataSecondaryActualValue;
                private TypePrimaryActualValueT ioDataPrimaryActualValue;
                private TypeSecondaryNominalValuePositionT ioDataSecondaryNominalValuePosition;
                private TypeSecondaryNominalValueForceT ioDataSecondaryNominalValueForce;
                private TypePrimaryNominalValuePositionT ioDataPrimaryNominalValuePosition;
                private TypePrimaryNominalValueForceT ioDataPrimaryNominalValueForce;
                private InputDataT inputData;
                private OutputDataT outputData;
                private IODirectOutputDataT iODirectOutputData;
                /// <summary>
                /// These two are created and rebound like the other children; blockDownloadStatus
                /// is flagged DefaultSaveData in the constructor.
                /// </summary>
                private IntVar blockDownloadStatus;
                private TypeConfigurationStatusT configurationStatus;

                /// <summary>
                /// Complex var constructor.
                /// </summary>
                /// <param name="name"></param>
                public DeviceStatusT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Builds all eighteen children. The typed children receive the varFactory and
                    // the BoolVar and IntVar children do not.
                    this.DefaultSaveData = true;
                                            

                    // **********
                    // Var setup
                    // **********
                    this.Add(this.passwordNeeded = new BoolVar("PasswordNeeded"));
                    this.Add(this.passwordSet = new BoolVar("PasswordSet"));
                    // Motion is the only child in this container that is given SaveMode NoSave
                    // below.
                    this.Add(this.motion = new TypeMotionT("Motion", varFactory));
                    this.Add(this.noTORNETORControl = new BoolVar("NoTORNETORControl"));
                    this.Add(this.torneTorControlButNotEnabled = new BoolVar("TORNETORControlButNotEnabled"));
                    this.Add(this.clamping = new BoolVar("Clamping"));
                    this.Add(this.iODataBrakeActivation = new TypeBrakeActivationT("IODataBrakeActivation", varFactory));
                    this.Add(this.ioDataSecondaryActualValue = new TypeSecondaryActualValueT("IoDataSecondaryActualValue", varFactory));
                    this.Add(this.ioDataPrimaryActualValue = new TypePrimaryActualValueT("IoDataPrimaryActualValue", varFactory));
                    this.Add(this.ioDataSecondaryNominalValuePosition = new TypeSecondaryNominalValuePositionT("IoDataSecondaryNominalValuePosition", varFactory));
                    this.Add(this.ioDataSecondaryNominalValueForce = new TypeSecondaryNominalValueForceT("IoDataSecondaryNominalValueForce", varFactory));
                    this.Add(this.ioDataPrimaryNominalValuePosition = new TypePrimaryNominalValuePositionT("IoDataPrimaryNominalValuePosition", varFactory));
                    this.Add(this.ioDataPrimaryNominalValueForce = new TypePrimaryNominalValueForceT("IoDataPrimaryNominalValueForce", varFactory));
                    this.Add(this.inputData = new InputDataT("InputData", varFactory));
                    this.Add(this.outputData = new OutputDataT("OutputData", varFactory));
                    this.Add(this.iODirectOutputData = new IODirectOutputDataT("IODirectOutputData", varFactory));
                    this.Add(this.blockDownloadStatus = new IntVar("BlockDownloadStatus"));
                    this.Add(this.configurationStatus = new TypeConfigurationStatusT("ConfigurationStatus", varFactory));

                    // After this, the six BoolVar and IntVar children other than the two
                    // password-independent typed ones are flagged DefaultSaveData, while the typed
                    // IO data children get neither flag here.
                    this.motion.SaveMode = SaveModes.NoSave;
                    this.clamping.DefaultSaveData = true;
                    this.noTORNETORControl.DefaultSaveData = true;
                    this.passwordSet.DefaultSaveData = true;
                    this.blockDownloadStatus.DefaultSaveData = true;
                    this.torneTorControlButNotEnabled.DefaultSaveData = true;
                    this.passwordNeeded.DefaultSaveData = true;

                    // Set after all eighteen children are added and flagged.
                    this.Fixed = true;
                }

                /// <summary>
                /// Copy constructor
                /// </summary>
                /// <param name="source"></param>
                public DeviceStatusT(DeviceStatusT source)
                    : base(source)
                {
                    // Rebinds all eighteen fields from the copied Members; without this call every
                    // IDeviceStatusT getter returns null.
                    SetFields();
                }

                /// <summary>
                /// Deriving constructor
                /// </summary>
                protected DeviceStatusT(DeviceStatusT source
                                      , bool beginInit
                                      , bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // The fields are bound only when the copy is not Excluded and beginInit is
                    // false.
                    if (!this.Excluded && !beginInit)
                    {
                        SetFields();
                    }
                }
                #region GenBaseComplexVar overloads

                /// <summary>
                /// Called after connecting communication partner or variable links between this instance 
                /// and other variables are created. This should lead to correct calculation of variable 
                /// expressions added to this variable tree.
                /// </summary>
                /// <param name="calcFactory">Interface to a variant of the CalculatorFactory that was given 
                /// on creation of this variable tree.</param>
				protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // always call base here.
                    base.DoInit (calcFactory);

                    // The axis is chosen by the value of {Runtime.OnlineAxisIndex}. Clamping is
                    // true when BrakeActivation is 0 and the brake is not open, or when
                    // BrakeActivation is 1 and the brake is open. For example, 1 with BrakeOpen
                    // true gives true, 0 with BrakeOpen true gives false, and any other value such
                    // as 2 gives false.
                    this.clamping.AddExpression(
                        "(({CMAX.Axis[{Runtime.OnlineAxisIndex}].OptionsData.IOData.BrakeActivation} == 0) & (!{Runtime.EnhancedStatus.BrakeOpen}))|(({CMAX.Axis[{Runtime.OnlineAxisIndex}].OptionsData.IOData.BrakeActivation} == 1) & ({Runtime.EnhancedStatus.BrakeOpen}))", 
                        calcFactory );
                    // NoTORNETORControl is the plain negation of the TORNETORControl flag, so it tracks that
                    // flag with no stored state of its own.
                    this.noTORNETORControl.AddExpression(
                        "!{Drives.Device.Status.TORNETORControl}",
                        calcFactory );
                    // This is true only while the tool holds control and operation is not enabled.
                    // It is false whenever NoTORNETORControl is true.
                    this.torneTorControlButNotEnabled.AddExpression(
                        "{Drives.Device.Status.TORNETORControl}&(!{Drives.Device.Status.EnableOperation})",
                        calcFactory );
                }


                #endregion

                /// <summary>
                /// Rebinds every field from Members by the exact names used in the constructor's
                /// Add calls. A name or type mismatch makes the cast throw, or leaves the field
                /// unusable.
                /// </summary>
                private void SetFields()
                {
                    this.passwordNeeded = (BoolVar)(this.Members["PasswordNeeded"]);
                    this.passwordSet = (BoolVar)(this.Members["PasswordSet"]);
                    this.motion = (TypeMotionT)(this.Members["Motion"]);
                    this.noTORNETORControl = (BoolVar)(this.Members["NoTORNETORControl"]);
                    this.torneTorControlButNotEnabled = (BoolVar)(this.Members["TORNETORControlButNotEnabled"]);
                    this.clamping = (BoolVar)(this.Members["Clamping"]);
                    this.iODataBrakeActivation = (TypeBrakeActivationT)(this.Members["IODataBrakeActivation"]);
                    this.ioDataSecondaryActualValue = (TypeSecondaryActualValueT)(this.Members["IoDataSecondaryActualValue"]);
                    this.ioDataPrimaryActualValue = (TypePrimaryActualValueT)(this.Members["IoDataPrimaryActualValue"]);
                    this.ioDataSecondaryNominalValuePosition = (TypeSecondaryNominalValuePositionT)(this.Members["IoDataSecondaryNominalValuePosition"]);
                    this.ioDataSecondaryNominalValueForce = (TypeSecondaryNominalValueForceT)(this.Members["IoDataSecondaryNominalValueForce"]);
                    this.ioDataPrimaryNominalValuePosition = (TypePrimaryNominalValuePositionT)(this.Members["IoDataPrimaryNominalValuePosition"]);
                    this.ioDataPrimaryNominalValueForce = (TypePrimaryNominalValueForceT)(this.Members["IoDataPrimaryNominalValueForce"]);
                    this.inputData = (InputDataT)(this.Members["InputData"]);
                    this.outputData = (OutputDataT)(this.Members["OutputData"]);
                    this.iODirectOutputData = (IODirectOutputDataT)(this.Members["IODirectOutputData"]);
                    this.blockDownloadStatus = (IntVar)(this.Members["BlockDownloadStatus"]);
                    this.configurationStatus = (TypeConfigurationStatusT)(this.Members["ConfigurationStatus"]);
                }

            }
        }

        #endregion

        #endregion
    }
}
