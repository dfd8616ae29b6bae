/*
 * Defines nested limit groups in a runtime configuration tree. Each group is a complex variable
 * that owns named child variables, usually a Minimum and a Maximum bound. A group built from a
 * name and a VariantFactory creates its children and registers each one with Add under a fixed
 * name. It then writes default bounds as text through SetValue and sets Fixed last. A group built
 * from another instance relies on the base copy constructor, then calls SetFields, which looks the
 * same names up in Members and casts them back into typed fields; explicit interface members
 * return those fields, and GetVar returns the object itself.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.Excm.IEXCMVarsT {
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.ICmmoBaseT {
            public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.IRuntimeT {
                public partial class LimitsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.ILimitsT {
                    public partial class RecordNumberT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IRecordNumberT {
                        /// <summary>
                        /// Copy constructor. The base constructor receives source first, and only
                        /// then does SetFields fill the typed minimum and maximum fields from this
                        /// object's own Members collection. Nothing else in the constructor assigns
                        /// those fields, so dropping the call would leave them unset on every copy.
                        /// </summary>
                        public RecordNumberT(RecordNumberT source) : base(source) {
                            this.SetFields();
                        }
                        /// <summary>
                        /// Passes the beginInit and excludeExpressions flags to the base copy
                        /// constructor unchanged. It still needs SetFields afterwards, for the same
                        /// reason as the public copy constructor: the typed fields are only ever
                        /// filled by that lookup.
                        /// </summary>
                        protected RecordNumberT(RecordNumberT source, System.Boolean beginInit, System.Boolean excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        /// <summary>
                        /// Adds no work of its own, so initialisation with the calculator factory
                        /// behaves exactly as in GenBaseComplexVar.
                        /// </summary>
                        protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// Recovers the typed child references by the exact names Minimum and
                        /// Maximum. Each explicit cast throws InvalidCastException if the member
                        /// stored under that name has a different type. Renaming a child in one
                        /// place but not in the matching lookup breaks this binding.
                        /// </summary>
                        private void SetFields() {
                            // The name string has to be spelled exactly as the child's name,
                            // because Members is indexed by that string and nothing here checks
                            // the result before the cast.
                            this.minimum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeRecordNumberT)(this.Members["Minimum"]));
                            this.maximum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeRecordNumberT)(this.Members["Maximum"]));
                        }
                        /// <summary>
                        /// Explicit interface implementation, so it is reachable only through an
                        /// IRecordNumberT reference. It returns the cached field instead of
                        /// searching Members on every access, which is why SetFields must have run
                        /// first.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeRecordNumberT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IRecordNumberT.Minimum {
                            get {
                                return this.minimum;
                            }
                        }
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeRecordNumberT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IRecordNumberT.Maximum {
                            get {
                                return this.maximum;
                            }
                        }
                        /// <summary>
                        /// Lets a caller that holds only the interface get back the concrete
                        /// RecordNumberT. It returns this same object, so changes made through the
                        /// result affect this group directly.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.RecordNumberT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IRecordNumberT.GetVar() {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Voltage limits group with three children: a Minimum bound, a Maximum bound,
                    /// and a nested IntermediateCircuit group that carries its own pair of bounds
                    /// of the same TypeVoltageT kind.
                    /// </summary>
                    public class VoltageT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IVoltageT {
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT minimum;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT maximum;
                        /// <summary>
                        /// Cached reference to the nested group. It is set in the name constructor
                        /// by assignment inside Add, and in the copy constructors by SetFields.
                        /// </summary>
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IntermediateCircuitT intermediateCircuit;
                        /// <summary>
                        /// Builds a fresh group. Every child is created from the same varFactory,
                        /// added under the name that SetFields later looks up, and kept in a typed
                        /// field so the interface getters need no lookup.
                        /// </summary>
                        public VoltageT(System.String name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                            this.DefaultSaveData = true;
                            // One local serves both bound children. Each assignment inside the Add
                            // argument yields the new object, which the following line also stores
                            // in its field, so the field and the added member are the same
                            // instance.
                            Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT tempvar;
                            this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT("Minimum", varFactory));
                            this.minimum = tempvar;
                            this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT("Maximum", varFactory));
                            this.maximum = tempvar;
                            // The nested group is added third, after both bounds, and its own
                            // constructor sets its narrower defaults before it is added here.
                            this.Add(this.intermediateCircuit = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IntermediateCircuitT("IntermediateCircuit", varFactory));
                            // The outer defaults are given as text and mirror each other around
                            // zero, -2147483647.0 to 2147483647.0. Maximum is written before
                            // Minimum, and both calls pass null as the second argument.
                            this.maximum.SetValue("2147483647.0", null);
                            this.minimum.SetValue("-2147483647.0", null);
                            // Set only after every child exists and both defaults are written. Any
                            // new child or default in this constructor belongs above this line to
                            // keep that order.
                            this.Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructor. After the base constructor has run, SetFields recovers
                        /// all three typed fields, including the nested IntermediateCircuit, from
                        /// this object's Members.
                        /// </summary>
                        public VoltageT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT source) : base(source) {
                            this.SetFields();
                        }
                        /// <summary>
                        /// Same as the public copy constructor, except that the beginInit and
                        /// excludeExpressions flags go to the base unchanged.
                        /// </summary>
                        protected VoltageT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT source, System.Boolean beginInit, System.Boolean excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// These three names must match the names passed in the name constructor
                        /// exactly. A mismatch means the lookup does not return the child that was
                        /// added there.
                        /// </summary>
                        private void SetFields() {
                            this.minimum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT)(this.Members["Minimum"]));
                            this.maximum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT)(this.Members["Maximum"]));
                            // The nested group is recovered as its concrete IntermediateCircuitT
                            // type, so the stored member must be of that class and not merely
                            // implement its interface.
                            this.intermediateCircuit = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IntermediateCircuitT)(this.Members["IntermediateCircuit"]));
                        }
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IVoltageT.Minimum {
                            get {
                                return this.minimum;
                            }
                        }
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IVoltageT.Maximum {
                            get {
                                return this.maximum;
                            }
                        }
                        /// <summary>
                        /// The getter's type is the interface IIntermediateCircuitT while the field
                        /// holds the concrete class. This compiles because IntermediateCircuitT
                        /// implements that interface. Callers needing the class can go through
                        /// GetVar on the result.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IIntermediateCircuitT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IVoltageT.IntermediateCircuit {
                            get {
                                return this.intermediateCircuit;
                            }
                        }
                        /// <summary>
                        /// Returns this same VoltageT for callers that only hold an IVoltageT
                        /// reference.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IVoltageT.GetVar() {
                            return this;
                        }
                        /// <summary>
                        /// Nested bounds group inside the voltage limits. It is shaped like the
                        /// outer group but has only Minimum and Maximum, and its own defaults.
                        /// </summary>
                        public class IntermediateCircuitT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IIntermediateCircuitT {
                            private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT minimum;
                            private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT maximum;
                            /// <summary>
                            /// Creates both bounds from the supplied varFactory, registers them
                            /// under the names its SetFields expects, and only afterwards writes
                            /// defaults.
                            /// </summary>
                            public IntermediateCircuitT(System.String name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                                this.DefaultSaveData = true;
                                Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT tempvar;
                                this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT("Minimum", varFactory));
                                this.minimum = tempvar;
                                this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT("Maximum", varFactory));
                                this.maximum = tempvar;
                                // The defaults here are much narrower than the outer voltage
                                // range: 5 to 35. A value of 40 would be above this default
                                // Maximum yet well inside the outer default Maximum of
                                // 2147483647.0, so the two pairs are independent.
                                this.maximum.SetValue("35", null);
                                this.minimum.SetValue("5", null);
                                // Set last, after both children exist and both defaults are
                                // written, matching the order used by every other group in this
                                // file.
                                this.Fixed = true;
                            }
                            /// <summary>
                            /// Copy constructor. The base builds the object from source, then
                            /// SetFields rebinds the two typed fields by name.
                            /// </summary>
                            public IntermediateCircuitT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IntermediateCircuitT source) : base(source) {
                                this.SetFields();
                            }
                            /// <summary>
                            /// Flag-passing copy constructor, again followed by SetFields because
                            /// nothing else assigns the typed fields.
                            /// </summary>
                            protected IntermediateCircuitT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IntermediateCircuitT source, System.Boolean beginInit, System.Boolean excludeExpressions) : base(source, beginInit, excludeExpressions) {
                                this.SetFields();
                            }
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                            }
                            /// <summary>
                            /// Looks up Minimum and Maximum in this nested group's own Members, not
                            /// in the outer voltage group, so the same names do not clash.
                            /// </summary>
                            private void SetFields() {
                                this.minimum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT)(this.Members["Minimum"]));
                                this.maximum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT)(this.Members["Maximum"]));
                            }
                            Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IIntermediateCircuitT.Minimum {
                                get {
                                    return this.minimum;
                                }
                            }
                            Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IIntermediateCircuitT.Maximum {
                                get {
                                    return this.maximum;
                                }
                            }
                            /// <summary>
                            /// Returns the nested group itself, which lets the outer
                            /// IVoltageT.IntermediateCircuit getter lead back to the concrete
                            /// class.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IntermediateCircuitT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IIntermediateCircuitT.GetVar() {
                                return this;
                            }
                        }
                        /// <summary>
                        /// Contract for the nested group: read-only access to both bounds and to
                        /// the concrete object through GetVar. The outer IVoltageT exposes
                        /// IntermediateCircuit with this type.
                        /// </summary>
                        public interface IIntermediateCircuitT {
                            Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT Minimum { get; }
                            Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeVoltageT Maximum { get; }
                            Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.VoltageT.IntermediateCircuitT GetVar();
                        }
                    }
                    /// <summary>
                    /// Bounds group whose Minimum and Maximum are TypeFollowingSetT values. When
                    /// built from a name, its defaults are 1 and 31.
                    /// </summary>
                    public class FollowingSetT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IFollowingSetT {
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFollowingSetT minimum;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFollowingSetT maximum;
                        /// <summary>
                        /// Follows the same sequence as the other groups: create and add both
                        /// bounds, write defaults, then set Fixed.
                        /// </summary>
                        public FollowingSetT(System.String name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                            this.DefaultSaveData = true;
                            Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFollowingSetT tempvar;
                            this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFollowingSetT("Minimum", varFactory));
                            this.minimum = tempvar;
                            this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFollowingSetT("Maximum", varFactory));
                            this.maximum = tempvar;
                            // Maximum is written as 31 and Minimum as 1, both as text with a null
                            // second argument. Changing the range means editing these two strings
                            // before Fixed is set.
                            this.maximum.SetValue("31", null);
                            this.minimum.SetValue("1", null);
                            this.Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructor. It relies on SetFields for both typed fields, because
                        /// the base constructor is the only other code that runs here.
                        /// </summary>
                        public FollowingSetT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FollowingSetT source) : base(source) {
                            this.SetFields();
                        }
                        /// <summary>
                        /// Passes the initialisation flags through to the base and then rebinds the
                        /// typed fields the same way.
                        /// </summary>
                        protected FollowingSetT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FollowingSetT source, System.Boolean beginInit, System.Boolean excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// The casts to TypeFollowingSetT throw InvalidCastException if a child
                        /// under these names has another type.
                        /// </summary>
                        private void SetFields() {
                            this.minimum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFollowingSetT)(this.Members["Minimum"]));
                            this.maximum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFollowingSetT)(this.Members["Maximum"]));
                        }
                        /// <summary>
                        /// Returns the cached bound through the interface only. On copies this
                        /// relies on SetFields having run in the constructor.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFollowingSetT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IFollowingSetT.Minimum {
                            get {
                                return this.minimum;
                            }
                        }
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFollowingSetT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IFollowingSetT.Maximum {
                            get {
                                return this.maximum;
                            }
                        }
                        /// <summary>
                        /// Returns this same object as its concrete type.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FollowingSetT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IFollowingSetT.GetVar() {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Bounds group for connection timeouts, with TypeConnectionTimeoutT children
                    /// for both bounds.
                    /// </summary>
                    public class ConnectionTimeoutT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IConnectionTimeoutT {
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeConnectionTimeoutT minimum;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeConnectionTimeoutT maximum;
                        /// <summary>
                        /// Only the upper bound receives a default below. The lower bound keeps
                        /// whatever value TypeConnectionTimeoutT's own constructor gives it.
                        /// </summary>
                        public ConnectionTimeoutT(System.String name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                            this.DefaultSaveData = true;
                            Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeConnectionTimeoutT tempvar;
                            this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeConnectionTimeoutT("Minimum", varFactory));
                            this.minimum = tempvar;
                            this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeConnectionTimeoutT("Maximum", varFactory));
                            this.maximum = tempvar;
                            // Maximum defaults to 5000, and no SetValue is made for Minimum.
                            // Giving the lower bound a default means adding such a call before
                            // Fixed is set.
                            this.maximum.SetValue("5000", null);
                            this.Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructor. Both typed fields are recovered by name, so Minimum is
                        /// bound even though the name constructor never wrote it.
                        /// </summary>
                        public ConnectionTimeoutT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.ConnectionTimeoutT source) : base(source) {
                            this.SetFields();
                        }
                        /// <summary>
                        /// Initialisation flags go straight to the base copy constructor, followed
                        /// by the usual rebinding.
                        /// </summary>
                        protected ConnectionTimeoutT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.ConnectionTimeoutT source, System.Boolean beginInit, System.Boolean excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// Both names are looked up even though only Maximum gets a default,
                        /// because the interface exposes both bounds.
                        /// </summary>
                        private void SetFields() {
                            this.minimum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeConnectionTimeoutT)(this.Members["Minimum"]));
                            this.maximum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeConnectionTimeoutT)(this.Members["Maximum"]));
                        }
                        /// <summary>
                        /// Exposes Minimum through IConnectionTimeoutT. When the group is built
                        /// from a name, its value comes from the child's own construction, not from
                        /// this class.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeConnectionTimeoutT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IConnectionTimeoutT.Minimum {
                            get {
                                return this.minimum;
                            }
                        }
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeConnectionTimeoutT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IConnectionTimeoutT.Maximum {
                            get {
                                return this.maximum;
                            }
                        }
                        /// <summary>
                        /// Returns this same object for callers holding only the interface.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.ConnectionTimeoutT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IConnectionTimeoutT.GetVar() {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Bounds group for torque, with TypeTorqueT children for both bounds.
                    /// </summary>
                    public class TorqueT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.ITorqueT {
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT minimum;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT maximum;
                        /// <summary>
                        /// Like the connection timeout group, this constructor writes a default
                        /// only for the upper bound.
                        /// </summary>
                        public TorqueT(System.String name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                            this.DefaultSaveData = true;
                            Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT tempvar;
                            this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT("Minimum", varFactory));
                            this.minimum = tempvar;
                            this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT("Maximum", varFactory));
                            this.maximum = tempvar;
                            // Maximum defaults to 2147483647.0, the same text used as the upper
                            // voltage default. Minimum is left as its constructor made it, because
                            // no SetValue call targets it here.
                            this.maximum.SetValue("2147483647.0", null);
                            this.Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructor. SetFields rebinds both bounds by name after the base
                        /// has run.
                        /// </summary>
                        public TorqueT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TorqueT source) : base(source) {
                            this.SetFields();
                        }
                        /// <summary>
                        /// Flag-passing copy constructor, with the same rebinding step afterwards.
                        /// </summary>
                        protected TorqueT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TorqueT source, System.Boolean beginInit, System.Boolean excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// The names must match the Add calls in the name constructor. The casts
                        /// fail if a child under these names is not a TypeTorqueT.
                        /// </summary>
                        private void SetFields() {
                            this.minimum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT)(this.Members["Minimum"]));
                            this.maximum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT)(this.Members["Maximum"]));
                        }
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.ITorqueT.Minimum {
                            get {
                                return this.minimum;
                            }
                        }
                        /// <summary>
                        /// Returns the cached upper bound through ITorqueT. On copies it is only
                        /// valid once SetFields has run.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTorqueT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.ITorqueT.Maximum {
                            get {
                                return this.maximum;
                            }
                        }
                        /// <summary>
                        /// Returns this same object as its concrete TorqueT type.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TorqueT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.ITorqueT.GetVar() {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Bounds group whose children are TypeNetworkPortT values. When built from a
                    /// name, its defaults are 1 and 65535.
                    /// </summary>
                    public class NetworkPortT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.INetworkPortT {
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeNetworkPortT minimum;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeNetworkPortT maximum;
                        /// <summary>
                        /// Creates both bounds from varFactory, adds them under the names SetFields
                        /// uses, writes the defaults, and fixes the group last.
                        /// </summary>
                        public NetworkPortT(System.String name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                            this.DefaultSaveData = true;
                            Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeNetworkPortT tempvar;
                            this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeNetworkPortT("Minimum", varFactory));
                            this.minimum = tempvar;
                            this.Add(tempvar = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeNetworkPortT("Maximum", varFactory));
                            this.maximum = tempvar;
                            // Maximum is written as 65535 before Minimum is written as 1. With
                            // these defaults, a value of 0 lies below the default Minimum, and
                            // 65536 lies above the default Maximum.
                            this.maximum.SetValue("65535", null);
                            this.minimum.SetValue("1", null);
                            this.Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructor. It depends on SetFields to fill both typed fields
                        /// after the base constructor.
                        /// </summary>
                        public NetworkPortT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.NetworkPortT source) : base(source) {
                            this.SetFields();
                        }
                        /// <summary>
                        /// Same rebinding after the flags are passed to the base copy constructor.
                        /// </summary>
                        protected NetworkPortT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.NetworkPortT source, System.Boolean beginInit, System.Boolean excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// Casts each looked-up child to TypeNetworkPortT. A child of another type
                        /// under these names makes the constructor throw InvalidCastException.
                        /// </summary>
                        private void SetFields() {
                            this.minimum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeNetworkPortT)(this.Members["Minimum"]));
                            this.maximum = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeNetworkPortT)(this.Members["Maximum"]));
                        }
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeNetworkPortT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.INetworkPortT.Minimum {
                            get {
                                return this.minimum;
                            }
                        }
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeNetworkPortT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.INetworkPortT.Maximum {
                            get {
                                return this.maximum;
                            }
                        }
                        /// <summary>
                        /// Returns this same object for callers that hold an INetworkPortT.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.NetworkPortT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.INetworkPortT.GetVar() {
                            return this;
                        }
                    }
                    public partial class PositionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT {
                        /// <summary>
                        /// The fields below cache eighteen child groups. All of them are created in
                        /// the name constructor and recovered by name in SetFields.
                        /// </summary>
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TechnicalT technical;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.MessagesT messages;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TraceT trace;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AxisZeroPointT axisZeroPoint;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.FollowingErrorT followingError;
                        /// <summary>
                        /// The software limits are four separate groups, negative and positive for
                        /// each of X and Y. Each has its own field, member name and lookup.
                        /// </summary>
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitNegativeXT softwareLimitNegativeX;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitPositiveXT softwareLimitPositiveX;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitNegativeYT softwareLimitNegativeY;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitPositiveYT softwareLimitPositiveY;
                        /// <summary>
                        /// Absolute and relative groups also come in X and Y pairs, each registered
                        /// under its own name.
                        /// </summary>
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteXT absoluteX;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeXT relativeX;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteYT absoluteY;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeYT relativeY;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceXT workspaceX;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceYT workspaceY;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IncrementManualMoveT incrementManualMove;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ProjectZeroPointXT projectZeroPointX;
                        private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ProjectZeroPointYT projectZeroPointY;
                        /// <summary>
                        /// Builds all eighteen children in a fixed order with the same varFactory,
                        /// and registers each under the name SetFields later uses. This level makes
                        /// no SetValue call, so it writes no defaults of its own.
                        /// </summary>
                        public PositionT(System.String name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                            this.DefaultSaveData = true;
                            // Each child is created, stored in its field and passed to Add in one
                            // expression, so the field and the registered member are the same
                            // object.
                            this.Add(this.technical = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TechnicalT("Technical", varFactory));
                            this.Add(this.messages = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.MessagesT("Messages", varFactory));
                            this.Add(this.trace = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TraceT("Trace", varFactory));
                            this.Add(this.axisZeroPoint = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AxisZeroPointT("AxisZeroPoint", varFactory));
                            this.Add(this.followingError = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.FollowingErrorT("FollowingError", varFactory));
                            // The four software limit groups are added in the order negative X,
                            // positive X, negative Y, positive Y. SetFields does not depend on
                            // this order, because it looks each one up by name.
                            this.Add(this.softwareLimitNegativeX = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitNegativeXT("SoftwareLimitNegativeX", varFactory));
                            this.Add(this.softwareLimitPositiveX = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitPositiveXT("SoftwareLimitPositiveX", varFactory));
                            this.Add(this.softwareLimitNegativeY = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitNegativeYT("SoftwareLimitNegativeY", varFactory));
                            this.Add(this.softwareLimitPositiveY = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitPositiveYT("SoftwareLimitPositiveY", varFactory));
                            // The absolute and relative X and Y groups follow, then the workspace
                            // groups, the manual-move increment, and the two project zero point
                            // groups.
                            this.Add(this.absoluteX = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteXT("AbsoluteX", varFactory));
                            this.Add(this.relativeX = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeXT("RelativeX", varFactory));
                            this.Add(this.absoluteY = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteYT("AbsoluteY", varFactory));
                            this.Add(this.relativeY = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeYT("RelativeY", varFactory));
                            this.Add(this.workspaceX = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceXT("WorkspaceX", varFactory));
                            this.Add(this.workspaceY = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceYT("WorkspaceY", varFactory));
                            this.Add(this.incrementManualMove = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IncrementManualMoveT("IncrementManualMove", varFactory));
                            this.Add(this.projectZeroPointX = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ProjectZeroPointXT("ProjectZeroPointX", varFactory));
                            this.Add(this.projectZeroPointY = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ProjectZeroPointYT("ProjectZeroPointY", varFactory));
                            // Set only after all eighteen children have been added. A new child
                            // group belongs above this line, plus a matching field and a lookup in
                            // SetFields.
                            this.Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructor. After the base has run, SetFields recovers all
                        /// eighteen typed fields from this object's Members.
                        /// </summary>
                        public PositionT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT source) : base(source) {
                            this.SetFields();
                        }
                        /// <summary>
                        /// Passes the initialisation flags to the base copy constructor, then
                        /// rebinds every child field the same way.
                        /// </summary>
                        protected PositionT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT source, System.Boolean beginInit, System.Boolean excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        /// <summary>
                        /// Performs eighteen lookups, one per field. A child added in the name
                        /// constructor without a matching line here would leave its field at null
                        /// in objects built by either copy constructor.
                        /// </summary>
                        private void SetFields() {
                            // Each cast must name the concrete nested class. A member under this
                            // name with a different type throws InvalidCastException during
                            // copying.
                            this.technical = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TechnicalT)(this.Members["Technical"]));
                            this.messages = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.MessagesT)(this.Members["Messages"]));
                            this.trace = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TraceT)(this.Members["Trace"]));
                            this.axisZeroPoint = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AxisZeroPointT)(this.Members["AxisZeroPoint"]));
                            this.followingError = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.FollowingErrorT)(this.Members["FollowingError"]));
                            this.softwareLimitNegativeX = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitNegativeXT)(this.Members["SoftwareLimitNegativeX"]));
                            this.softwareLimitPositiveX = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitPositiveXT)(this.Members["SoftwareLimitPositiveX"]));
                            this.softwareLimitNegativeY = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitNegativeYT)(this.Members["SoftwareLimitNegativeY"]));
                            this.softwareLimitPositiveY = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitPositiveYT)(this.Members["SoftwareLimitPositiveY"]));
                            this.absoluteX = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteXT)(this.Members["AbsoluteX"]));
                            this.relativeX = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeXT)(this.Members["RelativeX"]));
                            this.absoluteY = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteYT)(this.Members["AbsoluteY"]));
                            this.relativeY = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeYT)(this.Members["RelativeY"]));
                            this.workspaceX = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceXT)(this.Members["WorkspaceX"]));
                            this.workspaceY = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceYT)(this.Members["WorkspaceY"]));
                            this.incrementManualMove = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IncrementManualMoveT)(this.Members["IncrementManualMove"]));
                            this.projectZeroPointX = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ProjectZeroPointXT)(this.Members["ProjectZeroPointX"]));
                            this.projectZeroPointY = ((Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ProjectZeroPointYT)(this.Members["ProjectZeroPointY"]));
                        }
                        /// <summary>
                        /// The getter returns an interface type while the field holds the concrete
                        /// class. This works because each nested class implements the interface its
                        /// getter returns.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ITechnicalT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.Technical {
                            get {
                                return this.technical;
                            }
                        }
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IMessagesT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.Messages {
                            get {
                                return this.messages;
                            }
                        }
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ITraceT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.Trace {
                            get {
                                return this.trace;
                            }
                        }
                        /// <summary>
                        /// Returns the cached AxisZeroPoint child through IPositionT. On copies it
                        /// is only valid after SetFields has run.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IAxisZeroPointT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.AxisZeroPoint {
                            get {
                                return this.axisZeroPoint;
                            }
                        }
                        /// <summary>
                        /// Returns the cached FollowingError child. Like the other getters, it
                        /// reads the field and never searches Members.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IFollowingErrorT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.FollowingError {
                            get {
                                return this.followingError;
                            }
                        }
                    }
                }
            }
        }
    }
}
