/*
 * Defines editor data-model groups nested under the plugin part of the CMMOSTVarsT variable tree:
 * torque feed-forward numerator and denominator pairs, manual-move limits, trace paths,
 * measurement-system settings with a decimal-places array, and a set of configuration flags. Each
 * group's name-and-factory constructor creates its child variables, registers each one with Add
 * under a fixed name, sets save flags, and marks the group Fixed as the last step. The copy
 * constructors pass the source to the base class and then call SetFields, which reads every
 * private field back out of Members by the same names, so constructor names and SetFields keys
 * must stay in step. Explicit interface implementations expose the children read-only, and GetVar
 * hands the concrete object back to code that holds only the interface. DoInit takes the
 * calculator factory after construction, and only ManualMoveT does extra work there.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
    using System;
    using Zallevia.EditorSDK.Data;
    
    
    public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT {
        
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar , ICmmoBaseT {
            
            public partial class PluginT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IPluginT {
                
                public partial class TorqueFeedForewardT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITorqueFeedForewardT {
                    
                    /// <summary>
                    /// Groups two UIntVar children named Numerator and Denominator under the torque
                    /// feed-forward group; the children are reached only through IBaseT, because
                    /// the properties are explicit interface implementations.
                    /// </summary>
                    public class BaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar , IBaseT {
                        
                        /// <summary>
                        /// Cached reference to the child registered as "Numerator"; it has to be
                        /// the same object that sits in Members, which the name constructor ensures
                        /// by passing it to Add and the copy constructors ensure through SetFields.
                        /// </summary>
                        private Zallevia.EditorSDK.Data.UIntVar numerator;
                        
                        private Zallevia.EditorSDK.Data.UIntVar denominator;
                        
                        /// <summary>
                        /// Builds a fresh group: each child is created and passed to Add before its
                        /// save flag is set, and Fixed is set only after both children are in
                        /// place, so the member set is complete when the group is marked.
                        /// </summary>
                        public BaseT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            this.numerator = new Zallevia.EditorSDK.Data.UIntVar("Numerator");
                            this.Add(this.numerator);
                            this.denominator = new Zallevia.EditorSDK.Data.UIntVar("Denominator");
                            this.Add(this.denominator);
                            this.denominator.DefaultSaveData = true;
                            this.numerator.DefaultSaveData = true;
                            this.Fixed = true;
                        }
                        
                        /// <summary>
                        /// Copy constructor: the name-constructor assignments never run on this
                        /// path, so without SetFields both private fields would stay null while
                        /// Members still holds the children.
                        /// </summary>
                        public BaseT(CmmoBaseT.PluginT.TorqueFeedForewardT.BaseT source) : 
                                base(source) {
                            this.SetFields();
                        }
                        
                        /// <summary>
                        /// Copy variant that passes beginInit and excludeExpressions straight
                        /// through to the base and then rebinds the fields the same way as the
                        /// plain copy constructor.
                        /// </summary>
                        protected BaseT(CmmoBaseT.PluginT.TorqueFeedForewardT.BaseT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        
                        /// <summary>
                        /// Only forwards to the base; this pair attaches no expressions of its own.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }
                        
                        /// <summary>
                        /// Looks children up by the exact names the name constructor used; renaming
                        /// a child in one place but not the other leaves the field out of step with
                        /// Members or breaks the cast.
                        /// </summary>
                        private void SetFields() {
                            this.numerator = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Numerator"]));
                            this.denominator = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Denominator"]));
                        }
                        
                        /// <summary>
                        /// Returns the cached field rather than a Members lookup, so it shows
                        /// whatever the constructor or SetFields last bound.
                        /// </summary>
                        Zallevia.EditorSDK.Data.UIntVar IBaseT.Numerator {
                            get {
                                return this.numerator;
                            }
                        }
                        
                        Zallevia.EditorSDK.Data.UIntVar IBaseT.Denominator {
                            get {
                                return this.denominator;
                            }
                        }
                        
                        /// <summary>
                        /// Lets code holding only an IBaseT get the concrete BaseT instance back
                        /// without a cast.
                        /// </summary>
                        CmmoBaseT.PluginT.TorqueFeedForewardT.BaseT IBaseT.GetVar() {
                            return this;
                        }
                    }
                    
                    /// <summary>
                    /// Mirrors BaseT child for child, with its own Numerator and Denominator; only
                    /// the class and interface differ, so the base pair and the velocity pair
                    /// cannot be swapped through their interfaces.
                    /// </summary>
                    public class VelocityT : Zallevia.EditorSDK.Data.GenBaseComplexVar , IVelocityT {
                        
                        private Zallevia.EditorSDK.Data.UIntVar numerator;
                        
                        private Zallevia.EditorSDK.Data.UIntVar denominator;
                        
                        /// <summary>
                        /// As in BaseT, both children are added before any save flag is set, and
                        /// Fixed comes last.
                        /// </summary>
                        public VelocityT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            this.numerator = new Zallevia.EditorSDK.Data.UIntVar("Numerator");
                            this.Add(this.numerator);
                            this.denominator = new Zallevia.EditorSDK.Data.UIntVar("Denominator");
                            this.Add(this.denominator);
                            this.numerator.DefaultSaveData = true;
                            this.denominator.DefaultSaveData = true;
                            this.Fixed = true;
                        }
                        
                        /// <summary>
                        /// Copy constructor; SetFields rebinds the two fields from this instance's
                        /// Members, since they are not assigned anywhere else on this path.
                        /// </summary>
                        public VelocityT(CmmoBaseT.PluginT.TorqueFeedForewardT.VelocityT source) : 
                                base(source) {
                            this.SetFields();
                        }
                        
                        /// <summary>
                        /// Copy variant with flags, forwarded unchanged to the base.
                        /// </summary>
                        protected VelocityT(CmmoBaseT.PluginT.TorqueFeedForewardT.VelocityT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        
                        protected override void DoInit(CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }
                        
                        /// <summary>
                        /// The lookup keys must match the names given to the UIntVar constructors
                        /// above, or the fields end up out of step with Members.
                        /// </summary>
                        private void SetFields() {
                            this.numerator = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Numerator"]));
                            this.denominator = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Denominator"]));
                        }
                        
                        /// <summary>
                        /// Explicit implementation, so it is reachable only through an IVelocityT
                        /// reference.
                        /// </summary>
                        Zallevia.EditorSDK.Data.UIntVar IVelocityT.Numerator {
                            get {
                                return this.numerator;
                            }
                        }
                        
                        Zallevia.EditorSDK.Data.UIntVar IVelocityT.Denominator {
                            get {
                                return this.denominator;
                            }
                        }
                        
                        /// <summary>
                        /// Hands back the concrete VelocityT for callers that need more than the
                        /// interface offers.
                        /// </summary>
                        CmmoBaseT.PluginT.TorqueFeedForewardT.VelocityT IVelocityT.GetVar() {
                            return this;
                        }
                    }
                    
                    /// <summary>
                    /// Read-only view of BaseT: callers get the two children to read or set their
                    /// values but cannot replace them, since there are no setters.
                    /// </summary>
                    public interface IBaseT {
                        
                        Zallevia.EditorSDK.Data.UIntVar Numerator {
                            get;
                        }
                        
                        Zallevia.EditorSDK.Data.UIntVar Denominator {
                            get;
                        }
                        
                        CmmoBaseT.PluginT.TorqueFeedForewardT.BaseT GetVar();
                    }
                    
                    /// <summary>
                    /// Read-only view of VelocityT with the same shape as IBaseT, but GetVar
                    /// returns VelocityT instead of BaseT.
                    /// </summary>
                    public interface IVelocityT {
                        
                        Zallevia.EditorSDK.Data.UIntVar Numerator {
                            get;
                        }
                        
                        Zallevia.EditorSDK.Data.UIntVar Denominator {
                            get;
                        }
                        
                        CmmoBaseT.PluginT.TorqueFeedForewardT.VelocityT GetVar();
                    }
                }

                /// <summary>
                /// Groups the manual-move limits: two position-limited children, Increment and
                /// Decrement, and one velocity-limited child; in DoInit, Decrement is tied to
                /// Increment by an expression.
                /// </summary>
                public class ManualMoveT : Zallevia.EditorSDK.Data.GenBaseComplexVar , IManualMoveT {
                    
                    private CMMOSTVarsT.TypePositionManualMoveLimitedT increment;
                    
                    private TypePositionManualMoveLimitedT decrement;
                    
                    private TypeVelocityManualMoveLimitedT velocity;
                    
                    /// <summary>
                    /// Unlike the torque feed-forward pairs, the children here are composite types
                    /// built with varFactory, and this constructor sets no DefaultSaveData on them.
                    /// </summary>
                    public ManualMoveT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                            base(name) {
                        this.DefaultSaveData = true;
                        // The group's SaveMode is set to Never here, as TraceT also does; the
                        // torque feed-forward pairs set only DefaultSaveData.
                        this.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        // Increment must be added under exactly this name, because the Decrement
                        // expression in DoInit refers to it as {Increment}.
                        this.increment = new TypePositionManualMoveLimitedT("Increment", varFactory);
                        this.Add(this.increment);
                        this.decrement = new TypePositionManualMoveLimitedT("Decrement", varFactory);
                        this.Add(this.decrement);
                        this.velocity = new TypeVelocityManualMoveLimitedT("Velocity", varFactory);
                        this.Add(this.velocity);
                        this.Fixed = true;
                    }
                    
                    /// <summary>
                    /// Copy constructor; SetFields restores all three child references from
                    /// Members.
                    /// </summary>
                    public ManualMoveT(CMMOSTVarsT.CmmoBaseT.PluginT.ManualMoveT source) : 
                            base(source) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Copy variant; beginInit and excludeExpressions go to the base unchanged, and
                    /// the Decrement expression itself is attached only in DoInit, not here.
                    /// </summary>
                    protected ManualMoveT(CMMOSTVarsT.CmmoBaseT.PluginT.ManualMoveT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Runs after construction with a calculator factory, which the constructors do
                    /// not receive, so the expression can only be attached here. The braces in
                    /// -{Increment} name the sibling child and the leading minus negates it, so as
                    /// written an Increment of 5 gives a Decrement of −5.
                    /// </summary>
                    protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                        this.decrement.AddExpression("-{Increment}", calcFactory);
                    }
                    
                    /// <summary>
                    /// Casts both position children to the same limited position type; the keys
                    /// must match the names Increment, Decrement and Velocity used in the
                    /// constructor.
                    /// </summary>
                    private void SetFields() {
                        this.increment = ((CMMOSTVarsT.TypePositionManualMoveLimitedT)(this.Members["Increment"]));
                        this.decrement = ((CMMOSTVarsT.TypePositionManualMoveLimitedT)(this.Members["Decrement"]));
                        this.velocity = ((CMMOSTVarsT.TypeVelocityManualMoveLimitedT)(this.Members["Velocity"]));
                    }
                    
                    /// <summary>
                    /// Exposes Increment, the value that the Decrement expression reads.
                    /// </summary>
                    CMMOSTVarsT.TypePositionManualMoveLimitedT IManualMoveT.Increment {
                        get {
                            return this.increment;
                        }
                    }
                    
                    /// <summary>
                    /// Exposes Decrement; once DoInit has run, its value follows from Increment
                    /// through the expression.
                    /// </summary>
                    CMMOSTVarsT.TypePositionManualMoveLimitedT IManualMoveT.Decrement {
                        get {
                            return this.decrement;
                        }
                    }
                    
                    CMMOSTVarsT.TypeVelocityManualMoveLimitedT IManualMoveT.Velocity {
                        get {
                            return this.velocity;
                        }
                    }
                    
                    /// <summary>
                    /// Returns the concrete ManualMoveT for callers that hold only IManualMoveT.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.PluginT.ManualMoveT IManualMoveT.GetVar() {
                        return this;
                    }
                }

                /// <summary>
                /// Holds two string children, DataPath and PersistencePath; the whole group is
                /// marked SaveModes.Never, and both strings get DefaultSaveData.
                /// </summary>
                public class TraceT : Zallevia.EditorSDK.Data.GenBaseComplexVar , ITraceT {
                    
                    private Zallevia.EditorSDK.Data.StringVar dataPath;
                    
                    private Zallevia.EditorSDK.Data.StringVar persistencePath;
                    
                    /// <summary>
                    /// Both strings are added before their save flags are set, and Fixed is set
                    /// last.
                    /// </summary>
                    public TraceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                            base(name) {
                        this.DefaultSaveData = true;
                        this.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.dataPath = new Zallevia.EditorSDK.Data.StringVar("DataPath");
                        this.Add(this.dataPath);
                        this.persistencePath = new Zallevia.EditorSDK.Data.StringVar("PersistencePath");
                        this.Add(this.persistencePath);
                        this.persistencePath.DefaultSaveData = true;
                        this.dataPath.DefaultSaveData = true;
                        this.Fixed = true;
                    }
                    
                    /// <summary>
                    /// Copy constructor; SetFields rebinds both string fields from Members.
                    /// </summary>
                    public TraceT(CMMOSTVarsT.CmmoBaseT.PluginT.TraceT source) : 
                            base(source) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Copy variant with flags, passed to the base unchanged.
                    /// </summary>
                    protected TraceT(CMMOSTVarsT.CmmoBaseT.PluginT.TraceT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Forwards to the base only; TraceT has no expressions.
                    /// </summary>
                    protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                    }
                    
                    /// <summary>
                    /// The keys DataPath and PersistencePath must match the names passed to the
                    /// StringVar constructors.
                    /// </summary>
                    private void SetFields() {
                        this.dataPath = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["DataPath"]));
                        this.persistencePath = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["PersistencePath"]));
                    }
                    
                    Zallevia.EditorSDK.Data.StringVar ITraceT.DataPath {
                        get {
                            return this.dataPath;
                        }
                    }
                    
                    Zallevia.EditorSDK.Data.StringVar ITraceT.PersistencePath {
                        get {
                            return this.persistencePath;
                        }
                    }
                    
                    /// <summary>
                    /// Returns the concrete TraceT behind the ITraceT view.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.PluginT.TraceT ITraceT.GetVar() {
                        return this;
                    }
                }

                /// <summary>
                /// Collects the measurement-system settings: three integers (Index, Accuracy and
                /// OldIndex), the linear and rotative measurement groups, and the DecimalPlaces
                /// array.
                /// </summary>
                public class SystemOfMeasurementsT : Zallevia.EditorSDK.Data.GenBaseComplexVar , ISystemOfMeasurementsT {
                    
                    private Zallevia.EditorSDK.Data.IntVar index;
                    
                    private Zallevia.EditorSDK.Data.IntVar accuracy;
                    
                    /// <summary>
                    /// A separate child alongside index; nothing in this type copies one value into
                    /// the other.
                    /// </summary>
                    private Zallevia.EditorSDK.Data.IntVar oldIndex;
                    
                    private CMMOSTVarsT.LinearMeasurementsT linear;
                    
                    private CMMOSTVarsT.RotativeMeasurementsT rotative;
                    
                    /// <summary>
                    /// Stored as the concrete array type but handed out through
                    /// ISystemOfMeasurementsT as IDecimalPlacesT.
                    /// </summary>
                    private CmmoBaseT.PluginT.SystemOfMeasurementsT.DecimalPlacesT decimalPlaces;
                    
                    /// <summary>
                    /// DefaultSaveData is set here only on the three integers; Linear and Rotative
                    /// get no save flags from this constructor, and DecimalPlacesT sets its own
                    /// flag in its constructor.
                    /// </summary>
                    public SystemOfMeasurementsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                            base(name) {
                        this.DefaultSaveData = true;
                        this.index = new Zallevia.EditorSDK.Data.IntVar("Index");
                        this.Add(this.index);
                        this.accuracy = new Zallevia.EditorSDK.Data.IntVar("Accuracy");
                        this.Add(this.accuracy);
                        this.oldIndex = new Zallevia.EditorSDK.Data.IntVar("OldIndex");
                        this.Add(this.oldIndex);
                        this.linear = new CMMOSTVarsT.LinearMeasurementsT("Linear", varFactory);
                        this.Add(this.linear);
                        this.rotative = new CMMOSTVarsT.RotativeMeasurementsT("Rotative", varFactory);
                        this.Add(this.rotative);
                        // The varFactory is passed down so that DecimalPlacesT can build its four
                        // entries and its template.
                        this.decimalPlaces = new CmmoBaseT.PluginT.SystemOfMeasurementsT.DecimalPlacesT("DecimalPlaces", varFactory);
                        this.Add(this.decimalPlaces);
                        this.accuracy.DefaultSaveData = true;
                        this.oldIndex.DefaultSaveData = true;
                        this.index.DefaultSaveData = true;
                        this.Fixed = true;
                    }
                    
                    /// <summary>
                    /// Copy constructor; SetFields restores all six child references from Members.
                    /// </summary>
                    public SystemOfMeasurementsT(CmmoBaseT.PluginT.SystemOfMeasurementsT source) : 
                            base(source) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Copy variant with flags; the fields are rebound the same way as in the plain
                    /// copy.
                    /// </summary>
                    protected SystemOfMeasurementsT(CmmoBaseT.PluginT.SystemOfMeasurementsT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Adds nothing beyond the base initialisation.
                    /// </summary>
                    protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                    }
                    
                    /// <summary>
                    /// Each cast names the concrete child type, so a child of another type stored
                    /// under one of these keys would break the cast.
                    /// </summary>
                    private void SetFields() {
                        this.index = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Index"]));
                        this.accuracy = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Accuracy"]));
                        this.oldIndex = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["OldIndex"]));
                        this.linear = ((CMMOSTVarsT.LinearMeasurementsT)(this.Members["Linear"]));
                        this.rotative = ((CMMOSTVarsT.RotativeMeasurementsT)(this.Members["Rotative"]));
                        this.decimalPlaces = ((CmmoBaseT.PluginT.SystemOfMeasurementsT.DecimalPlacesT)(this.Members["DecimalPlaces"]));
                    }
                    
                    Zallevia.EditorSDK.Data.IntVar ISystemOfMeasurementsT.Index {
                        get {
                            return this.index;
                        }
                    }
                    
                    Zallevia.EditorSDK.Data.IntVar ISystemOfMeasurementsT.Accuracy {
                        get {
                            return this.accuracy;
                        }
                    }
                    
                    Zallevia.EditorSDK.Data.IntVar ISystemOfMeasurementsT.OldIndex {
                        get {
                            return this.oldIndex;
                        }
                    }
                    
                    CMMOSTVarsT.LinearMeasurementsT ISystemOfMeasurementsT.Linear {
                        get {
                            return this.linear;
                        }
                    }
                    
                    CMMOSTVarsT.RotativeMeasurementsT ISystemOfMeasurementsT.Rotative {
                        get {
                            return this.rotative;
                        }
                    }
                    
                    /// <summary>
                    /// Returns the field through the narrower IDecimalPlacesT, which offers indexed
                    /// access, a count, enumeration and GetVar for the concrete array.
                    /// </summary>
                    CmmoBaseT.PluginT.SystemOfMeasurementsT.IDecimalPlacesT ISystemOfMeasurementsT.DecimalPlaces {
                        get {
                            return this.decimalPlaces;
                        }
                    }
                    
                    /// <summary>
                    /// Returns the concrete SystemOfMeasurementsT for callers that hold only
                    /// ISystemOfMeasurementsT.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.PluginT.SystemOfMeasurementsT ISystemOfMeasurementsT.GetVar() {
                        return this;
                    }

                    /// <summary>
                    /// An array variable whose entries are DecimalPlacesDefinitionsT objects; a
                    /// template entry named "Item" is given to the base, and the name constructor
                    /// adds four entries, Item0 to Item3.
                    /// </summary>
                    public class DecimalPlacesT : Zallevia.EditorSDK.Data.GenBaseArrayVar , IDecimalPlacesT {
                        
                        public DecimalPlacesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                base(name, new DecimalPlacesDefinitionsT("Item", varFactory)) {
                            this.DefaultSaveData = true;
                            // BeginInit is called on the template before any entries are added;
                            // the template is handed to the base constructor and is not one of the
                            // four Add calls.
                            this.TemplateMember.BeginInit();
                            // The entries are added in the order Item0, Item1, Item2, Item3, each
                            // built with the same varFactory as the template.
                            this.Add(new DecimalPlacesDefinitionsT("Item0", varFactory));
                            this.Add(new DecimalPlacesDefinitionsT("Item1", varFactory));
                            this.Add(new DecimalPlacesDefinitionsT("Item2", varFactory));
                            this.Add(new DecimalPlacesDefinitionsT("Item3", varFactory));
                        }
                        
                        /// <summary>
                        /// Copy constructor with no fields to rebind; this type keeps its entries
                        /// only in the base array's Members.
                        /// </summary>
                        public DecimalPlacesT(SystemOfMeasurementsT.DecimalPlacesT source) : 
                                base(source) {
                        }
                        
                        /// <summary>
                        /// Copy variant with flags, forwarded to the base; as with the plain copy,
                        /// there is nothing to rebind afterwards.
                        /// </summary>
                        protected DecimalPlacesT(SystemOfMeasurementsT.DecimalPlacesT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                        }

                        /// <summary>
                        /// Casts the member at position i to IDecimalPlacesDefinitionsT; as an
                        /// explicit implementation, it needs an IDecimalPlacesT reference.
                        /// </summary>
                        IDecimalPlacesDefinitionsT IDecimalPlacesT.this[int i] {
                            get {
                                return ((IDecimalPlacesDefinitionsT)(this.Members[i]));
                            }
                        }
                        

                        /// <summary>
                        /// Returns the base Count; the name constructor adds four entries through
                        /// Add.
                        /// </summary>
                        int IDecimalPlacesT.GetCount() {
                            return this.Count;
                        }

                        /// <summary>
                        /// Gives IDecimalPlacesT holders the concrete array back.
                        /// </summary>
                        DecimalPlacesT IDecimalPlacesT.GetVar() {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Extends IEnumerable, so implementers must supply GetEnumerator;
                    /// DecimalPlacesT declares none itself, so it relies on its base array class
                    /// for it.
                    /// </summary>
                    public interface IDecimalPlacesT : System.Collections.IEnumerable {

                        IDecimalPlacesDefinitionsT this[int index] {
                            get;
                        }

                        int GetCount();

                        SystemOfMeasurementsT.DecimalPlacesT GetVar();
                    }
                }

                public partial class ConfigurationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IConfigurationT {
                    
                    /// <summary>
                    /// Set to true through SetValue in the constructor and marked SaveModes.Never,
                    /// like most of the flags in this group.
                    /// </summary>
                    private Zallevia.EditorSDK.Data.BoolVar askUser;
                    
                    private Zallevia.EditorSDK.Data.BoolVar userWantsToReset;
                    
                    private Zallevia.EditorSDK.Data.BoolVar userWantsToDeletePositionTable;
                    
                    private Zallevia.EditorSDK.Data.BoolVar supressAutomaticDownloadWarning;
                    
                    private Zallevia.EditorSDK.Data.BoolVar supressReset;
                    
                    /// <summary>
                    /// One of the two flags, with activateTerminal, that gets DefaultSaveData but
                    /// no SaveMode setting in the constructor.
                    /// </summary>
                    private Zallevia.EditorSDK.Data.BoolVar deactivateValidator;
                    
                    private Zallevia.EditorSDK.Data.BoolVar activateTerminal;
                    
                    private Zallevia.EditorSDK.Data.BoolVar changingMeasurementSystem;
                    
                    private Zallevia.EditorSDK.Data.BoolVar changingConfiguration;
                    
                    private Zallevia.EditorSDK.Data.BoolVar synchronized;
                    
                    private Zallevia.EditorSDK.Data.BoolVar uploading;
                    
                    private Zallevia.EditorSDK.Data.BoolVar syncing;
                    
                    private Zallevia.EditorSDK.Data.BoolVar importing;

                    private Zallevia.EditorSDK.Data.BoolVar simulating;

                    /// <summary>
                    /// A nested composite built with varFactory; the constructor sets no save flags
                    /// on it.
                    /// </summary>
                    private CMMOSTVarsT.CmmoBaseT.PluginT.ConfigurationT.VersionT version;

                    /// <summary>
                    /// Creates and adds all fifteen children (fourteen BoolVars and the Version
                    /// group) in field-declaration order, then applies the save settings and sets
                    /// Fixed last. Every BoolVar gets DefaultSaveData, and twelve of them also get
                    /// SaveModes.Never.
                    /// </summary>
                    public ConfigurationT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                            base(name) {
                        this.DefaultSaveData = true;
                        this.askUser = new Zallevia.EditorSDK.Data.BoolVar("AskUser");
                        this.Add(this.askUser);
                        this.userWantsToReset = new Zallevia.EditorSDK.Data.BoolVar("UserWantsToReset");
                        this.Add(this.userWantsToReset);
                        this.userWantsToDeletePositionTable = new Zallevia.EditorSDK.Data.BoolVar("UserWantsToDeletePositionTable");
                        this.Add(this.userWantsToDeletePositionTable);
                        this.supressAutomaticDownloadWarning = new Zallevia.EditorSDK.Data.BoolVar("SupressAutomaticDownloadWarning");
                        this.Add(this.supressAutomaticDownloadWarning);
                        this.supressReset = new Zallevia.EditorSDK.Data.BoolVar("SupressReset");
                        this.Add(this.supressReset);
                        this.deactivateValidator = new Zallevia.EditorSDK.Data.BoolVar("DeactivateValidator");
                        this.Add(this.deactivateValidator);
                        this.activateTerminal = new Zallevia.EditorSDK.Data.BoolVar("ActivateTerminal");
                        this.Add(this.activateTerminal);
                        this.changingMeasurementSystem = new Zallevia.EditorSDK.Data.BoolVar("ChangingMeasurementSystem");
                        this.Add(this.changingMeasurementSystem);
                        this.changingConfiguration = new Zallevia.EditorSDK.Data.BoolVar("ChangingConfiguration");
                        this.Add(this.changingConfiguration);
                        this.synchronized = new Zallevia.EditorSDK.Data.BoolVar("Synchronized");
                        this.Add(this.synchronized);
                        this.uploading = new Zallevia.EditorSDK.Data.BoolVar("Uploading");
                        this.Add(this.uploading);
                        this.syncing = new Zallevia.EditorSDK.Data.BoolVar("Syncing");
                        this.Add(this.syncing);
                        this.importing = new Zallevia.EditorSDK.Data.BoolVar("Importing");
                        this.Add(this.importing);
                        this.simulating = new Zallevia.EditorSDK.Data.BoolVar("Simulating");
                        this.Add(this.simulating);
                        this.version = new CMMOSTVarsT.CmmoBaseT.PluginT.ConfigurationT.VersionT("Version", varFactory);
                        this.Add(this.version);
                        this.askUser.DefaultSaveData = true;
                        this.askUser.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        // The value is passed as the string "true" with a null second argument;
                        // AskUser is the only flag given an explicit value here.
                        this.askUser.SetValue("true", null);
                        this.supressAutomaticDownloadWarning.DefaultSaveData = true;
                        this.supressAutomaticDownloadWarning.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.userWantsToDeletePositionTable.DefaultSaveData = true;
                        this.userWantsToDeletePositionTable.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        // Gets DefaultSaveData but no SaveMode, so unlike its neighbours it keeps
                        // whatever SaveMode the base variable has.
                        this.deactivateValidator.DefaultSaveData = true;
                        this.supressReset.DefaultSaveData = true;
                        this.supressReset.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.changingMeasurementSystem.DefaultSaveData = true;
                        this.changingMeasurementSystem.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.changingConfiguration.DefaultSaveData = true;
                        this.changingConfiguration.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.synchronized.DefaultSaveData = true;
                        this.synchronized.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.userWantsToReset.DefaultSaveData = true;
                        this.userWantsToReset.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.syncing.DefaultSaveData = true;
                        this.syncing.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.importing.DefaultSaveData = true;
                        this.importing.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        // Like deactivateValidator, this flag gets no SaveModes.Never, so it is
                        // treated differently from the twelve flags that do.
                        this.activateTerminal.DefaultSaveData = true;
                        this.uploading.DefaultSaveData = true;
                        this.uploading.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.simulating.DefaultSaveData = true;
                        this.simulating.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.Fixed = true;
                    }
                    
                    /// <summary>
                    /// Copy constructor; SetFields rebinds all fifteen fields from this instance's
                    /// Members.
                    /// </summary>
                    public ConfigurationT(CmmoBaseT.PluginT.ConfigurationT source) : 
                            base(source) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Copy variant with flags, forwarded to the base before the fields are
                    /// rebound.
                    /// </summary>
                    protected ConfigurationT(CmmoBaseT.PluginT.ConfigurationT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
                    this.SetFields();
                }
                
                /// <summary>
                /// Adds nothing beyond the base initialisation; this group attaches no expressions.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory) {
                    base.DoInit(calcFactory);
                }
                
                /// <summary>
                /// Must list every child the constructor adds, fifteen here, under identical names;
                /// a child left out would keep a null field after a copy while still being present
                /// in Members.
                /// </summary>
                private void SetFields() {
                    this.askUser = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["AskUser"]));
                    this.userWantsToReset = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["UserWantsToReset"]));
                    this.userWantsToDeletePositionTable = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["UserWantsToDeletePositionTable"]));
                    this.supressAutomaticDownloadWarning = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["SupressAutomaticDownloadWarning"]));
                    this.supressReset = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["SupressReset"]));
                    this.deactivateValidator = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["DeactivateValidator"]));
                    this.activateTerminal = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["ActivateTerminal"]));
                    this.changingMeasurementSystem = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["ChangingMeasurementSystem"]));
                    this.changingConfiguration = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["ChangingConfiguration"]));
                    this.synchronized = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Synchronized"]));
                    this.uploading = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Uploading"]));
                    this.syncing = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Syncing"]));
                    this.importing = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Importing"]));
                    this.simulating = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Simulating"]));
                    // Version is cast to the nested VersionT type, the same type the name
                    // constructor creates.
                    this.version = ((CMMOSTVarsT.CmmoBaseT.PluginT.ConfigurationT.VersionT)(this.Members["Version"]));
                }

                /// <summary>
                /// Reads go to the same BoolVar that the constructor set to true.
                /// </summary>
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.AskUser {
                    get {
                        return this.askUser;
                    }
                }
                
                /// <summary>
                /// Exposes UserWantsToReset, which is marked SaveModes.Never in the constructor.
                /// </summary>
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.UserWantsToReset {
                    get {
                        return this.userWantsToReset;
                    }
                }
                
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.UserWantsToDeletePositionTable {
                    get {
                        return this.userWantsToDeletePositionTable;
                    }
                }
                
                /// <summary>
                /// Exposes the download-warning flag, also marked SaveModes.Never.
                /// </summary>
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.SupressAutomaticDownloadWarning {
                    get {
                        return this.supressAutomaticDownloadWarning;
                    }
                }
                
                /// <summary>
                /// Exposes SupressReset, spelled as the member name, which a lookup by name must
                /// match exactly.
                /// </summary>
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.SupressReset {
                    get {
                        return this.supressReset;
                    }
                }
                
                /// <summary>
                /// Exposes DeactivateValidator, one of the two flags in this group without a
                /// SaveMode setting.
                /// </summary>
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.DeactivateValidator {
                    get {
                        return this.deactivateValidator;
                    }
                }
            }
            }
        }
    }
}
