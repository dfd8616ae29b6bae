/*
 * Defines the FactorsT node of the EMCAVarsT variable tree together with its two nested complex
 * variables, NormedT and ProjectT. NormedT and ProjectT each own the same four StringVar children,
 * for the position, velocity, acceleration and smoothing exponents. They are still separate types
 * behind separate interfaces. FactorsT owns one NormedT named "Normed" and one ProjectT named
 * "Project" and hands them out as INormedT and IProjectT. All three classes follow the same
 * pattern: the name constructor creates the children and registers them with Add, and the copy
 * constructors rebuild the cached child references from Members by name through SetFields.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Interfaces;
using Zallevia.TORNETOR.PlugInBase.Drives.Scan;
using ValueT = System.Int64;
using Zallevia.TORNETOR.PlugInBase.Communication;
using EMCATypes;

// #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT.relative.namespaceCS] ####

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    using System;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Interfaces;
    using Zallevia.TORNETOR.PlugInBase.Drives.Scan;
    using ValueT = System.Int64;
    using Zallevia.TORNETOR.PlugInBase.Communication;
    using EMCATypes;
    // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT.DoInit.Subscribers.and.Publishers] ####

    using Zallevia.TORNETOR.PlugInBase;
    // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT.DoInit.Subscribers.and.Publishers] ####
// #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT.relative.namespaceCS] ####

    /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
    public partial class EMCAVarsT : DrivesVarsT, IEMCAVarsT
    {
        /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
        public partial class CmmoBaseT : GenBaseComplexVar, EMCAVarsT.ICmmoBaseT
        {
            /// <summary>
            /// 
            ///     Data
            /// 
            /// </summary>
            /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
            public partial class DataT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.IDataT
            {
                /// <summary>
                /// 
                ///     Controller
                /// 
                /// </summary>
                /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
                public partial class ControllerT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.DataT.IControllerT
                {
                    /// <summary>
                    /// 
                    ///     Fieldbus
                    /// 
                    /// </summary>
                    /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
                    public partial class FieldbusT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT
                    {
                        /// <summary>
                        /// 
                        ///     Factors
                        /// 
                        /// </summary>
                        /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
                        public partial class FactorsT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFactorsT
                        {
                            /// <summary>
                            /// 
                            ///     Normed
                            /// 
                            /// </summary>
                            /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
                            public partial class NormedT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT
                            {

                                #region Members
                                /// <summary>
                                /// The exponents are held as StringVar, and this class's DoInit
                                /// adds no validator, so nothing here enforces a numeric format or
                                /// range on them.
                                /// </summary>
                                private StringVar exponentPosition;
                                private StringVar exponentVelocity;
                                private StringVar exponentAcceleration;
                                private StringVar exponentSmoothing;
                                #endregion Members

                                #region Constructors

                                /// <summary>Default constructor</summary>
                                public NormedT(string name, VariantFactory varFactory) : base (name)
                                {
                                    // The container is flagged DefaultSaveData before its children
                                    // exist; each child gets its own flag separately below.
                                    DefaultSaveData = true;
                                    // The names given here are the keys SetFields reads back from
                                    // Members, so the two must stay identical.
                                    Add(exponentPosition = new StringVar("ExponentPosition"));
                                    Add(exponentVelocity = new StringVar("ExponentVelocity"));
                                    Add(exponentAcceleration = new StringVar("ExponentAcceleration"));
                                    Add(exponentSmoothing = new StringVar("ExponentSmoothing"));
                                    // All four children are flagged DefaultSaveData. The flags are
                                    // set in a different order from the Add calls, which has no
                                    // effect because each assignment is independent.
                                    exponentSmoothing.DefaultSaveData = true;
                                    exponentPosition.DefaultSaveData = true;
                                    exponentVelocity.DefaultSaveData = true;
                                    exponentAcceleration.DefaultSaveData = true;
                                    // Set only after all four children are added and flagged; the
                                    // copy constructors do not set it here.
                                    Fixed = true;
                                }

                                /// <summary>Copy constructor</summary>
                                public NormedT(NormedT source) : base (source)
                                {
                                    // The base copy constructor receives source, and the fields
                                    // are then resolved from this instance's Members, never taken
                                    // from source's fields.
                                    SetFields();
                                }

                                /// <summary>Advanced copy constructor</summary>
                                protected NormedT(NormedT source, bool beginInit, bool excludeExpressions) : base (source, beginInit, excludeExpressions)
                                {
                                    // Forwards beginInit and excludeExpressions to the base
                                    // unchanged, then resolves the four fields the same way.
                                    SetFields();
                                }

                                #endregion Constructors

                                #region DoInit

                                /// <summary>
                                /// Only calls the base DoInit; NormedT attaches no validators to
                                /// its exponents.
                                /// </summary>
                                protected override void DoInit(CalculatorFactory calcFactory)
                                {
                                    base.DoInit(calcFactory);
                                    // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_NormedT_publisher.DoInit] ####
                                    // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_NormedT_publisher.DoInit] ####
                                }
                                /// <summary>
                                /// Caches a reference to all fields in this instance.
                                /// </summary>
                                private void SetFields()
                                {
                                    // Each lookup casts to StringVar, so a child registered under
                                    // one of these names with a different type would fail here.
                                    exponentPosition = (StringVar)Members["ExponentPosition"];
                                    exponentVelocity = (StringVar)Members["ExponentVelocity"];
                                    exponentAcceleration = (StringVar)Members["ExponentAcceleration"];
                                    exponentSmoothing = (StringVar)Members["ExponentSmoothing"];
                                    // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_NormedT_publisher.SetFields] ####
                                    // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_NormedT_publisher.SetFields] ####
                                }

                                #endregion DoInit

                                #region Naming
                                #endregion Naming

                                #region Serialization
                                #endregion Serialization

                                #region Loading
                                #endregion Loading

                                #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_NormedT members

                                #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_NormedT Accessors

                                /// <summary>
                                /// Returns the cached child; callers can work with the StringVar
                                /// but cannot replace it, because the interface property is
                                /// get-only.
                                /// </summary>
                                StringVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT.ExponentPosition
                                {
                                    get { return exponentPosition; }
                                }
                                StringVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT.ExponentVelocity
                                {
                                    get { return exponentVelocity; }
                                }
                                StringVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT.ExponentAcceleration
                                {
                                    get { return exponentAcceleration; }
                                }
                                StringVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT.ExponentSmoothing
                                {
                                    get { return exponentSmoothing; }
                                }
                                /// <summary>
                                /// Returns a reference to this instance as the concrete type
                                /// variable.
                                /// NOTE: This method is created solely to support variable mapping.
                                /// 
                                /// </summary>
                                EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.NormedT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT.GetVar()
                                {
                                    // Returns this instance as the concrete NormedT for callers
                                    // that hold only INormedT.
                                    return this;
                                }
                                #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_NormedT Accessors

                                #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_NormedT Methods



                                #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_NormedT Methods
                                #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_NormedT members

                            }
                            /// <summary>
                            /// 
                            ///     Project
                            /// 
                            /// </summary>
                            /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
                            public partial class ProjectT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT
                            {

                                #region Members
                                /// <summary>
                                /// ProjectT uses the same four child names as NormedT, but the two
                                /// are distinct types, so an instance of one can never be used as
                                /// the other.
                                /// </summary>
                                private StringVar exponentPosition;
                                private StringVar exponentVelocity;
                                private StringVar exponentAcceleration;
                                private StringVar exponentSmoothing;
                                #endregion Members

                                #region Constructors

                                /// <summary>Default constructor</summary>
                                public ProjectT(string name, VariantFactory varFactory) : base (name)
                                {
                                    // The container is flagged DefaultSaveData before its four
                                    // StringVar children are created.
                                    DefaultSaveData = true;
                                    // The names must match the keys in ProjectT's SetFields, just
                                    // as in NormedT.
                                    Add(exponentPosition = new StringVar("ExponentPosition"));
                                    Add(exponentVelocity = new StringVar("ExponentVelocity"));
                                    Add(exponentAcceleration = new StringVar("ExponentAcceleration"));
                                    Add(exponentSmoothing = new StringVar("ExponentSmoothing"));
                                    // All four children are flagged DefaultSaveData, set in an
                                    // order unrelated to the Add calls, which does not matter.
                                    exponentVelocity.DefaultSaveData = true;
                                    exponentSmoothing.DefaultSaveData = true;
                                    exponentPosition.DefaultSaveData = true;
                                    exponentAcceleration.DefaultSaveData = true;
                                    // Set after every child is added and flagged.
                                    Fixed = true;
                                }

                                /// <summary>Copy constructor</summary>
                                public ProjectT(ProjectT source) : base (source)
                                {
                                    // Resolves the fields from this copy's own Members, so they
                                    // point at the copied children and not at source's.
                                    SetFields();
                                }

                                /// <summary>Advanced copy constructor</summary>
                                protected ProjectT(ProjectT source, bool beginInit, bool excludeExpressions) : base (source, beginInit, excludeExpressions)
                                {
                                    // Passes beginInit and excludeExpressions through to the base,
                                    // then calls SetFields.
                                    SetFields();
                                }

                                #endregion Constructors

                                #region DoInit

                                /// <summary>
                                /// Only forwards to the base DoInit; no validators are attached to
                                /// ProjectT's exponents.
                                /// </summary>
                                protected override void DoInit(CalculatorFactory calcFactory)
                                {
                                    base.DoInit(calcFactory);
                                    // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_ProjectT_publisher.DoInit] ####
                                    // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_ProjectT_publisher.DoInit] ####
                                }
                                /// <summary>
                                /// Caches a reference to all fields in this instance.
                                /// </summary>
                                private void SetFields()
                                {
                                    // The keys and StringVar casts mirror the Add calls in
                                    // ProjectT's name constructor.
                                    exponentPosition = (StringVar)Members["ExponentPosition"];
                                    exponentVelocity = (StringVar)Members["ExponentVelocity"];
                                    exponentAcceleration = (StringVar)Members["ExponentAcceleration"];
                                    exponentSmoothing = (StringVar)Members["ExponentSmoothing"];
                                    // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_ProjectT_publisher.SetFields] ####
                                    // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_ProjectT_publisher.SetFields] ####
                                }

                                #endregion DoInit

                                #region Naming
                                #endregion Naming

                                #region Serialization
                                #endregion Serialization

                                #region Loading
                                #endregion Loading

                                #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_ProjectT members

                                #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_ProjectT Accessors

                                /// <summary>
                                /// Explicit IProjectT implementation that returns the cached
                                /// exponent child without any lookup.
                                /// </summary>
                                StringVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT.ExponentPosition
                                {
                                    get { return exponentPosition; }
                                }
                                StringVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT.ExponentVelocity
                                {
                                    get { return exponentVelocity; }
                                }
                                StringVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT.ExponentAcceleration
                                {
                                    get { return exponentAcceleration; }
                                }
                                StringVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT.ExponentSmoothing
                                {
                                    get { return exponentSmoothing; }
                                }
                                /// <summary>
                                /// Returns a reference to this instance as the concrete type
                                /// variable.
                                /// NOTE: This method is created solely to support variable mapping.
                                /// 
                                /// </summary>
                                EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.ProjectT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT.GetVar()
                                {
                                    // Returns this instance as the concrete ProjectT for callers
                                    // that hold only IProjectT.
                                    return this;
                                }
                                #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_ProjectT Accessors

                                #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_ProjectT Methods



                                #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_ProjectT Methods
                                #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_ProjectT members

                            }

                            #region Members
                            /// <summary>
                            /// References to the two nested children; they are set in the name
                            /// constructor or, after a copy, by SetFields.
                            /// </summary>
                            private NormedT normed;
                            private ProjectT project;
                            #endregion Members

                            #region Constructors

                            /// <summary>Default constructor</summary>
                            public FactorsT(string name, VariantFactory varFactory) : base (name)
                            {
                                // Only the container flag is set here; the Normed and Project
                                // children set their own DefaultSaveData flags in their own
                                // constructors.
                                DefaultSaveData = true;
                                // The same varFactory is passed on to both nested constructors.
                                // "Normed" and "Project" are the keys SetFields uses.
                                Add(normed = new NormedT("Normed",varFactory));
                                Add(project = new ProjectT("Project",varFactory));
                                // Set after both nested children are added.
                                Fixed = true;
                            }

                            /// <summary>Copy constructor</summary>
                            public FactorsT(FactorsT source) : base (source)
                            {
                                // After the base copy, normed and project are resolved from this
                                // instance's Members, so they refer to this copy's nested nodes.
                                SetFields();
                            }

                            /// <summary>Advanced copy constructor</summary>
                            protected FactorsT(FactorsT source, bool beginInit, bool excludeExpressions) : base (source, beginInit, excludeExpressions)
                            {
                                // Forwards beginInit and excludeExpressions to the base unchanged,
                                // then resolves both nested children.
                                SetFields();
                            }

                            #endregion Constructors

                            #region DoInit

                            /// <summary>
                            /// Caches a reference to all fields in this instance.
                            /// </summary>
                            private void SetFields()
                            {
                                // The casts require the "Normed" and "Project" entries to be the
                                // nested NormedT and ProjectT types created in the name
                                // constructor.
                                normed = (NormedT)Members["Normed"];
                                project = (ProjectT)Members["Project"];
                                // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_publisher.SetFields] ####
                                // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT_publisher.SetFields] ####
                            }

                            #endregion DoInit

                            #region Naming
                            #endregion Naming

                            #region Serialization
                            #endregion Serialization

                            #region Loading
                            #endregion Loading

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT members

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT Accessors

                            /// <summary>
                            /// The property is declared as INormedT, so callers reach the exponents
                            /// only through NormedT's explicit interface members, or through GetVar
                            /// for the concrete type.
                            /// </summary>
                            EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFactorsT.Normed
                            {
                                get { return normed; }
                            }
                            /// <summary>
                            /// Declared as IProjectT, in the same way as Normed.
                            /// </summary>
                            EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFactorsT.Project
                            {
                                get { return project; }
                            }
                            /// <summary>
                            /// Returns a reference to this instance as the concrete type
                            /// variable.
                            /// NOTE: This method is created solely to support variable mapping.
                            /// 
                            /// </summary>
                            EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFactorsT.GetVar()
                            {
                                // Returns this instance as the concrete FactorsT for callers that
                                // hold only IFactorsT.
                                return this;
                            }
                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT Accessors

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT Methods



                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT Methods
                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT members

                            #region Interfaces

                            /// <summary>
                            /// 
                            ///     Normed
                            /// 
                            /// </summary>
                            public interface INormedT
                            {
                                /// <summary>
                                /// Get-only exponent accessors; NormedT implements them explicitly,
                                /// so they are visible only through this interface.
                                /// </summary>
                                StringVar ExponentPosition
                                {
                                    get;
                                }
                                StringVar ExponentVelocity
                                {
                                    get;
                                }
                                StringVar ExponentAcceleration
                                {
                                    get;
                                }
                                StringVar ExponentSmoothing
                                {
                                    get;
                                }
                                /// <summary>
                                /// Lets holders of an INormedT get back the concrete NormedT.
                                /// </summary>
                                EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.NormedT GetVar();
                            }

                            /// <summary>
                            /// 
                            ///     Project
                            /// 
                            /// </summary>
                            public interface IProjectT
                            {
                                /// <summary>
                                /// Same four get-only members as INormedT, but a separate
                                /// interface, so the Project and Normed nodes cannot be mixed up
                                /// through the interface types.
                                /// </summary>
                                StringVar ExponentPosition
                                {
                                    get;
                                }
                                StringVar ExponentVelocity
                                {
                                    get;
                                }
                                StringVar ExponentAcceleration
                                {
                                    get;
                                }
                                StringVar ExponentSmoothing
                                {
                                    get;
                                }
                                /// <summary>
                                /// Lets holders of an IProjectT get back the concrete ProjectT.
                                /// </summary>
                                EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.ProjectT GetVar();
                            }

                            #endregion Interfaces

                        }
                    }
                }
            }
        }
    }
// #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT.relative.codeend] ####
// #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FactorsT.relative.codeend] ####
}
