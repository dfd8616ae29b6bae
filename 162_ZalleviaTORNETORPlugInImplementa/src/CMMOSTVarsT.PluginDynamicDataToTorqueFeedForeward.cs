using System.Diagnostics.CodeAnalysis;
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    /// <summary>
    /// Varset of CmmoSt
    /// </summary>
    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {
        #region Inner classes for sub sections

        public partial class CmmoBaseT : GenBaseComplexVar, CMMOSTVarsT.ICmmoBaseT
        {
            public partial class PluginT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.IPluginT
            {
                #region Plug-in general

                #region Diagnostic

                #region Status
                public partial class StatusT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.PluginT.IStatusT
                {
                    #region Docking

                    #region interface for access to sub variables
                    /// <summary>
                    /// Interface to access sub-variables of the teacher variable.
                    /// </summary>
                    public interface IDockingT
                    {
                        /// <summary>
                        /// Retrieves Dynamic data variable.
                        /// </summary>
                        BoolVar DynamicData { get; }
                        /// <summary>
                        /// Retrieves variable for IO inputs and outputs general.
                        /// </summary>
                        BoolVar IoInputsOutputsGeneral { get; }
                        /// <summary>
                        /// Retrieves variable for Digital inputs and outputs.
                        /// </summary>
                        BoolVar DigitalInputsOutputs { get; }
                        /// <summary>
                        /// Retrieves variable for Digital inputs.
                        /// </summary>
                        BoolVar DigitalInputs { get; }
                        /// <summary>
                        /// Retrieves variable for Digital outputs.
                        /// </summary>
                        BoolVar DigitalOutputs { get; }
                        /// <summary>
                        /// Retrieves variable for Digital IO Link input and output.
                        /// </summary>
                        BoolVar DigitalIoIoLink { get; }
                        /// <summary>
                        /// Retrieves variable to set test mode.
                        /// </summary>
                        BoolVar TestMode { get; }
                        /// <summary>
                        /// Retrieves variable for Diagnostic memory.
                        /// </summary>
                        BoolVar DiagnosticMemory { get; }
                        /// <summary>
                        /// Retrieves castet access to this structure variable.
                        /// </summary>
                        /// <returns></returns>
                        DockingT GetVar();
                    }
                    #endregion
                    #endregion

                    #region Motion

                    #region interface for MotionT
                    /// <summary>
                    /// Interface to access sub-variables of the MotionT teacher variable.
                    /// </summary>
                    public interface IMotionT
                    {
                        /// <summary>
                        /// Gets the mode.
                        /// </summary>
                        /// <value>The mode.</value>
                        MotionModeT Mode { get; }
                        /// <summary>
                        /// Gets the moving.
                        /// </summary>
                        /// <value>The moving.</value>
                        BoolVar Moving { get; }
                        /// <summary>
                        /// Retrieves castet access to this structure variable.
                        /// </summary>
                        /// <returns></returns>
                        StatusT.MotionT GetVar();
                    }
                    #endregion

                    /// <summary>
                    /// Implementation of MotionT teacher variable.
                    /// </summary>
                    public partial class MotionT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.PluginT.StatusT.IMotionT
                    {
                        /// <summary>
                        /// Does the initialize.
                        /// </summary>
                        /// <param name="calcFactory">The calc factory.</param>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // Kept as an override hook; it adds nothing beyond the base
                            // initialization.
                            base.DoInit(calcFactory);
                        }

                        private void SetFields()
                        {
                            // The key must match the member name used when the variable was
                            // defined, or the cast yields no usable member.
                            mode = (MotionModeT)Members["Mode"];
                            moving = (BoolVar)Members["Moving"];
                        }

                        /// <summary>
                        /// Explicit interface implementation: callers reach Mode only through
                        /// IMotionT, not through the class itself.
                        /// </summary>
                        MotionModeT CMMOSTVarsT.CmmoBaseT.PluginT.StatusT.IMotionT.Mode
                        {
                            get { return mode; }
                        }

                        BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.StatusT.IMotionT.Moving
                        {
                            get { return moving; }
                        }

                        /// <summary>
                        /// Returns the same instance with its concrete type, so callers holding
                        /// only the interface can reach the full variable.
                        /// </summary>
                        StatusT.MotionT CMMOSTVarsT.CmmoBaseT.PluginT.StatusT.IMotionT.GetVar()
                        {
                            return this;
                        }
                    }
                    #endregion //Motion
                }
                #endregion //Status

                #region DynamicData
                /// <summary>
                /// Implementation of the dynamic data variable.
                /// This class is typed as a structure by deriving it from 
                /// GenBaseComplexVar. As such this class defines its 
                /// sub-variables in its constructor and defines the 
                /// starting positions of its sub-variables with reference to 
                /// position in source and target buffers. 
                /// </summary>
                public class DynamicDataT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT
                {
                    #region the sub-variables making up this teacher variable
                    /// <summary>
                    /// Variables are preceded by initializations. 
                    /// If certain sub-variables need to be saved in the project file 
                    /// there are two ways to accomplish this.
                    /// 1. Set the member variable to true and add it to the 
                    /// variable that is being initialized. For example, 
                    ///  contourMotionModeEnabled = true;
                    ///  this.Add(contourMotionModeEnabled);
                    /// 2. Use the initializer to set the DefaultSaveData
                    /// flag of the variable to true. For example,
                    ///  this.Add(new BoolVar("contourMotionModeEnabled"))
                    ///     {DefaultSaveData = true);
                    /// </summary>
                    private BoolVar enableRecordNumber;
                    /// <summary>
                    /// These fields point into the member collection; they are set at construction
                    /// and set again by SetFields after a copy.
                    /// </summary>
                    private BoolVar enableTargetPosition;
                    private BoolVar enableActualPosition;
                    private BoolVar enableTargetVelocity;
                    private BoolVar enableActualVelocity;
                    private BoolVar enableTargetAcceleration;
                    private BoolVar enableActualAcceleration;
                    private BoolVar enableTargetForce;
                    private BoolVar enableActualForce;
                    private BoolVar enableMotorCurrent;
                    private BoolVar enableContouringError;
                    private BoolVar enablePowerStageTemperature;
                    private BoolVar enableCpuTemperature;
                    private BoolVar enableIntermediateCircuitVoltage;
                    private BoolVar enableLogicVoltage;
                    private BoolVar enableI2TLevel;
                    #endregion

                    #region constructors for the teacher variable
                    /// <summary>
                    /// Initializes a new instance of the <see cref="DynamicDataT"/> class.
                    /// </summary>
                    /// <param name="name">The name.</param>
                    /// <param name="varFactory">The var factory.</param>
                    public DynamicDataT(string name, VariantFactory varFactory): base(name)
                    {
                        // Save defaults for the DynamicData parameter set
                        // DynamicData param set will always be saved in the projects cpdm file.
                        this.DefaultSaveData = true;

                        // create the sub-variable members
                        this.Add(enableRecordNumber = new BoolVar("EnableRecordNumber"));
                        // All sixteen members are added and assigned to their fields in one step,
                        // so the fields are valid right after this constructor without calling
                        // SetFields.
                        this.Add(enableTargetPosition = new BoolVar("EnableTargetPosition"));
                        this.Add(enableActualPosition = new BoolVar("EnableActualPosition"));
                        this.Add(enableTargetVelocity = new BoolVar("EnableTargetVelocity"));
                        this.Add(enableActualVelocity = new BoolVar("EnableActualVelocity"));
                        this.Add(enableTargetAcceleration = new BoolVar("EnableTargetAcceleration"));
                        this.Add(enableActualAcceleration = new BoolVar("EnableActualAcceleration"));
                        this.Add(enableTargetForce = new BoolVar("EnableTargetForce"));
                        this.Add(enableActualForce = new BoolVar("EnableActualForce"));
                        this.Add(enableMotorCurrent = new BoolVar("EnableMotorCurrent"));
                        this.Add(enableContouringError = new BoolVar("EnableContouringError"));
                        this.Add(enablePowerStageTemperature = new BoolVar("EnablePowerStageTemperature"));
                        this.Add(enableCpuTemperature = new BoolVar("EnableCpuTemperature"));
                        this.Add(enableIntermediateCircuitVoltage = new BoolVar("EnableIntermediateCircuitVoltage"));
                        this.Add(enableLogicVoltage = new BoolVar("EnableLogicVoltage"));
                        this.Add(enableI2TLevel = new BoolVar("EnableI2TLevel"));

                        // Each member carries its own DefaultSaveData flag, so it is set one by
                        // one next to the default value it should persist with.
                        enableActualVelocity.DefaultSaveData = true;
                        // The value is given in its string form; the second argument is passed as
                        // null for every default in this constructor.
                        enableActualVelocity.SetValue("true", null);

                        enableRecordNumber.DefaultSaveData = true;
                        // Only the members given SetValue("true") here start enabled: record
                        // number, target and actual position, actual velocity, motor current,
                        // power stage temperature and intermediate circuit voltage. All other
                        // members keep their initial value.
                        enableRecordNumber.SetValue("true", null);

                        // These members are saved in the project file but are not given a default
                        // value in this constructor.
                        enableLogicVoltage.DefaultSaveData = true;
                        enableContouringError.DefaultSaveData = true;
                        enableTargetForce.DefaultSaveData = true;
                        enableTargetPosition.DefaultSaveData = true;
                        enableTargetPosition.SetValue("true", null);
                        enableMotorCurrent.DefaultSaveData = true;
                        enableMotorCurrent.SetValue("true", null);
                        enableTargetVelocity.DefaultSaveData = true;
                        
                        enableActualForce.DefaultSaveData = true;
                        enableActualAcceleration.DefaultSaveData = true;
                        enableI2TLevel.DefaultSaveData = true;
                        enableCpuTemperature.DefaultSaveData = true;

                        enableActualPosition.DefaultSaveData = true;
                        enableActualPosition.SetValue("true", null);

                        enablePowerStageTemperature.DefaultSaveData = true;
                        enablePowerStageTemperature.SetValue("true", null);

                        enableIntermediateCircuitVoltage.DefaultSaveData = true;
                        enableIntermediateCircuitVoltage.SetValue("true", null);

                        enableTargetAcceleration.DefaultSaveData = true;

                        // Turn on the structure variable
                        Fixed = true;
                    }

                    #region Copy constructors
                    /// <summary>
                    /// This copy constructor is required in order 
                    /// for teacher variables to be properly created by 
                    /// the variables.xml which drives the creation of variables 
                    /// in the Editor.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public DynamicDataT(DynamicDataT source)
                        : base(source)
                    {
                        // The base copy constructor only duplicates the member collection, so the
                        // typed fields are still null here and must be re-bound to the copied
                        // members before any accessor is used.
                        SetFields();
                    }

                    /// <summary>
                    /// This copy constructor makes duplication of a teacher 
                    /// variable useful in overriding a DefineVariables method 
                    /// in a plug-in to configure its an IGenPlugIn.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                    /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                    protected DynamicDataT(DynamicDataT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same re-binding as the public copy constructor; without it the interface
                        // accessors would return null on the duplicate.
                        SetFields();
                    }

                    /// <summary>
                    /// Assigns local variables to the sub-variables of this 
                    /// teacher variable.
                    /// </summary>
                    /// <param name="calcFactory"></param>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        // Kept as an override hook; it adds nothing beyond the base
                        // initialization.
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Every key looked up here must equal the name passed to the matching BoolVar
                    /// in the constructor; a renamed member makes the cast fail or the field stay
                    /// unbound after a copy.
                    /// </summary>
                    private void SetFields()
                    {
                        enableRecordNumber = (BoolVar)Members["EnableRecordNumber"];
                        enableTargetPosition = (BoolVar)Members["EnableTargetPosition"];
                        enableActualPosition = (BoolVar)Members["EnableActualPosition"];
                        enableTargetVelocity = (BoolVar)Members["EnableTargetVelocity"];
                        enableActualVelocity = (BoolVar)Members["EnableActualVelocity"];
                        enableTargetAcceleration = (BoolVar)Members["EnableTargetAcceleration"];
                        enableActualAcceleration = (BoolVar)Members["EnableActualAcceleration"];
                        enableTargetForce = (BoolVar)Members["EnableTargetForce"];
                        enableActualForce = (BoolVar)Members["EnableActualForce"];
                        enableMotorCurrent = (BoolVar)Members["EnableMotorCurrent"];
                        enableContouringError = (BoolVar)Members["EnableContouringError"];
                        enablePowerStageTemperature = (BoolVar)Members["EnablePowerStageTemperature"];
                        enableCpuTemperature = (BoolVar)Members["EnableCpuTemperature"];
                        enableIntermediateCircuitVoltage = (BoolVar)Members["EnableIntermediateCircuitVoltage"];
                        enableLogicVoltage = (BoolVar)Members["EnableLogicVoltage"];
                        enableI2TLevel = (BoolVar)Members["EnableI2TLevel"];
                    }
                    #endregion
                    #endregion

                    #region sub-variable access methods defined in IDynamicData
                    /// <summary>
                    /// The accessors are explicit interface implementations, so they are visible
                    /// only through IDynamicDataT.
                    /// </summary>
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableRecordNumber
                    {
                        get { return enableRecordNumber; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableTargetPosition
                    {
                        get { return enableTargetPosition; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableActualPosition
                    {
                        get { return enableActualPosition; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableTargetVelocity
                    {
                        get { return enableTargetVelocity; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableActualVelocity
                    {
                        get { return enableActualVelocity; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableTargetAcceleration
                    {
                        get { return enableTargetAcceleration; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableActualAcceleration
                    {
                        get { return enableActualAcceleration; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableTargetForce
                    {
                        get { return enableTargetForce; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableActualForce
                    {
                        get { return enableActualForce; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableMotorCurrent
                    {
                        get { return enableMotorCurrent; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableContouringError
                    {
                        get { return enableContouringError; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnablePowerStageTemperature
                    {
                        get { return enablePowerStageTemperature; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableCpuTemperature
                    {
                        get { return enableCpuTemperature; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableIntermediateCircuitVoltage
                    {
                        get { return enableIntermediateCircuitVoltage; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableLogicVoltage
                    {
                        get { return enableLogicVoltage; }
                    }
                    BoolVar CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.EnableI2TLevel
                    {
                        get { return enableI2TLevel; }
                    }

                    /// <summary>
                    /// Returns the same instance with its concrete type, so callers holding only
                    /// the interface can reach the full variable.
                    /// </summary>
                    DynamicDataT CMMOSTVarsT.CmmoBaseT.PluginT.IDynamicDataT.GetVar()
                    {
                        return this;
                    }
                    #endregion
                }
                #endregion

                #endregion //Diagnostic

                #region Configuration

                #region Device
                /// <summary>
                /// Implementation of the configuration.device.hardware.fieldweakening
                /// teacher variable.
                /// </summary>
                public class FieldWeakeningT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.PluginT.IFieldWeakeningT
                {
                    #region the sub-variables making up this teacher variable
                    /// <summary>
                    /// Variables are preceded by initializations. 
                    /// If certain sub-variables need to be saved in the project file 
                    /// there are two ways to accomplish this.
                    /// 1. Set the member variable to true and add it to the 
                    /// variable that is being initialized. For example, 
                    ///  contourMotionModeEnabled = true;
                    ///  this.Add(contourMotionModeEnabled);
                    /// 2. Use the initializer to set the DefaultSaveData
                    /// flag of the variable to true. For example,
                    ///  this.Add(new BoolVar("contourMotionModeEnabled"))
                    ///     {DefaultSaveData = true);
                    /// </summary>
                    private FieldWeakeningT.MaximumPreliminaryControlAngleT maximumPreliminaryControlAngle;
                    private IntVar startSpeed;
                    private IntVar endSpeed;
                    private IntVar maximumCurrent;
                    #endregion

                    #region constructors for the teacher variable
                    /// <summary>
                    /// Initializes a new instance of the <see cref="FieldWeakeningT"/> class.
                    /// </summary>
                    /// <param name="name">The name.</param>
                    /// <param name="varFactory">The var factory.</param>
                    public FieldWeakeningT(string name, VariantFactory varFactory) : base(name)
                    {
                        // The whole structure is saved in the project file, in addition to the
                        // flags set on each member below.
                        this.DefaultSaveData = true;

                        // create the sub-variable members
                        this.Add(maximumPreliminaryControlAngle = new MaximumPreliminaryControlAngleT("MaximumPreliminaryControlAngle", varFactory));
                        // The nested angle structure is created first and receives the same
                        // factory; the three integers follow.
                        this.Add(startSpeed = new IntVar("StartSpeed"));
                        this.Add(endSpeed = new IntVar("EndSpeed"));
                        this.Add(maximumCurrent = new IntVar("MaximumCurrent"));

                        // The three integer members are marked for saving but get no default value
                        // here; the nested angle structure sets its own save flags in its
                        // constructor.
                        maximumCurrent.DefaultSaveData = true;
                        endSpeed.DefaultSaveData = true;
                        startSpeed.DefaultSaveData = true;

                        // Turn on the structure variable
                        Fixed = true;
                    }

                    #region Copy constructors
                    /// <summary>
                    /// This copy constructor is required in order 
                    /// for teacher variables to be properly created by 
                    /// the variables.xml which drives the creation of variables 
                    /// in the Editor.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public FieldWeakeningT(FieldWeakeningT source)
                        : base(source)
                    {
                        // The base copy constructor only duplicates the member collection, so the
                        // typed fields, including the nested angle structure, must be re-bound by
                        // name.
                        SetFields();
                    }

                    /// <summary>
                    /// This copy constructor makes duplication of a teacher 
                    /// variable useful in overriding a DefineVariables method 
                    /// in a plug-in to configure its an IGenPlugIn.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                    /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                    protected FieldWeakeningT(FieldWeakeningT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same re-binding as the public copy constructor; without it the interface
                        // accessors would return null on the duplicate.
                        SetFields();
                    }

                    /// <summary>
                    /// Assigns local variables to the sub-variables of this 
                    /// teacher variable.
                    /// </summary>
                    /// <param name="calcFactory">The calc factory.</param>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    private void SetFields()
                    {
                        // The cast to the nested type requires that the member named
                        // MaximumPreliminaryControlAngle was created as a
                        // MaximumPreliminaryControlAngleT.
                        maximumPreliminaryControlAngle = (FieldWeakeningT.MaximumPreliminaryControlAngleT)Members["MaximumPreliminaryControlAngle"];
                        startSpeed = (IntVar)Members["StartSpeed"];
                        endSpeed = (IntVar)Members["EndSpeed"];
                        maximumCurrent = (IntVar)Members["MaximumCurrent"];
                    }
                    #endregion
                    #endregion

                    /// <summary>
                    /// Gets the maximum preliminary control angle.
                    /// </summary>
                    /// <value>The maximum preliminary control angle.</value>
                    FieldWeakeningT.IMaximumPreliminaryControlAngleT CMMOSTVarsT.CmmoBaseT.PluginT.IFieldWeakeningT.MaximumPreliminaryControlAngle
                    {
                        // The field is exposed through its interface type, so callers need GetVar
                        // to reach the concrete class.
                        get { return maximumPreliminaryControlAngle; }
                    }

                    /// <summary>
                    /// Retrieves StartSpeed.
                    /// </summary>
                    IntVar CMMOSTVarsT.CmmoBaseT.PluginT.IFieldWeakeningT.StartSpeed { get { return startSpeed; } }

                    /// <summary>
                    /// Retrieves EndSpeed.
                    /// </summary>
                    IntVar CMMOSTVarsT.CmmoBaseT.PluginT.IFieldWeakeningT.EndSpeed { get { return endSpeed; } }

                    /// <summary>
                    /// Retrieves MaximumCurrent.
                    /// </summary>
                    IntVar CMMOSTVarsT.CmmoBaseT.PluginT.IFieldWeakeningT.MaximumCurrent { get { return maximumCurrent; } }

                    /// <summary>
                    /// Returns the same instance with its concrete type for callers that hold only
                    /// the interface.
                    /// </summary>
                    FieldWeakeningT CMMOSTVarsT.CmmoBaseT.PluginT.IFieldWeakeningT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Implementation of the MaximumPreliminaryControlAngle teacher variable
                    /// </summary>
                    public class MaximumPreliminaryControlAngleT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.PluginT.FieldWeakeningT.IMaximumPreliminaryControlAngleT
                    {
                        private IntVar controlled;
                        private IntVar operated;

                        #region constructors for the teacher variable
                        /// <summary>
                        /// Initializes a new instance of the <see cref="MaximumPreliminaryControlAngleT"/> class.
                        /// </summary>
                        /// <param name="name">The name.</param>
                        /// <param name="varFactory">The var factory.</param>
                        public MaximumPreliminaryControlAngleT(string name, VariantFactory varFactory) : base(name)
                        {
                            // Saved as a whole structure; both members below are also marked for
                            // saving and are given no default value here.
                            this.DefaultSaveData = true;

                            // create the sub-variable members
                            this.Add(controlled = new IntVar("Controlled"));
                            this.Add(operated = new IntVar("Operated"));

                            controlled.DefaultSaveData = true;
                            operated.DefaultSaveData = true;

                            // Turn on the structure variable
                            Fixed = true;
                        }

                        #region Copy constructors
                        /// <summary>
                        /// This copy constructor is required in order 
                        /// for teacher variables to be properly created by 
                        /// the variables.xml which drives the creation of variables 
                        /// in the Editor.
                        /// </summary>
                        /// <param name="source">The source.</param>
                        public MaximumPreliminaryControlAngleT(MaximumPreliminaryControlAngleT source)
                            : base(source)
                        {
                            // Re-binds the two integer fields to the copied members; they are null
                            // until this runs.
                            SetFields();
                        }

                        /// <summary>
                        /// This copy constructor makes duplication of a teacher 
                        /// variable useful in overriding a DefineVariables method 
                        /// in a plug-in to configure its an IGenPlugIn.
                        /// </summary>
                        /// <param name="source">The source.</param>
                        /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                        /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                        protected MaximumPreliminaryControlAngleT(MaximumPreliminaryControlAngleT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            // Same re-binding as the public copy constructor.
                            SetFields();
                        }

                        /// <summary>
                        /// Assigns local variables to the sub-variables of this 
                        /// teacher variable.
                        /// </summary>
                        /// <param name="calcFactory">The calc factory.</param>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        private void SetFields()
                        {
                            // Keys must match the names Controlled and Operated used in the
                            // constructor.
                            controlled = (IntVar)Members["Controlled"];
                            operated = (IntVar)Members["Operated"];
                        }
                        #endregion
                        #endregion

                        IntVar CMMOSTVarsT.CmmoBaseT.PluginT.FieldWeakeningT.IMaximumPreliminaryControlAngleT.Controlled
                        {
                            get { return controlled; }
                        }

                        IntVar CMMOSTVarsT.CmmoBaseT.PluginT.FieldWeakeningT.IMaximumPreliminaryControlAngleT.Operated
                        {
                            get { return operated; }
                        }

                        /// <summary>
                        /// Returns the same instance with its concrete type for callers that hold
                        /// only the interface.
                        /// </summary>
                        MaximumPreliminaryControlAngleT CMMOSTVarsT.CmmoBaseT.PluginT.FieldWeakeningT.IMaximumPreliminaryControlAngleT.GetVar()
                        {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Interface to access sub-variables of the <see cref="MaximumPreliminaryControlAngleT"/> teacher variable.
                    /// </summary>
                    public interface IMaximumPreliminaryControlAngleT
                    {
                        /// <summary>
                        /// Retrieves Controlled.
                        /// </summary>
                        IntVar Controlled { get; }

                        /// <summary>
                        /// Retrieves Operated.
                        /// </summary>
                        IntVar Operated { get; }

                        /// <summary>
                        /// Retrieves castet access to this structure variable.
                        /// </summary>
                        /// <returns></returns>
                        MaximumPreliminaryControlAngleT GetVar();
                    }
                }
                #endregion
                
                #region Interpolator
                /// <summary>
                /// Implementation of the Value Mapping configuration.interpolator
                /// variable.
                /// </summary>
                public class ValueMappingT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.PluginT.IValueMappingT
                {
                    #region the sub-variables making up this variable
                    /// <summary>
                    /// Variables are preceded by initializations. 
                    /// If certain sub-variables need to be saved in the project file 
                    /// there are two ways to accomplish this.
                    /// 1. Set the member variable to true and add it to the 
                    /// variable that is being initialized. For example, 
                    ///  controllerConfigurationParameterSetSaved = true;
                    ///  this.Add(controllerConfigurationParameterSetSaved);
                    /// 2. Use the initializer to set the DefaultSaveData
                    /// flag of the variable to true. For example,
                    ///  this.Add(new UIntVar("controllerConfigurationParameterSetSaved"))
                    ///     {DefaultSaveData = true);
                    /// </summary>
                    private FeedConstantT feedConstant;
                    #endregion


                    #region constructors for the variable

                    /// <summary>
                    /// Initializes a new instance of the <see cref="ValueMappingT"/> class.
                    /// </summary>
                    /// <param name="name">The name.</param>
                    /// <param name="varFactory">The factory.</param>
                    public ValueMappingT(string name, VariantFactory varFactory) : base(name)
                    {
                        // The mapping is saved in the project file; its only member is the feed
                        // constant structure.
                        DefaultSaveData = true;

                        // The factory is passed on so the feed constant can build its numerator
                        // type.
                        this.Add(feedConstant = new FeedConstantT("FeedConstant", varFactory));

                        // Turn on the structure variable
                        Fixed = true;
                    }

                    #region Copy constructors
                    /// <summary>
                    /// This copy constructor is required in order 
                    /// for variables to be properly created by the 
                    /// Variables.xml which drives the creation of variables
                    /// in the Editor.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public ValueMappingT(ValueMappingT source) : base(source)
                    {
                        // Re-binds the feed constant field to the copied member; it is null until
                        // this runs.
                        SetFields();
                    }

                    /// <summary>
                    /// This copy constructor makes duplication of a variable 
                    /// useful in overriding a DefineVariables method 
                    /// in a Plugin.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                    /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                    protected ValueMappingT(ValueMappingT source, bool beginInit,
                                             bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same re-binding as the public copy constructor.
                        SetFields();
                    }
                    #endregion

                    private void SetFields()
                    {
                        // The key must match the name FeedConstant used in the constructor.
                        feedConstant = (FeedConstantT)Members["FeedConstant"];
                    }
                    #endregion

                    #region Interface Implementation
                    /// <summary>
                    /// The field is exposed through its interface type, so callers need GetVar to
                    /// reach the concrete class.
                    /// </summary>
                    ValueMappingT.IFeedConstantT CMMOSTVarsT.CmmoBaseT.PluginT.IValueMappingT.FeedConstant
                    {
                        get { return feedConstant; }
                    }

                    ValueMappingT CMMOSTVarsT.CmmoBaseT.PluginT.IValueMappingT.GetVar()
                    {
                        return this;
                    }
                    #endregion

                    /// <summary>
                    /// Implementation of the FeedConstant variable of <see cref="ValueMappingT"/> class.
                    /// </summary>
                    public class FeedConstantT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.PluginT.ValueMappingT.IFeedConstantT
                    {
                        private TypeFeedConstantT numerator;
                        private UIntVar denominator;
                        /// <summary>
                        /// Initializes a new instance of the <see cref="FeedConstantT"/> class.
                        /// </summary>
                        /// <param name="name">The name.</param>
                        /// <param name="varFactory">The factory.</param>
                        public FeedConstantT(string name, VariantFactory varFactory) : base(name)
                        {
                            // The feed constant is saved as a whole; the denominator is also
                            // flagged below, and the numerator's own flags are left to its type.
                            DefaultSaveData = true;

                            // The numerator uses its own type built from the factory, while the
                            // denominator is a plain unsigned integer.
                            this.Add(numerator = new TypeFeedConstantT("Numerator", varFactory));
                            this.Add(denominator = new UIntVar("Denominator"));

                            // The denominator is marked for saving without a default value; this
                            // constructor places no bound on it, zero included.
                            denominator.DefaultSaveData = true;

                            // Turn on the structure variable
                            Fixed = true;
                        }

                        #region Copy constructors
                        /// <summary>
                        /// This copy constructor is required in order 
                        /// for variables to be properly created by the 
                        /// Variables.xml which drives the creation of variables
                        /// in the Editor.
                        /// </summary>
                        /// <param name="source">The source.</param>
                        public FeedConstantT(FeedConstantT source) : base(source)
                        {
                            // Re-binds numerator and denominator to the copied members; both are
                            // null until this runs.
                            SetFields();
                        }

                        /// <summary>
                        /// This copy constructor makes duplication of a variable 
                        /// useful in overriding a DefineVariables method 
                        /// in a Plugin.
                        /// </summary>
                        /// <param name="source">The source.</param>
                        /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                        /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                        protected FeedConstantT(FeedConstantT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            // Same re-binding as the public copy constructor.
                            SetFields();
                        }

                        /// <summary>
                        /// Does the initialize.
                        /// </summary>
                        /// <param name="calcFactory">The calc factory.</param>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        #endregion

                        private void SetFields()
                        {
                            // The casts require that the members named Numerator and Denominator
                            // keep the types used in the constructor.
                            numerator = (TypeFeedConstantT)Members["Numerator"];
                            denominator = (UIntVar)Members["Denominator"];
                        }

                        TypeFeedConstantT CMMOSTVarsT.CmmoBaseT.PluginT.ValueMappingT.IFeedConstantT.Numerator
                        {
                            get { return numerator; }
                        }

                        UIntVar CMMOSTVarsT.CmmoBaseT.PluginT.ValueMappingT.IFeedConstantT.Denominator
                        {
                            get { return denominator; }
                        }

                        /// <summary>
                        /// Returns the same instance with its concrete type for callers that hold
                        /// only the interface.
                        /// </summary>
                        ValueMappingT.FeedConstantT CMMOSTVarsT.CmmoBaseT.PluginT.ValueMappingT.IFeedConstantT.GetVar()
                        {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Interface to access sub-variables of the <see cref="FeedConstantT"/> teacher variable.
                    /// </summary>
                    public interface IFeedConstantT
                    {
                        /// <summary>
                        /// Retrieves Numerator
                        /// </summary>
                        TypeFeedConstantT Numerator { get; }

                        /// <summary>
                        /// Retrieves Denominator
                        /// </summary>
                        UIntVar Denominator { get; }

                        /// <summary>
                        /// Retrieves castet access to this structure variable.
                        /// </summary>
                        /// <returns></returns>
                        FeedConstantT GetVar();
                    }
                }
                #endregion
                #endregion // Configuration

                #endregion // Plug-in general

                #region CpdmParameterSet

                #region Copy for calculation
                /// <summary>
                /// Implementation of the torque feed forward variable.
                /// This class is typed as a structure by deriving it from 
                /// GenBaseComplexVar. As such this class defines its 
                /// sub-variables in its constructor and defines the 
                /// starting positions of its sub-variables with reference to 
                /// position in source and target buffers. 
                /// </summary>
                public partial class TorqueFeedForewardT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.PluginT.ITorqueFeedForewardT
                {
                    #region the sub-variables making up this teacher variable
                    /// <summary>
                    /// Variables are preceded by initializations. 
                    /// If certain sub-variables need to be saved in the project file 
                    /// there are two ways to accomplish this.
                    /// 1. Set the member variable to true and add it to the 
                    /// variable that is being initialized. For example, 
                    ///  contourMotionModeEnabled = true;
                    ///  this.Add(contourMotionModeEnabled);
                    /// 2. Use the initializer to set the DefaultSaveData
                    /// flag of the variable to true. For example,
                    ///  this.Add(new BoolVar("contourMotionModeEnabled"))
                    ///     {DefaultSaveData = true);
                    /// </summary>
                    private TorqueFeedForewardT.BaseT _base;
                    private VelocityT velocity;
                    #endregion

                    #region constructors for the teacher variable
                    /// <summary>
                    /// Initializes a new instance of the <see cref="TorqueFeedForewardT"/> class.
                    /// </summary>
                    /// <param name="name">The name.</param>
                    /// <param name="varFactory">The var factory.</param>
                    public TorqueFeedForewardT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // The whole structure is saved in the project file; the save flags of Base
                        // and Velocity are left to their own types.
                        this.DefaultSaveData = true;

                        // create the sub-variable members
                        this.Add(_base = new BaseT("Base", varFactory));
                        // Both nested structures receive the same factory passed to this
                        // constructor.
                        this.Add(velocity = new VelocityT("Velocity", varFactory));

                        // Turn on the structure variable
                        Fixed = true;
                    }

                    #region Copy constructors
                    /// <summary>
                    /// This copy constructor is required in order 
                    /// for teacher variables to be properly created by 
                    /// the variables.xml which drives the creation of variables 
                    /// in the Editor.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public TorqueFeedForewardT(TorqueFeedForewardT source)
                        : base(source)
                    {
                        // Re-binds the Base and Velocity fields to the copied members; they are
                        // null until this runs.
                        SetFields();
                    }

                    /// <summary>
                    /// This copy constructor makes duplication of a teacher 
                    /// variable useful in overriding a DefineVariables method 
                    /// in a plug-in to configure its an IGenPlugIn.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                    /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                    protected TorqueFeedForewardT(TorqueFeedForewardT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same re-binding as the public copy constructor.
                        SetFields();
                    }

                    private void SetFields()
                    {
                        // Keys must match the names Base and Velocity, and the members must keep
                        // the BaseT and VelocityT types.
                        _base = (BaseT)Members["Base"];
                        velocity = (VelocityT)Members["Velocity"];
                    }
                    #endregion
                    #endregion

                    CMMOSTVarsT.CmmoBaseT.PluginT.TorqueFeedForewardT.IBaseT CMMOSTVarsT.CmmoBaseT.PluginT.ITorqueFeedForewardT.Base
                    {
                        get { return _base; }
                    }

                    CMMOSTVarsT.CmmoBaseT.PluginT.TorqueFeedForewardT.IVelocityT CMMOSTVarsT.CmmoBaseT.PluginT.ITorqueFeedForewardT.Velocity
                    {
                        get { return velocity; }
                    }

                    /// <summary>
                    /// Returns the same instance with its concrete type for callers that hold only
                    /// the interface.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.PluginT.TorqueFeedForewardT CMMOSTVarsT.CmmoBaseT.PluginT.ITorqueFeedForewardT.GetVar()
                    {
                        return this;
                    }
                }
                #endregion
                #endregion // CpdmParameterSet
            }
        }
        #endregion // Inner classes for sub sections
    }
}
