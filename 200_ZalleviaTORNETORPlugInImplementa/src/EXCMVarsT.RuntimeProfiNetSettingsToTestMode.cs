/*
 * Builds part of the runtime section of a drive variable tree as nested complex variables:
 * fieldbus network settings, two motor I2T trace levels, current/target IP configuration pairs,
 * brake flags and test-mode flags. Each container's name-and-factory constructor creates its
 * children, adds them under fixed string keys and then sets Fixed. Its copy constructors hand the
 * source to the base and then call SetFields, which reads the children back out of Members by the
 * same keys and casts them into typed fields. DoInit, where it does more than delegate, binds
 * boolean expressions that derive flags from other variables addressed by brace-delimited paths.
 * Callers reach children through explicitly implemented interfaces, and GetVar on each interface
 * returns the concrete container.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
    using System.Data.Common;
    using System.Windows.Forms;
    using Zallevia.Common;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.ClosedLoop;
    using Zallevia.TORNETOR.PlugInBase.Limits;
    using Zallevia.TORNETOR.PlugInBase.DatabaseAccess;
    using Zallevia.TORNETOR.PlugInBase.FHPPPlusEditor;
    using Zallevia.TORNETOR.PlugInBase.Communication;
    using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Communication;
    using Zallevia.EditorSDK.Communication.DriversAndForces;
    using Zallevia.EditorSDK.VarBase;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Script;
    using Zallevia.EditorSDK.AnalogMon;
    using Zallevia.EditorSDK.Recorder;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.EditorSDK.Resource;
    using Zallevia.EditorSDK.Resource.Menu;
    using Zallevia.Scan;
    using System.Runtime.CompilerServices;

    //-------------------------------------------------------------------------
    // === EXCMVarsT ==========================================================
    public partial class EXCMVarsT: DrivesVarsT, IEXCMVarsT 
    {
        #region = Nested classes ===================================================

		#region - class ICmmoBaseT --------------------------------------------
        //--------------------------------------------
        // === CmmoBaseT ==========================================================
        public partial class CmmoBaseT: GenBaseComplexVar, EXCMVarsT.ICmmoBaseT 
        {
            #region = Nested classes ===================================================

			#region - class IRuntimeT -----------------------------------
            //--------------------------------------------
            // === RuntimeT ==========================================================
            public partial class RuntimeT: GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IRuntimeT 
            {
                #region = Nested classes ===================================================

				#region - class IProfiNetSettingsT -------------------------
                //--------------------------------------------
                // === ProfiNetSettingsT ==========================================================
                public partial class ProfiNetSettingsT: GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT 
                {
                    /// <summary>
                    /// Copying constructor: passes beginInit and excludeExpressions unchanged to
                    /// the base copy, then rebinds the typed fields from whatever this instance's
                    /// Members holds once the base call returns.
                    /// </summary>
                    protected ProfiNetSettingsT(EXCMVarsT.CmmoBaseT.RuntimeT.ProfiNetSettingsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Has to come after the base constructor has run; before this call every
                        // typed field is still null, so any property read earlier would return
                        // null.
                        SetFields();
                    }
                    /// <summary>
                    /// Only delegates, so these network settings get no expressions of their own
                    /// and receive just the base initialisation.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }
                    /// <summary>
                    /// Looks each child up by the exact key it was registered under. A child of a
                    /// different type makes the cast throw InvalidCastException here, so these keys
                    /// and types must stay in step with the code that builds the tree.
                    /// </summary>
                    private void SetFields()
                    {
                        // The name and the three MAC address entries are strings, while the
                        // address, mask and gateway below are LongVar integers, so the two groups
                        // need different casts.
                        deviceName = (StringVar)Members["DeviceName"];
                        macAddressBusNode = (StringVar)Members["MacAddressBusNode"];
                        macAddressPort1 = (StringVar)Members["MacAddressPort1"];
                        macAddressPort2 = (StringVar)Members["MacAddressPort2"];
                        // IP address, subnet mask and default gateway are held as LongVar values,
                        // not as text like the entries above.
                        ipAddress = (LongVar)Members["IpAddress"];
                        subnetMask = (LongVar)Members["SubnetMask"];
                        defaultGateway = (LongVar)Members["DefaultGateway"];
                    }
                    /// <summary>
                    /// Explicit interface implementations, reachable only through
                    /// IProfiNetSettingsT. Each returns the field cached by SetFields, so none of
                    /// them goes back to Members.
                    /// </summary>
                    StringVar EXCMVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.DeviceName { get { return deviceName; } }
                    StringVar EXCMVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.MacAddressBusNode { get { return macAddressBusNode; } }
                    StringVar EXCMVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.MacAddressPort1 { get { return macAddressPort1; } }
                    StringVar EXCMVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.MacAddressPort2 { get { return macAddressPort2; } }
                    LongVar EXCMVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.IpAddress { get { return ipAddress; } }
                    LongVar EXCMVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.SubnetMask { get { return subnetMask; } }
                    LongVar EXCMVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.DefaultGateway { get { return defaultGateway; } }
                    /// <summary>
                    /// Returns this same instance typed as the concrete class, so a caller holding
                    /// only the interface can get the container back without a cast.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.RuntimeT.ProfiNetSettingsT EXCMVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.GetVar()
                    {
                        return this;
                    }
                #endregion // ===== class ProfiNetSettingsT =========================

                }

				#region - class IPermanentTraceT --------------------------
                //--------------------------------------------
                // === PermanentTraceT ==========================================================
                public class PermanentTraceT: GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT 
                {
                    /// <summary>
                    /// Builds a fresh trace container under the caller's name with two DoubleVar
                    /// children. This path creates the children itself, so it does not call
                    /// SetFields.
                    /// </summary>
                    public PermanentTraceT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // Set on the container before any child is added; each child gets its own
                        // DefaultSaveData a few lines below.
                        DefaultSaveData = true;
                        // One local serves both children: each assignment stores the new DoubleVar
                        // in its field and in the local, so the object passed to Add is the one
                        // the field refers to.
                        DoubleVar variable;
                        i2TLevelMotor1 = variable = new DoubleVar(
                                "I2TLevelMotor1");
                        // Registers the first level under the key "I2TLevelMotor1", which
                        // SetFields later uses to find it again in a copy.
                        this.Add(variable);
                        i2TLevelMotor2 = variable = new DoubleVar(
                                "I2TLevelMotor2");
                        this.Add(variable);
                        // Both levels get DefaultSaveData but keep their SaveMode, unlike the
                        // brake and test-mode flags below, which are switched to SaveModes.None.
                        i2TLevelMotor2.DefaultSaveData = true;
                        i2TLevelMotor1.DefaultSaveData = true;
                        // Set only after both children are added; every named constructor shown
                        // here follows that order.
                        Fixed = true;
                    }
                    /// <summary>
                    /// Public single-argument copy; unlike the protected overload, it passes no
                    /// init or expression flags to the base.
                    /// </summary>
                    public PermanentTraceT(EXCMVarsT.CmmoBaseT.RuntimeT.PermanentTraceT source)
                        : base(source)
                    {
                        // Rebinds the two DoubleVar fields from the Members that the base copy
                        // left on this instance.
                        SetFields();
                    }
                    /// <summary>
                    /// Protected overload that carries beginInit and excludeExpressions through to
                    /// the base copy and likewise ends by rebinding fields.
                    /// </summary>
                    protected PermanentTraceT(EXCMVarsT.CmmoBaseT.RuntimeT.PermanentTraceT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding step as in the public copy constructor; both constructor
                        // paths end with this call.
                        SetFields();
                    }
                    /// <summary>
                    /// Only delegates to the base, so the trace levels get no expressions bound
                    /// here.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }
                    /// <summary>
                    /// Both keys must match the names given in the named constructor; a child found
                    /// under a key but of another type fails the DoubleVar cast.
                    /// </summary>
                    private void SetFields()
                    {
                        i2TLevelMotor1 = (DoubleVar)Members["I2TLevelMotor1"];
                        i2TLevelMotor2 = (DoubleVar)Members["I2TLevelMotor2"];
                    }
                    /// <summary>
                    /// Typed references to the two level children; they are set in the named
                    /// constructor, or in SetFields after a copy.
                    /// </summary>
                    private DoubleVar i2TLevelMotor1;
                    private DoubleVar i2TLevelMotor2;
                    /// <summary>
                    /// Explicit implementations return the cached fields directly, without looking
                    /// anything up.
                    /// </summary>
                    DoubleVar EXCMVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT.I2TLevelMotor1 { get { return i2TLevelMotor1; } }
                    DoubleVar EXCMVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT.I2TLevelMotor2 { get { return i2TLevelMotor2; } }
                    /// <summary>
                    /// Returns this instance as the concrete trace container for callers that hold
                    /// only the interface.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.RuntimeT.PermanentTraceT EXCMVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT.GetVar()
                    {
                        return this;
                    }
                #endregion // ===== class PermanentTraceT ===========================

                }

				#region - class IIpConfigurationT --------------------------
                //--------------------------------------------
                // === IpConfigurationT ==========================================================
                public class IpConfigurationT: GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT 
                {
                    #region = Nested classes ===================================================

					#region - class IIpV4GatewayT --------------------------
                    //--------------------------------------------
                    // === IpV4GatewayT ==========================================================
                    public class IpV4GatewayT: GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4GatewayT 
                    {
                        /// <summary>
                        /// Gateway pair: current and target TypeIpAddressT children. The subnet,
                        /// address and mode containers below have the same layout, and only the
                        /// mode container differs in child type.
                        /// </summary>
                        public IpV4GatewayT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Marks the container itself; the two address children get no
                            // DefaultSaveData or SaveMode setting of their own here.
                            DefaultSaveData = true;
                            TypeIpAddressT variable;
                            // Unlike the plain variables elsewhere, TypeIpAddressT takes the
                            // varFactory as well as its name, so the factory given to this
                            // constructor is passed on to both children.
                            currentState = variable = new TypeIpAddressT(
                                    "CurrentState", varFactory);
                            // Added under "CurrentState"; the same key is reused in each of the
                            // four pair containers, which works because each lookup only searches
                            // its own container's Members.
                            this.Add(variable);
                            targetState = variable = new TypeIpAddressT(
                                    "TargetState", varFactory);
                            this.Add(variable);
                            // Set only after both address children have been added.
                            Fixed = true;
                        }
                        /// <summary>
                        /// Public copy; the typed fields are taken from Members once the base copy
                        /// returns.
                        /// </summary>
                        public IpV4GatewayT(EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4GatewayT source)
                            : base(source)
                        {
                            // Without this call, CurrentState and TargetState on the copy would
                            // return null.
                            SetFields();
                        }
                        /// <summary>
                        /// Protected copy carrying the init and expression flags to the base; it
                        /// ends with the same rebinding.
                        /// </summary>
                        protected IpV4GatewayT(EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4GatewayT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Casts both children to TypeIpAddressT, the type created in the named
                        /// constructor; a mismatch would throw here.
                        /// </summary>
                        private void SetFields()
                        {
                            currentState = (TypeIpAddressT)Members["CurrentState"];
                            targetState = (TypeIpAddressT)Members["TargetState"];
                        }
                        /// <summary>
                        /// Cached references to the two address children, read by the interface
                        /// properties below.
                        /// </summary>
                        private TypeIpAddressT currentState;
                        private TypeIpAddressT targetState;
                        /// <summary>
                        /// Read-only through IIpV4GatewayT; there are no setters, so the child
                        /// objects can only be replaced by the constructors or SetFields.
                        /// </summary>
                        TypeIpAddressT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4GatewayT.CurrentState { get { return currentState; } }
                        TypeIpAddressT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4GatewayT.TargetState { get { return targetState; } }
                        /// <summary>
                        /// Gives interface holders the concrete gateway container.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4GatewayT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4GatewayT.GetVar()
                        {
                            return this;
                        }
                    #endregion // ===== class IpV4GatewayT ============================

                    }

					#region - class IIpV4SubnetT ---------------------------
                    //--------------------------------------------
                    // === IpV4SubnetT ==========================================================
                    public class IpV4SubnetT: GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4SubnetT 
                    {
                        /// <summary>
                        /// Subnet pair with the same structure as the gateway container: current
                        /// and target addresses as TypeIpAddressT children built through the shared
                        /// factory.
                        /// </summary>
                        public IpV4SubnetT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Only the container is marked; the two children keep their own
                            // defaults.
                            DefaultSaveData = true;
                            TypeIpAddressT variable;
                            currentState = variable = new TypeIpAddressT(
                                    "CurrentState", varFactory);
                            this.Add(variable);
                            // Second child, registered under "TargetState", the key SetFields
                            // looks up for the target field.
                            targetState = variable = new TypeIpAddressT(
                                    "TargetState", varFactory);
                            this.Add(variable);
                            Fixed = true;
                        }
                        /// <summary>
                        /// Public copy; the typed fields are rebound from Members afterwards.
                        /// </summary>
                        public IpV4SubnetT(EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4SubnetT source)
                            : base(source)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Protected copy variant passing beginInit and excludeExpressions to the
                        /// base.
                        /// </summary>
                        protected IpV4SubnetT(EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4SubnetT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// The keys and the TypeIpAddressT casts mirror the named constructor;
                        /// changing one side alone makes copies fail.
                        /// </summary>
                        private void SetFields()
                        {
                            currentState = (TypeIpAddressT)Members["CurrentState"];
                            targetState = (TypeIpAddressT)Members["TargetState"];
                        }
                        private TypeIpAddressT currentState;
                        private TypeIpAddressT targetState;
                        /// <summary>
                        /// Exposes the cached subnet children through IIpV4SubnetT only.
                        /// </summary>
                        TypeIpAddressT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4SubnetT.CurrentState { get { return currentState; } }
                        TypeIpAddressT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4SubnetT.TargetState { get { return targetState; } }
                        /// <summary>
                        /// Returns the concrete subnet container for interface holders.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4SubnetT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4SubnetT.GetVar()
                        {
                            return this;
                        }
                    #endregion // ===== class IpV4SubnetT ===========================

                    }

					#region - class IIpModeT ------------------------------
                    //--------------------------------------------
                    // === IpModeT ==========================================================
                    public class IpModeT: GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpModeT 
                    {
                        /// <summary>
                        /// Mode pair: current and target NetworkIpModeT values. It is the only one
                        /// of the four IP containers whose children are not TypeIpAddressT.
                        /// </summary>
                        public IpModeT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            NetworkIpModeT variable;
                            // NetworkIpModeT is also built through the factory, like the address
                            // types in the sibling containers.
                            currentState = variable = new NetworkIpModeT(
                                    "CurrentState", varFactory);
                            this.Add(variable);
                            targetState = variable = new NetworkIpModeT(
                                    "TargetState", varFactory);
                            this.Add(variable);
                            // Set after both mode children have been added, as in the other pairs.
                            Fixed = true;
                        }
                        /// <summary>
                        /// Public copy; it rebinds the two mode fields afterwards.
                        /// </summary>
                        public IpModeT(EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpModeT source)
                            : base(source)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Protected copy with the init and expression flags passed straight to the
                        /// base.
                        /// </summary>
                        protected IpModeT(EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpModeT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Casts to NetworkIpModeT; changing the child type in the named
                        /// constructor without changing these casts would make every copy throw.
                        /// </summary>
                        private void SetFields()
                        {
                            currentState = (NetworkIpModeT)Members["CurrentState"];
                            targetState = (NetworkIpModeT)Members["TargetState"];
                        }
                        private NetworkIpModeT currentState;
                        private NetworkIpModeT targetState;
                        /// <summary>
                        /// Exposes the current and target mode through IIpModeT, typed as
                        /// NetworkIpModeT.
                        /// </summary>
                        NetworkIpModeT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpModeT.CurrentState { get { return currentState; } }
                        NetworkIpModeT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpModeT.TargetState { get { return targetState; } }
                        /// <summary>
                        /// Returns the concrete mode container for callers holding the interface.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpModeT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpModeT.GetVar()
                        {
                            return this;
                        }
                    #endregion // ===== class IpModeT =============================

                    }

					#region - class IIpV4AddressT --------------------------
                    //--------------------------------------------
                    // === IpV4AddressT ==========================================================
                    public class IpV4AddressT: GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4AddressT 
                    {
                        /// <summary>
                        /// Current and target IPv4 address pair, with the same layout as the
                        /// gateway and subnet containers.
                        /// </summary>
                        public IpV4AddressT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Marks the container; neither address child is configured further
                            // here.
                            DefaultSaveData = true;
                            TypeIpAddressT variable;
                            currentState = variable = new TypeIpAddressT(
                                    "CurrentState", varFactory);
                            this.Add(variable);
                            targetState = variable = new TypeIpAddressT(
                                    "TargetState", varFactory);
                            this.Add(variable);
                            Fixed = true;
                        }
                        /// <summary>
                        /// Public copy; the two address fields are rebound from Members afterwards.
                        /// </summary>
                        public IpV4AddressT(EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4AddressT source)
                            : base(source)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Protected copy variant passing both flags through to the base.
                        /// </summary>
                        protected IpV4AddressT(EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4AddressT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Looks up the same two keys as the other pairs, but only within this
                        /// container's Members.
                        /// </summary>
                        private void SetFields()
                        {
                            currentState = (TypeIpAddressT)Members["CurrentState"];
                            targetState = (TypeIpAddressT)Members["TargetState"];
                        }
                        /// <summary>
                        /// Cached children, read by the interface properties below.
                        /// </summary>
                        private TypeIpAddressT currentState;
                        private TypeIpAddressT targetState;
                        TypeIpAddressT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4AddressT.CurrentState { get { return currentState; } }
                        TypeIpAddressT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4AddressT.TargetState { get { return targetState; } }
                        /// <summary>
                        /// Returns the concrete address container for interface holders.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4AddressT EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4AddressT.GetVar()
                        {
                            return this;
                        }
                    #endregion // ===== class IpV4AddressT ===========================

                    #endregion ///// = Nested classes ====================================================

                    }
                    /// <summary>
                    /// Interfaces nested in IpConfigurationT that expose each pair read-only.
                    /// GetVar on each one returns the concrete class that implements it.
                    /// </summary>
                    public interface IIpModeT
                    {
                        NetworkIpModeT CurrentState { get; }
                        NetworkIpModeT TargetState { get; }
                        IpModeT GetVar();
                    }
                    /// <summary>
                    /// Same shape as IIpV4GatewayT and IIpV4SubnetT; the three differ only in the
                    /// concrete type that GetVar returns.
                    /// </summary>
                    public interface IIpV4AddressT
                    {
                        TypeIpAddressT CurrentState { get; }
                        TypeIpAddressT TargetState { get; }
                        IpV4AddressT GetVar();
                    }
                    public interface IIpV4GatewayT
                    {
                        TypeIpAddressT CurrentState { get; }
                        TypeIpAddressT TargetState { get; }
                        IpV4GatewayT GetVar();
                    }
                    public interface IIpV4SubnetT
                    {
                        TypeIpAddressT CurrentState { get; }
                        TypeIpAddressT TargetState { get; }
                        IpV4SubnetT GetVar();
                    }
                    /// <summary>
                    /// Creates the four pair containers and adds each one inside the Add call while
                    /// also assigning its field. The factory is handed down so that each pair can
                    /// build its address or mode children.
                    /// </summary>
                    public IpConfigurationT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // Marks the configuration container; each nested pair sets its own
                        // DefaultSaveData in its constructor.
                        DefaultSaveData = true;
                        this.Add(ipV4Address = new IpV4AddressT(
                                "IpV4Address", varFactory));
                        this.Add(ipMode = new IpModeT(
                                "IpMode", varFactory));
                        this.Add(ipV4Subnet = new IpV4SubnetT(
                                "IpV4Subnet", varFactory));
                        this.Add(ipV4Gateway = new IpV4GatewayT(
                                "IpV4Gateway", varFactory));
                        // Set only after all four pairs are registered.
                        Fixed = true;
                    }
                    /// <summary>
                    /// Public copy; only the four direct children are rebound here.
                    /// </summary>
                    public IpConfigurationT(EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Protected copy with both flags passed through to the base.
                    /// </summary>
                    protected IpConfigurationT(EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Looks up only the four direct children. The CurrentState and TargetState
                    /// fields inside each pair are set by that pair's own constructors.
                    /// </summary>
                    private void SetFields()
                    {
                        ipV4Address = (IpV4AddressT)Members["IpV4Address"];
                        ipMode = (IpModeT)Members["IpMode"];
                        ipV4Subnet = (IpV4SubnetT)Members["IpV4Subnet"];
                        ipV4Gateway = (IpV4GatewayT)Members["IpV4Gateway"];
                    }
                    /// <summary>
                    /// Typed references to the pairs; the properties below expose them as the
                    /// nested interfaces.
                    /// </summary>
                    private IpV4AddressT ipV4Address;
                    private IpModeT ipMode;
                    private IpV4SubnetT ipV4Subnet;
                    private IpV4GatewayT ipV4Gateway;
                    /// <summary>
                    /// Typed as the nested interfaces, not the concrete classes, so a caller calls
                    /// GetVar on a pair to reach the container itself.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4AddressT EXCMVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT.IpV4Address { get { return ipV4Address; } }
                    EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpModeT EXCMVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT.IpMode { get { return ipMode; } }
                    EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4SubnetT EXCMVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT.IpV4Subnet { get { return ipV4Subnet; } }
                    EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4GatewayT EXCMVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT.IpV4Gateway { get { return ipV4Gateway; } }
                    /// <summary>
                    /// Returns the concrete configuration container for callers holding
                    /// IIpConfigurationT.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.RuntimeT.IpConfigurationT EXCMVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT.GetVar()
                    {
                        return this;
                    }
                #endregion ///// = Nested classes ====================================================

                }

				#region - class IBrakeT -----------------------------------
                //--------------------------------------------
                // === BrakeT ==========================================================
                public class BrakeT: GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.IBrakeT 
                {
                    /// <summary>
                    /// Two brake flags: one mirrored from device status and one computed from
                    /// control state. Both get their values from expressions bound in DoInit, not
                    /// from the constructor.
                    /// </summary>
                    public BrakeT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // The shared local holds each BoolVar long enough to add it while its
                        // field keeps the reference.
                        BoolVar variable;
                        brakeActivated = variable = new BoolVar(
                                "BrakeActivated");
                        this.Add(variable);
                        brakeControlEnabled = variable = new BoolVar(
                                "BrakeControlEnabled");
                        this.Add(variable);
                        // Control-enabled is the only child here switched to SaveModes.None;
                        // BrakeActivated keeps just DefaultSaveData.
                        brakeControlEnabled.DefaultSaveData = true;
                        brakeControlEnabled.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;
                        brakeActivated.DefaultSaveData = true;
                        Fixed = true;
                    }
                    /// <summary>
                    /// Public copy; the two flag fields are rebound afterwards.
                    /// </summary>
                    public BrakeT(EXCMVarsT.CmmoBaseT.RuntimeT.BrakeT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Protected copy that passes excludeExpressions to the base; the expressions
                    /// themselves are added only in DoInit.
                    /// </summary>
                    protected BrakeT(EXCMVarsT.CmmoBaseT.RuntimeT.BrakeT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Expressions are attached after base.DoInit returns. Each one names other
                    /// variables by a brace-delimited tree path, so renaming a referenced variable
                    /// means updating these strings too.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        // Reads as: true only when TORNETORControl is true, EnableOperation is
                        // false and EnableOperationDesired is false. Example: with control on and
                        // enable operation off but desired on, the last term is false, so the flag
                        // is false.
                        brakeControlEnabled.AddExpression(
                                "{Drives.Device.Status.TORNETORControl} & " +
                                "!{Drives.Device.Status.EnableOperation} & " +
                                "!{Drives.Plugin.Configuration.EnableOperationDesired}",
                                calcFactory);
                        // Mirrors the device status flag with no further logic. Its path begins at
                        // CmmoBase, whereas the control expression reads from Drives.
                        brakeActivated.AddExpression(
                                "{CmmoBase.Device.Status.BrakeActivated}",
                                calcFactory);
                    }
                    /// <summary>
                    /// The BoolVar casts must match the types created in the named constructor, or
                    /// copies throw.
                    /// </summary>
                    private void SetFields()
                    {
                        brakeActivated = (BoolVar)Members["BrakeActivated"];
                        brakeControlEnabled = (BoolVar)Members["BrakeControlEnabled"];
                    }
                    /// <summary>
                    /// Cached flag references; DoInit relies on these being set before it adds
                    /// expressions.
                    /// </summary>
                    private BoolVar brakeActivated;
                    private BoolVar brakeControlEnabled;
                    /// <summary>
                    /// Exposes the brake flags read-only through IBrakeT.
                    /// </summary>
                    BoolVar EXCMVarsT.CmmoBaseT.RuntimeT.IBrakeT.BrakeActivated { get { return brakeActivated; } }
                    BoolVar EXCMVarsT.CmmoBaseT.RuntimeT.IBrakeT.BrakeControlEnabled { get { return brakeControlEnabled; } }
                    /// <summary>
                    /// Returns the concrete brake container for interface holders.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.RuntimeT.BrakeT EXCMVarsT.CmmoBaseT.RuntimeT.IBrakeT.GetVar()
                    {
                        return this;
                    }
                #endregion // ===== class BrakeT ===============================

                }

				#region - class ITestModeT ---------------------------
                //--------------------------------------------
                // === TestModeT ==========================================================
                public partial class TestModeT: GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.ITestModeT 
                {
                    /// <summary>
                    /// Builds the test-mode container: a user-control data block, a position index
                    /// and four boolean flags. Every child except the data block gets
                    /// DefaultSaveData, and all six are switched to SaveModes.None.
                    /// </summary>
                    public TestModeT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // The data block and the position index are added directly while their
                        // fields are assigned; the four flags then go through the shared local.
                        this.Add(testModeData = new TestModeUserControlDataT(
                                "TestModeData", varFactory));
                        this.Add(currentPositionIndex = new IntVar(
                                "CurrentPositionIndex"));
                        BoolVar variable;
                        testModeStarted = variable = new BoolVar(
                                "TestModeStarted");
                        this.Add(variable);
                        buttonAddEnabled = variable = new BoolVar(
                                "ButtonAddEnabled");
                        this.Add(variable);
                        buttonSequenceEnabled = variable = new BoolVar(
                                "ButtonSequenceEnabled");
                        this.Add(variable);
                        positionSetFinished = variable = new BoolVar(
                                "PositionSetFinished");
                        this.Add(variable);
                        // The data block gets SaveModes.None without DefaultSaveData, unlike the
                        // flags and index set below.
                        testModeData.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;
                        positionSetFinished.DefaultSaveData = true;
                        positionSetFinished.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;
                        buttonSequenceEnabled.DefaultSaveData = true;
                        buttonSequenceEnabled.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;
                        buttonAddEnabled.DefaultSaveData = true;
                        buttonAddEnabled.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;
                        testModeStarted.DefaultSaveData = true;
                        testModeStarted.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;
                        currentPositionIndex.DefaultSaveData = true;
                        currentPositionIndex.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.None;
                        // Set only after all six children are added and configured.
                        Fixed = true;
                    }
                    /// <summary>
                    /// Public copy; all six fields are rebound afterwards.
                    /// </summary>
                    public TestModeT(EXCMVarsT.CmmoBaseT.RuntimeT.TestModeT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Protected copy passing both flags to the base before the fields are rebound.
                    /// </summary>
                    protected TestModeT(EXCMVarsT.CmmoBaseT.RuntimeT.TestModeT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Computes only two flags; TestModeStarted, ButtonAddEnabled and
                    /// CurrentPositionIndex get no expression here.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        // True while the motion status reports no movement; as soon as Moving
                        // turns true, the flag drops to false.
                        positionSetFinished.AddExpression(
                                "!{CmmoBase.Plugin.Status.Motion.Moving}",
                                calcFactory);
                        // Needs control with enable operation and valid homing, plus either a stop
                        // or a started test mode. Example: control and homing true, Stop false and
                        // TestModeStarted false gives false; setting TestModeStarted to true makes
                        // it true. TestModeStarted is this container's own sibling, referenced
                        // here by its absolute path.
                        buttonSequenceEnabled.AddExpression(
                                "{Drives.Device.Status.TORNETORControlAndEnableOperation} " +
                                "& {CmmoBase.Device.Status.HomingValid} " +
                                "& ({Drives.Device.Status.Stop} | " +
                                "{CmmoBase.Runtime.TestMode.TestModeStarted})",
                                calcFactory);
                    }
                    /// <summary>
                    /// Rebinds all six fields by key; the data block is cast to the concrete
                    /// TestModeUserControlDataT.
                    /// </summary>
                    private void SetFields()
                    {
                        testModeData = (TestModeUserControlDataT)Members["TestModeData"];
                        currentPositionIndex = (IntVar)Members["CurrentPositionIndex"];
                        testModeStarted = (BoolVar)Members["TestModeStarted"];
                        buttonAddEnabled = (BoolVar)Members["ButtonAddEnabled"];
                        buttonSequenceEnabled = (BoolVar)Members["ButtonSequenceEnabled"];
                        positionSetFinished = (BoolVar)Members["PositionSetFinished"];
                    }
                    /// <summary>
                    /// The data block is stored as the concrete type but exposed through the
                    /// interface type below.
                    /// </summary>
                    private TestModeUserControlDataT testModeData;
                    private IntVar currentPositionIndex;
                    private BoolVar testModeStarted;
                    private BoolVar buttonAddEnabled;
                    private BoolVar buttonSequenceEnabled;
                    private BoolVar positionSetFinished;
                    /// <summary>
                    /// Returns the data block as DrivesVarsT.ITestModeUserControlDataT rather than
                    /// as its concrete class.
                    /// </summary>
                    DrivesVarsT.ITestModeUserControlDataT EXCMVarsT.CmmoBaseT.RuntimeT.ITestModeT.TestModeData { get { return testModeData; } }
                    /// <summary>
                    /// The position index is an IntVar, the only integer child in this container.
                    /// </summary>
                    IntVar EXCMVarsT.CmmoBaseT.RuntimeT.ITestModeT.CurrentPositionIndex { get { return currentPositionIndex; } }
                    BoolVar EXCMVarsT.CmmoBaseT.RuntimeT.ITestModeT.TestModeStarted { get { return testModeStarted; } }
                    BoolVar EXCMVarsT.CmmoBaseT.RuntimeT.ITestModeT.ButtonAddEnabled { get { return buttonAddEnabled; } }
                    BoolVar EXCMVarsT.CmmoBaseT.RuntimeT.ITestModeT.ButtonSequenceEnabled { get { return buttonSequenceEnabled; } }
                    BoolVar EXCMVarsT.CmmoBaseT.RuntimeT.ITestModeT.PositionSetFinished { get { return positionSetFinished; } }
                #endregion // ===== class TestModeT ==========================

                }

            #endregion
            #endregion ///// = Nested classes ====================================================

            }

        #endregion ///// = Nested classes ====================================================

        }

		#endregion \ class ICmmoBaseT \\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\
        // End of class CmmoBaseT -------------------------------------------
        
        
        #endregion ///// = Nested classes ====================================================

    }
}
