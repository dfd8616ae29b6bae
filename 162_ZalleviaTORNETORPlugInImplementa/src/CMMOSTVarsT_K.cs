/*
 * Defines part of a nested tree of typed configuration variables built from GenBaseComplexVar
 * containers. It covers application data (control profile, control interface, settings,
 * used-function flags), axis data (limits, options, homing, measurements) and the controller's
 * record-table interface. Each container's naming constructor creates its children under fixed
 * string names, registers them with Add, and sets Fixed last. Its copy constructors defer to the
 * base copy and then call SetFields, which reads the same names back from Members into typed
 * fields. Children are exposed only through explicit interface implementations, and each GetVar
 * turns an interface reference back into the concrete container.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Zallevia.Common;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Model;
    using Zallevia.TORNETOR.PlugInBase.Drives.FpapCommon;
    using Zallevia.TORNETOR.PlugInBase.Communication;
    using Zallevia.TORNETOR.PlugInBase.Background;
    using Zallevia.TORNETOR.PlugInBase.Drives.Online;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
    using Zallevia.TORNETOR.PlugInBase.Drives.Plot;
    using Zallevia.TORNETOR.PlugInBase.Drives.Mdi;
    using Zallevia.TORNETOR.PlugInBase.Drives.Resources;
    using Zallevia.TORNETOR.Interfaces.PlugInInterface;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
    using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.DriveConfigurationWizard;
    using Zallevia.TORNETOR.PlugInBase.Drives.EditrSetUnitTable;
    using Zallevia.TORNETOR.PlugInBase.Drives.MotorHomePosition;
    using Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.DataModelProcessing;

    #region CMMOSTVars
    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {
        #region Type CmmoBaseT
        public partial class CmmoBaseT : GenBaseComplexVar, CMMOSTVarsT.ICmmoBaseT
        {
            #region Type DataT
            public partial class DataT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.IDataT
            {
                #region Type ControllerT
                public partial class ControllerT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.IControllerT
                {
                    #region Type IRecordTableT
                    /// <summary>
                    /// Typed view of the controller's record table. Code that holds only the
                    /// interface reaches the list, the count, the defaults, the maximum-offset
                    /// limits and a temporary record through it, and uses GetVar when it needs the
                    /// concrete RecordTableT.
                    /// </summary>
                    public interface IRecordTableT
                    {
                        #region Members of IRecordTableT
                        RecordTableT.IListT List { get; }
                        IntVar Count { get; }
                        IDefaultRecordT Defaults { get; }
                        /// <summary>
                        /// Position and velocity offsets use dedicated limited types, while the
                        /// force offset is a plain DoubleVar. A caller reading all three must
                        /// therefore handle two different variable kinds.
                        /// </summary>
                        TypePositionMaximumOffsetLimitedT MaximumOffsetPosition { get; }
                        TypeVelocityMaximumOffsetLimitedT MaximumOffsetVelocity { get; }
                        DoubleVar MaximumOffsetForce { get; }
                        IRecordT Temp { get; }

                        /// <summary>
                        /// Gives back the record table as its concrete RecordTableT, for callers
                        /// that need more than this interface exposes.
                        /// </summary>
                        RecordTableT GetVar();
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region Type ApplicationDataT
                /// <summary>
                /// Container for application-level configuration with four complex children. Those
                /// children are reachable only through IApplicationDataT, because every property
                /// here is an explicit interface implementation.
                /// </summary>
                public class ApplicationDataT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.IApplicationDataT
                {
                    /// <summary>
                    /// Typed shortcuts to the four children held in base.Members. The naming
                    /// constructor fills them as each child is created, and the copy constructors
                    /// fill them through SetFields. They must refer to the same objects the
                    /// container has registered, or reads through the interface and the stored data
                    /// would diverge.
                    /// </summary>
                    private CMMOSTVarsT.ControlProfilesT controlProfile;
                    private CMMOSTVarsT.ControlInterfacesT controlInterface;
                    private CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.SettingsT settings;
                    private CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.UsedFunctionsT usedFunctions;

                    /// <summary>
                    /// Builds a fresh container: each child gets a fixed name and the shared
                    /// varFactory, is stored in its field and is registered with the base in one
                    /// expression. The names used here are the keys SetFields later looks up.
                    /// </summary>
                    public ApplicationDataT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // Marks the container itself for default saving. The children's own save
                        // flags are set separately, if at all, inside their own constructors.
                        base.DefaultSaveData = true;
                        // The assignment inside the Add argument makes the field and the
                        // registered child the same object, so no SetFields call is needed on this
                        // path.
                        base.Add(this.controlProfile = new CMMOSTVarsT.ControlProfilesT("ControlProfile", varFactory));
                        base.Add(this.controlInterface = new CMMOSTVarsT.ControlInterfacesT("ControlInterface", varFactory));
                        base.Add(this.settings = new SettingsT("Settings", varFactory));
                        base.Add(this.usedFunctions = new UsedFunctionsT("UsedFunctions", varFactory));
                        // Fixed is set only after all four Add calls, so the member list is
                        // complete at the moment the container is fixed.
                        base.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor. The base copy supplies the members, then SetFields binds
                    /// the typed fields to them. This path never runs the Add calls, so without
                    /// SetFields every field here would stay null.
                    /// </summary>
                    public ApplicationDataT(CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT source)
                        : base(source)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Variant of the copy constructor that passes beginInit and excludeExpressions
                    /// unchanged to the base copy. What the two flags do is decided entirely by the
                    /// base class; this class only rebinds its fields afterwards.
                    /// </summary>
                    protected ApplicationDataT(CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Looks up each child by the same string key used in the naming constructor
                    /// and casts it to its expected type. A renamed key must be changed in both
                    /// places. If a member of another type sits under a key, the direct cast throws
                    /// an InvalidCastException.
                    /// </summary>
                    private void SetFields()
                    {
                        this.controlProfile = (CMMOSTVarsT.ControlProfilesT)base.Members["ControlProfile"];
                        this.controlInterface = (CMMOSTVarsT.ControlInterfacesT)base.Members["ControlInterface"];
                        this.settings = (SettingsT)base.Members["Settings"];
                        this.usedFunctions = (UsedFunctionsT)base.Members["UsedFunctions"];
                    }

                    #region Member ControlProfile
                    /// <summary>
                    /// Explicit implementation, so the child is only visible through the interface,
                    /// for example ((IApplicationDataT)data).ControlProfile, and not on an
                    /// ApplicationDataT reference.
                    /// </summary>
                    CMMOSTVarsT.ControlProfilesT CMMOSTVarsT.CmmoBaseT.DataT.IApplicationDataT.ControlProfile
                    {
                        get
                        {
                            return this.controlProfile;
                        }
                    }
                    #endregion
                    #region Member ControlInterface
                    CMMOSTVarsT.ControlInterfacesT CMMOSTVarsT.CmmoBaseT.DataT.IApplicationDataT.ControlInterface
                    {
                        get
                        {
                            return this.controlInterface;
                        }
                    }
                    #endregion
                    #region Member Settings
                    /// <summary>
                    /// Returns the settings child typed as ISettingsT. A caller needing the
                    /// concrete SettingsT goes through ISettingsT.GetVar.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.ISettingsT CMMOSTVarsT.CmmoBaseT.DataT.IApplicationDataT.Settings
                    {
                        get
                        {
                            return this.settings;
                        }
                    }
                    #endregion
                    #region Member UsedFunctions
                    /// <summary>
                    /// Exposes the used-function flags through IUsedFunctionsT, in the same way as
                    /// Settings.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT CMMOSTVarsT.CmmoBaseT.DataT.IApplicationDataT.UsedFunctions
                    {
                        get
                        {
                            return this.usedFunctions;
                        }
                    }
                    #endregion
                    #region GetVar
                    /// <summary>
                    /// Return the actual complex variable.
                    /// </summary>
                    /// <returns></returns>
                    CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT CMMOSTVarsT.CmmoBaseT.DataT.IApplicationDataT.GetVar()
                    {
                        // Returns this very instance, not a copy, so changes made through the
                        // returned reference affect the container that answered the call.
                        return this;
                    }
                    #endregion

                    #region Type SettingsT
                    /// <summary>
                    /// Holds the application settings: a limited mass value and one boolean flag,
                    /// both registered under fixed names.
                    /// </summary>
                    public class SettingsT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.ISettingsT
                    {
                        /// <summary>
                        /// Typed shortcuts into base.Members, filled either at creation or by
                        /// SetFields after a copy.
                        /// </summary>
                        private TypeMassLimitedT load;
                        private BoolVar polarityInverse;

                        /// <summary>
                        /// Creates both children and registers them, then fixes the container. The
                        /// two children are built differently: Load receives the varFactory, while
                        /// PolarityInverse is a plain BoolVar created without it.
                        /// </summary>
                        public SettingsT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            base.DefaultSaveData = true;
                            base.Add(this.load = new TypeMassLimitedT("Load", varFactory));
                            base.Add(this.polarityInverse = new BoolVar("PolarityInverse"));
                            // Only the boolean child gets its own DefaultSaveData set here. Load
                            // keeps whatever flag its own type gives it.
                            this.polarityInverse.DefaultSaveData = true;
                            base.Fixed = true;
                        }

                        public SettingsT(CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.SettingsT source)
                            : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Passes both flags to the base copy unchanged and then rebinds the
                        /// fields, as the public copy constructor does.
                        /// </summary>
                        protected SettingsT(CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.SettingsT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Only forwards calcFactory to the base initialisation and adds no
                        /// settings-specific step.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// The keys "Load" and "PolarityInverse" must match the names given in the
                        /// naming constructor. A member of a different type under either key makes
                        /// the cast throw.
                        /// </summary>
                        private void SetFields()
                        {
                            this.load = (TypeMassLimitedT)base.Members["Load"];
                            this.polarityInverse = (BoolVar)base.Members["PolarityInverse"];
                        }

                        #region Member Load
                        /// <summary>
                        /// Explicit implementation; reachable only through ISettingsT.
                        /// </summary>
                        TypeMassLimitedT CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.ISettingsT.Load
                        {
                            get { return this.load; }
                        }
                        #endregion
                        #region Member PolarityInverse
                        BoolVar CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.ISettingsT.PolarityInverse
                        {
                            get { return this.polarityInverse; }
                        }
                        #endregion
                        #region GetVar
                        /// <summary>
                        /// Return the actual complex variable.
                        /// </summary>
                        /// <returns></returns>
                        CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.SettingsT CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.ISettingsT.GetVar()
                        {
                            // Returns this instance itself, so the result and the interface
                            // reference point to one object.
                            return this;
                        }
                        #endregion
                    }
                    #endregion

                    #region Type UsedFunctionsT
                    /// <summary>
                    /// Six boolean flags stored under fixed names, each marked for default saving.
                    /// They are read and written through IUsedFunctionsT.
                    /// </summary>
                    public class UsedFunctionsT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT
                    {
                        /// <summary>
                        /// One field per flag. Each must stay bound to the BoolVar registered under
                        /// its matching key.
                        /// </summary>
                        private BoolVar recordSequence;
                        private BoolVar asymmetricRampGenerator;
                        private BoolVar positionComparator;
                        private BoolVar velocityComparator;
                        private BoolVar timeComparator;
                        private BoolVar forceComparator;

                        /// <summary>
                        /// Registers all six flags first, then marks each for default saving, then
                        /// fixes the container. Adding a new flag takes an Add call, a
                        /// DefaultSaveData line, a SetFields line and an interface member, all
                        /// using the same name.
                        /// </summary>
                        public UsedFunctionsT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            base.DefaultSaveData = true;
                            base.Add(this.recordSequence = new BoolVar("RecordSequence"));
                            base.Add(this.asymmetricRampGenerator = new BoolVar("AsymmetricRampGenerator"));
                            base.Add(this.positionComparator = new BoolVar("PositionComparator"));
                            base.Add(this.velocityComparator = new BoolVar("VelocityComparator"));
                            base.Add(this.timeComparator = new BoolVar("TimeComparator"));
                            base.Add(this.forceComparator = new BoolVar("ForceComparator"));
                            // All six flags are marked, each exactly once, though not in the order
                            // they were added. Each assignment touches a separate child, so a flag
                            // left out of this list would simply keep its own default.
                            this.positionComparator.DefaultSaveData = true;
                            this.asymmetricRampGenerator.DefaultSaveData = true;
                            this.timeComparator.DefaultSaveData = true;
                            this.forceComparator.DefaultSaveData = true;
                            this.recordSequence.DefaultSaveData = true;
                            this.velocityComparator.DefaultSaveData = true;
                            base.Fixed = true;
                        }

                        public UsedFunctionsT(CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.UsedFunctionsT source)
                            : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Forwards beginInit and excludeExpressions to the base copy, then rebinds
                        /// the six fields.
                        /// </summary>
                        protected UsedFunctionsT(CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.UsedFunctionsT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Only calls the base initialisation with the same calcFactory and adds
                        /// nothing of its own.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Rebinds each flag by its key. The six keys here must be
                        /// character-for-character the names passed to the BoolVar constructors
                        /// above.
                        /// </summary>
                        private void SetFields()
                        {
                            this.recordSequence = (BoolVar)base.Members["RecordSequence"];
                            this.asymmetricRampGenerator = (BoolVar)base.Members["AsymmetricRampGenerator"];
                            this.positionComparator = (BoolVar)base.Members["PositionComparator"];
                            this.velocityComparator = (BoolVar)base.Members["VelocityComparator"];
                            this.timeComparator = (BoolVar)base.Members["TimeComparator"];
                            this.forceComparator = (BoolVar)base.Members["ForceComparator"];
                        }

                        #region Member RecordSequence
                        /// <summary>
                        /// Explicit implementation; the flag is visible only through
                        /// IUsedFunctionsT.
                        /// </summary>
                        BoolVar CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT.RecordSequence
                        {
                            get { return this.recordSequence; }
                        }
                        #endregion
                        #region Member AsymmetricRampGenerator
                        BoolVar CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT.AsymmetricRampGenerator
                        {
                            get { return this.asymmetricRampGenerator; }
                        }
                        #endregion
                        #region Member PositionComparator
                        BoolVar CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT.PositionComparator
                        {
                            get { return this.positionComparator; }
                        }
                        #endregion
                        #region Member VelocityComparator
                        BoolVar CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT.VelocityComparator
                        {
                            get { return this.velocityComparator; }
                        }
                        #endregion
                        #region Member TimeComparator
                        BoolVar CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT.TimeComparator
                        {
                            get { return this.timeComparator; }
                        }
                        #endregion
                        #region Member ForceComparator
                        BoolVar CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT.ForceComparator
                        {
                            get { return this.forceComparator; }
                        }
                        #endregion
                        #region GetVar
                        /// <summary>
                        /// Return the actual complex variable.
                        /// </summary>
                        /// <returns></returns>
                        CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.UsedFunctionsT CMMOSTVarsT.CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT.GetVar()
                        {
                            // Returns the same instance the interface refers to.
                            return this;
                        }
                        #endregion
                    }
                    #endregion

                    #region Type ISettingsT
                    /// <summary>
                    /// Interface through which application data exposes its settings child. GetVar
                    /// recovers the concrete SettingsT.
                    /// </summary>
                    public interface ISettingsT
                    {
                        #region Members of ISettingsT
                        TypeMassLimitedT Load { get; }
                        BoolVar PolarityInverse { get; }

                        /// <summary>
                        /// Gives back the concrete SettingsT behind this interface.
                        /// </summary>
                        SettingsT GetVar();
                        #endregion
                    }
                    #endregion
                    #region Type IUsedFunctionsT
                    /// <summary>
                    /// Interface for the six used-function flags. Each property returns the BoolVar
                    /// itself, so callers read and change the stored variable directly rather than
                    /// a copied bool.
                    /// </summary>
                    public interface IUsedFunctionsT
                    {
                        #region Members of IUsedFunctionsT
                        BoolVar RecordSequence { get; }
                        BoolVar AsymmetricRampGenerator { get; }
                        BoolVar PositionComparator { get; }
                        BoolVar VelocityComparator { get; }
                        BoolVar TimeComparator { get; }
                        BoolVar ForceComparator { get; }

                        /// <summary>
                        /// Gives back the concrete UsedFunctionsT behind this interface.
                        /// </summary>
                        UsedFunctionsT GetVar();
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region Type AxisT
                public partial class AxisT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.IAxisT
                {
                    /// <summary>
                    /// Typed shortcuts to the four axis children, bound at creation or by SetFields
                    /// after a copy.
                    /// </summary>
                    private CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT axisLimits;
                    private CMMOSTVarsT.CmmoBaseT.DataT.AxisT.OptionsT options;
                    private CMMOSTVarsT.CmmoBaseT.DataT.AxisT.HomingT homing;
                    private CMMOSTVarsT.CmmoBaseT.DataT.AxisT.MeasurementsT measurements;

                    /// <summary>
                    /// Builds the axis container: four complex children, each given the shared
                    /// varFactory and a fixed name, registered in order, with Fixed set after the
                    /// last one.
                    /// </summary>
                    public AxisT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        base.DefaultSaveData = true;
                        base.Add(this.axisLimits = new AxisLimitsT("AxisLimits", varFactory));
                        base.Add(this.options = new OptionsT("Options", varFactory));
                        base.Add(this.homing = new HomingT("Homing", varFactory));
                        base.Add(this.measurements = new MeasurementsT("Measurements", varFactory));
                        base.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor. The fields are bound only by SetFields, because the Add
                    /// calls do not run on this path.
                    /// </summary>
                    public AxisT(CMMOSTVarsT.CmmoBaseT.DataT.AxisT source)
                        : base(source)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Forwards beginInit and excludeExpressions to the base copy unchanged, then
                    /// rebinds the four fields.
                    /// </summary>
                    protected AxisT(CMMOSTVarsT.CmmoBaseT.DataT.AxisT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Keys must equal the names used in the naming constructor. A member of
                    /// another type under a key makes the cast throw.
                    /// </summary>
                    private void SetFields()
                    {
                        this.axisLimits = (AxisLimitsT)base.Members["AxisLimits"];
                        this.options = (OptionsT)base.Members["Options"];
                        this.homing = (HomingT)base.Members["Homing"];
                        this.measurements = (MeasurementsT)base.Members["Measurements"];
                    }

                    #region IAxisT
                    #region Member AxisLimits
                    /// <summary>
                    /// Returns the limits child typed as IAxisLimitsT. Its GetVar yields the
                    /// concrete AxisLimitsT.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IAxisLimitsT CMMOSTVarsT.CmmoBaseT.DataT.IAxisT.AxisLimits
                    {
                        get
                        {
                            return this.axisLimits;
                        }
                    }
                    #endregion
                    #region Member Options
                    CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IOptionsT CMMOSTVarsT.CmmoBaseT.DataT.IAxisT.Options
                    {
                        get
                        {
                            return this.options;
                        }
                    }
                    #endregion
                    #region Member Homing
                    CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IHomingT CMMOSTVarsT.CmmoBaseT.DataT.IAxisT.Homing
                    {
                        get
                        {
                            return this.homing;
                        }
                    }
                    #endregion
                    #region Member Measurements
                    /// <summary>
                    /// Explicit implementation; the measurements child is reachable only through
                    /// IAxisT.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT CMMOSTVarsT.CmmoBaseT.DataT.IAxisT.Measurements
                    {
                        get
                        {
                            return this.measurements;
                        }
                    }
                    #endregion
                    #region GetVar
                    /// <summary>
                    /// Return the actual complex variable.
                    /// </summary>
                    /// <returns></returns>
                    CMMOSTVarsT.CmmoBaseT.DataT.AxisT CMMOSTVarsT.CmmoBaseT.DataT.IAxisT.GetVar()
                    {
                        // Returns this instance, not a copy.
                        return this;
                    }
                    #endregion
                    #endregion

                    #region Type AxisLimitsT
                    /// <summary>
                    /// Axis limits: two complex children for the common restrictions and the stop
                    /// delays, plus a boolean flag held directly.
                    /// </summary>
                    public class AxisLimitsT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IAxisLimitsT
                    {
                        /// <summary>
                        /// Typed shortcuts into base.Members. They must point at the children
                        /// registered under "CommonRestrictions", "StopDelays" and
                        /// "AxisValuesEditable".
                        /// </summary>
                        private CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.CommonRestrictionsT commonRestrictions;
                        private CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.StopDelaysT stopDelays;
                        private BoolVar axisValuesEditable;

                        /// <summary>
                        /// Adds the two complex children and the boolean child, sets the boolean's
                        /// own save settings, then fixes the container.
                        /// </summary>
                        public AxisLimitsT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            base.DefaultSaveData = true;
                            base.Add(this.commonRestrictions = new CommonRestrictionsT("CommonRestrictions", varFactory));
                            base.Add(this.stopDelays = new StopDelaysT("StopDelays", varFactory));
                            base.Add(this.axisValuesEditable = new BoolVar("AxisValuesEditable"));
                            // Only the boolean child gets explicit DefaultSaveData and SaveMode
                            // values here. The two complex children keep what their own
                            // constructors set.
                            this.axisValuesEditable.DefaultSaveData = true;
                            // Assigns the enum's default value, its zero member, explicitly rather
                            // than relying on whatever the BoolVar constructor left in SaveMode.
                            this.axisValuesEditable.SaveMode = default(Variable.SaveModes);
                            base.Fixed = true;
                        }

                        public AxisLimitsT(CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT source)
                            : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Passes both flags to the base copy unchanged and then rebinds the three
                        /// fields.
                        /// </summary>
                        protected AxisLimitsT(CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Forwards calcFactory to the base initialisation with no further steps.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// The three keys must match the names used in the naming constructor. The
                        /// direct casts throw if a member of another type is stored under a key.
                        /// </summary>
                        private void SetFields()
                        {
                            this.commonRestrictions = (CommonRestrictionsT)base.Members["CommonRestrictions"];
                            this.stopDelays = (StopDelaysT)base.Members["StopDelays"];
                            this.axisValuesEditable = (BoolVar)base.Members["AxisValuesEditable"];
                        }

                        #region IAxisLimitsT
                        #region Member CommonRestrictions
                        CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.ICommonRestrictionsT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IAxisLimitsT.CommonRestrictions
                        {
                            get
                            {
                                return this.commonRestrictions;
                            }
                        }
                        #endregion
                        #region Member StopDelays
                        CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.IStopDelaysT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IAxisLimitsT.StopDelays
                        {
                            get
                            {
                                return this.stopDelays;
                            }
                        }
                        #endregion
                        #region Member AxisValuesEditable
                        /// <summary>
                        /// Returns the BoolVar itself, so a caller can change the stored flag
                        /// through this property.
                        /// </summary>
                        BoolVar CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IAxisLimitsT.AxisValuesEditable
                        {
                            get
                            {
                                return this.axisValuesEditable;
                            }
                        }
                        #endregion
                        #region GetVar
                        /// <summary>
                        /// Return the actual complex variable.
                        /// </summary>
                        /// <returns></returns>
                        CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IAxisLimitsT.GetVar()
                        {
                            // Returns the same instance the interface refers to.
                            return this;
                        }
                        #endregion
                        #endregion

                        #region Type StopDelaysT
                        /// <summary>
                        /// Stop-delay settings with a single child, the quick-stop acceleration.
                        /// </summary>
                        public class StopDelaysT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.IStopDelaysT
                        {
                            private TypeAccelerationUserLimitedT quickStop;

                            /// <summary>
                            /// Registers the one child under "QuickStop" and then fixes the
                            /// container.
                            /// </summary>
                            public StopDelaysT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                base.DefaultSaveData = true;
                                // Uses the user-limited acceleration type, unlike the acceleration
                                // in CommonRestrictionsT. Changing the type means updating this
                                // line, the SetFields cast and IStopDelaysT together.
                                base.Add(this.quickStop = new TypeAccelerationUserLimitedT("QuickStop", varFactory));
                                base.Fixed = true;
                            }

                            public StopDelaysT(CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.StopDelaysT source)
                                : base(source)
                            {
                                this.SetFields();
                            }

                            /// <summary>
                            /// Passes both flags to the base copy unchanged, then rebinds the
                            /// single field.
                            /// </summary>
                            protected StopDelaysT(CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.StopDelaysT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                this.SetFields();
                            }

                            /// <summary>
                            /// The key must stay "QuickStop" to match the naming constructor.
                            /// </summary>
                            private void SetFields()
                            {
                                this.quickStop = (TypeAccelerationUserLimitedT)base.Members["QuickStop"];
                            }

                            #region IStopDelaysT
                            #region Member QuickStop
                            TypeAccelerationUserLimitedT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.IStopDelaysT.QuickStop
                            {
                                get { return this.quickStop; }
                            }
                            #endregion
                            #region GetVar
                            /// <summary>
                            /// Return the actual complex variable.
                            /// </summary>
                            /// <returns></returns>
                            CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.StopDelaysT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.IStopDelaysT.GetVar()
                            {
                                // Returns this instance, not a copy.
                                return this;
                            }
                            #endregion
                            #endregion
                        }
                        #endregion

                        #region Type CommonRestrictionsT
                        /// <summary>
                        /// Common velocity and acceleration restrictions for the axis, each stored
                        /// as a technically limited variable.
                        /// </summary>
                        public class CommonRestrictionsT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.ICommonRestrictionsT
                        {
                            /// <summary>
                            /// Typed shortcuts, bound at creation or by SetFields after a copy.
                            /// </summary>
                            private TypeVelocityTechnicalLimitedT velocity;
                            private TypeAccelerationTechnicalLimitedT acceleration;

                            /// <summary>
                            /// Registers velocity first and then acceleration, and fixes the
                            /// container after both.
                            /// </summary>
                            public CommonRestrictionsT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                base.DefaultSaveData = true;
                                base.Add(this.velocity = new TypeVelocityTechnicalLimitedT("Velocity", varFactory));
                                base.Add(this.acceleration = new TypeAccelerationTechnicalLimitedT("Acceleration", varFactory));
                                base.Fixed = true;
                            }

                            public CommonRestrictionsT(CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.CommonRestrictionsT source)
                                : base(source)
                            {
                                this.SetFields();
                            }

                            /// <summary>
                            /// Forwards beginInit and excludeExpressions to the base copy, then
                            /// rebinds both fields.
                            /// </summary>
                            protected CommonRestrictionsT(CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.CommonRestrictionsT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                this.SetFields();
                            }

                            /// <summary>
                            /// Keys "Velocity" and "Acceleration" must match the constructor names,
                            /// and the casts must match the types created there.
                            /// </summary>
                            private void SetFields()
                            {
                                this.velocity = (TypeVelocityTechnicalLimitedT)base.Members["Velocity"];
                                this.acceleration = (TypeAccelerationTechnicalLimitedT)base.Members["Acceleration"];
                            }

                            #region ICommonRestrictionsT
                            #region Member Velocity
                            /// <summary>
                            /// Explicit implementation; visible only through ICommonRestrictionsT.
                            /// </summary>
                            TypeVelocityTechnicalLimitedT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.ICommonRestrictionsT.Velocity
                            {
                                get { return this.velocity; }
                            }
                            #endregion
                            #region Member Acceleration
                            TypeAccelerationTechnicalLimitedT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.ICommonRestrictionsT.Acceleration
                            {
                                get { return this.acceleration; }
                            }
                            #endregion
                            #region GetVar
                            /// <summary>
                            /// Return the actual complex variable.
                            /// </summary>
                            /// <returns></returns>
                            CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.CommonRestrictionsT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.AxisLimitsT.ICommonRestrictionsT.GetVar()
                            {
                                // Returns this instance itself.
                                return this;
                            }
                            #endregion
                            #endregion
                        }
                        #endregion

                        #region Type ICommonRestrictionsT
                        /// <summary>
                        /// Interface for the common restrictions. The property types must match the
                        /// field types in CommonRestrictionsT, since the implementation returns the
                        /// fields directly.
                        /// </summary>
                        public interface ICommonRestrictionsT
                        {
                            #region Members of ICommonRestrictionsT
                            TypeVelocityTechnicalLimitedT Velocity { get; }
                            TypeAccelerationTechnicalLimitedT Acceleration { get; }

                            /// <summary>
                            /// Gives back the concrete CommonRestrictionsT behind this interface.
                            /// </summary>
                            CommonRestrictionsT GetVar();
                            #endregion
                        }
                        #endregion
                        #region Type IStopDelaysT
                        /// <summary>
                        /// Interface for the stop delays, exposing the quick-stop acceleration and
                        /// the way back to the concrete StopDelaysT.
                        /// </summary>
                        public interface IStopDelaysT
                        {
                            #region Members of IStopDelaysT
                            TypeAccelerationUserLimitedT QuickStop { get; }

                            StopDelaysT GetVar();
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region Type MeasurementsT
                    public partial class MeasurementsT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT
                    {
                        /// <summary>
                        /// Typed shortcuts to the five measurement children: a zero point, two
                        /// software limits and two feed constants.
                        /// </summary>
                        private TypePositionTechnicalLimitedT projectZeroPoint;
                        private TypePositionSoftwareLimitNegativeLimitedT softwareLimitNegative;
                        private TypePositionSoftwareLimitPositiveLimitedT softwareLimitPositive;
                        private TypeFeedConstantLimitedT feedConstant;
                        private TypeFeedConstantMeasuredLimitedT feedConstantMeasured;

                        /// <summary>
                        /// Registers the five children in order, each with the shared varFactory,
                        /// and fixes the container after the last Add.
                        /// </summary>
                        public MeasurementsT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            base.DefaultSaveData = true;
                            base.Add(this.projectZeroPoint = new TypePositionTechnicalLimitedT("ProjectZeroPoint", varFactory));
                            // The negative and positive software limits have separate types, so
                            // each side carries its own limited type instead of sharing one.
                            base.Add(this.softwareLimitNegative = new TypePositionSoftwareLimitNegativeLimitedT("SoftwareLimitNegative", varFactory));
                            base.Add(this.softwareLimitPositive = new TypePositionSoftwareLimitPositiveLimitedT("SoftwareLimitPositive", varFactory));
                            // Two separate children hold the feed constant: FeedConstant and
                            // FeedConstantMeasured. Each has its own type and its own key.
                            base.Add(this.feedConstant = new TypeFeedConstantLimitedT("FeedConstant", varFactory));
                            base.Add(this.feedConstantMeasured = new TypeFeedConstantMeasuredLimitedT("FeedConstantMeasured", varFactory));
                            base.Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor. The five fields are bound only through SetFields after
                        /// the base copy.
                        /// </summary>
                        public MeasurementsT(CMMOSTVarsT.CmmoBaseT.DataT.AxisT.MeasurementsT source)
                            : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Passes both flags to the base copy unchanged and then rebinds the
                        /// fields.
                        /// </summary>
                        protected MeasurementsT(CMMOSTVarsT.CmmoBaseT.DataT.AxisT.MeasurementsT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Each key here must equal the name used in the naming constructor.
                        /// Otherwise the field ends up bound to the wrong member or the cast
                        /// throws.
                        /// </summary>
                        private void SetFields()
                        {
                            this.projectZeroPoint = (TypePositionTechnicalLimitedT)base.Members["ProjectZeroPoint"];
                            this.softwareLimitNegative = (TypePositionSoftwareLimitNegativeLimitedT)base.Members["SoftwareLimitNegative"];
                            this.softwareLimitPositive = (TypePositionSoftwareLimitPositiveLimitedT)base.Members["SoftwareLimitPositive"];
                            this.feedConstant = (TypeFeedConstantLimitedT)base.Members["FeedConstant"];
                            this.feedConstantMeasured = (TypeFeedConstantMeasuredLimitedT)base.Members["FeedConstantMeasured"];
                        }

                        #region IMeasurementsT
                        #region Member ProjectZeroPoint
                        /// <summary>
                        /// Explicit implementation; the zero point is reachable only through
                        /// IMeasurementsT.
                        /// </summary>
                        TypePositionTechnicalLimitedT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.ProjectZeroPoint
                        {
                            get { return this.projectZeroPoint; }
                        }
                        #endregion
                        #region Member SoftwareLimitNegative
                        TypePositionSoftwareLimitNegativeLimitedT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.SoftwareLimitNegative
                        {
                            get { return this.softwareLimitNegative; }
                        }
                        #endregion
                        #region Member SoftwareLimitPositive
                        TypePositionSoftwareLimitPositiveLimitedT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.SoftwareLimitPositive
                        {
                            get { return this.softwareLimitPositive; }
                        }
                        #endregion
                        #region Member FeedConstant
                        TypeFeedConstantLimitedT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.FeedConstant
                        {
                            get { return this.feedConstant; }
                        }
                        #endregion
                        #region Member FeedConstantMeasured
                        /// <summary>
                        /// Returns the measured feed constant child, which is separate from the
                        /// FeedConstant child returned just above.
                        /// </summary>
                        TypeFeedConstantMeasuredLimitedT CMMOSTVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.FeedConstantMeasured
                        {
                            get { return this.feedConstantMeasured; }
                        }
                        #endregion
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
    #endregion
}
