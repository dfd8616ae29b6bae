/*
 * Builds the editor data tree for a drive's limit settings, homing, measurement and controller
 * settings as nested complex variables, each holding named child variables. The constructors that
 * take a name create every child from a VariantFactory, register each one with Add under a fixed
 * string, and then set Fixed. The copy constructors hand the source to the base and then call
 * SetFields, which rebinds every typed field by looking up those same strings in Members. DoInit
 * overrides attach calculator expressions that derive the Valid* values and the usable stroke from
 * sibling members. Callers reach the children through explicit interface properties, and each
 * GetVar hands back the concrete object behind its interface.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase {
    public partial class CMMXBaseVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMXBaseVarsT, Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT, Zallevia.TORNETOR.PlugInBase.IPlugInVars {
        public partial class TypeLimitSettingsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMXBaseVarsT.ITypeLimitSettingsT {
            public partial class StopDecelerationsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMXBaseVarsT.TypeLimitSettingsT.IStopDecelerationsT {
                /// <summary>
                /// Copies a source instance through the base, then rebinds the typed fields. The
                /// fields are read from this object's own Members, not from source, so SetFields
                /// can only run after base(source) has filled Members.
                /// </summary>
                public StopDecelerationsT(CMMXBaseVarsT.TypeLimitSettingsT.StopDecelerationsT source) : 
                        base(source) {
                    SetFields();
                }
                /// <summary>
                /// Passes beginInit and excludeExpressions unchanged to the base and then rebinds
                /// the fields in the same way as the public copy constructor. Being protected, it
                /// can be called only from this class and classes derived from it.
                /// </summary>
                protected StopDecelerationsT(CMMXBaseVarsT.TypeLimitSettingsT.StopDecelerationsT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                    SetFields();
                }
                /// <summary>
                /// Looks up each child by the exact name it was registered under and casts it to
                /// the expected type. If a member stored under that name has another type, the cast
                /// throws InvalidCastException, so renaming or retyping a child means changing this
                /// lookup as well as the place where the child is added.
                /// </summary>
                private void SetFields() {
                    // QuickStop, LimitSwitch and StopInputSignal share TypeStopDecelerationT,
                    // while MaxStopDelay below is cast to its own TypeMaxStopDelayT.
                    this.quickStop = ((CMMXBaseVarsT.TypeStopDecelerationT)(this.Members["QuickStop"]));
                    this.limitSwitch = ((CMMXBaseVarsT.TypeStopDecelerationT)(this.Members["LimitSwitch"]));
                    this.stopInputSignal = ((CMMXBaseVarsT.TypeStopDecelerationT)(this.Members["StopInputSignal"]));
                    this.maxStopDelay = ((CMMXBaseVarsT.TypeMaxStopDelayT)(this.Members["MaxStopDelay"]));
                }
                /// <summary>
                /// This is an explicit implementation, so it is visible only through an
                /// IStopDecelerationsT reference. It returns the field bound in SetFields, so it
                /// keeps pointing at the member found under "QuickStop" during construction even if
                /// Members changes later.
                /// </summary>
                CMMXBaseVarsT.TypeStopDecelerationT CMMXBaseVarsT.TypeLimitSettingsT.IStopDecelerationsT.QuickStop {
                    get {
                        return this.quickStop;
                    }
                }
                /// <summary>
                /// Same pattern as QuickStop: it returns the object SetFields bound from the
                /// "LimitSwitch" entry.
                /// </summary>
                CMMXBaseVarsT.TypeStopDecelerationT CMMXBaseVarsT.TypeLimitSettingsT.IStopDecelerationsT.LimitSwitch {
                    get {
                        return this.limitSwitch;
                    }
                }
                /// <summary>
                /// Returns the object bound from the "StopInputSignal" entry. It has the same type
                /// as the two properties above, so only the member name tells them apart.
                /// </summary>
                CMMXBaseVarsT.TypeStopDecelerationT CMMXBaseVarsT.TypeLimitSettingsT.IStopDecelerationsT.StopInputSignal {
                    get {
                        return this.stopInputSignal;
                    }
                }
                /// <summary>
                /// This is the only property of the interface with its own type, so a cast in
                /// SetFields would fail if a stop-deceleration member were stored under
                /// "MaxStopDelay".
                /// </summary>
                CMMXBaseVarsT.TypeMaxStopDelayT CMMXBaseVarsT.TypeLimitSettingsT.IStopDecelerationsT.MaxStopDelay {
                    get {
                        return this.maxStopDelay;
                    }
                }
                /// <summary>
                /// Returns the object itself, so a caller holding only the interface can get the
                /// concrete StopDecelerationsT without a cast.
                /// </summary>
                CMMXBaseVarsT.TypeLimitSettingsT.StopDecelerationsT CMMXBaseVarsT.TypeLimitSettingsT.IStopDecelerationsT.GetVar() {
                    return this;
                }
            }
            /// <summary>
            /// Holds a velocity limit and an acceleration limit, each paired with a Valid* variable
            /// of the same type that DoInit ties to its plain sibling by an expression.
            /// </summary>
            public class GeneralLimitationsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMXBaseVarsT.TypeLimitSettingsT.IGeneralLimitationsT {
                private CMMXBaseVarsT.TypeVelocityLimitT velocity;
                /// <summary>
                /// Bound to an expression referring to Velocity in DoInit. Until DoInit runs, it is
                /// just a separate variable of the same type.
                /// </summary>
                private CMMXBaseVarsT.TypeVelocityLimitT validVelocity;
                private CMMXBaseVarsT.TypeAccelerationLimitT acceleration;
                /// <summary>
                /// Bound to an expression referring to Acceleration in DoInit, in the same way as
                /// validVelocity.
                /// </summary>
                private CMMXBaseVarsT.TypeAccelerationLimitT validAcceleration;
                /// <summary>
                /// Among this class's constructors, this is the only one that creates the four
                /// children. The copy constructors get them from source through the base and only
                /// rebind the fields.
                /// </summary>
                public GeneralLimitationsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                        base(name) {
                    this.DefaultSaveData = true;
                    // localVar1 serves both velocity children. Each statement assigns the new
                    // object to the field and the local in one expression, and Add then registers
                    // that same reference, so the field and the member start out as one instance.
                    CMMXBaseVarsT.TypeVelocityLimitT localVar1;
                    this.velocity = localVar1 = new CMMXBaseVarsT.TypeVelocityLimitT("Velocity", varFactory);
                    this.Add(localVar1);
                    this.validVelocity = localVar1 = new CMMXBaseVarsT.TypeVelocityLimitT("ValidVelocity", varFactory);
                    this.Add(localVar1);
                    // A second local is needed because the acceleration children have a different
                    // type from the velocity children.
                    CMMXBaseVarsT.TypeAccelerationLimitT localVar2;
                    this.acceleration = localVar2 = new CMMXBaseVarsT.TypeAccelerationLimitT("Acceleration", varFactory);
                    this.Add(localVar2);
                    this.validAcceleration = localVar2 = new CMMXBaseVarsT.TypeAccelerationLimitT("ValidAcceleration", varFactory);
                    this.Add(localVar2);
                    // Set after the last Add, as in every name-taking constructor in this file. A
                    // new child belongs above this line and needs a matching lookup in SetFields.
                    this.Fixed = true;
                }
                public GeneralLimitationsT(CMMXBaseVarsT.TypeLimitSettingsT.GeneralLimitationsT source) : 
                        base(source) {
                    SetFields();
                }
                protected GeneralLimitationsT(CMMXBaseVarsT.TypeLimitSettingsT.GeneralLimitationsT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                    SetFields();
                }
                /// <summary>
                /// The constructor receives no calcFactory, so expressions can only be attached
                /// here. Each brace reference names a sibling member. For example, if Velocity
                /// holds 500, the expression "{Velocity}" gives ValidVelocity 500 as well.
                /// base.DoInit runs before the expressions are added.
                /// </summary>
                protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                    base.DoInit(calcFactory);
                    this.validAcceleration.AddExpression("{Acceleration}", calcFactory);
                    this.validVelocity.AddExpression("{Velocity}", calcFactory);
                }
                /// <summary>
                /// The four names must match the constructor's strings exactly. DoInit calls
                /// AddExpression on validAcceleration and validVelocity, so if DoInit runs on a
                /// copy, those two fields must already be bound here or the calls dereference null.
                /// </summary>
                private void SetFields() {
                    this.velocity = ((CMMXBaseVarsT.TypeVelocityLimitT)(this.Members["Velocity"]));
                    this.validVelocity = ((CMMXBaseVarsT.TypeVelocityLimitT)(this.Members["ValidVelocity"]));
                    this.acceleration = ((CMMXBaseVarsT.TypeAccelerationLimitT)(this.Members["Acceleration"]));
                    this.validAcceleration = ((CMMXBaseVarsT.TypeAccelerationLimitT)(this.Members["ValidAcceleration"]));
                }
                /// <summary>
                /// Returns the plain velocity limit itself, not a number, so the caller works with
                /// the same child object held in Members.
                /// </summary>
                CMMXBaseVarsT.TypeVelocityLimitT CMMXBaseVarsT.TypeLimitSettingsT.IGeneralLimitationsT.Velocity {
                    get {
                        return this.velocity;
                    }
                }
                /// <summary>
                /// Returns the variable that carries the "{Velocity}" expression once DoInit has
                /// run.
                /// </summary>
                CMMXBaseVarsT.TypeVelocityLimitT CMMXBaseVarsT.TypeLimitSettingsT.IGeneralLimitationsT.ValidVelocity {
                    get {
                        return this.validVelocity;
                    }
                }
                /// <summary>
                /// Returns the plain acceleration limit bound from the "Acceleration" entry.
                /// </summary>
                CMMXBaseVarsT.TypeAccelerationLimitT CMMXBaseVarsT.TypeLimitSettingsT.IGeneralLimitationsT.Acceleration {
                    get {
                        return this.acceleration;
                    }
                }
                /// <summary>
                /// Returns the variable that carries the "{Acceleration}" expression once DoInit
                /// has run.
                /// </summary>
                CMMXBaseVarsT.TypeAccelerationLimitT CMMXBaseVarsT.TypeLimitSettingsT.IGeneralLimitationsT.ValidAcceleration {
                    get {
                        return this.validAcceleration;
                    }
                }
                /// <summary>
                /// Lets a holder of IGeneralLimitationsT get back the concrete GeneralLimitationsT,
                /// which is the object itself.
                /// </summary>
                CMMXBaseVarsT.TypeLimitSettingsT.GeneralLimitationsT CMMXBaseVarsT.TypeLimitSettingsT.IGeneralLimitationsT.GetVar() {
                    return this;
                }
            }
            /// <summary>
            /// Read-only view over GeneralLimitationsT. Each property returns a child variable
            /// object rather than a value, and GetVar reaches the implementing class.
            /// </summary>
            public interface IGeneralLimitationsT {
                CMMXBaseVarsT.TypeVelocityLimitT Velocity {
                    get;
                }
                CMMXBaseVarsT.TypeVelocityLimitT ValidVelocity {
                    get;
                }
                CMMXBaseVarsT.TypeAccelerationLimitT Acceleration {
                    get;
                }
                CMMXBaseVarsT.TypeAccelerationLimitT ValidAcceleration {
                    get;
                }
                CMMXBaseVarsT.TypeLimitSettingsT.GeneralLimitationsT GetVar();
            }
            /// <summary>
            /// Read-only view over StopDecelerationsT, with three stop decelerations of one type, a
            /// maximum stop delay and GetVar.
            /// </summary>
            public interface IStopDecelerationsT {
                CMMXBaseVarsT.TypeStopDecelerationT QuickStop {
                    get;
                }
                CMMXBaseVarsT.TypeStopDecelerationT LimitSwitch {
                    get;
                }
                CMMXBaseVarsT.TypeStopDecelerationT StopInputSignal {
                    get;
                }
                CMMXBaseVarsT.TypeMaxStopDelayT MaxStopDelay {
                    get;
                }
                CMMXBaseVarsT.TypeLimitSettingsT.StopDecelerationsT GetVar();
            }
        }
        /// <summary>
        /// Groups the homing method, destination and direction, three nested velocity and
        /// acceleration pairs (Search, Crawl and Running), a torque threshold, an axis zero point
        /// and two boolean switches.
        /// </summary>
        public class TypeHomingT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMXBaseVarsT.ITypeHomingT {
            private CMMXBaseVarsT.TypeAxisHomingMethodT method;
            private CMMXBaseVarsT.TypeAxisHomingDestinationT destination;
            private CMMXBaseVarsT.TypeAxisHomingDirectionT direction;
            private CMMXBaseVarsT.TypeHomingT.SearchT search;
            private CMMXBaseVarsT.TypeHomingT.CrawlT crawl;
            private CMMXBaseVarsT.TypeHomingT.RunningT running;
            private CMMXBaseVarsT.TypeTorqueThresholdT torqueThreshold;
            private CMMXBaseVarsT.TypeAxisZeroPointT axisZeroPoint;
            private Zallevia.EditorSDK.Data.BoolVar enableGotoZeroPoint;
            private Zallevia.EditorSDK.Data.BoolVar enableAutoHoming;
            /// <summary>
            /// Uses the inline form Add(this.x = new ...), which assigns the field and registers
            /// the same reference in one statement. It has the same effect as the local-variable
            /// form used elsewhere in this file.
            /// </summary>
            public TypeHomingT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                this.Add(this.method = new CMMXBaseVarsT.TypeAxisHomingMethodT("Method", varFactory));
                this.Add(this.destination = new CMMXBaseVarsT.TypeAxisHomingDestinationT("Destination", varFactory));
                this.Add(this.direction = new CMMXBaseVarsT.TypeAxisHomingDirectionT("Direction", varFactory));
                // Search, Crawl and Running are nested complex variables. Each builds its own
                // Velocity and Acceleration children from the same varFactory.
                this.Add(this.search = new CMMXBaseVarsT.TypeHomingT.SearchT("Search", varFactory));
                this.Add(this.crawl = new CMMXBaseVarsT.TypeHomingT.CrawlT("Crawl", varFactory));
                this.Add(this.running = new CMMXBaseVarsT.TypeHomingT.RunningT("Running", varFactory));
                this.Add(this.torqueThreshold = new CMMXBaseVarsT.TypeTorqueThresholdT("TorqueThreshold", varFactory));
                this.Add(this.axisZeroPoint = new CMMXBaseVarsT.TypeAxisZeroPointT("AxisZeroPoint", varFactory));
                // The BoolVar children are built from a name alone, with no varFactory, unlike
                // every other child in this class.
                Zallevia.EditorSDK.Data.BoolVar localVar1;
                this.enableGotoZeroPoint = localVar1 = new Zallevia.EditorSDK.Data.BoolVar("EnableGotoZeroPoint");
                this.Add(localVar1);
                this.enableAutoHoming = localVar1 = new Zallevia.EditorSDK.Data.BoolVar("EnableAutoHoming");
                this.Add(localVar1);
                // Both switches are marked for default saving, but only EnableGotoZeroPoint is
                // given a value, the text "true" with a null second argument. EnableAutoHoming
                // keeps whatever initial value BoolVar gives it.
                this.enableGotoZeroPoint.DefaultSaveData = true;
                this.enableGotoZeroPoint.SetValue("true", null);
                this.enableAutoHoming.DefaultSaveData = true;
                this.Fixed = true;
            }
            public TypeHomingT(CMMXBaseVarsT.TypeHomingT source) : 
                    base(source) {
                SetFields();
            }
            protected TypeHomingT(CMMXBaseVarsT.TypeHomingT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
                SetFields();
            }
            /// <summary>
            /// Adds no expressions of its own and defers entirely to the base, so this class
            /// derives none of its homing children from others.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                base.DoInit(calcFactory);
            }
            /// <summary>
            /// Ten lookups, one for each child added in the name constructor. The nested types are
            /// cast to SearchT, CrawlT and RunningT, which have identical layouts, so a member
            /// under "Crawl" that is really a SearchT fails the cast.
            /// </summary>
            private void SetFields() {
                this.method = ((CMMXBaseVarsT.TypeAxisHomingMethodT)(this.Members["Method"]));
                this.destination = ((CMMXBaseVarsT.TypeAxisHomingDestinationT)(this.Members["Destination"]));
                this.direction = ((CMMXBaseVarsT.TypeAxisHomingDirectionT)(this.Members["Direction"]));
                this.search = ((CMMXBaseVarsT.TypeHomingT.SearchT)(this.Members["Search"]));
                this.crawl = ((CMMXBaseVarsT.TypeHomingT.CrawlT)(this.Members["Crawl"]));
                this.running = ((CMMXBaseVarsT.TypeHomingT.RunningT)(this.Members["Running"]));
                this.torqueThreshold = ((CMMXBaseVarsT.TypeTorqueThresholdT)(this.Members["TorqueThreshold"]));
                this.axisZeroPoint = ((CMMXBaseVarsT.TypeAxisZeroPointT)(this.Members["AxisZeroPoint"]));
                this.enableGotoZeroPoint = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["EnableGotoZeroPoint"]));
                this.enableAutoHoming = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["EnableAutoHoming"]));
            }
            CMMXBaseVarsT.TypeAxisHomingMethodT CMMXBaseVarsT.ITypeHomingT.Method {
                get {
                    return this.method;
                }
            }
            CMMXBaseVarsT.TypeAxisHomingDestinationT CMMXBaseVarsT.ITypeHomingT.Destination {
                get {
                    return this.destination;
                }
            }
            CMMXBaseVarsT.TypeAxisHomingDirectionT CMMXBaseVarsT.ITypeHomingT.Direction {
                get {
                    return this.direction;
                }
            }
            /// <summary>
            /// The field is a SearchT, but the property exposes the narrower ISearchT. Callers that
            /// need the class call GetVar on the result.
            /// </summary>
            CMMXBaseVarsT.TypeHomingT.ISearchT CMMXBaseVarsT.ITypeHomingT.Search {
                get {
                    return this.search;
                }
            }
            /// <summary>
            /// Returns the crawl pair as ICrawlT. Its children are the Velocity and Acceleration
            /// objects that CrawlT created or copied.
            /// </summary>
            CMMXBaseVarsT.TypeHomingT.ICrawlT CMMXBaseVarsT.ITypeHomingT.Crawl {
                get {
                    return this.crawl;
                }
            }
            /// <summary>
            /// Returns the running pair as IRunningT, in the same way as Search and Crawl.
            /// </summary>
            CMMXBaseVarsT.TypeHomingT.IRunningT CMMXBaseVarsT.ITypeHomingT.Running {
                get {
                    return this.running;
                }
            }
            /// <summary>
            /// Returns the torque threshold variable bound from the "TorqueThreshold" entry.
            /// </summary>
            CMMXBaseVarsT.TypeTorqueThresholdT CMMXBaseVarsT.ITypeHomingT.TorqueThreshold {
                get {
                    return this.torqueThreshold;
                }
            }
            /// <summary>
            /// Returns the axis zero point variable bound from the "AxisZeroPoint" entry.
            /// </summary>
            CMMXBaseVarsT.TypeAxisZeroPointT CMMXBaseVarsT.ITypeHomingT.AxisZeroPoint {
                get {
                    return this.axisZeroPoint;
                }
            }
            /// <summary>
            /// The switch is returned as the BoolVar itself, with no interface wrapper, so callers
            /// can set it directly.
            /// </summary>
            Zallevia.EditorSDK.Data.BoolVar CMMXBaseVarsT.ITypeHomingT.EnableGotoZeroPoint {
                get {
                    return this.enableGotoZeroPoint;
                }
            }
            /// <summary>
            /// Returns the second switch, which the constructor never gives an explicit value.
            /// </summary>
            Zallevia.EditorSDK.Data.BoolVar CMMXBaseVarsT.ITypeHomingT.EnableAutoHoming {
                get {
                    return this.enableAutoHoming;
                }
            }
            /// <summary>
            /// Returns the object itself as the concrete TypeHomingT.
            /// </summary>
            CMMXBaseVarsT.TypeHomingT CMMXBaseVarsT.ITypeHomingT.GetVar() {
                return this;
            }
            /// <summary>
            /// A velocity and acceleration pair under the fixed names "Velocity" and
            /// "Acceleration". SearchT and CrawlT have the same layout but are separate types with
            /// separate interfaces.
            /// </summary>
            public class RunningT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMXBaseVarsT.TypeHomingT.IRunningT {
                private CMMXBaseVarsT.TypeVelocityT velocity;
                private CMMXBaseVarsT.TypeAccelerationT acceleration;
                /// <summary>
                /// Creates both children from varFactory, then sets Fixed after the second Add.
                /// </summary>
                public RunningT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                        base(name) {
                    this.DefaultSaveData = true;
                    this.Add(this.velocity = new CMMXBaseVarsT.TypeVelocityT("Velocity", varFactory));
                    this.Add(this.acceleration = new CMMXBaseVarsT.TypeAccelerationT("Acceleration", varFactory));
                    this.Fixed = true;
                }
                /// <summary>
                /// Copies through the base, then rebinds velocity and acceleration from this
                /// object's Members.
                /// </summary>
                public RunningT(CMMXBaseVarsT.TypeHomingT.RunningT source) : 
                        base(source) {
                    SetFields();
                }
                /// <summary>
                /// Protected copy variant that forwards both flags to the base before rebinding.
                /// </summary>
                protected RunningT(CMMXBaseVarsT.TypeHomingT.RunningT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                    SetFields();
                }
                /// <summary>
                /// Both lookups use the names given in the name constructor, and each cast must
                /// match the type created there.
                /// </summary>
                private void SetFields() {
                    this.velocity = ((CMMXBaseVarsT.TypeVelocityT)(this.Members["Velocity"]));
                    this.acceleration = ((CMMXBaseVarsT.TypeAccelerationT)(this.Members["Acceleration"]));
                }
                /// <summary>
                /// Returns the bound velocity child through IRunningT only.
                /// </summary>
                CMMXBaseVarsT.TypeVelocityT CMMXBaseVarsT.TypeHomingT.IRunningT.Velocity {
                    get {
                        return this.velocity;
                    }
                }
                /// <summary>
                /// Returns the bound acceleration child through IRunningT only.
                /// </summary>
                CMMXBaseVarsT.TypeAccelerationT CMMXBaseVarsT.TypeHomingT.IRunningT.Acceleration {
                    get {
                        return this.acceleration;
                    }
                }
                /// <summary>
                /// Returns the object itself, typed as RunningT.
                /// </summary>
                CMMXBaseVarsT.TypeHomingT.RunningT CMMXBaseVarsT.TypeHomingT.IRunningT.GetVar() {
                    return this;
                }
            }
            /// <summary>
            /// Same two children and names as RunningT. Because it is a distinct type,
            /// TypeHomingT's cast for "Search" accepts only a SearchT.
            /// </summary>
            public class SearchT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMXBaseVarsT.TypeHomingT.ISearchT {
                private CMMXBaseVarsT.TypeVelocityT velocity;
                private CMMXBaseVarsT.TypeAccelerationT acceleration;
                /// <summary>
                /// Builds Velocity and Acceleration from varFactory and fixes the set after both
                /// are added.
                /// </summary>
                public SearchT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                        base(name) {
                    this.DefaultSaveData = true;
                    this.Add(this.velocity = new CMMXBaseVarsT.TypeVelocityT("Velocity", varFactory));
                    this.Add(this.acceleration = new CMMXBaseVarsT.TypeAccelerationT("Acceleration", varFactory));
                    this.Fixed = true;
                }
                /// <summary>
                /// Copies through the base and rebinds both fields from the copied members.
                /// </summary>
                public SearchT(CMMXBaseVarsT.TypeHomingT.SearchT source) : 
                        base(source) {
                    SetFields();
                }
                /// <summary>
                /// Protected copy variant that forwards beginInit and excludeExpressions unchanged.
                /// </summary>
                protected SearchT(CMMXBaseVarsT.TypeHomingT.SearchT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                    SetFields();
                }
                /// <summary>
                /// Rebinds by the same two names used in the name constructor.
                /// </summary>
                private void SetFields() {
                    this.velocity = ((CMMXBaseVarsT.TypeVelocityT)(this.Members["Velocity"]));
                    this.acceleration = ((CMMXBaseVarsT.TypeAccelerationT)(this.Members["Acceleration"]));
                }
                /// <summary>
                /// Visible only through ISearchT, and returns the bound velocity child.
                /// </summary>
                CMMXBaseVarsT.TypeVelocityT CMMXBaseVarsT.TypeHomingT.ISearchT.Velocity {
                    get {
                        return this.velocity;
                    }
                }
                /// <summary>
                /// Visible only through ISearchT, and returns the bound acceleration child.
                /// </summary>
                CMMXBaseVarsT.TypeAccelerationT CMMXBaseVarsT.TypeHomingT.ISearchT.Acceleration {
                    get {
                        return this.acceleration;
                    }
                }
                /// <summary>
                /// Returns this as the concrete SearchT.
                /// </summary>
                CMMXBaseVarsT.TypeHomingT.SearchT CMMXBaseVarsT.TypeHomingT.ISearchT.GetVar() {
                    return this;
                }
            }
            /// <summary>
            /// Third pair with the same layout as SearchT and RunningT, reached through
            /// TypeHomingT's "Crawl" member.
            /// </summary>
            public class CrawlT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMXBaseVarsT.TypeHomingT.ICrawlT {
                private CMMXBaseVarsT.TypeVelocityT velocity;
                private CMMXBaseVarsT.TypeAccelerationT acceleration;
                /// <summary>
                /// Creates the two children and then sets Fixed, in the same order as the other
                /// pairs.
                /// </summary>
                public CrawlT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                        base(name) {
                    this.DefaultSaveData = true;
                    this.Add(this.velocity = new CMMXBaseVarsT.TypeVelocityT("Velocity", varFactory));
                    this.Add(this.acceleration = new CMMXBaseVarsT.TypeAccelerationT("Acceleration", varFactory));
                    this.Fixed = true;
                }
                /// <summary>
                /// Copies through the base, then rebinds from Members.
                /// </summary>
                public CrawlT(CMMXBaseVarsT.TypeHomingT.CrawlT source) : 
                        base(source) {
                    SetFields();
                }
                /// <summary>
                /// Protected copy variant that forwards both flags to the base.
                /// </summary>
                protected CrawlT(CMMXBaseVarsT.TypeHomingT.CrawlT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                    SetFields();
                }
                /// <summary>
                /// Lookups must stay in step with the names in the name constructor.
                /// </summary>
                private void SetFields() {
                    this.velocity = ((CMMXBaseVarsT.TypeVelocityT)(this.Members["Velocity"]));
                    this.acceleration = ((CMMXBaseVarsT.TypeAccelerationT)(this.Members["Acceleration"]));
                }
                /// <summary>
                /// Returns the bound velocity child through ICrawlT.
                /// </summary>
                CMMXBaseVarsT.TypeVelocityT CMMXBaseVarsT.TypeHomingT.ICrawlT.Velocity {
                    get {
                        return this.velocity;
                    }
                }
                /// <summary>
                /// Returns the bound acceleration child through ICrawlT.
                /// </summary>
                CMMXBaseVarsT.TypeAccelerationT CMMXBaseVarsT.TypeHomingT.ICrawlT.Acceleration {
                    get {
                        return this.acceleration;
                    }
                }
                /// <summary>
                /// Returns this as the concrete CrawlT.
                /// </summary>
                CMMXBaseVarsT.TypeHomingT.CrawlT CMMXBaseVarsT.TypeHomingT.ICrawlT.GetVar() {
                    return this;
                }
            }
            /// <summary>
            /// View over CrawlT. Its members match IRunningT and ISearchT except for GetVar's
            /// return type.
            /// </summary>
            public interface ICrawlT {
                CMMXBaseVarsT.TypeVelocityT Velocity {
                    get;
                }
                CMMXBaseVarsT.TypeAccelerationT Acceleration {
                    get;
                }
                CMMXBaseVarsT.TypeHomingT.CrawlT GetVar();
            }
            /// <summary>
            /// View over RunningT, with GetVar returning the running class.
            /// </summary>
            public interface IRunningT {
                CMMXBaseVarsT.TypeVelocityT Velocity {
                    get;
                }
                CMMXBaseVarsT.TypeAccelerationT Acceleration {
                    get;
                }
                CMMXBaseVarsT.TypeHomingT.RunningT GetVar();
            }
            /// <summary>
            /// View over SearchT, with GetVar returning the search class.
            /// </summary>
            public interface ISearchT {
                CMMXBaseVarsT.TypeVelocityT Velocity {
                    get;
                }
                CMMXBaseVarsT.TypeAccelerationT Acceleration {
                    get;
                }
                CMMXBaseVarsT.TypeHomingT.SearchT GetVar();
            }
        }
        /// <summary>
        /// Holds the project zero point and the positive and negative software limits, each paired
        /// with a Valid* counterpart of the same type, plus a usable stroke that DoInit computes
        /// from the two limits.
        /// </summary>
        public class TypeMeasureT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMXBaseVarsT.ITypeMeasureT {
            private CMMXBaseVarsT.TypePositionUnlimitedT projectZeroPoint;
            private CMMXBaseVarsT.TypePositionUnlimitedT validProjectZeroPoint;
            private CMMXBaseVarsT.TypeSoftwareLimitPositiveT softwareLimitPositive;
            private CMMXBaseVarsT.TypeSoftwareLimitPositiveT validSoftwareLimitPositive;
            private CMMXBaseVarsT.TypeSoftwareLimitNegativeT softwareLimitNegative;
            private CMMXBaseVarsT.TypeSoftwareLimitNegativeT validSoftwareLimitNegative;
            private CMMXBaseVarsT.TypePositionUnlimitedT usableStroke;
            /// <summary>
            /// Each pair shares one local of its type. localVar1 is reused at the end for
            /// UsableStroke, which has the same type as the zero-point pair and is added after both
            /// limit pairs.
            /// </summary>
            public TypeMeasureT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                CMMXBaseVarsT.TypePositionUnlimitedT localVar1;
                this.projectZeroPoint = localVar1 = new CMMXBaseVarsT.TypePositionUnlimitedT("ProjectZeroPoint", varFactory);
                this.Add(localVar1);
                this.validProjectZeroPoint = localVar1 = new CMMXBaseVarsT.TypePositionUnlimitedT("ValidProjectZeroPoint", varFactory);
                this.Add(localVar1);
                CMMXBaseVarsT.TypeSoftwareLimitPositiveT localVar2;
                this.softwareLimitPositive = localVar2 = new CMMXBaseVarsT.TypeSoftwareLimitPositiveT("SoftwareLimitPositive", varFactory);
                this.Add(localVar2);
                this.validSoftwareLimitPositive = localVar2 = new CMMXBaseVarsT.TypeSoftwareLimitPositiveT("ValidSoftwareLimitPositive", varFactory);
                this.Add(localVar2);
                CMMXBaseVarsT.TypeSoftwareLimitNegativeT localVar3;
                this.softwareLimitNegative = localVar3 = new CMMXBaseVarsT.TypeSoftwareLimitNegativeT("SoftwareLimitNegative", varFactory);
                this.Add(localVar3);
                this.validSoftwareLimitNegative = localVar3 = new CMMXBaseVarsT.TypeSoftwareLimitNegativeT("ValidSoftwareLimitNegative", varFactory);
                this.Add(localVar3);
                this.usableStroke = localVar1 = new CMMXBaseVarsT.TypePositionUnlimitedT("UsableStroke", varFactory);
                this.Add(localVar1);
                this.Fixed = true;
            }
            public TypeMeasureT(CMMXBaseVarsT.TypeMeasureT source) : 
                    base(source) {
                SetFields();
            }
            protected TypeMeasureT(CMMXBaseVarsT.TypeMeasureT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
                SetFields();
            }
            /// <summary>
            /// The Valid* expressions refer to siblings by bare name, while usableStroke's
            /// expression uses the parent.-qualified form. The two forms differ as written, so keep
            /// each text as it stands when editing.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                base.DoInit(calcFactory);
                // Subtracts the negative limit from the positive one. If the references pick up
                // limits of 200 and -50, the expression reads 200 - (-50), giving a usable stroke
                // of 250.
                this.usableStroke.AddExpression("{parent.SoftwareLimitPositive}-{parent.SoftwareLimitNegative}", calcFactory);
                // Each Valid* limit mirrors its plain sibling. For example, a
                // SoftwareLimitPositive of 200 makes ValidSoftwareLimitPositive 200 as well.
                this.validSoftwareLimitPositive.AddExpression("{SoftwareLimitPositive}", calcFactory);
                this.validSoftwareLimitNegative.AddExpression("{SoftwareLimitNegative}", calcFactory);
                this.validProjectZeroPoint.AddExpression("{ProjectZeroPoint}", calcFactory);
            }
            /// <summary>
            /// Rebinds all seven fields by name. usableStroke and the three Valid* fields receive
            /// expressions in DoInit, so they must be bound before DoInit runs on a copy.
            /// </summary>
            private void SetFields() {
                this.projectZeroPoint = ((CMMXBaseVarsT.TypePositionUnlimitedT)(this.Members["ProjectZeroPoint"]));
                this.validProjectZeroPoint = ((CMMXBaseVarsT.TypePositionUnlimitedT)(this.Members["ValidProjectZeroPoint"]));
                this.softwareLimitPositive = ((CMMXBaseVarsT.TypeSoftwareLimitPositiveT)(this.Members["SoftwareLimitPositive"]));
                this.validSoftwareLimitPositive = ((CMMXBaseVarsT.TypeSoftwareLimitPositiveT)(this.Members["ValidSoftwareLimitPositive"]));
                this.softwareLimitNegative = ((CMMXBaseVarsT.TypeSoftwareLimitNegativeT)(this.Members["SoftwareLimitNegative"]));
                this.validSoftwareLimitNegative = ((CMMXBaseVarsT.TypeSoftwareLimitNegativeT)(this.Members["ValidSoftwareLimitNegative"]));
                this.usableStroke = ((CMMXBaseVarsT.TypePositionUnlimitedT)(this.Members["UsableStroke"]));
            }
            /// <summary>
            /// Returns the plain project zero point, the input that "{ProjectZeroPoint}" refers to.
            /// </summary>
            CMMXBaseVarsT.TypePositionUnlimitedT CMMXBaseVarsT.ITypeMeasureT.ProjectZeroPoint {
                get {
                    return this.projectZeroPoint;
                }
            }
            /// <summary>
            /// Returns the zero-point variable that carries the "{ProjectZeroPoint}" expression
            /// once DoInit has run.
            /// </summary>
            CMMXBaseVarsT.TypePositionUnlimitedT CMMXBaseVarsT.ITypeMeasureT.ValidProjectZeroPoint {
                get {
                    return this.validProjectZeroPoint;
                }
            }
            /// <summary>
            /// Returns the positive limit, which feeds both ValidSoftwareLimitPositive and the
            /// usable stroke.
            /// </summary>
            CMMXBaseVarsT.TypeSoftwareLimitPositiveT CMMXBaseVarsT.ITypeMeasureT.SoftwareLimitPositive {
                get {
                    return this.softwareLimitPositive;
                }
            }
            /// <summary>
            /// Returns the variable that carries the "{SoftwareLimitPositive}" expression once
            /// DoInit has run.
            /// </summary>
            CMMXBaseVarsT.TypeSoftwareLimitPositiveT CMMXBaseVarsT.ITypeMeasureT.ValidSoftwareLimitPositive {
                get {
                    return this.validSoftwareLimitPositive;
                }
            }
            /// <summary>
            /// Returns the negative limit, which feeds ValidSoftwareLimitNegative and is subtracted
            /// in the usable stroke.
            /// </summary>
            CMMXBaseVarsT.TypeSoftwareLimitNegativeT CMMXBaseVarsT.ITypeMeasureT.SoftwareLimitNegative {
                get {
                    return this.softwareLimitNegative;
                }
            }
            /// <summary>
            /// Returns the variable that carries the "{SoftwareLimitNegative}" expression once
            /// DoInit has run.
            /// </summary>
            CMMXBaseVarsT.TypeSoftwareLimitNegativeT CMMXBaseVarsT.ITypeMeasureT.ValidSoftwareLimitNegative {
                get {
                    return this.validSoftwareLimitNegative;
                }
            }
            /// <summary>
            /// Returns the derived stroke variable rather than a computed number. Its value comes
            /// from the expression attached in DoInit.
            /// </summary>
            CMMXBaseVarsT.TypePositionUnlimitedT CMMXBaseVarsT.ITypeMeasureT.UsableStroke {
                get {
                    return this.usableStroke;
                }
            }
            /// <summary>
            /// Returns the object itself as the concrete TypeMeasureT.
            /// </summary>
            CMMXBaseVarsT.TypeMeasureT CMMXBaseVarsT.ITypeMeasureT.GetVar() {
                return this;
            }
        }
        public partial class TypeControllerT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMXBaseVarsT.ITypeControllerT {
            /// <summary>
            /// The leading underscore is needed because interface is a C# keyword and cannot be a
            /// plain identifier.
            /// </summary>
            private CMMXBaseVarsT.TypeControllerT.InterfaceT _interface;
            private CMMXBaseVarsT.TypeControllerT.DirectModeT directMode;
            private CMMXBaseVarsT.TypeControllerT.JogModeT jogMode;
            private CMMXBaseVarsT.TypeControllerT.PositionTableT positionTable;
            private CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT closedLoopSettings;
            private CMMXBaseVarsT.TypeControllerT.MessagesT messages;
            private CMMXBaseVarsT.TypeControllerT.TraceConfigurationT traceConfiguration;
            /// <summary>
            /// Creates seven nested complex children, each from the same varFactory, then sets
            /// Fixed after the last one.
            /// </summary>
            public TypeControllerT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                this.Add(this._interface = new CMMXBaseVarsT.TypeControllerT.InterfaceT("Interface", varFactory));
                this.Add(this.directMode = new CMMXBaseVarsT.TypeControllerT.DirectModeT("DirectMode", varFactory));
                this.Add(this.jogMode = new CMMXBaseVarsT.TypeControllerT.JogModeT("JogMode", varFactory));
                this.Add(this.positionTable = new CMMXBaseVarsT.TypeControllerT.PositionTableT("PositionTable", varFactory));
                this.Add(this.closedLoopSettings = new CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT("ClosedLoopSettings", varFactory));
                this.Add(this.messages = new CMMXBaseVarsT.TypeControllerT.MessagesT("Messages", varFactory));
                this.Add(this.traceConfiguration = new CMMXBaseVarsT.TypeControllerT.TraceConfigurationT("TraceConfiguration", varFactory));
                this.Fixed = true;
            }
            /// <summary>
            /// Copies through the base, then rebinds all seven fields from this object's Members.
            /// </summary>
            public TypeControllerT(CMMXBaseVarsT.TypeControllerT source) : 
                    base(source) {
                SetFields();
            }
            /// <summary>
            /// Protected copy variant that forwards beginInit and excludeExpressions unchanged
            /// before rebinding.
            /// </summary>
            protected TypeControllerT(CMMXBaseVarsT.TypeControllerT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
                SetFields();
            }
            /// <summary>
            /// Each cast targets a nested TypeControllerT class, so the member under each name must
            /// be exactly that nested type.
            /// </summary>
            private void SetFields() {
                this._interface = ((CMMXBaseVarsT.TypeControllerT.InterfaceT)(this.Members["Interface"]));
                this.directMode = ((CMMXBaseVarsT.TypeControllerT.DirectModeT)(this.Members["DirectMode"]));
                this.jogMode = ((CMMXBaseVarsT.TypeControllerT.JogModeT)(this.Members["JogMode"]));
                this.positionTable = ((CMMXBaseVarsT.TypeControllerT.PositionTableT)(this.Members["PositionTable"]));
                this.closedLoopSettings = ((CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT)(this.Members["ClosedLoopSettings"]));
                this.messages = ((CMMXBaseVarsT.TypeControllerT.MessagesT)(this.Members["Messages"]));
                this.traceConfiguration = ((CMMXBaseVarsT.TypeControllerT.TraceConfigurationT)(this.Members["TraceConfiguration"]));
            }
            /// <summary>
            /// Exposes the nested InterfaceT only as IInterfaceT, through an ITypeControllerT
            /// reference.
            /// </summary>
            CMMXBaseVarsT.TypeControllerT.IInterfaceT CMMXBaseVarsT.ITypeControllerT.Interface {
                get {
                    return this._interface;
                }
            }
            /// <summary>
            /// Exposes the direct-mode child as IDirectModeT. It returns the field bound in
            /// SetFields.
            /// </summary>
            CMMXBaseVarsT.TypeControllerT.IDirectModeT CMMXBaseVarsT.ITypeControllerT.DirectMode {
                get {
                    return this.directMode;
                }
            }
        }
    }
}
