/*
 * Builds a tree of named editor variables for runtime optimisation data: a position group with a
 * table index, one position table entry and a set of defaults, plus a test mode group with a
 * bounded delay time. Each group creates its members by name in its name-and-factory constructor,
 * and its copy constructors rebind the typed fields by looking those same names up in Members. The
 * names used in Add, in SetFields and inside expression strings must therefore stay identical.
 * DoInit attaches expressions that derive the entry's flags from bits of PNU401 and PNU403, and
 * that take acceleration, deceleration and auxiliary mass either from the Defaults group or from
 * the entry's own value.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX {
    using Zallevia.Common;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
    using Zallevia.TORNETOR.PlugInBase.Communication.CPXPARProtocol;
    using PICommon = Zallevia.TORNETOR.PlugInBase.Drives.PluginCommon;
    using CIO = Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
	
	public partial class CMAXVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMAXVarsT {

        public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.IRuntimeT {

            public partial class OptimizeDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.IOptimizeDataT {

                public partial class PositionDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.OptimizeDataT.IPositionDataT {

                    /// <summary>
                    /// The base copy constructor builds this group's Members from the source, but
                    /// it does not fill this class's typed fields. SetFields has to run afterwards,
                    /// or the interface properties would return null. beginInit and
                    /// excludeExpressions are only passed on to the base.
                    /// </summary>
                    protected PositionDataT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }

                    /// <summary>
                    /// PositionDataT attaches no expressions of its own. The derived values live in
                    /// the PositionTableEntryT child, and its expressions reach up to the Defaults
                    /// sibling through parent.parent.
                    /// </summary>
                    protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Rebinds each field by member name after a copy. The C# casts throw
                    /// InvalidCastException if a member stored under that name has a different
                    /// type, so a type change in one constructor must be matched here.
                    /// </summary>
                    private void SetFields() {
                        this.positionTableIndex = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["PositionTableIndex"]));
                        this.positionTableEntry = ((CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT)(this.Members["PositionTableEntry"]));
                        this.defaults = ((CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.DefaultsT)(this.Members["Defaults"]));
                    }

                    /// <summary>
                    /// The properties are explicit interface implementations, so they can only be
                    /// reached through IPositionDataT and not through a PositionDataT reference.
                    /// </summary>
                    Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.OptimizeDataT.IPositionDataT.PositionTableIndex {
                        get {
                            return this.positionTableIndex;
                        }
                    }

                    CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT CMAXVarsT.RuntimeT.OptimizeDataT.IPositionDataT.PositionTableEntry {
                        get {
                            return this.positionTableEntry;
                        }
                    }

                    CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IDefaultsT CMAXVarsT.RuntimeT.OptimizeDataT.IPositionDataT.Defaults {
                        get {
                            return this.defaults;
                        }
                    }

                    /// <summary>
                    /// GetVar lets a caller holding only the interface get back the concrete
                    /// variable, for example to pass it to APIs that need the class type.
                    /// </summary>
                    CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT CMAXVarsT.RuntimeT.OptimizeDataT.IPositionDataT.GetVar() {
                        return this;
                    }

                    /// <summary>
                    /// Holds the fallback values for the entry. PositionTableEntryT's acceleration,
                    /// deceleration and auxiliary-mass expressions read these as
                    /// parent.parent.Defaults.Acceleration, .Deceleration and .WorkPieceMass.
                    /// </summary>
                    public class DefaultsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IDefaultsT {

                        /// <summary>
                        /// This is what AuxiliaryMass in the entry resolves to while IsDefaultMass
                        /// is true.
                        /// </summary>
                        private CMAXVarsT.TypeMassRuntimeT workPieceMass;

                        /// <summary>
                        /// This is used by the entry's Acceleration while IsDefaultAcceleration is
                        /// true. Deceleration below plays the same role for IsDefaultDeceleration,
                        /// and both share the acceleration runtime type.
                        /// </summary>
                        private CMAXVarsT.TypeAccelerationRuntimeT acceleration;

                        private CMAXVarsT.TypeAccelerationRuntimeT deceleration;

                        /// <summary>
                        /// The group and all three members are created here, and their names are
                        /// the keys SetFields later looks up. DefaultsT itself adds no expressions
                        /// or validators.
                        /// </summary>
                        public DefaultsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            base.Add(this.workPieceMass = new CMAXVarsT.TypeMassRuntimeT("WorkPieceMass", varFactory));
                            base.Add(this.acceleration = new CMAXVarsT.TypeAccelerationRuntimeT("Acceleration", varFactory));
                            base.Add(this.deceleration = new CMAXVarsT.TypeAccelerationRuntimeT("Deceleration", varFactory));
                            // Fixed is set only after the last Add. Any new member belongs above
                            // this line, and its name must also be added to SetFields.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// The public copy constructor has the same contract as the protected one
                        /// below: members come from the base copy and the fields are rebound by
                        /// name.
                        /// </summary>
                        public DefaultsT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.DefaultsT source) : 
                                base(source) {
                            this.SetFields();
                        }

                        protected DefaultsT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.DefaultsT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }

                        /// <summary>
                        /// The lookup keys must match the names passed to the constructors in the
                        /// name-and-factory constructor exactly: "WorkPieceMass", "Acceleration"
                        /// and "Deceleration".
                        /// </summary>
                        private void SetFields() {
                            this.workPieceMass = ((CMAXVarsT.TypeMassRuntimeT)(this.Members["WorkPieceMass"]));
                            this.acceleration = ((CMAXVarsT.TypeAccelerationRuntimeT)(this.Members["Acceleration"]));
                            this.deceleration = ((CMAXVarsT.TypeAccelerationRuntimeT)(this.Members["Deceleration"]));
                        }

                        CMAXVarsT.TypeMassRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IDefaultsT.WorkPieceMass {
                            get {
                                return this.workPieceMass;
                            }
                        }

                        CMAXVarsT.TypeAccelerationRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IDefaultsT.Acceleration {
                            get {
                                return this.acceleration;
                            }
                        }

                        CMAXVarsT.TypeAccelerationRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IDefaultsT.Deceleration {
                            get {
                                return this.deceleration;
                            }
                        }

                        /// <summary>
                        /// Returns this instance, so the interface round-trips to the same object
                        /// rather than a copy.
                        /// </summary>
                        CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.DefaultsT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IDefaultsT.GetVar() {
                            return this;
                        }
                    }

                    /// <summary>
                    /// One row of the position table. PNU401 and PNU403 hold raw words, and DoInit
                    /// turns their bits into the Is* flags. Those flags then choose, for each
                    /// motion value, between the Defaults group and the value stored in the entry.
                    /// </summary>
                    public class PositionTableEntryT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT {

                        /// <summary>
                        /// Only bits 0x02 and 0x04 of this word are read by the shown expressions:
                        /// 0x02 feeds IsPositionMode and 0x04 feeds IsStandardDriveProfile.
                        /// </summary>
                        private Zallevia.EditorSDK.Data.IntVar pNU401;

                        /// <summary>
                        /// This is a LongVar because the IsActive test reads bit 0x40000000. The
                        /// other bits tested are 0x04 for acceleration, 0x08 for deceleration and
                        /// 0x20 for mass.
                        /// </summary>
                        private Zallevia.EditorSDK.Data.LongVar pNU403;

                        /// <summary>
                        /// The expression in DoInit replaces this value with Defaults.WorkPieceMass
                        /// while IsDefaultMass is true. Otherwise it keeps its own value.
                        /// </summary>
                        private CMAXVarsT.TypeMassRuntimeT auxiliaryMass;

                        /// <summary>
                        /// MassInfo is fully derived in DoInit from the online axis settings plus
                        /// AuxiliaryMass and IsDefaultMass, which is why its SaveMode is set to No.
                        /// </summary>
                        private CMAXVarsT.TypeMassInfoT massInfo;

                        private CMAXVarsT.TypeAccelerationRuntimeT acceleration;

                        private CMAXVarsT.TypeAccelerationRuntimeT deceleration;

                        private Zallevia.EditorSDK.Data.BoolVar isActive;

                        private Zallevia.EditorSDK.Data.BoolVar isPositionMode;

                        private Zallevia.EditorSDK.Data.BoolVar isStandardDriveProfile;

                        private Zallevia.EditorSDK.Data.BoolVar isDefaultAcceleration;

                        private Zallevia.EditorSDK.Data.BoolVar isDefaultDeceleration;

                        private Zallevia.EditorSDK.Data.BoolVar isDefaultMass;

                        /// <summary>
                        /// This is a nested group carrying its own PNU403, AuxiliaryMass,
                        /// Acceleration and Deceleration. It has no expressions, so those values
                        /// are not tied to the live ones above.
                        /// </summary>
                        private CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.OriginalT original;

                        /// <summary>
                        /// Every member is added under the name SetFields and the expressions use.
                        /// Defaults and save flags are applied after all the Adds, so each field is
                        /// already assigned when its properties are set.
                        /// </summary>
                        public PositionTableEntryT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            base.Add(this.pNU401 = new Zallevia.EditorSDK.Data.IntVar("PNU401"));
                            base.Add(this.pNU403 = new Zallevia.EditorSDK.Data.LongVar("PNU403"));
                            base.Add(this.auxiliaryMass = new CMAXVarsT.TypeMassRuntimeT("AuxiliaryMass", varFactory));
                            base.Add(this.massInfo = new CMAXVarsT.TypeMassInfoT("MassInfo", varFactory));
                            base.Add(this.acceleration = new CMAXVarsT.TypeAccelerationRuntimeT("Acceleration", varFactory));
                            base.Add(this.deceleration = new CMAXVarsT.TypeAccelerationRuntimeT("Deceleration", varFactory));
                            base.Add(this.isActive = new Zallevia.EditorSDK.Data.BoolVar("IsActive"));
                            base.Add(this.isPositionMode = new Zallevia.EditorSDK.Data.BoolVar("IsPositionMode"));
                            base.Add(this.isStandardDriveProfile = new Zallevia.EditorSDK.Data.BoolVar("IsStandardDriveProfile"));
                            base.Add(this.isDefaultAcceleration = new Zallevia.EditorSDK.Data.BoolVar("IsDefaultAcceleration"));
                            base.Add(this.isDefaultDeceleration = new Zallevia.EditorSDK.Data.BoolVar("IsDefaultDeceleration"));
                            base.Add(this.isDefaultMass = new Zallevia.EditorSDK.Data.BoolVar("IsDefaultMass"));
                            base.Add(this.original = new CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.OriginalT("Original", varFactory));
                            // Each raw word and flag is marked with DefaultSaveData. MassInfo is
                            // the member excluded from saving.
                            this.pNU401.DefaultSaveData = true;
                            this.isDefaultDeceleration.DefaultSaveData = true;
                            // The three Is-default flags start as true, and so do IsPositionMode
                            // and IsStandardDriveProfile. These starting values agree with what
                            // DoInit's expressions give when PNU401 and PNU403 are both 0, since
                            // every tested bit is then clear.
                            this.isDefaultDeceleration.SetValue("true", null);
                            this.isDefaultMass.DefaultSaveData = true;
                            this.isDefaultMass.SetValue("true", null);
                            this.isDefaultAcceleration.DefaultSaveData = true;
                            this.isDefaultAcceleration.SetValue("true", null);
                            // MassInfo is recomputed from other values, so storing it would only
                            // save a result that DoInit's expression produces again.
                            this.massInfo.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.No;
                            this.pNU403.DefaultSaveData = true;
                            this.isActive.DefaultSaveData = true;
                            this.isPositionMode.DefaultSaveData = true;
                            this.isPositionMode.SetValue("true", null);
                            this.isStandardDriveProfile.DefaultSaveData = true;
                            this.isStandardDriveProfile.SetValue("true", null);
                            // Fixed is set only after the last Add. As in DefaultsT, a new member
                            // belongs above this line and must also be added to SetFields.
                            this.Fixed = true;
                        }

                        public PositionTableEntryT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT source) : 
                                base(source) {
                            this.SetFields();
                        }

                        protected PositionTableEntryT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }

                        /// <summary>
                        /// base.DoInit runs first, then this entry's expressions are attached. The
                        /// names inside braces must match member names, and parent and
                        /// parent.parent must resolve to this entry and to PositionDataT, or the
                        /// references will not point where intended.
                        /// </summary>
                        protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                            // The flag is true while bit 0x08 of PNU403 is clear. For example,
                            // PNU403 = 0x0C sets bits 0x04 and 0x08, so IsDefaultDeceleration is
                            // false and Deceleration keeps its own value.
                            this.isDefaultDeceleration.AddExpression("({PNU403} & 0x0000008) == 0", calcFactory);
                            // Mass uses bit 0x20 in the same way. With PNU403 = 0x0C that bit is
                            // clear, so IsDefaultMass stays true and AuxiliaryMass follows
                            // Defaults.WorkPieceMass.
                            this.isDefaultMass.AddExpression("({PNU403} & 0x0000020) == 0", calcFactory);
                            // Acceleration uses bit 0x04. With PNU403 = 0x0C that bit is set, so
                            // IsDefaultAcceleration is false.
                            this.isDefaultAcceleration.AddExpression("({PNU403} & 0x0000004) == 0", calcFactory);
                            // Every axis setting is read from CMAX.Axis at index
                            // Runtime.OnlineAxisIndex. Changing that index switches all of these
                            // inputs to another axis at once. AuxiliaryMass and IsDefaultMass are
                            // this entry's own members, so MassInfo follows them.
                            this.massInfo.AddExpression("GetMassInfoDefault({CMAX.Axis[{Runtime.OnlineAxisIndex}].SystemOfMeasurement.SystemOfUnitsTable}, {CMAX.Axis[{Runtime.OnlineAxisIndex}].Configuration.Cylinder.Diameter}, {CMAX.Axis[{Runtime.OnlineAxisIndex}].ApplicationData.FittingPosition}, {CMAX.Axis[{Runtime.OnlineAxisIndex}].ApplicationData.MassWithoutWorkPiece}, {AuxiliaryMass}, {CMAX.Axis[{Runtime.OnlineAxisIndex}].Configuration.DoubleAxis}, {CMAX.Axis[{Runtime.OnlineAxisIndex}].ApplicationData.SupplyPressure}, {IsDefaultMass})", calcFactory);
                            // ToInt of the flag and ToInt of its negation make one term 1 and the
                            // other 0. For example, IsDefaultMass true gives 1 *
                            // Defaults.WorkPieceMass + 0 * this, and false gives 0 *
                            // Defaults.WorkPieceMass + 1 * this. The expression reads this, the
                            // member's own current value.
                            this.auxiliaryMass.AddExpression("ToInt({parent.IsDefaultMass}) * {parent.parent.Defaults.WorkPieceMass} + ToInt(!{parent.IsDefaultMass}) * this", calcFactory);
                            // Comparing the masked value with 0x40000000 tests that single bit.
                            // For example, PNU403 = 0x40000020 gives IsActive true, and because
                            // 0x20 is also set, it gives IsDefaultMass false.
                            this.isActive.AddExpression("({PNU403} & 0x40000000) == 0x40000000", calcFactory);
                            // Dividing the masked value by 2 moves bit 0x02 to 0 or 1. For
                            // example, PNU401 = 0x06 gives (0x02 / 2) = 1, so IsPositionMode is
                            // false, while PNU401 = 0x04 gives 0, so it is true.
                            this.isPositionMode.AddExpression("(({PNU401} & 0x02) / 2) == 0", calcFactory);
                            // Bit 0x04 divided by 4 works the same way. PNU401 = 0x06 gives 1, so
                            // IsStandardDriveProfile is false, and PNU401 = 0x02 gives 0, so it is
                            // true.
                            this.isStandardDriveProfile.AddExpression("(({PNU401} & 0x04) / 4) == 0", calcFactory);
                            // This has the same one-of-two selection as AuxiliaryMass. When
                            // IsDefaultDeceleration is true the value comes from
                            // Defaults.Deceleration; when it is false the member keeps its own
                            // stored value.
                            this.deceleration.AddExpression("ToInt({parent.IsDefaultDeceleration}) * {parent.parent.Defaults.Deceleration} + ToInt(!{parent.IsDefaultDeceleration}) * this", calcFactory);
                            // Acceleration picks Defaults.Acceleration when IsDefaultAcceleration
                            // is true and its own value when it is false. Bit 0x04 of PNU403
                            // therefore decides which source applies.
                            this.acceleration.AddExpression("ToInt({parent.IsDefaultAcceleration}) * {parent.parent.Defaults.Acceleration} + ToInt(!{parent.IsDefaultAcceleration}) * this", calcFactory);
                        }

                        /// <summary>
                        /// This covers all thirteen members added by the name-and-factory
                        /// constructor. A member added there without a line here would leave its
                        /// field null after a copy.
                        /// </summary>
                        private void SetFields() {
                            this.pNU401 = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["PNU401"]));
                            this.pNU403 = ((Zallevia.EditorSDK.Data.LongVar)(this.Members["PNU403"]));
                            this.auxiliaryMass = ((CMAXVarsT.TypeMassRuntimeT)(this.Members["AuxiliaryMass"]));
                            this.massInfo = ((CMAXVarsT.TypeMassInfoT)(this.Members["MassInfo"]));
                            this.acceleration = ((CMAXVarsT.TypeAccelerationRuntimeT)(this.Members["Acceleration"]));
                            this.deceleration = ((CMAXVarsT.TypeAccelerationRuntimeT)(this.Members["Deceleration"]));
                            this.isActive = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["IsActive"]));
                            this.isPositionMode = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["IsPositionMode"]));
                            this.isStandardDriveProfile = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["IsStandardDriveProfile"]));
                            this.isDefaultAcceleration = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["IsDefaultAcceleration"]));
                            this.isDefaultDeceleration = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["IsDefaultDeceleration"]));
                            this.isDefaultMass = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["IsDefaultMass"]));
                            this.original = ((CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.OriginalT)(this.Members["Original"]));
                        }

                        /// <summary>
                        /// Each property hands out the member variable itself, not its value.
                        /// Callers read or set the value through the returned IntVar, LongVar,
                        /// BoolVar or typed variable.
                        /// </summary>
                        Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.PNU401 {
                            get {
                                return this.pNU401;
                            }
                        }

                        Zallevia.EditorSDK.Data.LongVar CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.PNU403 {
                            get {
                                return this.pNU403;
                            }
                        }

                        CMAXVarsT.TypeMassRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.AuxiliaryMass {
                            get {
                                return this.auxiliaryMass;
                            }
                        }

                        CMAXVarsT.TypeMassInfoT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.MassInfo {
                            get {
                                return this.massInfo;
                            }
                        }

                        CMAXVarsT.TypeAccelerationRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.Acceleration {
                            get {
                                return this.acceleration;
                            }
                        }

                        CMAXVarsT.TypeAccelerationRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.Deceleration {
                            get {
                                return this.deceleration;
                            }
                        }

                        Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.IsActive {
                            get {
                                return this.isActive;
                            }
                        }

                        Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.IsPositionMode {
                            get {
                                return this.isPositionMode;
                            }
                        }

                        Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.IsStandardDriveProfile {
                            get {
                                return this.isStandardDriveProfile;
                            }
                        }

                        Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.IsDefaultAcceleration {
                            get {
                                return this.isDefaultAcceleration;
                            }
                        }

                        Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.IsDefaultDeceleration {
                            get {
                                return this.isDefaultDeceleration;
                            }
                        }

                        Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.IsDefaultMass {
                            get {
                                return this.isDefaultMass;
                            }
                        }

                        CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.IOriginalT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.Original {
                            get {
                                return this.original;
                            }
                        }

                        /// <summary>
                        /// This returns the same entry object, giving access to the concrete type
                        /// behind IPositionTableEntryT.
                        /// </summary>
                        CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT.GetVar() {
                            return this;
                        }

                        /// <summary>
                        /// This mirrors four of the entry's members under identical names. Its own
                        /// DoInit adds nothing, so its values are plain stored data that only
                        /// change when written.
                        /// </summary>
                        public class OriginalT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.IOriginalT {

                            private Zallevia.EditorSDK.Data.LongVar pNU403;

                            private CMAXVarsT.TypeMassRuntimeT auxiliaryMass;

                            private CMAXVarsT.TypeAccelerationRuntimeT acceleration;

                            private CMAXVarsT.TypeAccelerationRuntimeT deceleration;

                            /// <summary>
                            /// Only PNU403 gets DefaultSaveData here, alongside the group itself.
                            /// The three typed members keep whatever save setting their own types
                            /// give them.
                            /// </summary>
                            public OriginalT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                    base(name) {
                                this.DefaultSaveData = true;
                                base.Add(this.pNU403 = new Zallevia.EditorSDK.Data.LongVar("PNU403"));
                                base.Add(this.auxiliaryMass = new CMAXVarsT.TypeMassRuntimeT("AuxiliaryMass", varFactory));
                                base.Add(this.acceleration = new CMAXVarsT.TypeAccelerationRuntimeT("Acceleration", varFactory));
                                base.Add(this.deceleration = new CMAXVarsT.TypeAccelerationRuntimeT("Deceleration", varFactory));
                                this.pNU403.DefaultSaveData = true;
                                this.Fixed = true;
                            }

                            public OriginalT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.OriginalT source) : 
                                    base(source) {
                                this.SetFields();
                            }

                            protected OriginalT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.OriginalT source, bool beginInit, bool excludeExpressions) : 
                                    base(source, beginInit, excludeExpressions) {
                                this.SetFields();
                            }

                            /// <summary>
                            /// There are deliberately no expressions here, so Original's
                            /// AuxiliaryMass, Acceleration and Deceleration are not switched by any
                            /// Is-default flag.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// The name lookup works as in the parent entry. The keys "PNU403",
                            /// "AuxiliaryMass", "Acceleration" and "Deceleration" must match the
                            /// constructor's names.
                            /// </summary>
                            private void SetFields() {
                                this.pNU403 = ((Zallevia.EditorSDK.Data.LongVar)(this.Members["PNU403"]));
                                this.auxiliaryMass = ((CMAXVarsT.TypeMassRuntimeT)(this.Members["AuxiliaryMass"]));
                                this.acceleration = ((CMAXVarsT.TypeAccelerationRuntimeT)(this.Members["Acceleration"]));
                                this.deceleration = ((CMAXVarsT.TypeAccelerationRuntimeT)(this.Members["Deceleration"]));
                            }

                            Zallevia.EditorSDK.Data.LongVar CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.IOriginalT.PNU403 {
                                get {
                                    return this.pNU403;
                                }
                            }

                            CMAXVarsT.TypeMassRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.IOriginalT.AuxiliaryMass {
                                get {
                                    return this.auxiliaryMass;
                                }
                            }

                            CMAXVarsT.TypeAccelerationRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.IOriginalT.Acceleration {
                                get {
                                    return this.acceleration;
                                }
                            }

                            CMAXVarsT.TypeAccelerationRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.IOriginalT.Deceleration {
                                get {
                                    return this.deceleration;
                                }
                            }

                            CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.OriginalT CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.IOriginalT.GetVar() {
                                return this;
                            }
                        }

                        /// <summary>
                        /// This is the typed view of OriginalT that IPositionTableEntryT.Original
                        /// returns. GetVar gives back the concrete group.
                        /// </summary>
                        public interface IOriginalT {

                            Zallevia.EditorSDK.Data.LongVar PNU403 {
                                get;
                            }

                            CMAXVarsT.TypeMassRuntimeT AuxiliaryMass {
                                get;
                            }

                            CMAXVarsT.TypeAccelerationRuntimeT Acceleration {
                                get;
                            }

                            CMAXVarsT.TypeAccelerationRuntimeT Deceleration {
                                get;
                            }

                            CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.OriginalT GetVar();
                        }
                    }

                    /// <summary>
                    /// This is the typed view of DefaultsT. The three values it exposes are the
                    /// ones the entry's expressions fall back to.
                    /// </summary>
                    public interface IDefaultsT {

                        CMAXVarsT.TypeMassRuntimeT WorkPieceMass {
                            get;
                        }

                        CMAXVarsT.TypeAccelerationRuntimeT Acceleration {
                            get;
                        }

                        CMAXVarsT.TypeAccelerationRuntimeT Deceleration {
                            get;
                        }

                        CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.DefaultsT GetVar();
                    }

                    /// <summary>
                    /// This lists every entry member, both raw words and derived flags. Writing a
                    /// derived flag directly may be overwritten by its expression, so change PNU401
                    /// or PNU403 instead.
                    /// </summary>
                    public interface IPositionTableEntryT {

                        Zallevia.EditorSDK.Data.IntVar PNU401 {
                            get;
                        }

                        Zallevia.EditorSDK.Data.LongVar PNU403 {
                            get;
                        }

                        CMAXVarsT.TypeMassRuntimeT AuxiliaryMass {
                            get;
                        }

                        CMAXVarsT.TypeMassInfoT MassInfo {
                            get;
                        }

                        CMAXVarsT.TypeAccelerationRuntimeT Acceleration {
                            get;
                        }

                        CMAXVarsT.TypeAccelerationRuntimeT Deceleration {
                            get;
                        }

                        Zallevia.EditorSDK.Data.BoolVar IsActive {
                            get;
                        }

                        Zallevia.EditorSDK.Data.BoolVar IsPositionMode {
                            get;
                        }

                        Zallevia.EditorSDK.Data.BoolVar IsStandardDriveProfile {
                            get;
                        }

                        Zallevia.EditorSDK.Data.BoolVar IsDefaultAcceleration {
                            get;
                        }

                        Zallevia.EditorSDK.Data.BoolVar IsDefaultDeceleration {
                            get;
                        }

                        Zallevia.EditorSDK.Data.BoolVar IsDefaultMass {
                            get;
                        }

                        CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT.IOriginalT Original {
                            get;
                        }

                        CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT GetVar();
                    }
                }

                /// <summary>
                /// ForceControllerT's three factors and its Original group are exposed through this
                /// interface. The group follows the same nested Original and GetVar pattern used by
                /// the position table entry.
                /// </summary>
                public interface IForceControllerT {

                    CMAXVarsT.TypeAmplificationForceRuntimeT GainFactor {
                        get;
                    }

                    CMAXVarsT.TypeAmplificationForceRuntimeT DynamicAmplification {
                        get;
                    }

                    CMAXVarsT.TypeAmplificationForceRuntimeT FilterFactor {
                        get;
                    }

                    CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.IOriginalT Original {
                        get;
                    }

                    CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT GetVar();
                }

                /// <summary>
                /// PositionControllerT's factors use the position amplification runtime type,
                /// unlike the force controller's type, even though GainFactor and FilterFactor
                /// share names with it.
                /// </summary>
                public interface IPositionControllerT {

                    CMAXVarsT.TypeAmplificationPositionRuntimeT GainFactor {
                        get;
                    }

                    CMAXVarsT.TypeAmplificationPositionRuntimeT DampingFactor {
                        get;
                    }

                    CMAXVarsT.TypeAmplificationPositionRuntimeT FilterFactor {
                        get;
                    }

                    CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.IOriginalT Original {
                        get;
                    }

                    CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT GetVar();
                }

                /// <summary>
                /// PositionTableIndex is a plain IntVar next to a single PositionTableEntry.
                /// Nothing in these expressions reads the index, so the entry's values come only
                /// from its own PNU words and from Defaults.
                /// </summary>
                public interface IPositionDataT {

                    Zallevia.EditorSDK.Data.IntVar PositionTableIndex {
                        get;
                    }

                    CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT PositionTableEntry {
                        get;
                    }

                    CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IDefaultsT Defaults {
                        get;
                    }

                    CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT GetVar();
                }
            }

            /// <summary>
            /// This group holds one delay value, limited by two validators added in DoInit.
            /// </summary>
            public class TestModeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.ITestModeT {

                private Zallevia.EditorSDK.Data.DoubleVar delayTime;

                /// <summary>
                /// The group and DelayTime are both marked DefaultSaveData, and Fixed is set after
                /// the only Add.
                /// </summary>
                public TestModeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                        base(name) {
                    this.DefaultSaveData = true;
                    base.Add(this.delayTime = new Zallevia.EditorSDK.Data.DoubleVar("DelayTime"));
                    this.delayTime.DefaultSaveData = true;
                    this.Fixed = true;
                }

                public TestModeT(CMAXVarsT.RuntimeT.TestModeT source) : 
                        base(source) {
                    this.SetFields();
                }

                protected TestModeT(CMAXVarsT.RuntimeT.TestModeT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                    this.SetFields();
                }

                /// <summary>
                /// The validators are attached after base.DoInit. The checks are split into two
                /// validators instead of one combined condition, but both report the same message
                /// key.
                /// </summary>
                protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                    base.DoInit(calcFactory);
                    // The lower bound is inclusive. For example, 0 passes and -0.5 fails with
                    // DelayTimeExceedsRange.
                    this.delayTime.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= 0", "DelayTimeExceedsRange", null, true, calcFactory));
                    // The upper bound is inclusive too. For example, 60 passes and 60.1 fails
                    // under the same key, so the key alone does not tell which end was exceeded.
                    this.delayTime.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} <= 60", "DelayTimeExceedsRange", null, true, calcFactory));
                }

                /// <summary>
                /// The "DelayTime" key must match the name given in the constructor, and the member
                /// must still be a DoubleVar for this cast to succeed.
                /// </summary>
                private void SetFields() {
                    this.delayTime = ((Zallevia.EditorSDK.Data.DoubleVar)(this.Members["DelayTime"]));
                }

                Zallevia.EditorSDK.Data.DoubleVar CMAXVarsT.RuntimeT.ITestModeT.DelayTime {
                    get {
                        return this.delayTime;
                    }
                }

                /// <summary>
                /// This returns the same TestModeT instance to callers that only hold ITestModeT.
                /// </summary>
                CMAXVarsT.RuntimeT.TestModeT CMAXVarsT.RuntimeT.ITestModeT.GetVar() {
                    return this;
                }
            }

            public partial class ModeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.IModeT {

                /// <summary>
                /// The mode flags are separate BoolVar fields, so optimising, uploading,
                /// downloading and syncing can each be true or false independently of the others.
                /// </summary>
                private Zallevia.EditorSDK.Data.BoolVar optimizing;

                private Zallevia.EditorSDK.Data.BoolVar uploading;

                private Zallevia.EditorSDK.Data.BoolVar downloading;

                private Zallevia.EditorSDK.Data.BoolVar syncing;

                /// <summary>
                /// upOrDownloading is its own BoolVar. Here it is only declared beside uploading
                /// and downloading, with no expression tying its value to theirs.
                /// </summary>
                private Zallevia.EditorSDK.Data.BoolVar upOrDownloading;
            }
        }
    }
}
