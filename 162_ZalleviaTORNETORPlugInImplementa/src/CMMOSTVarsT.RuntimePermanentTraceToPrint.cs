/*
 * Builds a tree of named setting variables for the runtime part of the controller structure. Each
 * class that has a constructor here creates its children in its name-and-factory constructor,
 * registers them with Add while assigning them to typed private fields, and then sets Fixed. The
 * copy constructors let the base class build the copy and then call SetFields, which looks every
 * child up in Members by the same name strings and casts it back, so the fields refer to this
 * instance's members. Callers read the children through explicit interface properties, and GetVar
 * turns an interface reference back into the concrete class.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    /// <summary>
    /// A group of <tt>Variables</tt> that define the whole axis as it is loaded and handeled
    /// in the Function Control Tool:
    /// </summary>
    public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT
    {
        #region base variable

        /// <summary>
        /// The base structure variable of the controller.
        /// </summary>
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ICmmoBaseT
        {
            /// <summary>
            /// The runtime structure variable contains the runtime variables
            /// </summary>
            public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IRuntimeT
            {
                /// <summary>
                /// The permanent trace structure is able to contain data which are permanently written.
                /// </summary>
                public partial class PermanentTraceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IPermanentTraceT
                {
                    /// <summary>
                    /// Returns a strongly typed <tt>Variable</tt>
                    /// </summary>
                    /// 
                    /// <returns>The used <tt>Variable</tt>
                    /// </returns>
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.PermanentTraceT IPermanentTraceT.GetVar()
                    {
                        // Returns the same instance, so code that holds only an IPermanentTraceT
                        // reference can reach the concrete class and the GenBaseComplexVar members
                        // it inherits; as an explicit interface implementation it can be called
                        // only through that interface.
                        return this;
                    }

                } // structure class PermanentTraceT

                /// <summary>
                /// The CANopen settings structure variable contains the baudrate, node id and profile.
                /// </summary>
                public class CanOpenSettingsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ICanOpenSettingsT
                {
                    /// <summary>
                    /// Typed handle to the child registered as "Baudrate"; the building constructor
                    /// assigns it inside the Add call and SetFields re-binds it on copies, so reads
                    /// never need a Members lookup.
                    /// </summary>
                    private CMMOSTVarsT.CanOpenBaudratesT baudrate;
                    /// <summary>
                    /// Handle to the child named "CanID"; it follows the same assign-then-rebind
                    /// rule as the baudrate field.
                    /// </summary>
                    private CMMOSTVarsT.TypeCanOpenNodeIdLimitedT canID;
                    /// <summary>
                    /// Handle to the child named "Profile"; it is bound in the same two places as
                    /// the other fields.
                    /// </summary>
                    private CMMOSTVarsT.CanOpenProfilesT profile;

                    /// <summary>
                    /// Builds a fresh structure by handing the same varFactory to each of the three
                    /// child constructors; each child is assigned to its field inside the Add call,
                    /// so the field and the registered member are one object.
                    /// </summary>
                    public CanOpenSettingsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
                    {
                        // The structure itself is flagged for default saving; unlike the ProfiNet
                        // and print structures below, this constructor sets no save flag on its
                        // individual children.
                        this.DefaultSaveData = true;
                        // The string "Baudrate" is the key SetFields uses on copies; if it read
                        // "BaudRate" here but "Baudrate" there, a copied structure would look up a
                        // name that was never added.
                        this.Add(baudrate = new CMMOSTVarsT.CanOpenBaudratesT("Baudrate",
                            varFactory));
                        // "CanID" must match, letter for letter, the key in SetFields, for the
                        // same reason as the baudrate name.
                        this.Add(canID = new CMMOSTVarsT.TypeCanOpenNodeIdLimitedT("CanID",
                            varFactory));
                        // The profile child also takes the factory; it is the last child added
                        // before the structure is marked fixed.
                        this.Add(profile = new CMMOSTVarsT.CanOpenProfilesT("Profile",
                            varFactory));
                        // Fixed is set only after all three children are in Members, so every Add
                        // in this constructor happens before the flag is set.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor: the base builds the copy from source, and SetFields then
                    /// points the private fields at the members held by this new instance.
                    /// </summary>
                    public CanOpenSettingsT(CMMOSTVarsT.CmmoBaseT.RuntimeT.CanOpenSettingsT source) : base(source)
                    {
                        // Without this call the three fields would keep their default null,
                        // because the assignments in the building constructor do not run on this
                        // path.
                        this.SetFields();
                    }

                    /// <summary>
                    /// Same as the public copy constructor, but passes beginInit and
                    /// excludeExpressions to the base unchanged; being protected, it is reachable
                    /// from this class and derived classes.
                    /// </summary>
                    protected CanOpenSettingsT(CMMOSTVarsT.CmmoBaseT.RuntimeT.CanOpenSettingsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        // SetFields runs after the base constructor has finished, so Members is
                        // already filled when the lookups happen.
                        this.SetFields();
                    }

                    /// <summary>
                    /// Re-binds each field by looking up its child in Members by name and casting
                    /// it to the expected type; an explicit cast throws InvalidCastException if the
                    /// stored member has another type.
                    /// </summary>
                    private void SetFields()
                    {
                        baudrate = ((CMMOSTVarsT.CanOpenBaudratesT)(this.Members["Baudrate"]));
                        canID = ((CMMOSTVarsT.TypeCanOpenNodeIdLimitedT)(this.Members["CanID"]));
                        profile = ((CMMOSTVarsT.CanOpenProfilesT)(this.Members["Profile"]));
                    }

                    /// <summary>
                    /// Encapsulation for the baudrate property
                    /// </summary>
                    CMMOSTVarsT.CanOpenBaudratesT CMMOSTVarsT.CmmoBaseT.RuntimeT.ICanOpenSettingsT.Baudrate
                    {
                        // Explicit interface implementation: visible only through an
                        // ICanOpenSettingsT reference, and returns the stored field directly.
                        get
                        {
                            return baudrate;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the canID property
                    /// </summary>
                    CMMOSTVarsT.TypeCanOpenNodeIdLimitedT CMMOSTVarsT.CmmoBaseT.RuntimeT.ICanOpenSettingsT.CanID
                    {
                        // Returns the field bound at construction or by SetFields, with no name
                        // lookup at read time.
                        get
                        {
                            return canID;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the profile property
                    /// </summary>
                    CMMOSTVarsT.CanOpenProfilesT CMMOSTVarsT.CmmoBaseT.RuntimeT.ICanOpenSettingsT.Profile
                    {
                        // Reads the cached profile child, in the same way as the other two
                        // accessors.
                        get
                        {
                            return profile;
                        }
                    }

                    /// <summary>
                    /// Returns a strongly typed <tt>Variable</tt>
                    /// </summary>
                    /// 
                    /// <returns>The used <tt>Variable</tt>
                    /// </returns>
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.CanOpenSettingsT CMMOSTVarsT.CmmoBaseT.RuntimeT.ICanOpenSettingsT.GetVar()
                    {
                        // Returns this instance, giving a caller that holds only ICanOpenSettingsT
                        // the concrete CanOpenSettingsT.
                        return this;
                    }

                } // structure class CanOpenSettingsT

                /// <summary>
                /// The profiNet structure variable contains the profi net runtime variables
                /// </summary>
                public partial class ProfiNetSettingsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IProfiNetSettingsT
                {
                    /// <summary>
                    /// Seven children: the device name and three MAC addresses are text, while the
                    /// IP address, subnet mask and gateway below are LongVar values, unlike the
                    /// StringVar fields with the same names in the print ProfiNetT structure.
                    /// </summary>
                    private Zallevia.EditorSDK.Data.StringVar deviceName;
                    private Zallevia.EditorSDK.Data.StringVar macAddressBusNode;
                    private Zallevia.EditorSDK.Data.StringVar macAddressPort1;
                    private Zallevia.EditorSDK.Data.StringVar macAddressPort2;
                    private Zallevia.EditorSDK.Data.LongVar ipAddress;
                    private Zallevia.EditorSDK.Data.LongVar subnetMask;
                    private Zallevia.EditorSDK.Data.LongVar defaultGateway;

                    /// <summary>
                    /// Builds the structure without using varFactory; every child is a plain
                    /// StringVar or LongVar created by name alone.
                    /// </summary>
                    public ProfiNetSettingsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
                    {
                        // Flags the structure itself for default saving; the children get their
                        // own flags after they are all added.
                        this.DefaultSaveData = true;
                        // Each child is created and assigned to its field inside the Add call; the
                        // name strings used here are the keys SetFields looks up on copies.
                        this.Add(deviceName = new Zallevia.EditorSDK.Data.StringVar("DeviceName"));
                        this.Add(macAddressBusNode = new Zallevia.EditorSDK.Data.StringVar("MacAddressBusNode"));
                        this.Add(macAddressPort1 = new Zallevia.EditorSDK.Data.StringVar("MacAddressPort1"));
                        this.Add(macAddressPort2 = new Zallevia.EditorSDK.Data.StringVar("MacAddressPort2"));
                        // The three address-related children are LongVar, and SetFields casts them
                        // back to LongVar, so the two places must change type together.
                        this.Add(ipAddress = new Zallevia.EditorSDK.Data.LongVar("IpAddress"));
                        this.Add(subnetMask = new Zallevia.EditorSDK.Data.LongVar("SubnetMask"));
                        this.Add(defaultGateway = new Zallevia.EditorSDK.Data.LongVar("DefaultGateway"));
                        // Every one of the seven children receives the same pair of settings,
                        // DefaultSaveData and SaveMode AlwaysSave; the pairs are written in a
                        // different order from the Add calls, and each pair touches only its own
                        // child.
                        defaultGateway.DefaultSaveData = true;
                        defaultGateway.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.AlwaysSave;
                        deviceName.DefaultSaveData = true;
                        deviceName.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.AlwaysSave;
                        ipAddress.DefaultSaveData = true;
                        ipAddress.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.AlwaysSave;
                        macAddressPort2.DefaultSaveData = true;
                        macAddressPort2.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.AlwaysSave;
                        macAddressBusNode.DefaultSaveData = true;
                        macAddressBusNode.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.AlwaysSave;
                        subnetMask.DefaultSaveData = true;
                        subnetMask.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.AlwaysSave;
                        macAddressPort1.DefaultSaveData = true;
                        macAddressPort1.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.AlwaysSave;
                        // Fixed is set after all seven Add calls and all save settings.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor: the base builds the copy, then SetFields binds the seven
                    /// fields to this instance's members.
                    /// </summary>
                    public ProfiNetSettingsT(CMMOSTVarsT.CmmoBaseT.RuntimeT.ProfiNetSettingsT source) : base(source)
                    {
                        // Needed because the field assignments in the building constructor do not
                        // run here; without it every accessor would return null.
                        this.SetFields();
                    }

                    /// <summary>
                    /// Variant that forwards beginInit and excludeExpressions to the base, then
                    /// binds fields in the same way.
                    /// </summary>
                    protected ProfiNetSettingsT(CMMOSTVarsT.CmmoBaseT.RuntimeT.ProfiNetSettingsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Only forwards to the base DoInit with the same factory; it adds no
                    /// initialisation of its own.
                    /// </summary>
                    protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Looks up all seven children by the names used in the building constructor
                    /// and casts each to its declared type.
                    /// </summary>
                    private void SetFields()
                    {
                        deviceName = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["DeviceName"]));
                        macAddressBusNode = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["MacAddressBusNode"]));
                        macAddressPort1 = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["MacAddressPort1"]));
                        macAddressPort2 = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["MacAddressPort2"]));
                        // These three lookups cast to LongVar, matching the type created in the
                        // building constructor; a StringVar stored under one of these names would
                        // make the cast throw.
                        ipAddress = ((Zallevia.EditorSDK.Data.LongVar)(this.Members["IpAddress"]));
                        subnetMask = ((Zallevia.EditorSDK.Data.LongVar)(this.Members["SubnetMask"]));
                        defaultGateway = ((Zallevia.EditorSDK.Data.LongVar)(this.Members["DefaultGateway"]));
                    }

                    /// <summary>
                    /// Returns the device-name child through the IProfiNetSettingsT interface only.
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.DeviceName
                    {
                        get
                        {
                            return deviceName;
                        }
                    }

                    /// <summary>
                    /// Returns the cached bus-node MAC address child without a lookup.
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.MacAddressBusNode
                    {
                        get
                        {
                            return macAddressBusNode;
                        }
                    }

                    /// <summary>
                    /// Returns the cached first-port MAC address child.
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.MacAddressPort1
                    {
                        get
                        {
                            return macAddressPort1;
                        }
                    }
                } // structure class ProfiNetSettingsT

                /// <summary>
                /// The print structure variable contains the values used for printing.
                /// </summary>
                public class PrintT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IPrintT
                {
                    /// <summary>
                    /// Thirteen children: two flags, nine text values and two nested structures,
                    /// ProfiNetT and FHPPPlusT, which are declared inside this class.
                    /// </summary>
                    private Zallevia.EditorSDK.Data.BoolVar isUserDefinedAxis;
                    private Zallevia.EditorSDK.Data.BoolVar isAxisMotorUnit;
                    private Zallevia.EditorSDK.Data.StringVar internalGear;
                    private Zallevia.EditorSDK.Data.StringVar externalGear;
                    private Zallevia.EditorSDK.Data.StringVar mountingKitDescription;
                    private Zallevia.EditorSDK.Data.StringVar dOUT6Name;
                    private Zallevia.EditorSDK.Data.StringVar dOUT7Name;
                    /// <summary>
                    /// Held as the concrete nested ProfiNetT but handed out as IProfiNetT by its
                    /// accessor.
                    /// </summary>
                    private CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT profiNet;
                    private Zallevia.EditorSDK.Data.StringVar exponentPosition;
                    private Zallevia.EditorSDK.Data.StringVar exponentVelocity;
                    private Zallevia.EditorSDK.Data.StringVar exponentAcceleration;
                    private Zallevia.EditorSDK.Data.StringVar exponentSmoothing;
                    /// <summary>
                    /// Held as the concrete FHPPPlusT but exposed as IFHPPPlusT by its accessor.
                    /// </summary>
                    private CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT fHPPPlus;

                    /// <summary>
                    /// Creates the thirteen children in order, passing varFactory only to the two
                    /// nested structures, which build their own children.
                    /// </summary>
                    public PrintT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
                    {
                        this.DefaultSaveData = true;
                        // The two BoolVar flags come first; SetFields casts these two names back
                        // to BoolVar.
                        this.Add(isUserDefinedAxis = new Zallevia.EditorSDK.Data.BoolVar("IsUserDefinedAxis"));
                        this.Add(isAxisMotorUnit = new Zallevia.EditorSDK.Data.BoolVar("IsAxisMotorUnit"));
                        this.Add(internalGear = new Zallevia.EditorSDK.Data.StringVar("InternalGear"));
                        this.Add(externalGear = new Zallevia.EditorSDK.Data.StringVar("ExternalGear"));
                        this.Add(mountingKitDescription = new Zallevia.EditorSDK.Data.StringVar("MountingKitDescription"));
                        this.Add(dOUT6Name = new Zallevia.EditorSDK.Data.StringVar("DOUT6Name"));
                        this.Add(dOUT7Name = new Zallevia.EditorSDK.Data.StringVar("DOUT7Name"));
                        // The nested ProfiNetT receives the same factory and, in its own
                        // constructor, adds three strings and its Runtime structure.
                        this.Add(profiNet = new CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT("ProfiNet",
                            varFactory));
                        this.Add(exponentPosition = new Zallevia.EditorSDK.Data.StringVar("ExponentPosition"));
                        this.Add(exponentVelocity = new Zallevia.EditorSDK.Data.StringVar("ExponentVelocity"));
                        this.Add(exponentAcceleration = new Zallevia.EditorSDK.Data.StringVar("ExponentAcceleration"));
                        this.Add(exponentSmoothing = new Zallevia.EditorSDK.Data.StringVar("ExponentSmoothing"));
                        // FHPPPlusT is added last, and its own constructor creates the Request and
                        // Response children.
                        this.Add(fHPPPlus = new CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT("FHPPPlus",
                            varFactory));
                        // DefaultSaveData is set on the eleven BoolVar and StringVar children; the
                        // two nested structures are not touched here, as their own constructors
                        // set DefaultSaveData on themselves. No SaveMode is set, unlike in
                        // ProfiNetSettingsT.
                        dOUT6Name.DefaultSaveData = true;
                        isAxisMotorUnit.DefaultSaveData = true;
                        isUserDefinedAxis.DefaultSaveData = true;
                        exponentAcceleration.DefaultSaveData = true;
                        dOUT7Name.DefaultSaveData = true;
                        exponentVelocity.DefaultSaveData = true;
                        exponentSmoothing.DefaultSaveData = true;
                        mountingKitDescription.DefaultSaveData = true;
                        internalGear.DefaultSaveData = true;
                        externalGear.DefaultSaveData = true;
                        exponentPosition.DefaultSaveData = true;
                        // Fixed is set last, after all children and their save flags.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor: the base builds the copy, and SetFields then binds all
                    /// thirteen fields, including the two nested structures, to this instance's
                    /// members.
                    /// </summary>
                    public PrintT(CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT source) : base(source)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Protected copy variant that passes beginInit and excludeExpressions to the
                    /// base unchanged before binding fields.
                    /// </summary>
                    protected PrintT(CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Forwards to the base DoInit with the same factory and adds nothing.
                    /// </summary>
                    protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Binds all thirteen fields by name; for example the lookup of "ProfiNet" is
                    /// cast to the nested ProfiNetT, so that member must be of that exact class or
                    /// a subclass.
                    /// </summary>
                    private void SetFields()
                    {
                        isUserDefinedAxis = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["IsUserDefinedAxis"]));
                        isAxisMotorUnit = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["IsAxisMotorUnit"]));
                        internalGear = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["InternalGear"]));
                        externalGear = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["ExternalGear"]));
                        mountingKitDescription = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["MountingKitDescription"]));
                        dOUT6Name = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["DOUT6Name"]));
                        dOUT7Name = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["DOUT7Name"]));
                        // This cast and the one for "FHPPPlus" target the nested types declared in
                        // this class, not the interfaces the accessors return.
                        profiNet = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT)(this.Members["ProfiNet"]));
                        exponentPosition = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["ExponentPosition"]));
                        exponentVelocity = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["ExponentVelocity"]));
                        exponentAcceleration = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["ExponentAcceleration"]));
                        exponentSmoothing = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["ExponentSmoothing"]));
                        fHPPPlus = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT)(this.Members["FHPPPlus"]));
                    }

                    /// <summary>
                    /// Encapsulation for the isUserDefinedAxis property
                    /// </summary>
                    Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.IsUserDefinedAxis
                    {
                        // Returns the cached flag child; reads go through the IPrintT interface.
                        get
                        {
                            return isUserDefinedAxis;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the isAxisMotorUnit property
                    /// </summary>
                    Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.IsAxisMotorUnit
                    {
                        // Returns the second cached flag child.
                        get
                        {
                            return isAxisMotorUnit;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the internalGear property
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.InternalGear
                    {
                        // Returns the cached internal-gear text child.
                        get
                        {
                            return internalGear;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the externalGear property
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.ExternalGear
                    {
                        // Returns the cached external-gear text child.
                        get
                        {
                            return externalGear;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the mountingKitDescription property
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.MountingKitDescription
                    {
                        // Returns the cached mounting-kit description child.
                        get
                        {
                            return mountingKitDescription;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the dOUT6Name property
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.DOUT6Name
                    {
                        // Returns the cached child named "DOUT6Name".
                        get
                        {
                            return dOUT6Name;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the dOUT7Name property
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.DOUT7Name
                    {
                        // Returns the cached child named "DOUT7Name".
                        get
                        {
                            return dOUT7Name;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the ProfiNet property
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IProfiNetT CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.ProfiNet
                    {
                        // Returns the nested structure as IProfiNetT, so callers use its explicit
                        // interface properties; GetVar on that interface gives back the concrete
                        // ProfiNetT.
                        get
                        {
                            return profiNet;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the exponentPosition property
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.ExponentPosition
                    {
                        // Returns the cached position exponent text child.
                        get
                        {
                            return exponentPosition;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the exponentVelocity property
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.ExponentVelocity
                    {
                        // Returns the cached velocity exponent text child.
                        get
                        {
                            return exponentVelocity;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the exponentAcceleration property
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.ExponentAcceleration
                    {
                        // Returns the cached acceleration exponent text child.
                        get
                        {
                            return exponentAcceleration;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the exponentSmoothing property
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.ExponentSmoothing
                    {
                        // Returns the cached smoothing exponent text child.
                        get
                        {
                            return exponentSmoothing;
                        }
                    }

                    /// <summary>
                    /// Encapsulation for the fHPPPlus property
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IFHPPPlusT CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.FHPPPlus
                    {
                        // Returns the nested FHPPPlusT through IFHPPPlusT; its Request and
                        // Response are then reached through that interface.
                        get
                        {
                            return fHPPPlus;
                        }
                    }

                    /// <summary>
                    /// Returns a strongly typed <tt>Variable</tt>
                    /// </summary>
                    /// 
                    /// <returns>The used <tt>Variable</tt>
                    /// </returns>
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT.GetVar()
                    {
                        // Returns this instance, letting a caller holding only IPrintT reach the
                        // concrete PrintT.
                        return this;
                    }

                    /// <summary>
                    /// Coding editor membersstructur - FHPPPlus.
                    /// </summary>
                    public interface IFHPPPlusT
                    {

                        /// <summary>
                        /// Encapsulation for the request property
                        /// </summary>
                        CMMOSTVarsT.IFHPPPlusMessagePrintT Request
                        {
                            // FHPPPlusT implements this by returning its child named "Request",
                            // typed through the message interface.
                            get;
                        }

                        /// <summary>
                        /// Encapsulation for the response property
                        /// </summary>
                        CMMOSTVarsT.IFHPPPlusMessagePrintT Response
                        {
                            // FHPPPlusT implements this by returning its child named "Response".
                            get;
                        }

                        /// <summary>
                        /// Returns a strongly typed <tt>Variable</tt>
                        /// </summary>
                        /// 
                        /// <returns>The used <tt>Variable</tt>
                        /// </returns>
                        CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT GetVar();
                    }

                    /// <summary>
                    /// The FHPP plus structure variable contains the printed request and response messages.
                    /// </summary>
                    public class FHPPPlusT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IFHPPPlusT
                    {
                        /// <summary>
                        /// Request and Response have the same type and are told apart only by their
                        /// member names.
                        /// </summary>
                        private CMMOSTVarsT.FHPPPlusMessagePrintT request;
                        private CMMOSTVarsT.FHPPPlusMessagePrintT response;

                        /// <summary>
                        /// Builds the two message children from the same factory, each under its
                        /// own name.
                        /// </summary>
                        public FHPPPlusT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
                        {
                            // Flags this nested structure for default saving, which PrintT's
                            // constructor relies on, as it sets no flag here.
                            this.DefaultSaveData = true;
                            // "Request" is the key SetFields uses to find this child on copies.
                            this.Add(request = new CMMOSTVarsT.FHPPPlusMessagePrintT("Request",
                                varFactory));
                            // "Response" is the key SetFields uses for the second child; swapping
                            // the two strings in only one place would swap the children on copies.
                            this.Add(response = new CMMOSTVarsT.FHPPPlusMessagePrintT("Response",
                                varFactory));
                            // Fixed is set after both children are added.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor: the base builds the copy, then SetFields binds the two
                        /// message fields.
                        /// </summary>
                        public FHPPPlusT(CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT source) : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Protected variant that forwards beginInit and excludeExpressions before
                        /// binding fields.
                        /// </summary>
                        protected FHPPPlusT(CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Looks up both children by name and casts them to the concrete message
                        /// type.
                        /// </summary>
                        private void SetFields()
                        {
                            request = ((CMMOSTVarsT.FHPPPlusMessagePrintT)(this.Members["Request"]));
                            response = ((CMMOSTVarsT.FHPPPlusMessagePrintT)(this.Members["Response"]));
                        }

                        /// <summary>
                        /// Encapsulation for the request property
                        /// </summary>
                        CMMOSTVarsT.IFHPPPlusMessagePrintT CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IFHPPPlusT.Request
                        {
                            // Returns the request child typed as the message interface.
                            get
                            {
                                return request;
                            }
                        }

                        /// <summary>
                        /// Encapsulation for the response property
                        /// </summary>
                        CMMOSTVarsT.IFHPPPlusMessagePrintT CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IFHPPPlusT.Response
                        {
                            // Returns the response child typed as the message interface.
                            get
                            {
                                return response;
                            }
                        }

                        /// <summary>
                        /// Returns a strongly typed <tt>Variable</tt>
                        /// </summary>
                        /// 
                        /// <returns>The used <tt>Variable</tt>
                        /// </returns>
                        CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.FHPPPlusT CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IFHPPPlusT.GetVar()
                        {
                            // Returns this instance for callers that hold only IFHPPPlusT.
                            return this;
                        }

                    } // structure class FHPPPlusT

                    /// <summary>
                    /// Coding editor membersstructur - ProfiNet.
                    /// </summary>
                    public interface IProfiNetT
                    {

                        /// <summary>
                        /// Encapsulation for the ipAddress property
                        /// </summary>
                        Zallevia.EditorSDK.Data.StringVar IpAddress
                        {
                            // Typed as StringVar, so the print structure holds the address as
                            // text, whereas ProfiNetSettingsT holds it as LongVar.
                            get;
                        }

                        /// <summary>
                        /// Encapsulation for the subnetMask property
                        /// </summary>
                        Zallevia.EditorSDK.Data.StringVar SubnetMask
                        {
                            get;
                        }

                        /// <summary>
                        /// Encapsulation for the defaultGateway property
                        /// </summary>
                        Zallevia.EditorSDK.Data.StringVar DefaultGateway
                        {
                            get;
                        }

                        /// <summary>
                        /// Encapsulation for the runtime property
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.IRuntimeT Runtime
                        {
                            // Gives access to the nested Runtime structure, which holds a second
                            // set of the same three address strings.
                            get;
                        }

                        /// <summary>
                        /// Returns a strongly typed <tt>Variable</tt>
                        /// </summary>
                        /// 
                        /// <returns>The used <tt>Variable</tt>
                        /// </returns>
                        CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT GetVar();
                    }

                    /// <summary>
                    /// The profiNet structure variable contains the profi net prints
                    /// </summary>
                    public class ProfiNetT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IProfiNetT
                    {
                        /// <summary>
                        /// The three address fields are StringVar, matching the IProfiNetT
                        /// interface, and are saved by default.
                        /// </summary>
                        private Zallevia.EditorSDK.Data.StringVar ipAddress;
                        private Zallevia.EditorSDK.Data.StringVar subnetMask;
                        private Zallevia.EditorSDK.Data.StringVar defaultGateway;
                        /// <summary>
                        /// Nested RuntimeT child, declared inside this class and added under the
                        /// name "Runtime".
                        /// </summary>
                        private CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.RuntimeT runtime;

                        /// <summary>
                        /// Builds the three address strings, then the nested Runtime structure,
                        /// which is the only child that receives varFactory.
                        /// </summary>
                        public ProfiNetT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
                        {
                            this.DefaultSaveData = true;
                            this.Add(ipAddress = new Zallevia.EditorSDK.Data.StringVar("IpAddress"));
                            this.Add(subnetMask = new Zallevia.EditorSDK.Data.StringVar("SubnetMask"));
                            this.Add(defaultGateway = new Zallevia.EditorSDK.Data.StringVar("DefaultGateway"));
                            // The nested RuntimeT constructor adds its own three strings with the
                            // same names; they sit in the Runtime member, so they do not clash
                            // with this structure's own members.
                            this.Add(runtime = new CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.RuntimeT("Runtime",
                                varFactory));
                            // DefaultSaveData is set on the three strings only; Runtime sets it on
                            // itself in its own constructor.
                            ipAddress.DefaultSaveData = true;
                            subnetMask.DefaultSaveData = true;
                            defaultGateway.DefaultSaveData = true;
                            // Fixed is set after all four children are added and flagged.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor: the base builds the copy, then SetFields binds all
                        /// four fields to this instance's members.
                        /// </summary>
                        public ProfiNetT(CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT source) : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Protected variant that forwards beginInit and excludeExpressions
                        /// unchanged.
                        /// </summary>
                        protected ProfiNetT(CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Forwards to the base DoInit with the same factory and adds nothing.
                        /// </summary>
                        protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Binds the three strings and the nested Runtime structure by name; the
                        /// last cast targets the concrete nested RuntimeT.
                        /// </summary>
                        private void SetFields()
                        {
                            ipAddress = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["IpAddress"]));
                            subnetMask = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["SubnetMask"]));
                            defaultGateway = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["DefaultGateway"]));
                            runtime = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.RuntimeT)(this.Members["Runtime"]));
                        }

                        /// <summary>
                        /// Encapsulation for the ipAddress property
                        /// </summary>
                        Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IProfiNetT.IpAddress
                        {
                            // Returns the cached address text child through IProfiNetT.
                            get
                            {
                                return ipAddress;
                            }
                        }

                        /// <summary>
                        /// Encapsulation for the subnetMask property
                        /// </summary>
                        Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IProfiNetT.SubnetMask
                        {
                            // Returns the cached subnet mask text child.
                            get
                            {
                                return subnetMask;
                            }
                        }

                        /// <summary>
                        /// Encapsulation for the defaultGateway property
                        /// </summary>
                        Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IProfiNetT.DefaultGateway
                        {
                            // Returns the cached gateway text child.
                            get
                            {
                                return defaultGateway;
                            }
                        }

                        /// <summary>
                        /// Encapsulation for the runtime property
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.IRuntimeT CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IProfiNetT.Runtime
                        {
                            // Returns the nested Runtime structure as IRuntimeT.
                            get
                            {
                                return runtime;
                            }
                        }

                        /// <summary>
                        /// Returns a strongly typed <tt>Variable</tt>
                        /// </summary>
                        /// 
                        /// <returns>The used <tt>Variable</tt>
                        /// </returns>
                        CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IProfiNetT.GetVar()
                        {
                            // Returns this instance for callers that hold only IProfiNetT.
                            return this;
                        }

                        /// <summary>
                        /// Coding editor membersstructur - Runtime.
                        /// </summary>
                        public interface IRuntimeT
                        {

                            /// <summary>
                            /// Encapsulation for the ipAddress property
                            /// </summary>
                            Zallevia.EditorSDK.Data.StringVar IpAddress
                            {
                                // RuntimeT implements this with its own StringVar named
                                // "IpAddress", separate from the parent ProfiNetT's member of the
                                // same name.
                                get;
                            }

                            /// <summary>
                            /// Encapsulation for the subnetMask property
                            /// </summary>
                            Zallevia.EditorSDK.Data.StringVar SubnetMask
                            {
                                // Implemented by RuntimeT's own subnet mask string.
                                get;
                            }

                            /// <summary>
                            /// Encapsulation for the defaultGateway property
                            /// </summary>
                            Zallevia.EditorSDK.Data.StringVar DefaultGateway
                            {
                                // Implemented by RuntimeT's own gateway string.
                                get;
                            }

                            /// <summary>
                            /// Returns a strongly typed <tt>Variable</tt>
                            /// </summary>
                            /// 
                            /// <returns>The used <tt>Variable</tt>
                            /// </returns>
                            CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.RuntimeT GetVar();
                        }

                        /// <summary>
                        /// The profiNet structure variable contains the profi net runtime variables
                        /// </summary>
                        public class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IRuntimeT
                        {
                            /// <summary>
                            /// Three text children with the same names as in the parent ProfiNetT;
                            /// each is saved by default.
                            /// </summary>
                            private Zallevia.EditorSDK.Data.StringVar ipAddress;
                            private Zallevia.EditorSDK.Data.StringVar subnetMask;
                            private Zallevia.EditorSDK.Data.StringVar defaultGateway;

                            /// <summary>
                            /// Builds the three strings by name alone; varFactory is accepted but
                            /// not used here.
                            /// </summary>
                            public RuntimeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
                            {
                                // Flags this nested structure for default saving, which the
                                // parent's constructor does not do for it.
                                this.DefaultSaveData = true;
                                this.Add(ipAddress = new Zallevia.EditorSDK.Data.StringVar("IpAddress"));
                                this.Add(subnetMask = new Zallevia.EditorSDK.Data.StringVar("SubnetMask"));
                                this.Add(defaultGateway = new Zallevia.EditorSDK.Data.StringVar("DefaultGateway"));
                                // DefaultSaveData is set on each of the three strings after all
                                // have been added.
                                defaultGateway.DefaultSaveData = true;
                                subnetMask.DefaultSaveData = true;
                                ipAddress.DefaultSaveData = true;
                                // Fixed is set last, after the three strings.
                                this.Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor: the base builds the copy, then SetFields binds the
                            /// three string fields.
                            /// </summary>
                            public RuntimeT(CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.RuntimeT source) : base(source)
                            {
                                this.SetFields();
                            }

                            /// <summary>
                            /// Protected variant that forwards beginInit and excludeExpressions
                            /// before binding fields.
                            /// </summary>
                            protected RuntimeT(CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.RuntimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                            {
                                this.SetFields();
                            }

                            /// <summary>
                            /// Forwards to the base DoInit with the same factory and adds nothing.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Binds the three fields by looking up the names used in the building
                            /// constructor and casting to StringVar.
                            /// </summary>
                            private void SetFields()
                            {
                                ipAddress = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["IpAddress"]));
                                subnetMask = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["SubnetMask"]));
                                defaultGateway = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["DefaultGateway"]));
                            }

                            /// <summary>
                            /// Encapsulation for the ipAddress property
                            /// </summary>
                            Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.IRuntimeT.IpAddress
                            {
                                // Returns the cached address string through IRuntimeT.
                                get
                                {
                                    return ipAddress;
                                }
                            }

                            /// <summary>
                            /// Encapsulation for the subnetMask property
                            /// </summary>
                            Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.IRuntimeT.SubnetMask
                            {
                                // Returns the cached subnet mask string.
                                get
                                {
                                    return subnetMask;
                                }
                            }

                            /// <summary>
                            /// Encapsulation for the defaultGateway property
                            /// </summary>
                            Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.IRuntimeT.DefaultGateway
                            {
                                // Returns the cached gateway string.
                                get
                                {
                                    return defaultGateway;
                                }
                            }

                            /// <summary>
                            /// Returns a strongly typed <tt>Variable</tt>
                            /// </summary>
                            /// 
                            /// <returns>The used <tt>Variable</tt>
                            /// </returns>
                            CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.RuntimeT CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.ProfiNetT.IRuntimeT.GetVar()
                            {
                                // Returns this instance for callers that hold only IRuntimeT.
                                return this;
                            }

                        } // structure class RuntimeT

                    } // structure class ProfiNetT

                } // structure class PrintT
            }
        }

        #endregion
    }
}
