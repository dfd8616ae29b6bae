using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    public partial class EMCAVarsT : DrivesVarsT, IEMCAVarsT
    {
        #region CmmoBase

        public partial class CmmoBaseT : GenBaseComplexVar, EMCAVarsT.ICmmoBaseT
        {
            #region Runtime

            public partial class RuntimeT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.IRuntimeT
            {
                #region EtherCATSettings

                /// <summary>
                /// Groups the EtherCAT profile, cycle time and distributed clock flag of the drive.
                /// The children are fixed at construction and are only reached through the
                /// IEtherCATSettingsT members.
                /// </summary>
                public class EtherCATSettingsT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.IEtherCATSettingsT
                {
                    #region Members

                    /// <summary>
                    /// EtherCAT Profile
                    /// </summary>
                    EMCAVarsT.CanOpenProfilesT profile;

                    /// <summary>
                    /// EtherCAT Cycletime.
                    /// </summary>
                    EMCAVarsT.TypeEtherCATCycleTimeLimitedT cycleTime;

                    /// <summary>
                    /// EtherCAT Distributed Clocks used.
                    /// </summary>
                    Zallevia.EditorSDK.Data.BoolVar distributedClocksUsed;

                    #endregion


                    #region Construction and Initialization

                    /// <summary>
                    /// Constructor of class for creating new instances.
                    /// </summary>
                    /// <param name="name">Used to distribute ProfileType namespaces.</param>
                    /// <param name="varFactory">Allows to create variable of correct type depending on target or config type.</param>
                    public EtherCATSettingsT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // Marks the group for saving with the project by default; each child sets
                        // its own flag separately.
                        DefaultSaveData = true;
                        Add(profile = new CanOpenProfilesT("Profile", varFactory));
                        Add(cycleTime = new TypeEtherCATCycleTimeLimitedT("CycleTime", varFactory));
                        Add(distributedClocksUsed = new BoolVar("DistributedClocksUsed"));
                        // The flag is saved by default, but SaveMode Hide applies to how it is
                        // written, so it is handled differently from the other two children.
                        distributedClocksUsed.DefaultSaveData = true;
                        distributedClocksUsed.SaveMode = Variable.SaveModes.Hide;


                        // Set last so that all three children are added before the member set is
                        // closed; any Add after this point is outside the shape that SetFields
                        // relies on.
                        Fixed = true;
                    }


                    /// <summary>
                    /// Constructor of class for copying instances.
                    /// </summary>
                    /// <param name="source"> The source instance to be copied.</param>
                    public EtherCATSettingsT(EMCAVarsT.CmmoBaseT.RuntimeT.EtherCATSettingsT source)
                        : base(source)
                    {
                        // The base copy constructor copies the children into Members but not the
                        // typed fields of this class, so they are looked up again here; without
                        // this call every field and interface property would be null on a copy.
                        SetFields();
                    }


                    /// <summary>
                    /// Internal constructor of class. Required to control the initialization performed in the base Variable class,
                    /// because for the dynamic expression handling, the expressions may not be initialized upon construction.
                    /// </summary>
                    /// <param name="source">The Variable to be used.</param>
                    /// <param name="beginInit">Indicates if BeginInit call is needed or not.</param>
                    /// <param name="excludeExpressions">If set to true, SimpleVar type expressions will be ignored.</param>
                    protected EtherCATSettingsT(EMCAVarsT.CmmoBaseT.RuntimeT.EtherCATSettingsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same re-linking as in the public copy constructor, also needed when the
                        // base class delays initialisation for expression handling.
                        SetFields();
                    }


                    /// <summary>
                    /// This function is called in InitNodeReferences from BaseCoreDataStructNode class. It is meant to be overridden by 
                    /// its descendant classes so that they can do the initialisation of their members.
                    /// </summary>
                    /// <param name="calcFactory"></param>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        // Only the base initialisation runs here; this group attaches no
                        // expressions.
                        base.DoInit(calcFactory);
                    }

                    #endregion

                    #region Help Methods

                    /// <summary>
                    /// Helper function that can be called in any constructor to setup own references to members.
                    /// </summary>
                    private void SetFields()
                    {
                        // The lookup keys must match the names given in the creating constructor
                        // exactly; a renamed child leaves the indexer with no entry, and a changed
                        // child type makes the cast throw.
                        profile = (EMCAVarsT.CanOpenProfilesT)(object)Members["Profile"];
                        cycleTime = (EMCAVarsT.TypeEtherCATCycleTimeLimitedT)(object)Members["CycleTime"];
                        distributedClocksUsed = (Zallevia.EditorSDK.Data.BoolVar)(object)Members["DistributedClocksUsed"];
                    }

                    #endregion

                    #region IEtherCATSettingsT Members

                    EMCAVarsT.CanOpenProfilesT EMCAVarsT.CmmoBaseT.RuntimeT.IEtherCATSettingsT.Profile
                    {
                        get { return profile; }
                    }

                    EMCAVarsT.TypeEtherCATCycleTimeLimitedT EMCAVarsT.CmmoBaseT.RuntimeT.IEtherCATSettingsT.CycleTime
                    {

                        get { return cycleTime; }
                    }

                    Zallevia.EditorSDK.Data.BoolVar EMCAVarsT.CmmoBaseT.RuntimeT.IEtherCATSettingsT.DistributedClocksUsed
                    {
                        get { return distributedClocksUsed; }
                    }

                    EMCAVarsT.CmmoBaseT.RuntimeT.EtherCATSettingsT EMCAVarsT.CmmoBaseT.RuntimeT.IEtherCATSettingsT.GetVar()
                    {
                        return this;
                    }
                    #endregion
                }
                #endregion

                #region FHPPPlusTelegram

                /// <summary>
                /// Holds the request and response telegrams used for FHPP+ prints and traces. Both
                /// children share one message type and are told apart only by their names.
                /// </summary>
                public class FHPPPlusTelegramT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.IFHPPPlusTelegramT
                {
                    #region Members

                    /// <summary>
                    /// For FHPP+ prints/traces
                    /// </summary>
                    DrivesVarsT.FHPPPlusMessageT request;

                    /// <summary>
                    /// For FHPP+ prints/traces
                    /// </summary>
                    DrivesVarsT.FHPPPlusMessageT response;

                    #endregion


                    #region Construction and Initialization

                    /// <summary>
                    /// Constructor of class for creating new instances.
                    /// </summary>
                    /// <param name="name">Used to distribute ProfileType namespaces.</param>
                    /// <param name="varFactory">Allows to create variable of correct type depending on target or config type.</param>
                    public FHPPPlusTelegramT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // A single local is reused for both children so that each one is added and
                        // stored in its field in the same step.
                        DrivesVarsT.FHPPPlusMessageT child;
                        Add(child = new DrivesVarsT.FHPPPlusMessageT("Request", varFactory));
                        request = child;

                        Add(child = new DrivesVarsT.FHPPPlusMessageT("Response", varFactory));
                        response = child;

                        // Closes the member set after Request and Response; SetFields expects
                        // exactly these two names.
                        Fixed = true;
                    }


                    /// <summary>
                    /// Constructor of class for copying instances.
                    /// </summary>
                    /// <param name="source"> The source instance to be copied.</param>
                    public FHPPPlusTelegramT(EMCAVarsT.CmmoBaseT.RuntimeT.FHPPPlusTelegramT source)
                        : base(source)
                    {
                        // Re-links request and response to the copied children; without it the
                        // interface getters would return null.
                        SetFields();
                    }


                    /// <summary>
                    /// Internal constructor of class. Required to control the initialization performed in the base Variable class,
                    /// because for the dynamic expression handling, the expressions may not be initialized upon construction.
                    /// </summary>
                    /// <param name="source">The Variable to be used.</param>
                    /// <param name="beginInit">Indicates if BeginInit call is needed or not.</param>
                    /// <param name="excludeExpressions">If set to true, SimpleVar type expressions will be ignored.</param>
                    protected FHPPPlusTelegramT(EMCAVarsT.CmmoBaseT.RuntimeT.FHPPPlusTelegramT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same re-linking for the protected copy path.
                        SetFields();
                    }

                    #endregion

                    #region Help Methods

                    /// <summary>
                    /// Helper function that can be called in any constructor to setup own references to members.
                    /// </summary>
                    private void SetFields()
                    {
                        // The keys "Request" and "Response" must match the construction names
                        // exactly.
                        request = (DrivesVarsT.FHPPPlusMessageT)(object)Members["Request"];
                        response = (DrivesVarsT.FHPPPlusMessageT)(object)Members["Response"];
                    }

                    #endregion

                    #region IFHPPPlusTelegramT Members
                    DrivesVarsT.IFHPPPlusMessageT EMCAVarsT.CmmoBaseT.RuntimeT.IFHPPPlusTelegramT.Request
                    {
                        get { return request; }
                    }
                    DrivesVarsT.IFHPPPlusMessageT EMCAVarsT.CmmoBaseT.RuntimeT.IFHPPPlusTelegramT.Response
                    {
                        get { return response; }
                    }
                    EMCAVarsT.CmmoBaseT.RuntimeT.FHPPPlusTelegramT EMCAVarsT.CmmoBaseT.RuntimeT.IFHPPPlusTelegramT.GetVar()
                    {
                        return this;
                    }
                    #endregion
                }
                #endregion

                #region Brake

                /// <summary>
                /// Holds two brake flags whose values come from expressions over device status and
                /// are attached in DoInit.
                /// </summary>
                public class BrakeT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.IBrakeT
                {
                    #region Members

                    /// <summary>
                    /// Brake is activated.
                    /// </summary>
                    Zallevia.EditorSDK.Data.BoolVar brakeActivated;

                    /// <summary>
                    /// Brake control is enabled.
                    /// </summary>
                    Zallevia.EditorSDK.Data.BoolVar brakeControlEnabled;

                    #endregion


                    #region Construction and Initialization

                    /// <summary>
                    /// Constructor of class for creating new instances.
                    /// </summary>
                    /// <param name="name">Used to distribute ProfileType namespaces.</param>
                    /// <param name="varFactory">Allows to create variable of correct type depending on target or config type.</param>
                    public BrakeT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Zallevia.EditorSDK.Data.BoolVar child;
                        // BrakeActivated is added before BrakeControlEnabled, which sets the order
                        // of the children in Members.
                        Add(child = new Zallevia.EditorSDK.Data.BoolVar("BrakeActivated"));
                        brakeActivated = child;

                        Add(child = new Zallevia.EditorSDK.Data.BoolVar("BrakeControlEnabled"));
                        brakeControlEnabled = child;

                        // The control flag is saved by default but with SaveMode Hide, like the
                        // distributed clock flag in the EtherCAT settings.
                        brakeControlEnabled.DefaultSaveData = true;
                        brakeControlEnabled.SaveMode = Variable.SaveModes.Hide;
                        
                        // The activated flag gets the default save flag without a save mode, so it
                        // keeps the base class default mode.
                        brakeActivated.DefaultSaveData = true;

                        // Closes the member set; both flags must already be added before the
                        // expressions in DoInit look for them.
                        Fixed = true;
                    }


                    /// <summary>
                    /// Constructor of class for copying instances.
                    /// </summary>
                    /// <param name="source"> The source instance to be copied.</param>
                    public BrakeT(EMCAVarsT.CmmoBaseT.RuntimeT.BrakeT source)
                        : base(source)
                    {
                        // The copied flags are re-linked here, and the copy then gets its
                        // expressions in DoInit like a new instance.
                        SetFields();
                    }


                    /// <summary>
                    /// Internal constructor of class. Required to control the initialization performed in the base Variable class,
                    /// because for the dynamic expression handling, the expressions may not be initialized upon construction.
                    /// </summary>
                    /// <param name="source">The Variable to be used.</param>
                    /// <param name="beginInit">Indicates if BeginInit call is needed or not.</param>
                    /// <param name="excludeExpressions">If set to true, SimpleVar type expressions will be ignored.</param>
                    protected BrakeT(EMCAVarsT.CmmoBaseT.RuntimeT.BrakeT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same re-linking for the protected copy path, used when the base class
                        // must not initialise expressions during construction.
                        SetFields();
                    }

                    /// <summary>
                    /// This function is called in InitNodeReferences from BaseCoreDataStructNode class. It is meant to be overridden by 
                    /// its descendant classes so that they can do the initialisation of their members.
                    /// </summary>
                    /// <param name="calcFactory"></param>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        // The base initialisation runs first so that the members exist and are set
                        // up before expressions are attached to them.
                        base.DoInit(calcFactory);
                        // Enabled only while the tool holds control of the device, operation is
                        // not enabled on the device, and the plug-in configuration does not ask
                        // for it; if any of the three terms is true, the value is false. Because
                        // the expression is attached in DoInit and not in a constructor, instances
                        // built by the copy constructors get it again once InitNodeReferences
                        // runs.
                        brakeControlEnabled.AddExpression("{Drives.Device.Status.TORNETORControl} & !{Drives.Device.Status.EnableOperation} & !{Drives.Plugin.Configuration.EnableOperationDesired}",calcFactory);
                        // Mirrors the device status bit, so this value always follows the device
                        // and is never edited here directly.
                        brakeActivated.AddExpression("{CmmoBase.Device.Status.BrakeActivated}", calcFactory);
                    }

                    #endregion

                    #region Help Methods

                    /// <summary>
                    /// Helper function that can be called in any constructor to setup own references to members.
                    /// </summary>
                    private void SetFields()
                    {
                        // Must run before DoInit, since the expressions are attached through these
                        // fields.
                        brakeActivated = (Zallevia.EditorSDK.Data.BoolVar)(object)Members["BrakeActivated"];
                        brakeControlEnabled = (Zallevia.EditorSDK.Data.BoolVar)(object)Members["BrakeControlEnabled"];
                    }

                    #endregion

                    #region IBrakeT Members
                    Zallevia.EditorSDK.Data.BoolVar EMCAVarsT.CmmoBaseT.RuntimeT.IBrakeT.BrakeActivated
                    {
                        get { return brakeActivated; }
                    }
                    Zallevia.EditorSDK.Data.BoolVar EMCAVarsT.CmmoBaseT.RuntimeT.IBrakeT.BrakeControlEnabled
                    {
                        get { return brakeControlEnabled; }
                    }
                    EMCAVarsT.CmmoBaseT.RuntimeT.BrakeT EMCAVarsT.CmmoBaseT.RuntimeT.IBrakeT.GetVar()
                    {
                        return this;
                    }
                    #endregion
                }
                #endregion

                #region PermanentTrace

                /// <summary>
                /// Holds the controller temperature that is kept for tracing.
                /// </summary>
                public class PermanentTraceT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT
                {
                    #region Members

                    /// <summary>
                    /// For TRACE.
                    /// </summary>
                    Zallevia.EditorSDK.Data.DoubleVar controllerTemperature;

                    #endregion


                    #region Construction and Initialization

                    /// <summary>
                    /// Constructor of class for creating new instances.
                    /// </summary>
                    /// <param name="name">Used to distribute ProfileType namespaces.</param>
                    /// <param name="varFactory">Allows to create variable of correct type depending on target or config type.</param>
                    public PermanentTraceT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // The value is stored as a double; no unit or range is set here.
                        Add(controllerTemperature = new Zallevia.EditorSDK.Data.DoubleVar("ControllerTemperature"));
                        // Saved by default with the rest of the group.
                        controllerTemperature.DefaultSaveData = true;

                        // Closes the member set after the one child.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Constructor of class for copying instances.
                    /// </summary>
                    /// <param name="source"> The source instance to be copied.</param>
                    public PermanentTraceT(EMCAVarsT.CmmoBaseT.RuntimeT.PermanentTraceT source)
                        : base(source)
                    {
                        // Re-links the temperature field to the copied child.
                        SetFields();
                    }

                    /// <summary>
                    /// Internal constructor of class. Required to control the initialization performed in the base Variable class,
                    /// because for the dynamic expression handling, the expressions may not be initialized upon construction.
                    /// </summary>
                    /// <param name="source">The Variable to be used.</param>
                    /// <param name="beginInit">Indicates if BeginInit call is needed or not.</param>
                    /// <param name="excludeExpressions">If set to true, SimpleVar type expressions will be ignored.</param>
                    protected PermanentTraceT(EMCAVarsT.CmmoBaseT.RuntimeT.PermanentTraceT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same re-linking for the protected copy path.
                        SetFields();
                    }

                    /// <summary>
                    /// This function is called in InitNodeReferences from BaseCoreDataStructNode class. It is meant to be overridden by 
                    /// its descendant classes so that they can do the initialisation of their members.
                    /// </summary>
                    /// <param name="calcFactory"></param>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        // No expression is attached to the temperature here, so its value comes
                        // only from whatever writes it.
                        base.DoInit(calcFactory);
                    }

                    #endregion

                    #region Help Methods

                    /// <summary>
                    /// Helper function that can be called in any constructor to setup own references to members.
                    /// </summary>
                    private void SetFields()
                    {
                        // The key must match the name "ControllerTemperature" used in the
                        // constructor.
                        controllerTemperature = (Zallevia.EditorSDK.Data.DoubleVar)(object)Members["ControllerTemperature"];
                    }

                    #endregion

                    #region IPermanentTraceT Members

                    Zallevia.EditorSDK.Data.DoubleVar EMCAVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT.ControllerTemperature
                    {
                        get { return controllerTemperature; }
                    }

                    EMCAVarsT.CmmoBaseT.RuntimeT.PermanentTraceT EMCAVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }

                #endregion

                #region Print

                public partial class PrintT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT
                {
                    #region Members

                    /// <summary>
                    /// For PRINT.
                    /// </summary>
                    Zallevia.EditorSDK.Data.BoolVar isUserDefinedAxis;
                    /// <summary>
                    /// Like the members above it, these values are used for PRINT output; the
                    /// strings carry the text as it is shown, not parsed numbers.
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar dOUT2Name;
                    Zallevia.EditorSDK.Data.StringVar internalGear;
                    Zallevia.EditorSDK.Data.StringVar externalGear;
                    Zallevia.EditorSDK.Data.StringVar mountingKitDescription;
                    /// <summary>
                    /// These groups hold network settings of their own and are nested under the
                    /// print values.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT profiNet;
                    EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT ethernetIp;
                    Zallevia.EditorSDK.Data.StringVar exponentPosition;
                    Zallevia.EditorSDK.Data.StringVar exponentVelocity;
                    Zallevia.EditorSDK.Data.StringVar exponentAcceleration;
                    Zallevia.EditorSDK.Data.StringVar exponentSmoothing;
                    /// <summary>
                    /// Print form of the FHPP+ request and response, separate from the trace
                    /// telegram type.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT fHPPPlus;

                    #endregion


                    #region Construction and Initialization

                    /// <summary>
                    /// Constructor of class for creating new instances.
                    /// </summary>
                    /// <param name="name">Used to distribute ProfileType namespaces.</param>
                    /// <param name="varFactory">Allows to create variable of correct type depending on target or config type.</param>
                    public PrintT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // The group is saved by default, and the flags below are set for each
                        // simple child as well.
                        DefaultSaveData = true;
                        Add(isUserDefinedAxis = new Zallevia.EditorSDK.Data.BoolVar("IsUserDefinedAxis"));
                        // One local is reused for every StringVar child; each Add is followed by
                        // the assignment to the matching field.
                        StringVar child;
                        Add(child = new StringVar("DOUT2Name"));
                        dOUT2Name = child;

                        Add(child = new StringVar("InternalGear"));
                        internalGear = child;

                        Add(child = new StringVar("ExternalGear"));
                        externalGear = child;

                        Add(child = new StringVar("MountingKitDescription"));
                        mountingKitDescription = child;

                        // The nested groups are added between the string children, which places
                        // them at the same position in the member order.
                        Add(profiNet = new EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT("ProfiNet", varFactory));
                        Add(ethernetIp = new EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT("EthernetIp", varFactory));
                        Add(child = new StringVar("ExponentPosition"));
                        exponentPosition = child;

                        Add(child = new StringVar("ExponentVelocity"));
                        exponentVelocity = child;

                        Add(child = new StringVar("ExponentAcceleration"));
                        exponentAcceleration = child;
                        
                        Add(child = new StringVar("ExponentSmoothing"));
                        exponentSmoothing = child;

                        // The FHPP+ group is the last child added; the save flags for the simple
                        // children are set only after all children are in place.
                        Add(fHPPPlus = new EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT("FHPPPlus", varFactory));
                        // All nine simple children are saved by default; the nested groups set
                        // their own flag in their constructors.
                        internalGear.DefaultSaveData = true;
                        externalGear.DefaultSaveData = true;
                        exponentSmoothing.DefaultSaveData = true;
                        exponentAcceleration.DefaultSaveData = true;
                        exponentVelocity.DefaultSaveData = true;
                        dOUT2Name.DefaultSaveData = true;
                        exponentPosition.DefaultSaveData = true;
                        mountingKitDescription.DefaultSaveData = true;
                        isUserDefinedAxis.DefaultSaveData = true;

                        // Closes the member set once all twelve children are added.
                        Fixed = true;
                    }


                    /// <summary>
                    /// Constructor of class for copying instances.
                    /// </summary>
                    /// <param name="source"> The source instance to be copied.</param>
                    public PrintT(EMCAVarsT.CmmoBaseT.RuntimeT.PrintT source)
                        : base(source)
                    {
                        // Re-links all twelve fields, including the nested groups, to the copied
                        // children.
                        SetFields();
                    }


                    /// <summary>
                    /// Internal constructor of class. Required to control the initialization performed in the base Variable class,
                    /// because for the dynamic expression handling, the expressions may not be initialized upon construction.
                    /// </summary>
                    /// <param name="source">The Variable to be used.</param>
                    /// <param name="beginInit">Indicates if BeginInit call is needed or not.</param>
                    /// <param name="excludeExpressions">If set to true, SimpleVar type expressions will be ignored.</param>
                    protected PrintT(EMCAVarsT.CmmoBaseT.RuntimeT.PrintT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same re-linking for the protected copy path.
                        SetFields();
                    }


                    /// <summary>
                    /// This function is called in InitNodeReferences from BaseCoreDataStructNode class. It is meant to be overridden by 
                    /// its descendant classes so that they can do the initialisation of their members.
                    /// </summary>
                    /// <param name="calcFactory"></param>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        // No expressions are attached to the print values here.
                        base.DoInit(calcFactory);
                    }

                    #endregion

                    #region Help Methods

                    /// <summary>
                    /// Helper function that can be called in any constructor to setup own references to members.
                    /// </summary>
                    private void SetFields()
                    {
                        // Every key must match its construction name exactly, including the upper
                        // case "DOUT2Name".
                        isUserDefinedAxis = (Zallevia.EditorSDK.Data.BoolVar)(object)Members["IsUserDefinedAxis"];
                        dOUT2Name = (Zallevia.EditorSDK.Data.StringVar)(object)Members["DOUT2Name"];
                        internalGear = (Zallevia.EditorSDK.Data.StringVar)(object)Members["InternalGear"];
                        externalGear = (Zallevia.EditorSDK.Data.StringVar)(object)Members["ExternalGear"];
                        mountingKitDescription = (Zallevia.EditorSDK.Data.StringVar)(object)Members["MountingKitDescription"];
                        profiNet = (EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT)(object)Members["ProfiNet"];
                        ethernetIp = (EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT)(object)Members["EthernetIp"];
                        exponentPosition = (Zallevia.EditorSDK.Data.StringVar)(object)Members["ExponentPosition"];
                        exponentVelocity = (Zallevia.EditorSDK.Data.StringVar)(object)Members["ExponentVelocity"];
                        exponentAcceleration = (Zallevia.EditorSDK.Data.StringVar)(object)Members["ExponentAcceleration"];
                        exponentSmoothing = (Zallevia.EditorSDK.Data.StringVar)(object)Members["ExponentSmoothing"];
                        fHPPPlus = (EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT)(object)Members["FHPPPlus"];
                    }

                    #endregion

                    #region IPrintT Members

                    Zallevia.EditorSDK.Data.BoolVar EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.IsUserDefinedAxis
                    {
                        get { return isUserDefinedAxis; }
                    }

                    Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.DOUT2Name
                    {
                        get { return dOUT2Name; }
                    }

                    Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.InternalGear
                    {
                        get { return internalGear; }
                    }

                    Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.ExternalGear
                    {
                        get { return externalGear; }
                    }

                    Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.MountingKitDescription
                    {
                        get { return mountingKitDescription; }
                    }

                    EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IProfiNetT EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.ProfiNet
                    {
                        get { return profiNet; }
                    }

                    EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IEthernetIpT EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.EthernetIp
                    {
                        get { return ethernetIp; }
                    }

                    Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.ExponentPosition
                    {
                        get { return exponentPosition; }
                    }

                    Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.ExponentVelocity
                    {
                        get { return exponentVelocity; }
                    }

                    Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.ExponentAcceleration
                    {
                        get { return exponentAcceleration; }
                    }

                    Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.ExponentSmoothing
                    {
                        get { return exponentSmoothing; }
                    }

                    EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IFHPPPlusT EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.FHPPPlus
                    {
                        get { return fHPPPlus; }
                    }

                    EMCAVarsT.CmmoBaseT.RuntimeT.PrintT EMCAVarsT.CmmoBaseT.RuntimeT.IPrintT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                    #region FHPPPlus

                    /// <summary>
                    /// Print variant of the FHPP+ request and response messages, built from the
                    /// print message type.
                    /// </summary>
                    public class FHPPPlusT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IFHPPPlusT
                    {
                        #region Members

                        /// <summary>
                        /// For FHPP+ prints/traces
                        /// </summary>
                        EMCAVarsT.FHPPPlusMessagePrintT request;

                        /// <summary>
                        /// For FHPP+ prints/traces
                        /// </summary>
                        EMCAVarsT.FHPPPlusMessagePrintT response;

                        #endregion


                        #region Construction and Initialization

                        /// <summary>
                        /// Constructor of class for creating new instances.
                        /// </summary>
                        /// <param name="name">Used to distribute ProfileType namespaces.</param>
                        /// <param name="varFactory">Allows to create variable of correct type depending on target or config type.</param>
                        public FHPPPlusT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            EMCAVarsT.FHPPPlusMessagePrintT child;
                            // Request is added before Response, which keeps the same order as the
                            // trace telegram.
                            Add(child = new EMCAVarsT.FHPPPlusMessagePrintT("Request", varFactory));
                            request = child;

                            Add(child = new EMCAVarsT.FHPPPlusMessagePrintT("Response", varFactory));
                            response = child;

                            // Closes the member set after both messages.
                            Fixed = true;
                        }


                        /// <summary>
                        /// Constructor of class for copying instances.
                        /// </summary>
                        /// <param name="source"> The source instance to be copied.</param>
                        public FHPPPlusT(EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT source)
                            : base(source)
                        {
                            // Re-links request and response to the copied print messages.
                            SetFields();
                        }


                        /// <summary>
                        /// Internal constructor of class. Required to control the initialization performed in the base Variable class,
                        /// because for the dynamic expression handling, the expressions may not be initialized upon construction.
                        /// </summary>
                        /// <param name="source">The Variable to be used.</param>
                        /// <param name="beginInit">Indicates if BeginInit call is needed or not.</param>
                        /// <param name="excludeExpressions">If set to true, SimpleVar type expressions will be ignored.</param>
                        protected FHPPPlusT(EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            // Same re-linking for the protected copy path.
                            SetFields();
                        }

                        #endregion

                        #region Help Methods

                        /// <summary>
                        /// Helper function that can be called in any constructor to setup own references to members.
                        /// </summary>
                        private void SetFields()
                        {
                            // The keys must match the names "Request" and "Response" from the
                            // constructor.
                            request = (EMCAVarsT.FHPPPlusMessagePrintT)(object)Members["Request"];
                            response = (EMCAVarsT.FHPPPlusMessagePrintT)(object)Members["Response"];
                        }

                        #endregion

                        #region IFHPPPlusT Members
                        EMCAVarsT.IFHPPPlusMessagePrintT EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IFHPPPlusT.Request
                        {
                            get { return request; }
                        }
                        EMCAVarsT.IFHPPPlusMessagePrintT EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IFHPPPlusT.Response
                        {
                            get { return response; }
                        }
                        EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IFHPPPlusT.GetVar()
                        {
                            return this;
                        }
                        #endregion
                    }
                    #endregion

                    #region EthernetIp
                    /// <summary>
                    /// Holds the Ethernet/IP address, mask and gateway as strings, together with a
                    /// nested Runtime group that has the same three fields.
                    /// </summary>
                    public class EthernetIpT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IEthernetIpT
                    {
                        #region Members

                        /// <summary>
                        /// For Ethernet/IP.
                        /// </summary>
                        Zallevia.EditorSDK.Data.StringVar ipAddress;
                        Zallevia.EditorSDK.Data.StringVar subnetMask;
                        Zallevia.EditorSDK.Data.StringVar defaultGateway;
                        EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.RuntimeT runtime;

                        #endregion


                        #region Construction and Initialization

                        /// <summary>
                        /// Constructor of class for creating new instances.
                        /// </summary>
                        /// <param name="name">Used to distribute ProfileType namespaces.</param>
                        /// <param name="varFactory">Allows to create variable of correct type depending on target or config type.</param>
                        public EthernetIpT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            StringVar child;
                            // No address format is checked here; the value is stored as given.
                            Add(child = new StringVar("IpAddress"));
                            ipAddress = child;

                            Add(child = new StringVar("SubnetMask"));
                            subnetMask = child;

                            Add(child = new StringVar("DefaultGateway"));
                            defaultGateway = child;

                            // Runtime is a separate set of the same three names, so each level has
                            // its own IpAddress, SubnetMask and DefaultGateway and the keys do not
                            // collide.
                            Add(runtime = new EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.RuntimeT("Runtime", varFactory));
                            subnetMask.DefaultSaveData = true;
                            ipAddress.DefaultSaveData = true;
                            defaultGateway.DefaultSaveData = true;

                            // Closes the member set after the three strings and the Runtime group.
                            Fixed = true;
                        }


                        /// <summary>
                        /// Constructor of class for copying instances.
                        /// </summary>
                        /// <param name="source"> The source instance to be copied.</param>
                        public EthernetIpT(EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT source)
                            : base(source)
                        {
                            // Re-links the three strings and the Runtime group on a copy.
                            SetFields();
                        }


                        /// <summary>
                        /// Internal constructor of class. Required to control the initialization performed in the base Variable class,
                        /// because for the dynamic expression handling, the expressions may not be initialized upon construction.
                        /// </summary>
                        /// <param name="source">The Variable to be used.</param>
                        /// <param name="beginInit">Indicates if BeginInit call is needed or not.</param>
                        /// <param name="excludeExpressions">If set to true, SimpleVar type expressions will be ignored.</param>
                        protected EthernetIpT(EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            // Same re-linking for the protected copy path.
                            SetFields();
                        }


                        /// <summary>
                        /// This function is called in InitNodeReferences from BaseCoreDataStructNode class. It is meant to be overridden by 
                        /// its descendant classes so that they can do the initialisation of their members.
                        /// </summary>
                        /// <param name="calcFactory"></param>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // No expressions link the configured and runtime addresses.
                            base.DoInit(calcFactory);
                        }

                        #endregion

                        #region Help Methods

                        /// <summary>
                        /// Helper function that can be called in any constructor to setup own references to members.
                        /// </summary>
                        private void SetFields()
                        {
                            ipAddress = (Zallevia.EditorSDK.Data.StringVar)(object)Members["IpAddress"];
                            subnetMask = (Zallevia.EditorSDK.Data.StringVar)(object)Members["SubnetMask"];
                            defaultGateway = (Zallevia.EditorSDK.Data.StringVar)(object)Members["DefaultGateway"];
                            // This key resolves to the nested Runtime group, not to the outer
                            // Runtime class of the drive.
                            runtime = (EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.RuntimeT)(object)Members["Runtime"];
                        }

                        #endregion

                        #region IEthernetIpT Members

                        Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IEthernetIpT.IpAddress
                        {
                            get { return ipAddress; }
                        }
                        Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IEthernetIpT.SubnetMask
                        {
                            get { return subnetMask; }
                        }
                        Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IEthernetIpT.DefaultGateway
                        {
                            get { return defaultGateway; }
                        }

                        EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.IRuntimeT EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IEthernetIpT.Runtime
                        {
                            get { return runtime; }
                        }
                        EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.IEthernetIpT.GetVar()
                        {
                            return this;
                        }
                        #endregion

                        #region Runtime
                        /// <summary>
                        /// Holds the same three address fields as the outer group, kept separately
                        /// for the runtime state.
                        /// </summary>
                        public class RuntimeT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.IRuntimeT
                        {
                            #region Members

                            /// <summary>
                            /// For Ethernet/IP.
                            /// </summary>
                            Zallevia.EditorSDK.Data.StringVar ipAddress;
                            Zallevia.EditorSDK.Data.StringVar subnetMask;
                            Zallevia.EditorSDK.Data.StringVar defaultGateway;

                            #endregion


                            #region Construction and Initialization

                            /// <summary>
                            /// Constructor of class for creating new instances.
                            /// </summary>
                            /// <param name="name">Used to distribute ProfileType namespaces.</param>
                            /// <param name="varFactory">Allows to create variable of correct type depending on target or config type.</param>
                            public RuntimeT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                StringVar child;
                                // Field names are the same as in the outer group; they are
                                // distinct only because each group has its own Members.
                                Add(child = new StringVar("IpAddress"));
                                ipAddress = child;

                                Add(child = new StringVar("SubnetMask"));
                                subnetMask = child;

                                Add(child = new StringVar("DefaultGateway"));
                                defaultGateway = child;

                                defaultGateway.DefaultSaveData = true;
                                subnetMask.DefaultSaveData = true;
                                ipAddress.DefaultSaveData = true;

                                // Closes the member set after the three strings.
                                Fixed = true;
                            }


                            /// <summary>
                            /// Constructor of class for copying instances.
                            /// </summary>
                            /// <param name="source"> The source instance to be copied.</param>
                            public RuntimeT(EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.RuntimeT source)
                                : base(source)
                            {
                                // Re-links the three strings on a copy.
                                SetFields();
                            }


                            /// <summary>
                            /// Internal constructor of class. Required to control the initialization performed in the base Variable class,
                            /// because for the dynamic expression handling, the expressions may not be initialized upon construction.
                            /// </summary>
                            /// <param name="source">The Variable to be used.</param>
                            /// <param name="beginInit">Indicates if BeginInit call is needed or not.</param>
                            /// <param name="excludeExpressions">If set to true, SimpleVar type expressions will be ignored.</param>
                            protected RuntimeT(EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.RuntimeT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // Same re-linking for the protected copy path.
                                SetFields();
                            }


                            /// <summary>
                            /// This function is called in InitNodeReferences from BaseCoreDataStructNode class. It is meant to be overridden by 
                            /// its descendant classes so that they can do the initialisation of their members.
                            /// </summary>
                            /// <param name="calcFactory"></param>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // No expressions are attached to the runtime addresses.
                                base.DoInit(calcFactory);
                            }

                            #endregion

                            #region Help Methods

                            /// <summary>
                            /// Helper function that can be called in any constructor to setup own references to members.
                            /// </summary>
                            private void SetFields()
                            {
                                // The keys must match the construction names exactly.
                                ipAddress = (Zallevia.EditorSDK.Data.StringVar)(object)Members["IpAddress"];
                                subnetMask = (Zallevia.EditorSDK.Data.StringVar)(object)Members["SubnetMask"];
                                defaultGateway = (Zallevia.EditorSDK.Data.StringVar)(object)Members["DefaultGateway"];
                            }

                            #endregion

                            #region IRuntimeT Members

                            Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.IRuntimeT.IpAddress
                            {
                                get { return ipAddress; }
                            }
                            Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.IRuntimeT.SubnetMask
                            {
                                get { return subnetMask; }
                            }
                            Zallevia.EditorSDK.Data.StringVar EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.IRuntimeT.DefaultGateway
                            {
                                get { return defaultGateway; }
                            }
                            EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.RuntimeT EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.IRuntimeT.GetVar()
                            {
                                return this;
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Runtime Ethernet/IP address settings.
                        /// </summary>
                        public interface IRuntimeT
                        {
                            Zallevia.EditorSDK.Data.StringVar IpAddress { get; }
                            Zallevia.EditorSDK.Data.StringVar SubnetMask { get; }
                            Zallevia.EditorSDK.Data.StringVar DefaultGateway { get; }
                            /// <summary>
                            /// Returns the concrete group so that callers holding only the
                            /// interface can reach the variable itself.
                            /// </summary>
                            EMCAVarsT.CmmoBaseT.RuntimeT.PrintT.EthernetIpT.RuntimeT GetVar();
                        }
                        #endregion
                    }
                    #endregion
                }

                #endregion
            }
            #endregion
        }
        #endregion
    }
}
