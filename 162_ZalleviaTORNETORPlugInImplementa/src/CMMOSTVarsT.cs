#pragma warning disable 1591

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
    public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT {
        /// <summary>
        /// Typed cache of the child variable named CmmoBase. It is written only by OnVariableAdded
        /// and reset to null by OnVariableRemoved and OnClearComplete, so it stays null until a
        /// matching child has passed through the add hook.
        /// </summary>
        private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT cmmoBase;

        /// <summary>
        /// Creates a fresh container from a name and factory. The base sets up the shared drive
        /// variables first, and then the CmmoBase child is appended.
        /// </summary>
        public CMMOSTVarsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                base(name, varFactory) {

            // The field is not assigned here. It is set only if the add hook sees this variable,
            // and the hook compares names exactly and case-sensitively, so this string and the
            // ones in the hooks must stay identical.
            this.List.Add(new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT("CmmoBase", varFactory));
        }

        /// <summary>
        /// Builds the container over an existing collection and adds no child itself. The cached
        /// CmmoBase reference therefore holds whatever the add hook recorded, and it is null if no
        /// variable of that name went through it.
        /// </summary>
        public CMMOSTVarsT(Zallevia.EditorSDK.Data.VariableCollection vars) : 
                base(vars) {
        }

        /// <summary>
        /// Explicit interface property, reachable only through an ICMMOSTVarsT reference. It
        /// returns the cached field as it stands, so callers must be ready for null.
        /// </summary>
        Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ICmmoBaseT ICMMOSTVarsT.CmmoBase {
            get {
                return this.cmmoBase;
            }
        }

        /// <summary>
        /// The base hook runs first, then the variable is cached if its name is exactly CmmoBase. A
        /// variable with that name that is not a CmmoBaseT makes the cast throw
        /// InvalidCastException. Adding a second one with the same name replaces the cache with the
        /// newer variable.
        /// </summary>
        protected override void OnVariableAdded(Zallevia.EditorSDK.Data.Variable variable, int index) {
            base.OnVariableAdded(variable, index);
            if ((variable.Name == "CmmoBase")) {
                this.cmmoBase = ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT)(variable));
            }
        }

        /// <summary>
        /// Only the name is compared, so removing any variable named CmmoBase clears the cache,
        /// even while another variable of that name is still in the collection.
        /// </summary>
        protected override void OnVariableRemoved(Zallevia.EditorSDK.Data.Variable variable, int index) {
            base.OnVariableRemoved(variable, index);
            if ((variable.Name == "CmmoBase")) {
                this.cmmoBase = null;
            }
        }

        /// <summary>
        /// The base hook finishes the clear first, and then the cache is dropped so that it cannot
        /// keep pointing at a variable that is no longer listed.
        /// </summary>
        protected override void OnClearComplete() {
            base.OnClearComplete();
            this.cmmoBase = null;
        }

        /// <summary>
        /// Explicit interface method that returns this same instance typed as the concrete class,
        /// which gives interface users the members that the interface itself does not declare.
        /// </summary>
        Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT ICMMOSTVarsT.GetVariables() {
            return this;
        }

        /// <summary>
        /// Array variable of integer items. The base receives a template item named Item, and the
        /// name constructor then fills in exactly 16 members, Item0 to Item15.
        /// </summary>
        public class Raw16T : Zallevia.EditorSDK.Data.GenBaseArrayVar, IRaw16T, System.Collections.IEnumerable {

            public Raw16T(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name, new ItemT("Item", varFactory)) {
                // Save-by-default is set on the array itself. Each ItemT sets the same flag in its
                // own name constructor, so every item added below is marked as well.
                this.DefaultSaveData = true;
                this.TemplateMember.BeginInit();
                // Items are added in index order, so right after construction Members[k] is the
                // item named Itemk. For example, index 5 holds Item5 and the last index, 15, holds
                // Item15.
                this.Add(new ItemT("Item0", varFactory));
                this.Add(new ItemT("Item1", varFactory));
                this.Add(new ItemT("Item2", varFactory));
                this.Add(new ItemT("Item3", varFactory));
                this.Add(new ItemT("Item4", varFactory));
                this.Add(new ItemT("Item5", varFactory));
                this.Add(new ItemT("Item6", varFactory));
                this.Add(new ItemT("Item7", varFactory));
                this.Add(new ItemT("Item8", varFactory));
                this.Add(new ItemT("Item9", varFactory));
                this.Add(new ItemT("Item10", varFactory));
                this.Add(new ItemT("Item11", varFactory));
                this.Add(new ItemT("Item12", varFactory));
                this.Add(new ItemT("Item13", varFactory));
                this.Add(new ItemT("Item14", varFactory));
                this.Add(new ItemT("Item15", varFactory));
            }

            /// <summary>
            /// Copy constructor that builds no items and sets no flag itself; the member list and
            /// settings of the copy come entirely from the base copy constructor.
            /// </summary>
            public Raw16T(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw16T source) : 
                    base(source) {
            }

            /// <summary>
            /// Protected copy constructor that passes the begin-init and expression-exclusion flags
            /// to the base unchanged.
            /// </summary>
            protected Raw16T(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw16T source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
            }

            /// <summary>
            /// Returns member i cast to this nested ItemT. A member of another type makes the cast
            /// throw, and an index outside the members behaves however Members behaves.
            /// </summary>
            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw16T.ItemT IRaw16T.this[int i] {
                get {
                    return ((ItemT)(this.Members[i]));
                }
            }

            /// <summary>
            /// Reports the live Count, not a constant. It is 16 after the name constructor, but it
            /// follows any later additions or removals.
            /// </summary>
            int IRaw16T.GetCount() {
                return this.Count;
            }

            /// <summary>
            /// Returns this instance typed as the concrete array class.
            /// </summary>
            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw16T IRaw16T.GetVar() {
                return this;
            }

            /// <summary>
            /// Integer element of the 16-item array. Only the name constructor sets
            /// DefaultSaveData; the copy constructors leave that flag to the base copy.
            /// </summary>
            public class ItemT : Zallevia.EditorSDK.Data.IntVar {

                public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                        base(name) {
                    this.DefaultSaveData = true;
                }

                public ItemT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw16T.ItemT source) : 
                        base(source) {
                }

                protected ItemT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw16T.ItemT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                }
            }
        }

        /// <summary>
        /// Same layout as Raw16T but with 32 members, Item0 to Item31, plus the template item named
        /// Item.
        /// </summary>
        public class Raw32T : Zallevia.EditorSDK.Data.GenBaseArrayVar, IRaw32T, System.Collections.IEnumerable {

            public Raw32T(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name, new ItemT("Item", varFactory)) {
                this.DefaultSaveData = true;
                this.TemplateMember.BeginInit();
                // Items are added in index order, so index 31 holds Item31 and the count starts at
                // 32.
                this.Add(new ItemT("Item0", varFactory));
                this.Add(new ItemT("Item1", varFactory));
                this.Add(new ItemT("Item2", varFactory));
                this.Add(new ItemT("Item3", varFactory));
                this.Add(new ItemT("Item4", varFactory));
                this.Add(new ItemT("Item5", varFactory));
                this.Add(new ItemT("Item6", varFactory));
                this.Add(new ItemT("Item7", varFactory));
                this.Add(new ItemT("Item8", varFactory));
                this.Add(new ItemT("Item9", varFactory));
                this.Add(new ItemT("Item10", varFactory));
                this.Add(new ItemT("Item11", varFactory));
                this.Add(new ItemT("Item12", varFactory));
                this.Add(new ItemT("Item13", varFactory));
                this.Add(new ItemT("Item14", varFactory));
                this.Add(new ItemT("Item15", varFactory));
                this.Add(new ItemT("Item16", varFactory));
                this.Add(new ItemT("Item17", varFactory));
                this.Add(new ItemT("Item18", varFactory));
                this.Add(new ItemT("Item19", varFactory));
                this.Add(new ItemT("Item20", varFactory));
                this.Add(new ItemT("Item21", varFactory));
                this.Add(new ItemT("Item22", varFactory));
                this.Add(new ItemT("Item23", varFactory));
                this.Add(new ItemT("Item24", varFactory));
                this.Add(new ItemT("Item25", varFactory));
                this.Add(new ItemT("Item26", varFactory));
                this.Add(new ItemT("Item27", varFactory));
                this.Add(new ItemT("Item28", varFactory));
                this.Add(new ItemT("Item29", varFactory));
                this.Add(new ItemT("Item30", varFactory));
                this.Add(new ItemT("Item31", varFactory));
            }

            /// <summary>
            /// Copy constructor that adds no items; the copy's members come from the base.
            /// </summary>
            public Raw32T(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw32T source) : 
                    base(source) {
            }

            /// <summary>
            /// Passes the begin-init and expression-exclusion flags to the base unchanged.
            /// </summary>
            protected Raw32T(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw32T source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
            }

            /// <summary>
            /// The cast targets Raw32T.ItemT specifically. Each array declares its own item class,
            /// so an item of the Raw16T or Raw64T kind would fail this cast.
            /// </summary>
            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw32T.ItemT IRaw32T.this[int i] {
                get {
                    return ((ItemT)(this.Members[i]));
                }
            }

            /// <summary>
            /// Live member count, 32 right after the name constructor.
            /// </summary>
            int IRaw32T.GetCount() {
                return this.Count;
            }

            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw32T IRaw32T.GetVar() {
                return this;
            }

            /// <summary>
            /// Integer element of the 32-item array. It is a separate class from the item types of
            /// the other two arrays, although it behaves the same way.
            /// </summary>
            public class ItemT : Zallevia.EditorSDK.Data.IntVar {

                public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                        base(name) {
                    this.DefaultSaveData = true;
                }

                public ItemT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw32T.ItemT source) : 
                        base(source) {
                }

                protected ItemT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw32T.ItemT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                }
            }
        }

        /// <summary>
        /// Same layout as the other arrays but with 64 members, Item0 to Item63, plus the template
        /// item named Item.
        /// </summary>
        public class Raw64T : Zallevia.EditorSDK.Data.GenBaseArrayVar, IRaw64T, System.Collections.IEnumerable {

            public Raw64T(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name, new ItemT("Item", varFactory)) {
                this.DefaultSaveData = true;
                this.TemplateMember.BeginInit();
                // Items are added in index order, so index 63 holds Item63 and the count starts at
                // 64.
                this.Add(new ItemT("Item0", varFactory));
                this.Add(new ItemT("Item1", varFactory));
                this.Add(new ItemT("Item2", varFactory));
                this.Add(new ItemT("Item3", varFactory));
                this.Add(new ItemT("Item4", varFactory));
                this.Add(new ItemT("Item5", varFactory));
                this.Add(new ItemT("Item6", varFactory));
                this.Add(new ItemT("Item7", varFactory));
                this.Add(new ItemT("Item8", varFactory));
                this.Add(new ItemT("Item9", varFactory));
                this.Add(new ItemT("Item10", varFactory));
                this.Add(new ItemT("Item11", varFactory));
                this.Add(new ItemT("Item12", varFactory));
                this.Add(new ItemT("Item13", varFactory));
                this.Add(new ItemT("Item14", varFactory));
                this.Add(new ItemT("Item15", varFactory));
                this.Add(new ItemT("Item16", varFactory));
                this.Add(new ItemT("Item17", varFactory));
                this.Add(new ItemT("Item18", varFactory));
                this.Add(new ItemT("Item19", varFactory));
                this.Add(new ItemT("Item20", varFactory));
                this.Add(new ItemT("Item21", varFactory));
                this.Add(new ItemT("Item22", varFactory));
                this.Add(new ItemT("Item23", varFactory));
                this.Add(new ItemT("Item24", varFactory));
                this.Add(new ItemT("Item25", varFactory));
                this.Add(new ItemT("Item26", varFactory));
                this.Add(new ItemT("Item27", varFactory));
                this.Add(new ItemT("Item28", varFactory));
                this.Add(new ItemT("Item29", varFactory));
                this.Add(new ItemT("Item30", varFactory));
                this.Add(new ItemT("Item31", varFactory));
                this.Add(new ItemT("Item32", varFactory));
                this.Add(new ItemT("Item33", varFactory));
                this.Add(new ItemT("Item34", varFactory));
                this.Add(new ItemT("Item35", varFactory));
                this.Add(new ItemT("Item36", varFactory));
                this.Add(new ItemT("Item37", varFactory));
                this.Add(new ItemT("Item38", varFactory));
                this.Add(new ItemT("Item39", varFactory));
                this.Add(new ItemT("Item40", varFactory));
                this.Add(new ItemT("Item41", varFactory));
                this.Add(new ItemT("Item42", varFactory));
                this.Add(new ItemT("Item43", varFactory));
                this.Add(new ItemT("Item44", varFactory));
                this.Add(new ItemT("Item45", varFactory));
                this.Add(new ItemT("Item46", varFactory));
                this.Add(new ItemT("Item47", varFactory));
                this.Add(new ItemT("Item48", varFactory));
                this.Add(new ItemT("Item49", varFactory));
                this.Add(new ItemT("Item50", varFactory));
                this.Add(new ItemT("Item51", varFactory));
                this.Add(new ItemT("Item52", varFactory));
                this.Add(new ItemT("Item53", varFactory));
                this.Add(new ItemT("Item54", varFactory));
                this.Add(new ItemT("Item55", varFactory));
                this.Add(new ItemT("Item56", varFactory));
                this.Add(new ItemT("Item57", varFactory));
                this.Add(new ItemT("Item58", varFactory));
                this.Add(new ItemT("Item59", varFactory));
                this.Add(new ItemT("Item60", varFactory));
                this.Add(new ItemT("Item61", varFactory));
                this.Add(new ItemT("Item62", varFactory));
                this.Add(new ItemT("Item63", varFactory));
            }

            /// <summary>
            /// Copy constructor that relies on the base for the copied members.
            /// </summary>
            public Raw64T(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw64T source) : 
                    base(source) {
            }

            /// <summary>
            /// Passes the begin-init and expression-exclusion flags to the base unchanged.
            /// </summary>
            protected Raw64T(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw64T source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
            }

            /// <summary>
            /// The cast targets Raw64T.ItemT, so only members of this array's own item class can be
            /// read through the indexer.
            /// </summary>
            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw64T.ItemT IRaw64T.this[int i] {
                get {
                    return ((ItemT)(this.Members[i]));
                }
            }

            /// <summary>
            /// Live member count, 64 right after the name constructor.
            /// </summary>
            int IRaw64T.GetCount() {
                return this.Count;
            }

            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw64T IRaw64T.GetVar() {
                return this;
            }

            /// <summary>
            /// Integer element of the 64-item array. Only the name constructor marks it for saving.
            /// </summary>
            public class ItemT : Zallevia.EditorSDK.Data.IntVar {

                public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                        base(name) {
                    this.DefaultSaveData = true;
                }

                public ItemT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw64T.ItemT source) : 
                        base(source) {
                }

                protected ItemT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.Raw64T.ItemT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                }
            }
        }

        /// <summary>
        /// Integer variable with a named-value table of two entries, numbered 1 and 2. No entry
        /// carries 0.
        /// </summary>
        public class ControllerEnableLogicT : Zallevia.EditorSDK.Data.IntVar {

            public ControllerEnableLogicT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                // The table is filled completely before it is assigned to EnumEntries, so the
                // variable receives it only in its finished form.
                Zallevia.Common.Parameter.ParaEnum x = new Zallevia.Common.Parameter.ParaEnum(false);
                x.Add("Enum_ControllerEnableLogic_ByFieldbus", ((int)(1)));
                x.Add("Enum_ControllerEnableLogic_ByDIN6AndFieldbus", ((int)(2)));
                this.EnumEntries = x;
            }

            /// <summary>
            /// Copy constructor that neither builds the table nor sets DefaultSaveData; whatever
            /// the copy holds comes from the base copy constructor.
            /// </summary>
            public ControllerEnableLogicT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ControllerEnableLogicT source) : 
                    base(source) {
            }

            protected ControllerEnableLogicT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ControllerEnableLogicT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
            }

            /// <summary>
            /// The new modifier hides the base int Value, so code that holds this object through a
            /// base type still reads the int property. The getter casts the stored int without
            /// checking it; for example, a stored 7 comes back as an enum value even though no
            /// entry has that number.
            /// </summary>
            public new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ControllerEnableLogicEnum Value {
                get {
                    return ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ControllerEnableLogicEnum)(base.Value));
                }
                set {
                    base.Value = ((int)(value));
                }
            }

            /// <summary>
            /// Raw access to the same stored number. For example, setting IntValue to 2 and then
            /// reading Value returns the enum member whose underlying number is 2.
            /// </summary>
            public int IntValue {
                get {
                    return base.Value;
                }
                set {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Integer variable with a two-entry table numbered 0 and 1.
        /// </summary>
        public class ConnectionStatusT : Zallevia.EditorSDK.Data.IntVar {

            public ConnectionStatusT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum x = new Zallevia.Common.Parameter.ParaEnum(false);
                x.Add("Enum_ConnectionStatus_Active", ((int)(0)));
                x.Add("Enum_ConnectionStatus_Passive", ((int)(1)));
                this.EnumEntries = x;
            }

            /// <summary>
            /// Copy constructor that builds no table itself and relies on the base copy.
            /// </summary>
            public ConnectionStatusT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ConnectionStatusT source) : 
                    base(source) {
            }

            protected ConnectionStatusT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ConnectionStatusT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
            }

            /// <summary>
            /// Hides the base Value in the same way as ControllerEnableLogicT. The label and the
            /// enum match only while ConnectionStatusEnum uses the numbers registered in the
            /// constructor.
            /// </summary>
            public new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ConnectionStatusEnum Value {
                get {
                    return ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ConnectionStatusEnum)(base.Value));
                }
                set {
                    base.Value = ((int)(value));
                }
            }

            /// <summary>
            /// Reads and writes the stored int directly, bypassing the enum cast.
            /// </summary>
            public int IntValue {
                get {
                    return base.Value;
                }
                set {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Integer variable with a three-entry table numbered 0, 1 and 2.
        /// </summary>
        public class MotorTypesT : Zallevia.EditorSDK.Data.IntVar {

            public MotorTypesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum x = new Zallevia.Common.Parameter.ParaEnum(false);
                x.Add("Unkown", ((int)(0)));
                x.Add("Stepper", ((int)(1)));
                x.Add("Servo", ((int)(2)));
                this.EnumEntries = x;
            }

            /// <summary>
            /// Copy constructor that relies on the base for the value and table.
            /// </summary>
            public MotorTypesT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.MotorTypesT source) : 
                    base(source) {
            }

            protected MotorTypesT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.MotorTypesT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
            }

            /// <summary>
            /// Casts the stored int to MotorTypesEnum without checking it, so a number outside 0 to
            /// 2 still yields an enum value.
            /// </summary>
            public new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.MotorTypesEnum Value {
                get {
                    return ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.MotorTypesEnum)(base.Value));
                }
                set {
                    base.Value = ((int)(value));
                }
            }

            /// <summary>
            /// Plain int view of the same stored number.
            /// </summary>
            public int IntValue {
                get {
                    return base.Value;
                }
                set {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Integer variable whose table has a single entry, at 0, so any other stored number has no
        /// label.
        /// </summary>
        public class BrakeChopperThresholdsT : Zallevia.EditorSDK.Data.IntVar {

            public BrakeChopperThresholdsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum x = new Zallevia.Common.Parameter.ParaEnum(false);
                x.Add("Enum_BrakeChopperThresholds_90V", ((int)(0)));
                this.EnumEntries = x;
            }

            /// <summary>
            /// Copy constructor that relies on the base copy.
            /// </summary>
            public BrakeChopperThresholdsT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.BrakeChopperThresholdsT source) : 
                    base(source) {
            }

            protected BrakeChopperThresholdsT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.BrakeChopperThresholdsT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
            }

            /// <summary>
            /// Unchecked cast of the stored int to BrakeChopperThresholdsEnum, with the same hiding
            /// of the base Value as the other wrappers.
            /// </summary>
            public new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.BrakeChopperThresholdsEnum Value {
                get {
                    return ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.BrakeChopperThresholdsEnum)(base.Value));
                }
                set {
                    base.Value = ((int)(value));
                }
            }

            /// <summary>
            /// Plain int view of the stored number.
            /// </summary>
            public int IntValue {
                get {
                    return base.Value;
                }
                set {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Integer variable with nine table entries: 0 to 7 in consecutive order, then a separate
        /// entry at 255. That leaves 8 to 254 with no label.
        /// </summary>
        public class CanOpenBaudratesT : Zallevia.EditorSDK.Data.IntVar {

            public CanOpenBaudratesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum x = new Zallevia.Common.Parameter.ParaEnum(false);
                x.Add("Enum_CanOpenBaudrates_1MBaud", ((int)(0)));
                x.Add("Enum_CanOpenBaudrates_800kBaud", ((int)(1)));
                x.Add("Enum_CanOpenBaudrates_500kBaud", ((int)(2)));
                x.Add("Enum_CanOpenBaudrates_250kBaud", ((int)(3)));
                x.Add("Enum_CanOpenBaudrates_125kBaud", ((int)(4)));
                x.Add("Enum_CanOpenBaudrates_100kBaud", ((int)(5)));
                x.Add("Enum_CanOpenBaudrates_50kBaud", ((int)(6)));
                x.Add("Enum_CanOpenBaudrates_20kBaud", ((int)(7)));
                // For example, setting IntValue to 255 stores 255, which this table labels with
                // its Invalid entry, while setting IntValue to 8 stores a number with no entry at
                // all.
                x.Add("Enum_CanOpenBaudrates_Invalid", ((int)(255)));
                this.EnumEntries = x;
            }

            /// <summary>
            /// Copy constructor that builds no table and relies on the base copy.
            /// </summary>
            public CanOpenBaudratesT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CanOpenBaudratesT source) : 
                    base(source) {
            }

            protected CanOpenBaudratesT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CanOpenBaudratesT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
            }

            /// <summary>
            /// Casts the stored int to CanOpenBaudratesEnum without checking it. The labels stay
            /// aligned only while that enum uses 0 to 7 and 255 as registered above.
            /// </summary>
            public new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CanOpenBaudratesEnum Value {
                get {
                    return ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CanOpenBaudratesEnum)(base.Value));
                }
                set {
                    base.Value = ((int)(value));
                }
            }

            /// <summary>
            /// Plain int view, useful for reading or writing numbers that have no table entry.
            /// </summary>
            public int IntValue {
                get {
                    return base.Value;
                }
                set {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Integer variable with a two-entry table numbered 0 and 1.
        /// </summary>
        public class FhppProfilesT : Zallevia.EditorSDK.Data.IntVar {

            public FhppProfilesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum x = new Zallevia.Common.Parameter.ParaEnum(false);
                x.Add("Enum_FhppProfiles_OnlyFhpp", ((int)(0)));
                x.Add("Enum_FhppProfiles_FpcandFhpp", ((int)(1)));
                this.EnumEntries = x;
            }

            /// <summary>
            /// Copy constructor that relies on the base copy.
            /// </summary>
            public FhppProfilesT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.FhppProfilesT source) : 
                    base(source) {
            }

            protected FhppProfilesT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.FhppProfilesT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
            }

            /// <summary>
            /// Unchecked cast of the stored int to FhppProfilesEnum, hiding the base Value.
            /// </summary>
            public new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.FhppProfilesEnum Value {
                get {
                    return ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.FhppProfilesEnum)(base.Value));
                }
                set {
                    base.Value = ((int)(value));
                }
            }

            /// <summary>
            /// Plain int view of the stored number.
            /// </summary>
            public int IntValue {
                get {
                    return base.Value;
                }
                set {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Integer variable with a two-entry table numbered 0 and 1.
        /// </summary>
        public class CanOpenProfilesT : Zallevia.EditorSDK.Data.IntVar {

            public CanOpenProfilesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                    base(name) {
                this.DefaultSaveData = true;
                Zallevia.Common.Parameter.ParaEnum x = new Zallevia.Common.Parameter.ParaEnum(false);
                x.Add("Enum_CanOpenProfiles_CiA402", ((int)(0)));
                x.Add("Enum_CanOpenProfiles_FHPP", ((int)(1)));
                this.EnumEntries = x;
            }

            /// <summary>
            /// Copy constructor that relies on the base copy.
            /// </summary>
            public CanOpenProfilesT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CanOpenProfilesT source) : 
                    base(source) {
            }

            protected CanOpenProfilesT(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CanOpenProfilesT source, bool beginInit, bool excludeExpressions) : 
                    base(source, beginInit, excludeExpressions) {
            }

            /// <summary>
            /// Unchecked cast of the stored int to CanOpenProfilesEnum. A base-typed reference
            /// still sees the int Value instead of this property.
            /// </summary>
            public new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CanOpenProfilesEnum Value {
                get {
                    return ((Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CanOpenProfilesEnum)(base.Value));
                }
                set {
                    base.Value = ((int)(value));
                }
            }

            /// <summary>
            /// Plain int view of the stored number, bypassing the enum cast.
            /// </summary>
            public int IntValue {
                get {
                    return base.Value;
                }
                set {
                    base.Value = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
