using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    /// <summary>
    /// Class with plug-in variables.
    /// Every parameter of the plug-in is member of this class.
    /// This is a complex variable of type GenBaseComplexVar.
    /// </summary>
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
    {
        #region Type Declarations
        /// <summary>
        /// Type of the concrete parameter structure on controller table "TAB_CONF"
        /// </summary>
        public partial class TypeConfigurationT : GenBaseComplexVar, ITypeConfigurationT
        {

            /// <summary>
            /// Type of type 'TypeConfigurationT'
            /// </summary>
            public partial class MotorT : GenBaseComplexVar, IMotorT
            {
                /// <summary>
                /// Type of type 'MotorT'
                /// </summary>
                public partial class GearT : GenBaseComplexVar, IGearT
                {
                    #region IGearT Members

                    GearT IGearT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }

                #region Interfaces & related Type-Declarations
                /// <summary>
                /// Interface of type GearT
                /// </summary>
                public interface IGearT
                {
                    /// <summary>
                    /// Member 'Id' of type 'IntVar'
                    /// </summary>
                    IntVar Id { get; }
                    /// <summary>
                    /// Member 'Name' of type 'StringVar'
                    /// </summary>
                    StringVar Name { get; }

                    /// <summary>
                    /// Member 'Factor' of type 'TypeFractionT'
                    /// </summary>
                    ITypeFractionT Factor { get; }

                    /// <summary>
                    /// Variable referencing itself
                    /// </summary>
                    GearT GetVar();
                }
                #endregion
            }

            /// <summary>
            /// Type of type 'TypeConfigurationT'
            /// </summary>
            public class MountingKitConnectionShaftT : GenBaseComplexVar, IMountingKitConnectionShaftT
            {

                #region Construction
                /// <summary>
                /// Creates an instance of type 'MountingKitConnectionShaftT'
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">factory for creating variables</param>
                public MountingKitConnectionShaftT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // The whole shaft group is flagged for saving, and the Id member below is
                    // flagged separately, so both flags are needed for the Id to reach the save
                    // string.
                    DefaultSaveData = true;

                    // add member 'Id' of type 'IntVar' 
                    Add(id=new IntVar("Id"));
                    id.DefaultSaveData = true;

                    // after initialising set-up, make unvisible for Trace Result Structure Chooser
                    Fixed = true;
                }

                /// <summary>
                /// Creates an instance of type 'MountingKitConnectionShaftT' as a copy of 'source'.
                /// </summary>
                /// <param name="source">Instance to copy from.</param>
                public MountingKitConnectionShaftT(MountingKitConnectionShaftT source) : base(source)
                {
                    // base(source) rebuilds the members in Members but leaves the typed fields
                    // unset, so SetFields must run here or the interface getters return null.
                    SetFields();
                }

                /// <summary>
                /// Creates an instance of type 'MountingKitConnectionShaftT' as a copy of 'source'.
                /// </summary>
                /// <param name="source">Instance to copy from.</param>
                /// <param name="beginInit">Enable/disable BeginInit mechanisms</param>
                /// <param name="excludeExpressions">Exclude expressions in creation of member variables.</param>
                protected MountingKitConnectionShaftT(MountingKitConnectionShaftT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Same as the public copy constructor: the typed fields are re-read from
                    // Members after the base class copies them.
                    SetFields();
                }
                #endregion
                #region GenbaseComplexVar Members

                /// <summary>
                /// Additional initialization, that is performed after all member variables are created and initialized.
                /// </summary>
                /// <param name="calcFactory">Factory to create calculators</param>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // No expressions are added for this group; the override only forwards to the
                    // base initialization.
                    base.DoInit(calcFactory);
                }

                #endregion

                /// <summary>
                /// Each key must equal the name passed to the member's constructor ("Id"), or the
                /// lookup or the cast fails when a copy is made.
                /// </summary>
                private void SetFields()
                {
                    // set member 'id' of type 'IntVar' 
                    id = (IntVar)Members["Id"];
                }

                #region private Members
                ///<summary>Variable 'Id' of type 'IntVar'</summary>
                private IntVar id;
                #endregion
                #region IMountingKitConnectionShaftT Members

                /// <summary>
                /// An explicit interface implementation, so the member is reachable only through
                /// IMountingKitConnectionShaftT.
                /// </summary>
                IntVar IMountingKitConnectionShaftT.Id
                {
                    get { return id; }
                }

                /// <summary>
                /// Hands the concrete instance back to callers that only hold the interface.
                /// </summary>
                MountingKitConnectionShaftT IMountingKitConnectionShaftT.GetVar()
                {
                    return this;
                }

                #endregion
            }

            /// <summary>
            /// Type of type 'TypeConfigurationT'
            /// </summary>
            public class AxisT : GenBaseComplexVar, IAxisT
            {
                
                #region Construction
                /// <summary>
                /// Creates an instance of type 'AxisT'
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">factory for creating variables</param>
                public AxisT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Only the simple members flagged below are marked for saving here; the nested
                    // complex members set their own flag in their constructors.
                    DefaultSaveData = true;

                    // add member 'IsConfigured' of type 'BoolVar' 
                    Add(isConfigured = new BoolVar("IsConfigured"));

                    // add member 'Id' of type 'IntVar' 
                    Add(id = new IntVar("Id"));

                    // add member 'Description' of type 'StringVar' 
                    Add(description = new StringVar("Description"));

                    // add member 'IsLinear' of type 'BoolVar' 
                    Add(isLinear = new BoolVar("IsLinear"));

                    // add member 'IsUserDefined' of type 'BoolVar' 
                    Add(isUserDefined = new BoolVar("IsUserDefined"));

                    // add member 'IsSimulationSupported' of type 'BoolVar' 
                    Add(isSimulationSupported = new BoolVar("IsSimulationSupported"));

                    // add member 'WorkingStroke' of type 'TypeWorkingStrokeT' 
                    Add(workingStroke = new TypeWorkingStrokeT("WorkingStroke", varFactory));

                    // add member 'IsUnlimited' of type 'BoolVar' 
                    Add(isUnlimited = new BoolVar("IsUnlimited"));

                    // add member 'IsLimited' of type 'BoolVar' 
                    Add(isLimited = new BoolVar("IsLimited"));

                    // add member 'ExternalGear' of type 'ExternalGearT' 
                    Add(externalGear = new ExternalGearT("ExternalGear", varFactory));

                    // add member 'ParallelMount' of type 'BoolVar' 
                    Add(parallelMount = new BoolVar("ParallelMount"));

                    // add member 'FeedConstant' of type 'TypeFeedConstantT' 
                    Add(feedConstant = new TypeFeedConstantT("FeedConstant", varFactory));

                    // add member 'Setup' of type 'TypeAxisSetupT' 
                    Add(setup = new TypeAxisSetupT("Setup", varFactory));

                    // add member 'ConnectionShaftLength' of type 'IntVar' 
                    Add(connectionShaftLength = new IntVar("ConnectionShaftLength"));

                    // add to saveString
                    isLinear.DefaultSaveData = true;
                    // Each flag is set after the matching Add, on the same instance the field
                    // holds, so the flag belongs to the registered member.
                    isUserDefined.DefaultSaveData = true;
                    isUnlimited.DefaultSaveData = true;
                    isSimulationSupported.DefaultSaveData = true;
                    id.DefaultSaveData = true;
                    // A new axis starts with Id -1 rather than the IntVar default, and because Id
                    // is flagged for saving, -1 is also what gets written for an axis whose Id is
                    // never changed.
                    id.SetValue("-1");
                    description.DefaultSaveData = true;
                    isLimited.DefaultSaveData = true;
                    isConfigured.DefaultSaveData = true;
                    parallelMount.DefaultSaveData = true;
                    // ConnectionShaftLength is saved with the axis even though it is a plain
                    // IntVar next to the complex setup members.
                    connectionShaftLength.DefaultSaveData = true;

                    // after initialising set-up, make unvisible for Trace Result Structure Chooser
                    Fixed = true;
                }

                /// <summary>
                /// Creates an instance of type 'AxisT' as a copy of 'source'.
                /// </summary>
                /// <param name="source">Instance to copy from.</param>
                public AxisT(AxisT source)
                    : base(source)
                {
                    // base(source) copies the members but not the typed fields, so SetFields
                    // reconnects all fourteen fields to the copied members.
                    SetFields();
                }

                /// <summary>
                /// Creates an instance of type 'AxisT' as a copy of 'source'.
                /// </summary>
                /// <param name="source">Instance to copy from.</param>
                /// <param name="beginInit">Enable/disable BeginInit mechanisms</param>
                /// <param name="excludeExpressions">Exclude expressions in creation of member variables.</param>
                protected AxisT(AxisT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Used by derived copies that can skip BeginInit or expressions; the fields
                    // are rebuilt the same way in either case.
                    SetFields();
                }

                #endregion
                #region GenbaseComplexVar Members

                /// <summary>
                /// Additional initialization, that is performed after all member variables are created and initialized.
                /// </summary>
                /// <param name="calcFactory">Factory to create calculators</param>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // The base initialization runs first so that all members exist before the
                    // expression below refers to them.
                    base.DoInit(calcFactory);
                    // Expression for isLimited to be inverted isUnlimited variable
                    // i.e. if isUnlimited = TRUE, then isLimited = FALSE, vice versa
                    ((SimpleVar)isLimited).AddExpression("!{IsUnlimited}", calcFactory);
                }

                #endregion

                /// <summary>
                /// The keys mirror the names used in the name-based constructor. Order does not
                /// matter here, but every registered member must have a line, or its field stays
                /// null after a copy.
                /// </summary>
                private void SetFields()
                {
                    // set member 'isConfigured' of type 'BoolVar' 
                    isConfigured = (BoolVar)Members["IsConfigured"];

                    // set member 'id' of type 'IntVar' 
                    id = (IntVar)Members["Id"];

                    // set member 'description' of type 'StringVar' 
                    description = (StringVar)Members["Description"];

                    // set member 'isLinear' of type 'BoolVar' 
                    isLinear = (BoolVar)Members["IsLinear"];

                    // set member 'isUserDefined' of type 'BoolVar' 
                    isUserDefined = (BoolVar)Members["IsUserDefined"];

                    // set member 'isSimulationSupported' of type 'BoolVar' 
                    isSimulationSupported = (BoolVar)Members["IsSimulationSupported"];

                    // set member 'workingStroke' of type 'TypeWorkingStrokeT' 
                    workingStroke = (TypeWorkingStrokeT)Members["WorkingStroke"];

                    // set member 'isUnlimited' of type 'BoolVar' 
                    isUnlimited = (BoolVar)Members["IsUnlimited"];

                    // set member 'isLimited' of type 'BoolVar' 
                    isLimited = (BoolVar)Members["IsLimited"];

                    // set member 'externalGear' of type 'ExternalGearT' 
                    externalGear = (ExternalGearT)Members["ExternalGear"];

                    // set member 'parallelMount' of type 'BoolVar' 
                    parallelMount = (BoolVar)Members["ParallelMount"];

                    // set member 'feedConstant' of type 'TypeFeedConstantT' 
                    feedConstant = (TypeFeedConstantT)Members["FeedConstant"];

                    // set member 'setup' of type 'TypeAxisSetupT' 
                    setup = (TypeAxisSetupT)Members["Setup"];

                    // set member 'connectionShaftLength' of type 'IntVar' 
                    connectionShaftLength = (IntVar)Members["ConnectionShaftLength"];
                }

                #region ExternalGearT
                /// <summary>
                /// Type of type 'AxisT'
                /// </summary>
                public class ExternalGearT : GenBaseComplexVar, IExternalGearT
                {

                    #region Construction
                    /// <summary>
                    /// Creates an instance of type 'ExternalGearT'
                    /// </summary>
                    /// <param name="name">Name of the variable</param>
                    /// <param name="varFactory">factory for creating variables</param>
                    public ExternalGearT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // The gear group and its Present flag are saved. Factor is added without a
                        // flag in this constructor.
                        DefaultSaveData = true;

                        // add member 'Present' of type 'BoolVar' 
                        Add(present = new BoolVar("Present"));

                        // add member 'Factor' of type 'TypeFractionT' 
                        Add(factor = new TypeFractionT("Factor", varFactory));

                        // add to saveString
                        present.DefaultSaveData = true;

                        // after initialising set-up, make unvisible for Trace Result Structure Chooser
                        Fixed = true;
                    }

                    /// <summary>
                    /// Creates an instance of type 'ExternalGearT' as a copy of 'source'.
                    /// </summary>
                    /// <param name="source">Instance to copy from.</param>
                    public ExternalGearT(ExternalGearT source)
                        : base(source)
                    {
                        // Restores the present and factor fields from the copied Members; without
                        // it the IExternalGearT getters return null on copies.
                        SetFields();
                    }

                    /// <summary>
                    /// Creates an instance of type 'ExternalGearT' as a copy of 'source'.
                    /// </summary>
                    /// <param name="source">Instance to copy from.</param>
                    /// <param name="beginInit">Enable/disable BeginInit mechanisms</param>
                    /// <param name="excludeExpressions">Exclude expressions in creation of member variables.</param>
                    protected ExternalGearT(ExternalGearT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same field restoration for the protected copy path.
                        SetFields();
                    }
                    #endregion
                    #region GenbaseComplexVar Members

                    /// <summary>
                    /// Additional initialization, that is performed after all member variables are created and initialized.
                    /// </summary>
                    /// <param name="calcFactory">Factory to create calculators</param>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        // No expressions are added for the external gear; the override only
                        // forwards to the base.
                        base.DoInit(calcFactory);
                    }

                    #endregion

                    /// <summary>
                    /// "Present" and "Factor" must match the names given to Add in the constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        // set member 'present' of type 'BoolVar' 
                        present = (BoolVar)Members["Present"];

                        // set member 'factor' of type 'TypeFractionT' 
                        factor = (TypeFractionT)Members["Factor"];
                    }

                    #region private Members
                    ///<summary>Variable 'Present' of type 'BoolVar'</summary>
                    private BoolVar present;
                    ///<summary>Variable 'Factor' of type 'TypeFractionT'</summary>
                    private TypeFractionT factor;
                    #endregion

                    #region IExternalGearT Members

                    /// <summary>
                    /// An explicit implementation, so Present is exposed only through
                    /// IExternalGearT.
                    /// </summary>
                    BoolVar IExternalGearT.Present
                    {
                        get { return present; }
                    }

                    /// <summary>
                    /// Exposes the fraction through its interface rather than the concrete
                    /// TypeFractionT.
                    /// </summary>
                    ITypeFractionT IExternalGearT.Factor
                    {
                        get { return factor; }
                    }

                    /// <summary>
                    /// Returns the concrete ExternalGearT for callers holding only the interface.
                    /// </summary>
                    ExternalGearT IExternalGearT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }
                #endregion

                #region Interfaces & related Type-Declarations
                /// <summary>
                /// Interface of type ExternalGearT
                /// </summary>
                public interface IExternalGearT
                {
                    /// <summary>
                    /// Member 'Present' of type 'BoolVar'
                    /// </summary>
                    BoolVar Present { get; }

                    /// <summary>
                    /// Member 'Factor' of type 'TypeFractionT'
                    /// </summary>
                    ITypeFractionT Factor { get; }

                    /// <summary>
                    /// Variable referencing itself
                    /// </summary>
                    ExternalGearT GetVar();
                }
                #endregion

                #region Private Members
                ///<summary>Variable 'IsConfigured' of type 'BoolVar'</summary>
                private BoolVar isConfigured;
                ///<summary>Variable 'Id' of type 'IntVar'</summary>
                private IntVar id;
                ///<summary>Variable 'Description' of type 'StringVar'</summary>
                private StringVar description;
                ///<summary>Variable 'IsLinear' of type 'BoolVar'</summary>
                private BoolVar isLinear;
                ///<summary>Variable 'IsUserDefined' of type 'BoolVar'</summary>
                private BoolVar isUserDefined;
                ///<summary>Variable 'IsSimulationSupported' of type 'BoolVar'</summary>
                private BoolVar isSimulationSupported;
                ///<summary>Variable 'WorkingStroke' of type 'TypeWorkingStrokeT'</summary>
                private TypeWorkingStrokeT workingStroke;
                ///<summary>Variable 'IsUnlimited' of type 'BoolVar'</summary>
                private BoolVar isUnlimited;
                ///<summary>Variable 'IsLimited' of type 'BoolVar'</summary>
                private BoolVar isLimited;
                ///<summary>Variable 'ExternalGear' of type 'ExternalGearT'</summary>
                private ExternalGearT externalGear;
                ///<summary>Variable 'ParallelMount' of type 'BoolVar'</summary>
                private BoolVar parallelMount;
                ///<summary>Variable 'FeedConstant' of type 'TypeFeedConstantT'</summary>
                private TypeFeedConstantT feedConstant;
                ///<summary>Variable 'Setup' of type 'TypeAxisSetupT'</summary>
                private TypeAxisSetupT setup;
                ///<summary>Variable 'ConnectionShaftLength' of type 'IntVar'</summary>
                private IntVar connectionShaftLength;
                #endregion

                #region IAxisT Members

                /// <summary>
                /// The IAxisT getters below return the live member variables, not copies, so
                /// writing through them changes this axis.
                /// </summary>
                BoolVar IAxisT.IsConfigured
                {
                    get { return isConfigured; }
                }

                IntVar IAxisT.Id
                {
                    get { return id; }
                }

                StringVar IAxisT.Description
                {
                    get { return description; }
                }

                BoolVar IAxisT.IsLinear
                {
                    get { return isLinear; }
                }

                BoolVar IAxisT.IsUserDefined
                {
                    get { return isUserDefined; }
                }

                BoolVar IAxisT.IsSimulationSupported
                {
                    get { return isSimulationSupported; }
                }

                TypeWorkingStrokeT IAxisT.WorkingStroke
                {
                    get { return workingStroke; }
                }

                BoolVar IAxisT.IsUnlimited
                {
                    get { return isUnlimited; }
                }

                BoolVar IAxisT.IsLimited
                {
                    get { return isLimited; }
                }

                /// <summary>
                /// Returned as the interface type, while WorkingStroke and Setup are returned as
                /// concrete types.
                /// </summary>
                IExternalGearT IAxisT.ExternalGear
                {
                    get { return externalGear; }
                }

                BoolVar IAxisT.ParallelMount
                {
                    get { return parallelMount; }
                }

                ITypeFeedConstantT IAxisT.FeedConstant
                {
                    get { return feedConstant; }
                }

                TypeAxisSetupT IAxisT.Setup
                {
                    get { return setup; }
                }

                IntVar IAxisT.ConnectionShaftLength
                {
                    get { return connectionShaftLength; }
                }

                /// <summary>
                /// Gives access to the concrete AxisT from an IAxisT reference.
                /// </summary>
                AxisT IAxisT.GetVar()
                {
                    return this;
                }

                #endregion
            }

            /// <summary>
            /// Type of type 'TypeConfigurationT'
            /// </summary>
            public class MountingKitT : GenBaseComplexVar, IMountingKitT
            {

                #region Private Members
                ///<summary>Variable 'Id' of type 'IntVar'</summary>
                private IntVar id;
                #endregion
                #region Construction
                /// <summary>
                /// Creates an instance of type 'MountingKitT'
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">factory for creating variables</param>
                public MountingKitT(string name, VariantFactory varFactory) : base(name)
                {
                    // Group and Id are both flagged, so the selected kit Id is part of the save
                    // string.
                    DefaultSaveData = true;

                    // add member 'Id' of type 'IntVar' 
                    Add(id = new IntVar("Id"));

                    // add to saveString
                    id.DefaultSaveData = true;

                    // after initialising set-up, make unvisible for Trace Result Structure Chooser
                    Fixed = true;
                }

                /// <summary>
                /// Creates an instance of type 'MountingKitT' as a copy of 'source'.
                /// </summary>
                /// <param name="source">Instance to copy from.</param>
                public MountingKitT(MountingKitT source)
                    : base(source)
                {
                    // Rebinds the id field to the copied member; it would otherwise be null on the
                    // copy.
                    SetFields();
                }

                /// <summary>
                /// Creates an instance of type 'MountingKitT' as a copy of 'source'.
                /// </summary>
                /// <param name="source">Instance to copy from.</param>
                /// <param name="beginInit">Enable/disable BeginInit mechanisms</param>
                /// <param name="excludeExpressions">Exclude expressions in creation of member variables.</param>
                protected MountingKitT(MountingKitT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Same rebinding for the protected copy path.
                    SetFields();
                }

                #endregion
                #region GenbaseComplexVar Members

                /// <summary>
                /// Additional initialization, that is performed after all member variables are created and initialized.
                /// </summary>
                /// <param name="calcFactory">Factory to create calculators</param>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // No expressions for mounting kits; this only forwards to the base.
                    base.DoInit(calcFactory);
                }

                #endregion

                /// <summary>
                /// "Id" must match the name used in the constructor.
                /// </summary>
                private void SetFields()
                {
                    // set member 'id' of type 'IntVar' 
                    id = (IntVar)Members["Id"];
                }

                #region IMountingKitT Members

                /// <summary>
                /// Returns the live Id member through the interface.
                /// </summary>
                IntVar IMountingKitT.Id
                {
                    get { return id; }
                }

                /// <summary>
                /// Returns this instance as its concrete type.
                /// </summary>
                MountingKitT IMountingKitT.GetVar()
                {
                    return this;
                }

                #endregion
            }

            #region Interfaces & related Type-Declarations
            /// <summary>
            /// Interface of type AxisT
            /// </summary>
            public interface IAxisT
            {
                /// <summary>
                /// Member 'IsConfigured' of type 'BoolVar'
                /// </summary>
                BoolVar IsConfigured { get; }

                /// <summary>
                /// Member 'Id' of type 'IntVar'
                /// </summary>
                IntVar Id { get; }

                /// <summary>
                /// Member 'Description' of type 'StringVar'
                /// </summary>
                StringVar Description { get; }
                /// <summary>
                /// Member 'IsLinear' of type 'BoolVar'
                /// </summary>
                BoolVar IsLinear { get; }
                /// <summary>
                /// Member 'IsUserDefined' of type 'BoolVar'
                /// </summary>
                BoolVar IsUserDefined { get; }
                /// <summary>
                /// Member 'IsSimulationSupported' of type 'BoolVar'
                /// </summary>
                BoolVar IsSimulationSupported { get; }
                /// <summary>
                /// Member 'WorkingStroke' of type 'TypeWorkingStrokeT'
                /// </summary>
                TypeWorkingStrokeT WorkingStroke { get; }

                /// <summary>
                /// Member 'IsUnlimited' of type 'BoolVar'
                /// </summary>
                BoolVar IsUnlimited { get; }

                /// <summary>
                /// Member 'IsLimited' of type 'BoolVar'
                /// </summary>
                BoolVar IsLimited { get; }

                /// <summary>
                /// Member 'ExternalGear' of type 'ExternalGearT'
                /// </summary>
                AxisT.IExternalGearT ExternalGear { get; }
                /// <summary>
                /// Member 'ParallelMount' of type 'BoolVar'
                /// </summary>
                BoolVar ParallelMount { get; }
                /// <summary>
                /// Member 'FeedConstant' of type 'TypeFeedConstantT'
                /// </summary>
                ITypeFeedConstantT FeedConstant { get; }
                /// <summary>
                /// Member 'Setup' of type 'TypeAxisSetupT'
                /// </summary>
                TypeAxisSetupT Setup { get; }
                /// <summary>
                /// Member 'ConnectionShaftLength' of type 'IntVar'
                /// </summary>
                IntVar ConnectionShaftLength { get; }

                /// <summary>
                /// Variable referencing itself
                /// </summary>
                AxisT GetVar();
            }

            /// <summary>
            /// Interface of type MotorT
            /// </summary>
            public interface IMotorT
            {
                /// <summary>
                /// Member 'IsConfigured' of type 'BoolVar'
                /// </summary>
                BoolVar IsConfigured { get; }
                /// <summary>
                /// Member 'Id' of type 'IntVar'
                /// </summary>
                IntVar Id { get; }
                /// <summary>
                /// Member 'Description' of type 'StringVar'
                /// </summary>
                StringVar Description { get; }
                /// <summary>
                /// Member 'IsBrakeInstalled' of type 'BoolVar'
                /// </summary>
                BoolVar IsBrakeInstalled { get; }
                /// <summary>
                /// Member 'IsEncoderInstalled' of type 'BoolVar'
                /// </summary>
                BoolVar IsEncoderInstalled { get; }
                /// <summary>
                /// Member 'IsCalibrateEncoderSupported' of type 'BoolVar'
                /// </summary>
                BoolVar IsCalibrateEncoderSupported { get; }
                /// <summary>
                /// Member 'IsSimulationSupported' of type 'BoolVar'
                /// </summary>
                BoolVar IsSimulationSupported { get; }
                /// <summary>
                /// Member 'IsStoreEncoderSupported' of type 'BoolVar'
                /// </summary>
                BoolVar IsStoreEncoderSupported { get; }
                /// <summary>
                /// Member 'PolePairs' of type 'IntVar'
                /// </summary>
                IntVar PolePairs { get; }


                /// <summary>
                /// Member 'Gear' of type 'GearT'
                /// </summary>
                MotorT.IGearT Gear { get; }

                /// <summary>
                /// Variable referencing itself
                /// </summary>
                MotorT GetVar();
            }

            /// <summary>
            /// Interface of type MountingKitConnectionShaftT
            /// </summary>
            public interface IMountingKitConnectionShaftT
            {
                /// <summary>
                /// Member 'Id' of type 'IntVar'
                /// </summary>
                IntVar Id { get; }


                /// <summary>
                /// Variable referencing itself
                /// </summary>
                MountingKitConnectionShaftT GetVar();
            }

            /// <summary>
            /// Interface of type MountingKitT
            /// </summary>
            public interface IMountingKitT
            {
                /// <summary>
                /// Member 'Id' of type 'IntVar'
                /// </summary>
                IntVar Id { get; }


                /// <summary>
                /// Variable referencing itself
                /// </summary>
                MountingKitT GetVar();
            }
            #endregion
        }

        /// <summary>
        /// Type of the concrete parameter structure of 'TypeApplicationDataT'
        /// </summary>
        public partial class TypeApplicationDataT : GenBaseComplexVar, ITypeApplicationDataT
        {

            #region Construction
            /// <summary>
            /// Creates an instance of type 'TypeApplicationDataT'
            /// </summary>
            /// <param name="name">Name of the variable</param>
            /// <param name="varFactory">factory for creating variables</param>
            public TypeApplicationDataT(string name, VariantFactory varFactory) : base(name)
            {
                // The application data group is saved. Its three sub-groups each set their own
                // save flag in their constructors.
                DefaultSaveData = true;

                // add member 'Operation' of type 'OperationT' 
                Add(operation = new OperationT("Operation", varFactory));

                // add member 'Environment' of type 'EnvironmentT' 
                Add(environment = new EnvironmentT("Environment", varFactory));

                // add member 'Messages' of type 'MessagesT' 
                Add(messages = new MessagesT("Messages", varFactory));

                // after initialising set-up, make unvisible for Trace Result Structure Chooser
                Fixed = true;
            }

            /// <summary>
            /// Creates an instance of type 'TypeApplicationDataT' as a copy of 'source'.
            /// </summary>
            /// <param name="source">Instance to copy from.</param>
            public TypeApplicationDataT(TypeApplicationDataT source)
                : base(source)
            {
                // The typed fields are re-read from the copied Members so the interface getters
                // work on copies.
                SetFields();
            }

            /// <summary>
            /// Creates an instance of type 'TypeApplicationDataT' as a copy of 'source'.
            /// </summary>
            /// <param name="source">Instance to copy from.</param>
            /// <param name="beginInit">Enable/disable BeginInit mechanisms</param>
            /// <param name="excludeExpressions">Exclude expressions in creation of member variables.</param>
            protected TypeApplicationDataT(TypeApplicationDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                // Same rebinding for the protected copy path.
                SetFields();
            }
            /// <summary>
            /// The keys must match "Operation", "Environment" and "Messages" as given to Add.
            /// </summary>
            private void SetFields()
            {
                // set member 'operation' of type 'OperationT' 
                operation = (OperationT)Members["Operation"];

                // set member 'environment' of type 'EnvironmentT' 
                environment = (EnvironmentT)Members["Environment"];

                // set member 'messages' of type 'MessagesT' 
                messages = (MessagesT)Members["Messages"];
            }
            #endregion

            #region ITypeApplicationDataT Members

            /// <summary>
            /// Variable 'Operation' of type 'OperationT'
            /// </summary>
            private OperationT operation;
            /// <summary>
            /// Variable 'Environment' of type 'EnvironmentT'
            /// </summary>
            private EnvironmentT environment;
            /// <summary>
            /// Variable 'Messages' of type 'MessagesT'
            /// </summary>
            private MessagesT messages;

            /// <summary>
            /// Explicit implementations: these members are visible only through
            /// ITypeApplicationDataT.
            /// </summary>
            IOperationT ITypeApplicationDataT.Operation
            {
                get { return operation; }
            }

            IEnvironmentT ITypeApplicationDataT.Environment
            {
                get { return environment; }
            }

            IMessagesT ITypeApplicationDataT.Messages
            {
                get { return messages; }
            }

            /// <summary>
            /// Returns the concrete TypeApplicationDataT from an interface reference.
            /// </summary>
            TypeApplicationDataT ITypeApplicationDataT.GetVar()
            {
                return this;
            }

            #endregion
            #region EnvironmentT
            /// <summary>
            /// Type of type 'TypeApplicationDataT'
            /// </summary>
            public class EnvironmentT : GenBaseComplexVar, IEnvironmentT
            {

                #region Construction
                /// <summary>
                /// Creates an instance of type 'EnvironmentT'
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">factory for creating variables</param>
                public EnvironmentT(string name, VariantFactory varFactory) : base(name)
                {
                    // Only PolarityInverse is flagged below. Orientation and TotalLoad are complex
                    // types added without a flag in this constructor.
                    DefaultSaveData = true;

                    // add member 'Orientation' of type 'TypeApplicationDataOrientationT' 
                    Add(orientation = new TypeApplicationDataOrientationT("Orientation", varFactory));

                    // add member 'PolarityInverse' of type 'BoolVar' 
                    Add(polarityInverse = new BoolVar("PolarityInverse"));

                    // add member 'TotalLoad' of type 'TypeWeightPositiveUnlimitedT' 
                    Add(totalLoad = new TypeWeightPositiveUnlimitedT("TotalLoad", varFactory));

                    // add to saveString
                    polarityInverse.DefaultSaveData = true;

                    // after initialising set-up, make unvisible for Trace Result Structure Chooser
                    Fixed = true;
                }

                /// <summary>
                /// Creates an instance of type 'EnvironmentT' as a copy of 'source'.
                /// </summary>
                /// <param name="source">Instance to copy from.</param>
                public EnvironmentT(EnvironmentT source)
                    : base(source)
                {
                    // Reconnects orientation, polarityInverse and totalLoad to the copied members.
                    SetFields();
                }

                /// <summary>
                /// Creates an instance of type 'EnvironmentT' as a copy of 'source'.
                /// </summary>
                /// <param name="source">Instance to copy from.</param>
                /// <param name="beginInit">Enable/disable BeginInit mechanisms</param>
                /// <param name="excludeExpressions">Exclude expressions in creation of member variables.</param>
                protected EnvironmentT(EnvironmentT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Same reconnection for the protected copy path.
                    SetFields();
                }

                #endregion
                #region GenbaseComplexVar Members

                /// <summary>
                /// Additional initialization, that is performed after all member variables are created and initialized.
                /// </summary>
                /// <param name="calcFactory">Factory to create calculators</param>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // No expressions are added for the environment; the override only forwards.
                    base.DoInit(calcFactory);
                }

                #endregion

                /// <summary>
                /// Each key must equal the name passed to the member's constructor, or the cast
                /// fails after a copy.
                /// </summary>
                private void SetFields()
                {
                    // set member 'orientation' of type 'TypeApplicationDataOrientationT' 
                    orientation = (TypeApplicationDataOrientationT)Members["Orientation"];

                    // set member 'polarityInverse' of type 'BoolVar' 
                    polarityInverse = (BoolVar)Members["PolarityInverse"];

                    // set member 'totalLoad' of type 'TypeWeightPositiveUnlimitedT' 
                    totalLoad = (TypeWeightPositiveUnlimitedT)Members["TotalLoad"];
                }
                #region IEnvironmentT Members

                /// <summary>
                /// Variable 'Orientation' of type 'TypeApplicationDataOrientationT'
                /// </summary>
                private TypeApplicationDataOrientationT orientation;
                /// <summary>
                /// Variable 'PolarityInverse' of type 'BoolVar'
                /// </summary>
                private BoolVar polarityInverse;
                /// <summary>
                /// Variable 'TotalLoad' of type 'TypeWeightPositiveUnlimitedT'
                /// </summary>
                private TypeWeightPositiveUnlimitedT totalLoad;

                /// <summary>
                /// Returns the live member; changes made through it affect this environment.
                /// </summary>
                TypeApplicationDataOrientationT IEnvironmentT.Orientation
                {
                    get { return orientation; }
                }

                BoolVar IEnvironmentT.PolarityInverse
                {
                    get { return polarityInverse; }
                }

                TypeWeightPositiveUnlimitedT IEnvironmentT.TotalLoad
                {
                    get { return totalLoad; }
                }

                /// <summary>
                /// Returns this instance as EnvironmentT.
                /// </summary>
                EnvironmentT IEnvironmentT.GetVar()
                {
                    return this;
                }

                #endregion
            }
            #endregion

            #region MessagesT
            /// <summary>
            /// Type of type 'TypeApplicationDataT'
            /// </summary>
            public partial class MessagesT : GenBaseComplexVar, IMessagesT
            {


                #region Construction
                /// <summary>
                /// Creates an instance of type 'MessagesT'
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">factory for creating variables</param>
                public MessagesT(string name, VariantFactory varFactory) : base(name)
                {
                    // The message group is saved as a whole. No member-level flags are set here,
                    // and each nested message type handles its own.
                    DefaultSaveData = true;

                    // add member 'ToleranceWindow' of type 'ToleranceWindowT' 
                    Add(toleranceWindow = new ToleranceWindowT("ToleranceWindow", varFactory));

                    // add member 'FollowingError' of type 'FollowingErrorT' 
                    Add(followingError = new FollowingErrorT("FollowingError", varFactory));

                    // add member 'MotorVelocityMessage' of type 'MotorVelocityMessageT' 
                    Add(motorVelocityMessage = new MotorVelocityMessageT("MotorVelocityMessage", varFactory));

                    // add member 'RemainingDistance' of type 'TypeMessagesPositionT' 
                    Add(remainingDistance = new TypeMessagesPositionT("RemainingDistance", varFactory));

                    // add member 'ForceAchieved' of type 'TypeTorqueT' 
                    Add(forceAchieved = new TypeTorqueT("ForceAchieved", varFactory));

                    // after initialising set-up, make unvisible for Trace Result Structure Chooser
                    Fixed = true;
                }

                /// <summary>
                /// Creates an instance of type 'MessagesT' as a copy of 'source'.
                /// </summary>
                /// <param name="source">Instance to copy from.</param>
                public MessagesT(MessagesT source)
                    : base(source)
                {
                    // Rebinds all five message fields after the base class copies the members.
                    SetFields();
                }

                /// <summary>
                /// Creates an instance of type 'MessagesT' as a copy of 'source'.
                /// </summary>
                /// <param name="source">Instance to copy from.</param>
                /// <param name="beginInit">Enable/disable BeginInit mechanisms</param>
                /// <param name="excludeExpressions">Exclude expressions in creation of member variables.</param>
                protected MessagesT(MessagesT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Same rebinding for the protected copy path.
                    SetFields();
                }

                /// <summary>
                /// "ToleranceWindow", "FollowingError", "MotorVelocityMessage", "RemainingDistance"
                /// and "ForceAchieved" must match the names given to Add.
                /// </summary>
                private void SetFields()
                {
                    // set member 'toleranceWindow' of type 'ToleranceWindowT' 
                    toleranceWindow = (ToleranceWindowT)Members["ToleranceWindow"];

                    // set member 'followingError' of type 'FollowingErrorT' 
                    followingError = (FollowingErrorT)Members["FollowingError"];

                    // set member 'motorVelocityMessage' of type 'MotorVelocityMessageT' 
                    motorVelocityMessage = (MotorVelocityMessageT)Members["MotorVelocityMessage"];

                    // set member 'remainingDistance' of type 'TypeMessagesPositionT' 
                    remainingDistance = (TypeMessagesPositionT)Members["RemainingDistance"];

                    // set member 'forceAchieved' of type 'TypeTorqueT' 
                    forceAchieved = (TypeTorqueT)Members["ForceAchieved"];
                }

                #endregion

                #region ToleranceWindowT
                /// <summary>
                /// Type of type 'MessagesT'
                /// </summary>
                public partial class ToleranceWindowT : GenBaseComplexVar, IToleranceWindowT
                {

                    #region Construction
                    /// <summary>
                    /// Creates an instance of type 'ToleranceWindowT'
                    /// </summary>
                    /// <param name="name">Name of the variable</param>
                    /// <param name="varFactory">factory for creating variables</param>
                    public ToleranceWindowT(string name, VariantFactory varFactory) : base(name)
                    {
                        // The tolerance window group is saved, with Distance and DampingTime as
                        // its members.
                        DefaultSaveData = true;

                        // add member 'Distance' of type 'TypeMessagesPositionT' 
                        Add(distance=new TypeMessagesPositionT("Distance", varFactory));

                        // add member 'DampingTime' of type 'TypeMessagesTimeT' 
                        Add(dampingTime = new TypeMessagesTimeT("DampingTime", varFactory));

                        // after initialising set-up, make unvisible for Trace Result Structure Chooser
                        Fixed = true;
                    }

                    /// <summary>
                    /// Creates an instance of type 'ToleranceWindowT' as a copy of 'source'.
                    /// </summary>
                    /// <param name="source">Instance to copy from.</param>
                    public ToleranceWindowT(ToleranceWindowT source)
                        : base(source)
                    {
                        // Rebinds distance and dampingTime from the copied Members.
                        SetFields();
                    }

                    /// <summary>
                    /// Creates an instance of type 'ToleranceWindowT' as a copy of 'source'.
                    /// </summary>
                    /// <param name="source">Instance to copy from.</param>
                    /// <param name="beginInit">Enable/disable BeginInit mechanisms</param>
                    /// <param name="excludeExpressions">Exclude expressions in creation of member variables.</param>
                    protected ToleranceWindowT(ToleranceWindowT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding for the protected copy path.
                        SetFields();
                    }
                    #endregion

                    #region Private Members
                    /// <summary>
                    /// Variable 'Distance' of type 'TypeMessagesPositionT'
                    /// </summary>
                    private TypeMessagesPositionT distance;
                    /// <summary>
                    /// Variable 'DampingTime' of type 'TypeMessagesTimeT'
                    /// </summary>
                    private TypeMessagesTimeT dampingTime;
                    #endregion

                }
                #endregion

                #region Private Members
                /// <summary>
                /// Variable 'ToleranceWindow' of type 'ToleranceWindowT'
                /// </summary>
                private ToleranceWindowT toleranceWindow;
                /// <summary>
                /// Variable 'FollowingError' of type 'FollowingErrorT'
                /// </summary>
                private FollowingErrorT followingError;
                /// <summary>
                /// Variable 'MotorVelocityMessage' of type 'MotorVelocityMessageT'
                /// </summary>
                private MotorVelocityMessageT motorVelocityMessage;
                /// <summary>
                /// Variable 'RemainingDistance' of type 'TypeMessagesPositionT'
                /// </summary>
                private TypeMessagesPositionT remainingDistance;
                /// <summary>
                /// Variable 'ForceAchieved' of type 'TypeTorqueT'
                /// </summary>
                private TypeTorqueT forceAchieved;
                #endregion

                #region IMessagesT Members


                /// <summary>
                /// Sub-groups are exposed through their interfaces, while RemainingDistance and
                /// ForceAchieved are returned as concrete types.
                /// </summary>
                IToleranceWindowT IMessagesT.ToleranceWindow
                {
                    get { return toleranceWindow; }
                }

                IFollowingErrorT IMessagesT.FollowingError
                {
                    get { return followingError; }
                }

                IMotorVelocityMessageT IMessagesT.MotorVelocityMessage
                {
                    get { return motorVelocityMessage; }
                }

                TypeMessagesPositionT IMessagesT.RemainingDistance
                {
                    get { return remainingDistance; }
                }

                TypeTorqueT IMessagesT.ForceAchieved
                {
                    get { return forceAchieved; }
                }

                /// <summary>
                /// Returns the concrete MessagesT for callers holding IMessagesT.
                /// </summary>
                MessagesT IMessagesT.GetVar()
                {
                    return this;
                }

                #endregion
            }
            #endregion
        }
        #endregion
    }
}
