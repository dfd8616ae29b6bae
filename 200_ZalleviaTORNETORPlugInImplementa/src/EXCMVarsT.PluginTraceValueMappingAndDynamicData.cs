/*
 * Builds the editor-side variable tree for one plug-in node: two trace path strings, two
 * feed-constant ratios, and a set of boolean switches for recorded dynamic values. Each of these
 * is a GenBaseComplexVar that holds named child variables. Every nested class follows the same
 * pattern. A name-based constructor creates the children, adds them under fixed string names and
 * marks them for saving. The copy constructors let the base class copy the members, then rebind
 * the typed fields by looking those same names up again. Callers reach the children through
 * explicit interface properties, and each GetVar returns the concrete object behind an interface
 * view.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
    using Zallevia.EditorSDK.Data;
    
    
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT {
        
        public partial class CmmoBaseT : GenBaseComplexVar, EXCMVarsT.ICmmoBaseT {
            
            public partial class PluginT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IPluginT {
                
                /// <summary>
                /// These accessors are explicit interface implementations, so they are visible only
                /// through an IPluginT reference and never through a PluginT-typed one. Each
                /// returns the field that holds that child, so all callers get the same child
                /// object.
                /// </summary>
                EXCMVarsT.CmmoBaseT.PluginT.IValueMappingT EXCMVarsT.CmmoBaseT.IPluginT.ValueMapping {
                    get {
                        return this.valueMapping;
                    }
                }
                
                /// <summary>
                /// The pattern repeats for every child. The interface property returns the stored
                /// field and does no lookup or creation on access.
                /// </summary>
                EXCMVarsT.CmmoBaseT.PluginT.ITraceT EXCMVarsT.CmmoBaseT.IPluginT.Trace {
                    get {
                        return this.trace;
                    }
                }
                
                EXCMVarsT.CmmoBaseT.PluginT.IStatusT EXCMVarsT.CmmoBaseT.IPluginT.Status {
                    get {
                        return this.status;
                    }
                }
                
                EXCMVarsT.CmmoBaseT.PluginT.IManualMoveT EXCMVarsT.CmmoBaseT.IPluginT.ManualMove {
                    get {
                        return this.manualMove;
                    }
                }
                
                EXCMVarsT.CmmoBaseT.PluginT.IDynamicDataT EXCMVarsT.CmmoBaseT.IPluginT.DynamicData {
                    get {
                        return this.dynamicData;
                    }
                }
                
                EXCMVarsT.CmmoBaseT.PluginT.ITerminalT EXCMVarsT.CmmoBaseT.IPluginT.Terminal {
                    get {
                        return this.terminal;
                    }
                }
                
                /// <summary>
                /// Lets code that holds only the IPluginT view get back the concrete PluginT, for
                /// example to reach members the interface does not expose. It returns this same
                /// instance.
                /// </summary>
                EXCMVarsT.CmmoBaseT.PluginT EXCMVarsT.CmmoBaseT.IPluginT.GetVar() {
                    return this;
                }

                /// <summary>
                /// Holds two string settings, DataPath and PersistencePath, as named children of
                /// one complex variable.
                /// </summary>
                public class TraceT : GenBaseComplexVar, PluginT.ITraceT {
                    
                    /// <summary>
                    /// A typed shortcut to the "DataPath" child. It must point at the object stored
                    /// in Members, which is why both copy constructors rebind it through SetFields.
                    /// </summary>
                    private StringVar dataPath;
                    
                    private StringVar persistencePath;

                    /// <summary>
                    /// Builds a fresh node. It creates both children, adds them under the names
                    /// that SetFields later looks up, and marks them for default saving.
                    /// </summary>
                    public TraceT(string name, VariantFactory varFactory) : 
                            base(name) {
                        this.DefaultSaveData = true;
                        // This node sets SaveMode to None. The sibling classes in this file leave
                        // SaveMode as their base sets it.
                        this.SaveMode = Variable.SaveModes.None;
                        dataPath = new StringVar("DataPath");
                        // The string "DataPath" given to the StringVar is the key SetFields uses
                        // with Members. Renaming it here without changing SetFields breaks the
                        // rebinding after a copy.
                        this.Add(dataPath);
                        persistencePath = new StringVar("PersistencePath");
                        this.Add(persistencePath);
                        // DefaultSaveData is set on each child as well as on the node itself.
                        this.persistencePath.DefaultSaveData = true;
                        this.dataPath.DefaultSaveData = true;
                        // Fixed is set last, after both children are in place.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor. After the base copies the members, the private fields
                    /// would still be null. SetFields points them at the copied children, so the
                    /// interface properties return this copy's members and not the source's.
                    /// </summary>
                    public TraceT(PluginT.TraceT source) : 
                            base(source) {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Works like the public copy constructor but is protected and passes beginInit
                    /// and excludeExpressions straight to the base. SetFields still runs
                    /// afterwards, so the typed fields are bound whatever values those flags have.
                    /// </summary>
                    protected TraceT(PluginT.TraceT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Adds no step of its own. It only hands the calculator factory to the base
                    /// initialisation.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Rebinds each typed field by looking up its child in Members under the name
                    /// the first constructor used. The explicit cast throws InvalidCastException if
                    /// the member under that name has another type.
                    /// </summary>
                    private void SetFields() {
                        this.dataPath = ((StringVar)(this.Members["DataPath"]));
                        this.persistencePath = ((StringVar)(this.Members["PersistencePath"]));
                    }

                    /// <summary>
                    /// Returns the bound child itself, so a write to its value acts on this node's
                    /// member.
                    /// </summary>
                    StringVar PluginT.ITraceT.DataPath {
                        get {
                            return this.dataPath;
                        }
                    }

                    StringVar PluginT.ITraceT.PersistencePath {
                        get {
                            return this.persistencePath;
                        }
                    }

                    /// <summary>
                    /// Returns this same TraceT for callers that hold only the ITraceT view.
                    /// </summary>
                    PluginT.TraceT PluginT.ITraceT.GetVar() {
                        return this;
                    }
                }

                /// <summary>
                /// Groups two feed-constant ratios, FeedConstantM1 and FeedConstantM2. Each is a
                /// complex child with its own numerator and denominator.
                /// </summary>
                public class ValueMappingT : GenBaseComplexVar, PluginT.IValueMappingT {
                    
                    /// <summary>
                    /// A typed shortcut to the "FeedConstantM1" member. SetFields rebinds it after
                    /// a copy.
                    /// </summary>
                    private PluginT.ValueMappingT.FeedConstantM1T feedConstantM1;
                    
                    private PluginT.ValueMappingT.FeedConstantM2T feedConstantM2;

                    /// <summary>
                    /// Each field is assigned inside the Add call, so the field and the member are
                    /// the same object from the start. The shared varFactory is passed down because
                    /// each feed constant uses it to build its numerator.
                    /// </summary>
                    public ValueMappingT(string name, VariantFactory varFactory) : 
                            base(name) {
                        this.DefaultSaveData = true;
                        this.Add(feedConstantM1 = new PluginT.ValueMappingT.FeedConstantM1T("FeedConstantM1", varFactory));
                        this.Add(feedConstantM2 = new PluginT.ValueMappingT.FeedConstantM2T("FeedConstantM2", varFactory));
                        // Fixed is set only after both feed constants have been added.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// After the base copy, SetFields casts the copied members back to the nested
                    /// types. Those casts succeed only if each copied child keeps its concrete
                    /// FeedConstantM1T or FeedConstantM2T type.
                    /// </summary>
                    public ValueMappingT(PluginT.ValueMappingT source) : 
                            base(source) {
                        this.SetFields();
                    }

                    /// <summary>
                    /// A protected copy path that forwards beginInit and excludeExpressions
                    /// unchanged, then rebinds both feed-constant fields.
                    /// </summary>
                    protected ValueMappingT(PluginT.ValueMappingT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Looks up both children by name. Swapping the two name strings would hand
                    /// M2's object to the M1 cast, and because the two classes are distinct types,
                    /// that cast would throw.
                    /// </summary>
                    private void SetFields() {
                        this.feedConstantM1 = ((PluginT.ValueMappingT.FeedConstantM1T)(this.Members["FeedConstantM1"]));
                        this.feedConstantM2 = ((PluginT.ValueMappingT.FeedConstantM2T)(this.Members["FeedConstantM2"]));
                    }

                    /// <summary>
                    /// Exposes the child only through its interface, so callers see Numerator,
                    /// Denominator and GetVar.
                    /// </summary>
                    PluginT.ValueMappingT.IFeedConstantM1T PluginT.IValueMappingT.FeedConstantM1 {
                        get {
                            return this.feedConstantM1;
                        }
                    }

                    PluginT.ValueMappingT.IFeedConstantM2T PluginT.IValueMappingT.FeedConstantM2 {
                        get {
                            return this.feedConstantM2;
                        }
                    }

                    /// <summary>
                    /// Returns this ValueMappingT for holders of the IValueMappingT view.
                    /// </summary>
                    PluginT.ValueMappingT PluginT.IValueMappingT.GetVar() {
                        return this;
                    }
                    
                    /// <summary>
                    /// Holds one ratio as two children: Numerator, built through the shared
                    /// varFactory, and Denominator, a UIntVar. Apart from its names, the class body
                    /// matches FeedConstantM1T.
                    /// </summary>
                    public class FeedConstantM2T : GenBaseComplexVar, PluginT.ValueMappingT.IFeedConstantM2T {
                        
                        /// <summary>
                        /// Numerator has type TypeFeedConstantT, which both feed-constant classes
                        /// share.
                        /// </summary>
                        private EXCMVarsT.TypeFeedConstantT numerator;
                        
                        /// <summary>
                        /// Denominator is held as a UIntVar.
                        /// </summary>
                        private UIntVar denominator;

                        /// <summary>
                        /// The numerator is built with varFactory, while the denominator is a plain
                        /// UIntVar created from its name alone.
                        /// </summary>
                        public FeedConstantM2T(string name, VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            this.Add(numerator = new EXCMVarsT.TypeFeedConstantT("Numerator", varFactory));
                            this.Add(denominator = new UIntVar("Denominator"));
                            // Only the denominator's DefaultSaveData is set here. The numerator
                            // keeps whatever its own constructor sets.
                            this.denominator.DefaultSaveData = true;
                            // Fixed follows the two Add calls, as in every class here.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor. The base copies the members, then SetFields rebinds
                        /// the numerator and denominator to the copies.
                        /// </summary>
                        public FeedConstantM2T(PluginT.ValueMappingT.FeedConstantM2T source) : 
                                base(source) {
                            this.SetFields();
                        }

                        /// <summary>
                        /// A protected copy path that forwards beginInit and excludeExpressions to
                        /// the base before rebinding the fields.
                        /// </summary>
                        protected FeedConstantM2T(PluginT.ValueMappingT.FeedConstantM2T source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Does nothing beyond the base initialisation.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// The strings "Numerator" and "Denominator" must exactly match the names
                        /// given in the first constructor for the rebinding to reach the copied
                        /// children.
                        /// </summary>
                        private void SetFields() {
                            this.numerator = ((EXCMVarsT.TypeFeedConstantT)(this.Members["Numerator"]));
                            this.denominator = ((UIntVar)(this.Members["Denominator"]));
                        }

                        /// <summary>
                        /// Returns the bound numerator object and not a value read from it.
                        /// </summary>
                        EXCMVarsT.TypeFeedConstantT PluginT.ValueMappingT.IFeedConstantM2T.Numerator {
                            get {
                                return this.numerator;
                            }
                        }

                        UIntVar PluginT.ValueMappingT.IFeedConstantM2T.Denominator {
                            get {
                                return this.denominator;
                            }
                        }

                        /// <summary>
                        /// Returns this instance for holders of the IFeedConstantM2T view.
                        /// </summary>
                        PluginT.ValueMappingT.FeedConstantM2T PluginT.ValueMappingT.IFeedConstantM2T.GetVar() {
                            return this;
                        }
                    }
                    
                    /// <summary>
                    /// A twin of FeedConstantM2T with the same two children. Because it is a
                    /// separate type, the casts in ValueMappingT.SetFields can tell the M1 and M2
                    /// members apart.
                    /// </summary>
                    public class FeedConstantM1T : GenBaseComplexVar, PluginT.ValueMappingT.IFeedConstantM1T {
                        
                        private EXCMVarsT.TypeFeedConstantT numerator;
                        
                        private UIntVar denominator;

                        /// <summary>
                        /// Builds the children in the same order and with the same save flags as
                        /// FeedConstantM2T.
                        /// </summary>
                        public FeedConstantM1T(string name, VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            this.Add(numerator = new EXCMVarsT.TypeFeedConstantT("Numerator", varFactory));
                            this.Add(denominator = new UIntVar("Denominator"));
                            // DefaultSaveData is set on the denominator only. The node's own flag
                            // was set above.
                            this.denominator.DefaultSaveData = true;
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor. The base copies the members and SetFields rebinds both
                        /// fields.
                        /// </summary>
                        public FeedConstantM1T(PluginT.ValueMappingT.FeedConstantM1T source) : 
                                base(source) {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Forwards the two flags unchanged to the base, then rebinds.
                        /// </summary>
                        protected FeedConstantM1T(PluginT.ValueMappingT.FeedConstantM1T source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Defers to the base only.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Rebinds by the names used in the first constructor, and the casts match
                        /// the types created there.
                        /// </summary>
                        private void SetFields() {
                            this.numerator = ((EXCMVarsT.TypeFeedConstantT)(this.Members["Numerator"]));
                            this.denominator = ((UIntVar)(this.Members["Denominator"]));
                        }

                        /// <summary>
                        /// Both properties return the bound children directly.
                        /// </summary>
                        EXCMVarsT.TypeFeedConstantT PluginT.ValueMappingT.IFeedConstantM1T.Numerator {
                            get {
                                return this.numerator;
                            }
                        }

                        UIntVar PluginT.ValueMappingT.IFeedConstantM1T.Denominator {
                            get {
                                return this.denominator;
                            }
                        }

                        /// <summary>
                        /// Returns this instance for holders of the IFeedConstantM1T view.
                        /// </summary>
                        PluginT.ValueMappingT.FeedConstantM1T PluginT.ValueMappingT.IFeedConstantM1T.GetVar() {
                            return this;
                        }
                    }

                    /// <summary>
                    /// The interface view of FeedConstantM1T, exposing the two children plus GetVar
                    /// back to the concrete class. IFeedConstantM2T mirrors it member for member.
                    /// </summary>
                    public interface IFeedConstantM1T {

                        EXCMVarsT.TypeFeedConstantT Numerator {
                            get;
                        }

                        UIntVar Denominator {
                            get;
                        }

                        /// <summary>
                        /// Returns the concrete FeedConstantM1T, so code that holds the interface
                        /// can reach the full class.
                        /// </summary>
                        PluginT.ValueMappingT.FeedConstantM1T GetVar();
                    }

                    public interface IFeedConstantM2T {

                        EXCMVarsT.TypeFeedConstantT Numerator {
                            get;
                        }

                        UIntVar Denominator {
                            get;
                        }

                        /// <summary>
                        /// The same as IFeedConstantM1T.GetVar, but typed to FeedConstantM2T.
                        /// </summary>
                        PluginT.ValueMappingT.FeedConstantM2T GetVar();
                    }
                }

                public partial class DynamicDataT : GenBaseComplexVar, PluginT.IDynamicDataT {
                    
                    /// <summary>
                    /// Each of the 26 fields holds one BoolVar switch. The link between a field and
                    /// its member is made only through the name strings in the constructor and in
                    /// SetFields.
                    /// </summary>
                    private BoolVar enableRecordNumber;
                    
                    private BoolVar enableTargetPositionM1;
                    
                    private BoolVar enableTargetPositionM2;
                    
                    private BoolVar enableTargetPositionX;
                    
                    private BoolVar enableTargetPositionY;
                    
                    private BoolVar enableActualPositionM1;
                    
                    private BoolVar enableActualPositionM2;
                    
                    private BoolVar enableActualPositionX;
                    
                    private BoolVar enableActualPositionY;
                    
                    private BoolVar enableTargetVelocityM1;
                    
                    private BoolVar enableTargetVelocityM2;
                    
                    private BoolVar enableActualVelocityM1;
                    
                    private BoolVar enableActualVelocityM2;
                    
                    private BoolVar enableTargetAccelerationM1;
                    
                    private BoolVar enableTargetAccelerationM2;
                    
                    private BoolVar enableActualAccelerationM1;
                    
                    private BoolVar enableActualAccelerationM2;
                    
                    private BoolVar enableMotorCurrentM1;
                    
                    private BoolVar enableMotorCurrentM2;
                    
                    private BoolVar enableContouringErrorM1;
                    
                    private BoolVar enableContouringErrorM2;
                    
                    private BoolVar enableKmCounterX;
                    
                    private BoolVar enableKmCounterY;
                    
                    private BoolVar enableIntermediateCircuitVoltage;
                    
                    private BoolVar enableLogicVoltage;
                    
                    private BoolVar enableI2TLevel;

                    /// <summary>
                    /// Builds all 26 switches in a fixed order, adding each one right after
                    /// creating it. A second pass then marks every switch for default saving and
                    /// turns seven of them on.
                    /// </summary>
                    public DynamicDataT(string name, VariantFactory varFactory) : 
                            base(name) {
                        // The node's own save flag is set before any child is added.
                        this.DefaultSaveData = true;
                        enableRecordNumber = new BoolVar("EnableRecordNumber");
                        this.Add(enableRecordNumber);
                        enableTargetPositionM1 = new BoolVar("EnableTargetPositionM1");
                        this.Add(enableTargetPositionM1);
                        enableTargetPositionM2 = new BoolVar("EnableTargetPositionM2");
                        this.Add(enableTargetPositionM2);
                        enableTargetPositionX = new BoolVar("EnableTargetPositionX");
                        this.Add(enableTargetPositionX);
                        enableTargetPositionY = new BoolVar("EnableTargetPositionY");
                        this.Add(enableTargetPositionY);
                        enableActualPositionM1 = new BoolVar("EnableActualPositionM1");
                        this.Add(enableActualPositionM1);
                        enableActualPositionM2 = new BoolVar("EnableActualPositionM2");
                        this.Add(enableActualPositionM2);
                        enableActualPositionX = new BoolVar("EnableActualPositionX");
                        this.Add(enableActualPositionX);
                        enableActualPositionY = new BoolVar("EnableActualPositionY");
                        this.Add(enableActualPositionY);
                        enableTargetVelocityM1 = new BoolVar("EnableTargetVelocityM1");
                        this.Add(enableTargetVelocityM1);
                        enableTargetVelocityM2 = new BoolVar("EnableTargetVelocityM2");
                        this.Add(enableTargetVelocityM2);
                        enableActualVelocityM1 = new BoolVar("EnableActualVelocityM1");
                        this.Add(enableActualVelocityM1);
                        enableActualVelocityM2 = new BoolVar("EnableActualVelocityM2");
                        this.Add(enableActualVelocityM2);
                        enableTargetAccelerationM1 = new BoolVar("EnableTargetAccelerationM1");
                        this.Add(enableTargetAccelerationM1);
                        enableTargetAccelerationM2 = new BoolVar("EnableTargetAccelerationM2");
                        this.Add(enableTargetAccelerationM2);
                        enableActualAccelerationM1 = new BoolVar("EnableActualAccelerationM1");
                        this.Add(enableActualAccelerationM1);
                        enableActualAccelerationM2 = new BoolVar("EnableActualAccelerationM2");
                        this.Add(enableActualAccelerationM2);
                        enableMotorCurrentM1 = new BoolVar("EnableMotorCurrentM1");
                        this.Add(enableMotorCurrentM1);
                        enableMotorCurrentM2 = new BoolVar("EnableMotorCurrentM2");
                        this.Add(enableMotorCurrentM2);
                        enableContouringErrorM1 = new BoolVar("EnableContouringErrorM1");
                        this.Add(enableContouringErrorM1);
                        enableContouringErrorM2 = new BoolVar("EnableContouringErrorM2");
                        this.Add(enableContouringErrorM2);
                        enableKmCounterX = new BoolVar("EnableKmCounterX");
                        this.Add(enableKmCounterX);
                        enableKmCounterY = new BoolVar("EnableKmCounterY");
                        this.Add(enableKmCounterY);
                        enableIntermediateCircuitVoltage = new BoolVar("EnableIntermediateCircuitVoltage");
                        this.Add(enableIntermediateCircuitVoltage);
                        enableLogicVoltage = new BoolVar("EnableLogicVoltage");
                        this.Add(enableLogicVoltage);
                        enableI2TLevel = new BoolVar("EnableI2TLevel");
                        this.Add(enableI2TLevel);
                        // The second pass runs in a different order from the creation list, but it
                        // covers each of the 26 switches exactly once. A new switch must therefore
                        // be added to both lists and to SetFields.
                        this.enableActualAccelerationM1.DefaultSaveData = true;
                        this.enableTargetAccelerationM2.DefaultSaveData = true;
                        this.enableTargetAccelerationM1.DefaultSaveData = true;
                        this.enableActualVelocityM2.DefaultSaveData = true;
                        this.enableActualVelocityM1.DefaultSaveData = true;
                        this.enableTargetVelocityM2.DefaultSaveData = true;
                        this.enableTargetVelocityM1.DefaultSaveData = true;
                        this.enableActualPositionY.DefaultSaveData = true;
                        // SetValue with the text "true" and a null second argument sets a start
                        // value. Seven switches get one here: RecordNumber, the X and Y target and
                        // actual positions, and both KmCounter switches. The others keep the value
                        // a new BoolVar starts with.
                        this.enableActualPositionY.SetValue("true", null);
                        this.enableActualPositionX.DefaultSaveData = true;
                        this.enableActualPositionX.SetValue("true", null);
                        this.enableActualPositionM2.DefaultSaveData = true;
                        this.enableActualPositionM1.DefaultSaveData = true;
                        this.enableTargetPositionY.DefaultSaveData = true;
                        this.enableTargetPositionY.SetValue("true", null);
                        this.enableTargetPositionX.DefaultSaveData = true;
                        this.enableTargetPositionX.SetValue("true", null);
                        this.enableTargetPositionM2.DefaultSaveData = true;
                        this.enableTargetPositionM1.DefaultSaveData = true;
                        this.enableRecordNumber.DefaultSaveData = true;
                        // RecordNumber is one of the seven switches turned on at construction.
                        this.enableRecordNumber.SetValue("true", null);
                        this.enableI2TLevel.DefaultSaveData = true;
                        this.enableLogicVoltage.DefaultSaveData = true;
                        this.enableIntermediateCircuitVoltage.DefaultSaveData = true;
                        this.enableKmCounterY.DefaultSaveData = true;
                        // Both KmCounter switches start on; the Y one is set here and the X one
                        // just below.
                        this.enableKmCounterY.SetValue("true", null);
                        this.enableKmCounterX.DefaultSaveData = true;
                        this.enableKmCounterX.SetValue("true", null);
                        this.enableContouringErrorM2.DefaultSaveData = true;
                        this.enableContouringErrorM1.DefaultSaveData = true;
                        this.enableMotorCurrentM2.DefaultSaveData = true;
                        this.enableMotorCurrentM1.DefaultSaveData = true;
                        this.enableActualAccelerationM2.DefaultSaveData = true;
                        // Fixed is set once every switch has been added and given its defaults.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor. This constructor does not call SetValue, so the seven
                    /// start values above are not reapplied and whatever the base copies from the
                    /// source stands. SetFields then rebinds all 26 fields.
                    /// </summary>
                    public DynamicDataT(PluginT.DynamicDataT source) : 
                            base(source) {
                        this.SetFields();
                    }

                    /// <summary>
                    /// A protected copy path that passes beginInit and excludeExpressions through
                    /// to the base before rebinding.
                    /// </summary>
                    protected DynamicDataT(PluginT.DynamicDataT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Defers to the base only.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Rebinds all 26 fields by name. Each string must equal the one used at
                    /// construction; a typo in "EnableI2TLevel", for example, would break the
                    /// rebinding of enableI2TLevel after a copy.
                    /// </summary>
                    private void SetFields() {
                        this.enableRecordNumber = ((BoolVar)(this.Members["EnableRecordNumber"]));
                        this.enableTargetPositionM1 = ((BoolVar)(this.Members["EnableTargetPositionM1"]));
                        this.enableTargetPositionM2 = ((BoolVar)(this.Members["EnableTargetPositionM2"]));
                        this.enableTargetPositionX = ((BoolVar)(this.Members["EnableTargetPositionX"]));
                        this.enableTargetPositionY = ((BoolVar)(this.Members["EnableTargetPositionY"]));
                        this.enableActualPositionM1 = ((BoolVar)(this.Members["EnableActualPositionM1"]));
                        this.enableActualPositionM2 = ((BoolVar)(this.Members["EnableActualPositionM2"]));
                        this.enableActualPositionX = ((BoolVar)(this.Members["EnableActualPositionX"]));
                        this.enableActualPositionY = ((BoolVar)(this.Members["EnableActualPositionY"]));
                        this.enableTargetVelocityM1 = ((BoolVar)(this.Members["EnableTargetVelocityM1"]));
                        this.enableTargetVelocityM2 = ((BoolVar)(this.Members["EnableTargetVelocityM2"]));
                        this.enableActualVelocityM1 = ((BoolVar)(this.Members["EnableActualVelocityM1"]));
                        this.enableActualVelocityM2 = ((BoolVar)(this.Members["EnableActualVelocityM2"]));
                        this.enableTargetAccelerationM1 = ((BoolVar)(this.Members["EnableTargetAccelerationM1"]));
                        this.enableTargetAccelerationM2 = ((BoolVar)(this.Members["EnableTargetAccelerationM2"]));
                        this.enableActualAccelerationM1 = ((BoolVar)(this.Members["EnableActualAccelerationM1"]));
                        this.enableActualAccelerationM2 = ((BoolVar)(this.Members["EnableActualAccelerationM2"]));
                        this.enableMotorCurrentM1 = ((BoolVar)(this.Members["EnableMotorCurrentM1"]));
                        this.enableMotorCurrentM2 = ((BoolVar)(this.Members["EnableMotorCurrentM2"]));
                        this.enableContouringErrorM1 = ((BoolVar)(this.Members["EnableContouringErrorM1"]));
                        this.enableContouringErrorM2 = ((BoolVar)(this.Members["EnableContouringErrorM2"]));
                        this.enableKmCounterX = ((BoolVar)(this.Members["EnableKmCounterX"]));
                        this.enableKmCounterY = ((BoolVar)(this.Members["EnableKmCounterY"]));
                        this.enableIntermediateCircuitVoltage = ((BoolVar)(this.Members["EnableIntermediateCircuitVoltage"]));
                        this.enableLogicVoltage = ((BoolVar)(this.Members["EnableLogicVoltage"]));
                        this.enableI2TLevel = ((BoolVar)(this.Members["EnableI2TLevel"]));
                    }

                    /// <summary>
                    /// These explicit interface properties return the bound switch objects, so
                    /// reading or setting a value through them acts on this node's members.
                    /// </summary>
                    BoolVar PluginT.IDynamicDataT.EnableRecordNumber {
                        get {
                            return this.enableRecordNumber;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableTargetPositionM1 {
                        get {
                            return this.enableTargetPositionM1;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableTargetPositionM2 {
                        get {
                            return this.enableTargetPositionM2;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableTargetPositionX {
                        get {
                            return this.enableTargetPositionX;
                        }
                    }

                    /// <summary>
                    /// EnableTargetPositionY is one of the four position switches that start on.
                    /// The M1 and M2 position switches do not.
                    /// </summary>
                    BoolVar PluginT.IDynamicDataT.EnableTargetPositionY {
                        get {
                            return this.enableTargetPositionY;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableActualPositionM1 {
                        get {
                            return this.enableActualPositionM1;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableActualPositionM2 {
                        get {
                            return this.enableActualPositionM2;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableActualPositionX {
                        get {
                            return this.enableActualPositionX;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableActualPositionY {
                        get {
                            return this.enableActualPositionY;
                        }
                    }

                    /// <summary>
                    /// The velocity and acceleration switches get no start value in the
                    /// constructor; only their save flags are set.
                    /// </summary>
                    BoolVar PluginT.IDynamicDataT.EnableTargetVelocityM1 {
                        get {
                            return this.enableTargetVelocityM1;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableTargetVelocityM2 {
                        get {
                            return this.enableTargetVelocityM2;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableActualVelocityM1 {
                        get {
                            return this.enableActualVelocityM1;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableActualVelocityM2 {
                        get {
                            return this.enableActualVelocityM2;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableTargetAccelerationM1 {
                        get {
                            return this.enableTargetAccelerationM1;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableTargetAccelerationM2 {
                        get {
                            return this.enableTargetAccelerationM2;
                        }
                    }

                    BoolVar PluginT.IDynamicDataT.EnableActualAccelerationM1 {
                        get {
                            return this.enableActualAccelerationM1;
                        }
                    }

                    /// <summary>
                    /// Like the other properties, this returns the field that SetFields or the
                    /// first constructor bound.
                    /// </summary>
                    BoolVar PluginT.IDynamicDataT.EnableActualAccelerationM2 {
                        get {
                            return this.enableActualAccelerationM2;
                        }
                    }
                }
            }
        }
    }
}
