/*
 * Builds the homing and configuration parameter trees of a drive device as nested composite
 * variables. Each composite's naming constructor creates its child variables, registers each under
 * a string key with Add, marks some as saved by default, loads starting values into some of them
 * through small ctSimpleData subclasses, and finally sets Fixed. The copy constructors call the
 * base class and then SetFields, which looks each child up in Members by the same keys and casts
 * it back into a typed private field, so the keys in SetFields and in the building constructor
 * must stay identical. Typed access is offered only through explicit interface properties, and
 * each GetVar returns the concrete instance itself. ConfigurationT groups Controller, Motor (which
 * nests Commutation), Axis and Excm.
 */
using System.Drawing;

using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;
using Zallevia.Common.ExceptionHelpers;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CMMOBase;
using Zallevia.TORNETOR.PlugInBase.Drives;


namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT: DrivesVarsT, ICMXHVarsT
    {
        #region CmmoBaseT
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            #region DeviceT
            public partial class DeviceT : GenBaseComplexVar, IDeviceT
            {
                #region HomingT
                public partial class HomingT : GenBaseComplexVar, IHomingT
                {

                    #region Constructors
                    /// <summary>
                    /// Passes beginInit and excludeExpressions unchanged to the base copy and then
                    /// rebinds the typed fields, because after the base copy they would still be
                    /// unassigned even though Members holds the copied entries.
                    /// </summary>
                    protected HomingT(HomingT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }
                    #endregion

                    #region Methodes
                    /// <summary>
                    /// Adds no work of its own; all initialisation with the calculator factory
                    /// happens in the base class.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    private void SetFields()
                    {
                        // Each key must match the name the member was registered under; if the
                        // entry found is of another type, the C# cast throws InvalidCastException
                        // instead of leaving the field null.
                        homingSwitchPosition = (IntVar)Members["HomingSwitchPosition"];
                        limitSwitchPosition = (IntVar)Members["LimitSwitchPosition"];
                    }
                    #endregion

                    #region IHomingT

                    /// <summary>
                    /// Explicit implementation, so this property is reachable only through an
                    /// IHomingT reference, not on a HomingT variable; it returns the field bound in
                    /// SetFields.
                    /// </summary>
                    IntVar IHomingT.HomingSwitchPosition
                    {
                        get { return this.homingSwitchPosition; }
                    }

                    IntVar IHomingT.LimitSwitchPosition
                    {
                        get { return this.limitSwitchPosition; }
                    }

                    /// <summary>
                    /// Returns this very instance, so a caller holding only the interface can get
                    /// back the concrete HomingT without a cast.
                    /// </summary>
                    HomingT IHomingT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }
                #endregion

                #region ConfigurationT
                public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
                {
                    #region ExcmT
                    public class ExcmT : GenBaseComplexVar, IExcmT
                    {

                        #region Constructors
                        /// <summary>
                        /// Building order matters: children are created and registered first, then
                        /// some get DefaultSaveData, then starting values are loaded, and Fixed is
                        /// set last so every member exists before the set is marked fixed.
                        /// </summary>
                        public ExcmT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Applies to the Excm container itself; the children that need it get
                            // the flag separately below.
                            this.DefaultSaveData = true;

                            // The assignment inside each Add both keeps a typed reference in the
                            // field and registers the same object under its key, so the field and
                            // the Members entry point to one instance.
                            this.Add(size = new ExcmSizesT("Size", varFactory));
                            this.Add(workspaceX = new TypeWorkspaceXLimitedT("WorkspaceX", varFactory));
                            this.Add(workspaceY = new TypeWorkspaceYLimitedT("WorkspaceY", varFactory));
                            this.Add(brakeAvailable = new VariantBrakeAvailableT("BrakeAvailable", varFactory));
                            this.Add(this.motorPosition = new MotorPositionsT("MotorPosition", varFactory));
                            this.Add(polarityInverse = new BoolVar("PolarityInverse"));
                            this.Add(tornetorDefinedBitfield = new UIntVar("TornetorDefinedBitfield"));

                            // Only these two scalar members receive DefaultSaveData here; the five
                            // composite children added above are not given the flag in this
                            // constructor.
                            tornetorDefinedBitfield.DefaultSaveData = true;
                            polarityInverse.DefaultSaveData = true;

                            // Load Data for all specific Members
                            size.LoadData(new SizeTMemberInitData());
                            // Each child gets a freshly built init-data object: Size "0",
                            // WorkspaceX "100", WorkspaceY "110", BrakeAvailable "0" and
                            // MotorPosition "0", all passed as text.
                            workspaceX.LoadData(new WorkspaceXTMemberInitData());
                            workspaceY.LoadData(new WorkspaceYTMemberInitData());
                            brakeAvailable.LoadData(new BrakeAvailableTMemberInitData());
                            motorPosition.LoadData(new MotorPositionTMemberInitData());


                            // Set only after every Add and LoadData call above has run.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Each of these init-data classes only sets Value, as a string, in its
                        /// constructor, so every new instance carries the same starting text for
                        /// the one member it is loaded into.
                        /// </summary>
                        public class SizeTMemberInitData : ctSimpleData
                        {
                            public SizeTMemberInitData()
                            {
                                this.Value = "0";
                            }
                        }

                        /// <summary>
                        /// Unlike the other Excm defaults, which are "0", the two workspace entries
                        /// start from non-zero values, and X and Y differ.
                        /// </summary>
                        public class WorkspaceXTMemberInitData : ctSimpleData
                        {
                            public WorkspaceXTMemberInitData()
                            {
                                this.Value = "100";
                            }
                        }

                        /// <summary>
                        /// Holds "110", ten more than the X workspace default, so the two axes do
                        /// not start equal.
                        /// </summary>
                        public class WorkspaceYTMemberInitData : ctSimpleData
                        {
                            public WorkspaceYTMemberInitData()
                            {
                                this.Value = "110";
                            }
                        }

                        public class BrakeAvailableTMemberInitData : ctSimpleData
                        {
                            public BrakeAvailableTMemberInitData()
                            {
                                this.Value = "0";
                            }
                        }

                        public class MotorPositionTMemberInitData : ctSimpleData
                        {
                            public MotorPositionTMemberInitData()
                            {
                                this.Value = "0";
                            }
                        }

                        /// <summary>
                        /// Public copy without the beginInit and excludeExpressions options; like
                        /// the protected one, it rebinds the fields from the copied Members
                        /// afterwards.
                        /// </summary>
                        public ExcmT(ExcmT source)
                            : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Same rebinding as the public copy constructor, but lets the caller
                        /// choose beginInit and excludeExpressions for the base copy.
                        /// </summary>
                        protected ExcmT(ExcmT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }
                        #endregion

                        #region Methodes
                        /// <summary>
                        /// Adds nothing beyond the base initialisation.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Must list the same seven keys, with the same types, as the building
                        /// constructor registers; a renamed key on only one side leaves copies with
                        /// a failed lookup.
                        /// </summary>
                        private void SetFields()
                        {
                            size = (ExcmSizesT)Members["Size"];
                            workspaceX = (TypeWorkspaceXLimitedT)Members["WorkspaceX"];
                            workspaceY = (TypeWorkspaceYLimitedT)Members["WorkspaceY"];
                            brakeAvailable = (VariantBrakeAvailableT)Members["BrakeAvailable"];
                            motorPosition = (MotorPositionsT)Members["MotorPosition"];
                            polarityInverse = (BoolVar)Members["PolarityInverse"];
                            tornetorDefinedBitfield = (UIntVar)Members["TornetorDefinedBitfield"];
                        }
                        #endregion

                        #region IExcmT
                        /// <summary>
                        /// Each backing field is assigned in two places: inside Add in the naming
                        /// constructor, and by SetFields in both copy constructors.
                        /// </summary>
                        private ExcmSizesT size;
                        ExcmSizesT IExcmT.Size
                        {
                            get { return size; }
                        }

                        private TypeWorkspaceXLimitedT workspaceX;
                        TypeWorkspaceXLimitedT IExcmT.WorkspaceX
                        {
                            get { return workspaceX; }
                        }

                        private TypeWorkspaceYLimitedT workspaceY;
                        TypeWorkspaceYLimitedT IExcmT.WorkspaceY
                        {
                            get { return workspaceY; }
                        }

                        private VariantBrakeAvailableT brakeAvailable;
                        VariantBrakeAvailableT IExcmT.BrakeAvailable
                        {
                            get { return brakeAvailable; }
                        }

                        private MotorPositionsT motorPosition;
                        MotorPositionsT IExcmT.MotorPosition
                        {
                            get { return motorPosition; }
                        }

                        private BoolVar polarityInverse;
                        BoolVar IExcmT.PolarityInverse
                        {
                            get { return polarityInverse; }
                        }

                        private UIntVar tornetorDefinedBitfield;
                        UIntVar IExcmT.TornetorDefinedBitfield
                        {
                            get { return tornetorDefinedBitfield; }
                        }


                        /// <summary>
                        /// Returns the same ExcmT object rather than a copy.
                        /// </summary>
                        ExcmT IExcmT.GetVar()
                        {
                            return this;
                        }
                        #endregion
                    }
                    #endregion

                    #region AxisT
                    /// <summary>
                    /// Holds one axis's mechanical settings: a type id, an unlimited flag, two feed
                    /// constants, and two gear-ratio pairs, each with its own boolean switch.
                    /// </summary>
                    public class AxisT: GenBaseComplexVar, IAxisT
                    {

                        #region Constructors
                        /// <summary>
                        /// Same building pattern as ExcmT, but the type id gets its start value
                        /// through SetValue while only the feeds use init-data objects.
                        /// </summary>
                        public AxisT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            this.DefaultSaveData = true;

                            // Eight members registered in this order; SetFields has to look up the
                            // same eight keys.
                            this.Add(typeID = new IntVar("TypeID"));
                            this.Add(unlimited = new BoolVar("Unlimited"));
                            this.Add(feedM1 = new TypeFeedConstantT("FeedM1", varFactory));
                            this.Add(feedM2 = new TypeFeedConstantT("FeedM2", varFactory));
                            this.Add(externalGear = new BoolVar("ExternalGear"));
                            this.Add(externalGearRatio = new GearRatioT("ExternalGearRatio", varFactory));
                            this.Add(parallelMount = new BoolVar("ParallelMount"));
                            // ExternalGearRatio and ParallelMountRatio are both GearRatioT;
                            // nothing in this class ties a ratio to its boolean switch, so any
                            // such link must be handled by callers.
                            this.Add(parallelMountRatio = new GearRatioT("ParallelMountRatio", varFactory));

                            // DefaultSaveData is set on the four scalar members only; the feed
                            // constants and gear ratios are not flagged here.
                            this.parallelMount.DefaultSaveData = true;
                            this.unlimited.DefaultSaveData = true;
                            this.typeID.DefaultSaveData = true;
                            // The value is passed as the string "-1", after DefaultSaveData has
                            // already been set on the same member.
                            this.typeID.SetValue("-1");
                            this.externalGear.DefaultSaveData = true;


                            // Feed has a specific default value of 1.0 more a more useful region
                            feedM1.LoadData(new FeedM1TMemberInitData());
                            // Both feed constants load the starting value "1", as the existing
                            // comment above describes, instead of the zero start the Excm members
                            // use.
                            feedM2.LoadData(new FeedM2TMemberInitData());


                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Supplies "1" as text; FeedM2TMemberInitData below carries the same value
                        /// in a separate class.
                        /// </summary>
                        public class FeedM1TMemberInitData : ctSimpleData
                        {
                            public FeedM1TMemberInitData()
                            {
                                this.Value = "1";
                            }
                        }
                        public class FeedM2TMemberInitData : ctSimpleData
                        {
                            public FeedM2TMemberInitData()
                            {
                                this.Value = "1";
                            }
                        }

                        /// <summary>
                        /// Public copy that delegates to the base and then restores the typed field
                        /// references.
                        /// </summary>
                        public AxisT(AxisT source)
                            : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Protected copy variant that forwards the beginInit and
                        /// excludeExpressions options.
                        /// </summary>
                        protected AxisT(AxisT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }
                        #endregion

                        #region Methodes
                        /// <summary>
                        /// No work beyond the base initialisation.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// The key strings and casts must mirror the eight Add calls; both feed
                        /// entries are cast to TypeFeedConstantT and both ratio entries to
                        /// GearRatioT.
                        /// </summary>
                        private void SetFields()
                        {
                            typeID = (IntVar)Members["TypeID"];
                            unlimited = (BoolVar)Members["Unlimited"];
                            feedM1 = (TypeFeedConstantT)Members["FeedM1"];
                            feedM2 = (TypeFeedConstantT)Members["FeedM2"];
                            externalGear = (BoolVar)Members["ExternalGear"];
                            externalGearRatio = (GearRatioT)Members["ExternalGearRatio"];
                            parallelMount = (BoolVar)Members["ParallelMount"];
                            parallelMountRatio = (GearRatioT)Members["ParallelMountRatio"];
                        }
                        #endregion

                        #region IAxisT
                        private IntVar typeID;
                        IntVar IAxisT.TypeID
                        {
                            get { return this.typeID; }
                        }

                        private BoolVar unlimited;
                        BoolVar IAxisT.Unlimited
                        {
                            get { return this.unlimited; }
                        }

                        private TypeFeedConstantT feedM1;
                         TypeFeedConstantT IAxisT.FeedM1
                        {
                            get { return this.feedM1; }
                        }

                        private TypeFeedConstantT feedM2;
                        TypeFeedConstantT IAxisT.FeedM2
                        {
                            get { return this.feedM2; }
                        }

                        private BoolVar externalGear;
                        BoolVar IAxisT.ExternalGear
                        {
                            get { return this.externalGear; }
                        }

                        private GearRatioT externalGearRatio;
                        /// <summary>
                        /// The field is the concrete GearRatioT, but the interface exposes it only
                        /// as IGearRatioT.
                        /// </summary>
                        IGearRatioT IAxisT.ExternalGearRatio
                        {
                            get { return this.externalGearRatio; }
                        }

                        private BoolVar parallelMount;
                        BoolVar IAxisT.ParallelMount
                        {
                            get { return this.parallelMount; }
                        }

                        private GearRatioT parallelMountRatio;
                        IGearRatioT IAxisT.ParallelMountRatio
                        {
                            get { return this.parallelMountRatio; }
                        }

                        /// <summary>
                        /// Returns this instance so interface users can reach the concrete AxisT.
                        /// </summary>
                        AxisT IAxisT.GetVar()
                        {
                            return this;
                        }
                        #endregion
                    }
                    #endregion

                    #region MotorT
                    public partial class MotorT : GenBaseComplexVar, IMotorT
                    {

                        #region CommutationT
                        /// <summary>
                        /// Groups three integer commutation settings; unlike Excm and Axis, it
                        /// loads no init data, so its members start with whatever value a new
                        /// IntVar has.
                        /// </summary>
                        public class CommutationT : GenBaseComplexVar, ICommutationT
                        {

                            #region Constructors
                            /// <summary>
                            /// Creates Angle, StartVelocity and MaxVelocity and flags all three and
                            /// the container for default saving before fixing the member set.
                            /// </summary>
                            public CommutationT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                this.DefaultSaveData = true;

                                this.Add(angle = new IntVar("Angle"));
                                this.Add(startVelocity = new IntVar("StartVelocity"));
                                this.Add(maxVelocity = new IntVar("MaxVelocity"));

                                this.startVelocity.DefaultSaveData = true;
                                this.angle.DefaultSaveData = true;
                                this.maxVelocity.DefaultSaveData = true;

                                // Reached only after all three members have been added and
                                // flagged.
                                this.Fixed = true;
                            }

                            /// <summary>
                            /// Rebinds the three typed fields from the copied Members after the
                            /// base copy.
                            /// </summary>
                            public CommutationT(CommutationT source)
                                : base(source)
                            {
                                this.SetFields();
                            }

                            /// <summary>
                            /// Protected copy that passes the beginInit and excludeExpressions
                            /// options through to the base.
                            /// </summary>
                            protected CommutationT(CommutationT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                this.SetFields();
                            }
                            #endregion

                            #region Methodes
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// The three keys must match the names used in the building
                            /// constructor.
                            /// </summary>
                            private void SetFields()
                            {
                                angle = (IntVar)Members["Angle"];
                                startVelocity = (IntVar)Members["StartVelocity"];
                                maxVelocity = (IntVar)Members["MaxVelocity"];
                            }
                            #endregion

                            #region ICommutationT
                            private IntVar angle;
                            IntVar ICommutationT.Angle
                            {
                                get { return this.angle; }
                            }

                            private IntVar startVelocity;
                            IntVar ICommutationT.StartVelocity
                            {
                                get { return this.startVelocity; }
                            }

                            private IntVar maxVelocity;
                            IntVar ICommutationT.MaxVelocity
                            {
                                get { return this.maxVelocity; }
                            }

                            /// <summary>
                            /// Returns this same CommutationT instance.
                            /// </summary>
                            CommutationT ICommutationT.GetVar()
                            {
                                return this;
                            }
                            #endregion
                        }
                        #endregion


                        #region Constructors
                        /// <summary>
                        /// Builds eleven members, including a nested CommutationT that sits in
                        /// Members like any scalar member and is therefore copied and rebound the
                        /// same way.
                        /// </summary>
                        public MotorT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            this.DefaultSaveData = true;

                            // Members
                            this.Add(this.typeID = new IntVar("TypeID"));
                            this.Add(this.polePairs = new UIntVar("PolePairs"));
                            this.Add(this.i2TUp = new TypeTimeT("I2TUp", varFactory));
                            this.Add(this.i2TDown = new TypeTimeT("I2TDown", varFactory));
                            this.Add(this.ratedCurrent = new TypeCurrentT("RatedCurrent", varFactory));
                            this.Add(this.inductance = new TypeInductanceT("Inductance", varFactory));
                            this.Add(this.resistance = new TypeResistanceT("Resistance", varFactory));
                            this.Add(this.commutation = new CommutationT("Commutation", varFactory));
                            this.Add(this.gearID = new IntVar("GearID"));
                            this.Add(this.gearRatio = new GearRatioT("GearRatio", varFactory));
                            this.Add(this.nominalTorque = new TypeTorqueT("NominalTorque", varFactory));

                            // SaveData
                            this.gearID.DefaultSaveData = true;
                            // DefaultSaveData is set on GearID, TypeID and PolePairs only; the
                            // physical quantities, the gear ratio and the commutation group are
                            // not flagged here.
                            this.typeID.DefaultSaveData = true;
                            // Like AxisT, the motor type id starts from "-1", set as a string
                            // after the flag.
                            this.typeID.SetValue("-1");
                            this.polePairs.DefaultSaveData = true;


                            // Set once the eleven members are in place.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Public copy; the nested commutation group is found again by its key in
                        /// SetFields.
                        /// </summary>
                        public MotorT(MotorT source)
                            : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Protected copy that forwards the beginInit and excludeExpressions
                        /// options before rebinding.
                        /// </summary>
                        protected MotorT(MotorT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }
                        #endregion

                        #region Methodes
                        /// <summary>
                        /// Adds no work beyond the base initialisation.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// All eleven keys and casts must match the building constructor; GearRatio
                        /// is cast to the concrete GearRatioT even though the interface exposes
                        /// IGearRatioT.
                        /// </summary>
                        private void SetFields()
                        {
                            typeID = (IntVar)Members["TypeID"];
                            polePairs = (UIntVar)Members["PolePairs"];
                            i2TUp = (TypeTimeT)Members["I2TUp"];
                            i2TDown = (TypeTimeT)Members["I2TDown"];
                            ratedCurrent = (TypeCurrentT)Members["RatedCurrent"];
                            inductance = (TypeInductanceT)Members["Inductance"];
                            resistance = (TypeResistanceT)Members["Resistance"];
                            commutation = (CommutationT)Members["Commutation"];
                            gearID = (IntVar)Members["GearID"];
                            gearRatio = (GearRatioT) Members["GearRatio"];
                            nominalTorque = (TypeTorqueT)Members["NominalTorque"];
                        }
                        #endregion

                        #region IMotorT
                        private IntVar typeID;
                        IntVar IMotorT.TypeID
                        {
                            get { return this.typeID; }
                        }

                        private UIntVar polePairs;
                        UIntVar IMotorT.PolePairs
                        {
                            get { return this.polePairs; }
                        }

                        private TypeTimeT i2TUp;
                        TypeTimeT IMotorT.I2TUp
                        {
                            get { return this.i2TUp; }
                        }

                        private TypeTimeT i2TDown;
                        TypeTimeT IMotorT.I2TDown
                        {
                            get { return this.i2TDown; }
                        }

                        private TypeCurrentT ratedCurrent;
                        TypeCurrentT IMotorT.RatedCurrent
                        {
                            get { return this.ratedCurrent; }
                        }

                        private TypeInductanceT inductance;
                        TypeInductanceT IMotorT.Inductance
                        {
                            get { return this.inductance; }
                        }

                        private TypeResistanceT resistance;
                        TypeResistanceT IMotorT.Resistance
                        {
                            get { return this.resistance; }
                        }

                        private CommutationT commutation;
                        /// <summary>
                        /// The field stays the concrete CommutationT while the interface hands out
                        /// ICommutationT.
                        /// </summary>
                        ICommutationT IMotorT.Commutation
                        {
                            get { return this.commutation; }
                        }

                        private IntVar gearID;
                        IntVar IMotorT.GearID
                        {
                            get { return this.gearID; }
                        }

                        private GearRatioT gearRatio;
                        IGearRatioT IMotorT.GearRatio
                        {
                            get { return this.gearRatio; }
                        }

                        private TypeTorqueT nominalTorque;
                        TypeTorqueT IMotorT.NominalTorque
                        {
                            get { return this.nominalTorque; }
                        }

                        /// <summary>
                        /// Returns this MotorT instance, not a copy.
                        /// </summary>
                        MotorT IMotorT.GetVar()
                        {
                            return this;
                        }
                        #endregion
                    }
                    #endregion

                    #region Constructors
                    /// <summary>
                    /// Builds the whole configuration tree by nesting four composite children; only
                    /// the container's own DefaultSaveData is set here, and no init data is loaded
                    /// at this level.
                    /// </summary>
                    public ConfigurationT(string name, VariantFactory varFactory) : base(name)
                    {
                        this.DefaultSaveData = true;

                        // Added in the order Controller, Motor, Axis, Excm; each child builds and
                        // fixes its own members inside its constructor before being added.
                        this.Add(this.controller = new ControllerT("Controller", varFactory));
                        this.Add(this.motor = new MotorT("Motor", varFactory));
                        this.Add(this.axis = new AxisT("Axis", varFactory));
                        this.Add(this.excm = new ExcmT("Excm", varFactory));

                        // Marks the four-member configuration fixed after all children exist.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Public copy; SetFields then recovers the four child composites from the
                    /// copied Members.
                    /// </summary>
                    public ConfigurationT(ConfigurationT source)
                        : base(source)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Protected copy that passes beginInit and excludeExpressions to the base
                    /// before rebinding.
                    /// </summary>
                    protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }
                    #endregion

                    #region Methodes
                    /// <summary>
                    /// Unlike the nested classes, ConfigurationT has no DoInit override, so the
                    /// base implementation is used as is; the four keys here must match the
                    /// constructor's Add names.
                    /// </summary>
                    private void SetFields()
                    {
                        controller = (ControllerT)Members["Controller"];
                        motor = (MotorT)Members["Motor"];
                        axis = (AxisT)Members["Axis"];
                        excm = (ExcmT)Members["Excm"];
                    }
                    #endregion

                    #region IConfigurationT
                    private ControllerT controller;
                    IControllerT IConfigurationT.Controller
                    {
                        get { return this.controller; }
                    }

                    private MotorT motor;
                    IMotorT IConfigurationT.Motor
                    {
                        get { return this.motor; }
                    }

                    private AxisT axis;
                    IAxisT IConfigurationT.Axis
                    {
                        get { return this.axis; }
                    }

                    private ExcmT excm;
                    /// <summary>
                    /// The field holds the concrete ExcmT, exposed to interface users only as
                    /// IExcmT.
                    /// </summary>
                    IExcmT IConfigurationT.Excm
                    {
                        get { return excm; }
                    }


                    /// <summary>
                    /// Returns this ConfigurationT instance so interface users can reach the
                    /// concrete type.
                    /// </summary>
                    ConfigurationT IConfigurationT.GetVar()
                    {
                        return this;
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
