/*
 * Defines the variable tree for a CMXH drive on top of the shared drive variables. The
 * name-and-factory constructor adds one child named "CmmoBase". The add, remove and clear hooks
 * keep a cached reference to that child in step with the collection, and the interface hands it
 * out. The nested types fall into two groups. The first is integer arrays of 16, 32 or 64 items,
 * each built from a template member. The second is integer variables that attach a table of named
 * values and expose the stored integer as an enum type. Every variable built by the
 * name-and-factory constructors turns on DefaultSaveData, and ExcmSizesT also adds a nonzero check
 * when it is initialised.
 */
using System.Collections.Generic;
using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Helper;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    /// <summary>
    /// drive variables
    /// </summary>
    public partial class CMXHVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXHVarsT
    {
        /// <summary>
        /// Cached reference to the child named "CmmoBase". It is set only in OnVariableAdded, and
        /// cleared by OnVariableRemoved or OnClearComplete, so it is null until such a child has
        /// been added.
        /// </summary>
        private CmmoBaseT ccd;

        public CMXHVarsT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            // The child is added under the exact name that the switch in OnVariableAdded and
            // OnVariableRemoved matches on. Renaming it here without changing those cases would
            // leave the cached field null.
            List.Add( new CmmoBaseT("CmmoBase", varFactory) );
        }

        /// <summary>
        /// Adds no children itself, so the cached field is filled only if a variable named
        /// "CmmoBase" comes through OnVariableAdded.
        /// </summary>
        public CMXHVarsT(VariableCollection vars)
            : base(vars)
        { }

        /// <summary>
        /// Explicit interface member, reached only through an ICMXHVarsT reference. It returns the
        /// cached field as it stands, so it gives null whenever no "CmmoBase" child has been added.
        /// </summary>
        ICmmoBaseT ICMXHVarsT.CmmoBase
        {
            get
            {
                return ccd;
            }
        }

        protected override void OnVariableAdded(Variable var, int index)
        {
            // The base hook runs first, so the base class handles the new variable before the
            // cache here is updated.
            base.OnVariableAdded(var, index);
            // The match is an ordinal, case-sensitive comparison on Name, and every other name
            // falls through untouched. If a second "CmmoBase" is added, the later one replaces the
            // cached reference.
            switch (var.Name)
            {
                case "CmmoBase":
                    // A direct cast, so a variable named "CmmoBase" that is not a CmmoBaseT throws
                    // InvalidCastException here.
                    ccd = (CmmoBaseT)var;
                    break;
            }
        }

        protected override void OnVariableRemoved(Variable var, int index)
        {
            base.OnVariableRemoved(var, index);
            switch (var.Name)
            {
                case "CmmoBase":
                    // The field is cleared whenever any variable with this name is removed,
                    // without comparing it to the cached instance.
                    ccd = null;
                    break;
            }
        }

        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            // After the whole collection is cleared no child can remain, so the cache is reset
            // even though no per-variable removal is handled here.
            ccd = null;
        }

        /// <summary>
        /// Returns this same instance, giving interface callers the concrete type without a cast.
        /// </summary>
        CMXHVarsT ICMXHVarsT.GetVariables()
        {
            return this;
        }
        
        /// <summary>
        /// Fixed-size array variable whose base receives a template member named "Item", followed
        /// by 16 concrete members named Item0 to Item15. Member i is named "Item" followed by i, so
        /// index 5 is "Item5".
        /// </summary>
        public class Raw16T : GenBaseArrayVar, IRaw16T
        {
            public Raw16T(string name, VariantFactory varFactory)
                : base(name, new ItemT("Item", varFactory))
            {
                // Turns on DefaultSaveData for the array itself. Each ItemT constructor sets it
                // again for its own item.
                DefaultSaveData = true;
                // BeginInit is called on the template member only, before any of the concrete
                // items are added.
                TemplateMember.BeginInit();
                // Items are added in ascending order, so an item's position in Members equals the
                // number in its name. After the constructor, Count is 16.
                Add(new ItemT("Item0", varFactory));
                Add(new ItemT("Item1", varFactory));
                Add(new ItemT("Item2", varFactory));
                Add(new ItemT("Item3", varFactory));
                Add(new ItemT("Item4", varFactory));
                Add(new ItemT("Item5", varFactory));
                Add(new ItemT("Item6", varFactory));
                Add(new ItemT("Item7", varFactory));
                Add(new ItemT("Item8", varFactory));
                Add(new ItemT("Item9", varFactory));
                Add(new ItemT("Item10", varFactory));
                Add(new ItemT("Item11", varFactory));
                Add(new ItemT("Item12", varFactory));
                Add(new ItemT("Item13", varFactory));
                Add(new ItemT("Item14", varFactory));
                Add(new ItemT("Item15", varFactory));
            }

            /// <summary>
            /// Copy constructor. How members are copied is decided entirely by the base class.
            /// </summary>
            public Raw16T(Raw16T source)
                : base(source)
            { }

            /// <summary>
            /// The flags are passed to the base unchanged. This constructor is protected, so only
            /// derived types can call it.
            /// </summary>
            protected Raw16T(Raw16T source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            ItemT IRaw16T.this[int i]
            {
                // Casts the member at position i to ItemT. A member of another type at that
                // position throws InvalidCastException.
                get { return (ItemT)Members[i]; }
            }

            int IRaw16T.GetCount()
            {
                // Returns the base Count, which is 16 after construction unless members are later
                // added or removed.
                return Count;
            }

            Raw16T IRaw16T.GetVar()
            {
                return this;
            }
            /// <summary>
            /// Element type for this array: a plain integer variable that turns on DefaultSaveData.
            /// The name is passed to the base.
            /// </summary>
            public class ItemT: IntVar
            {
                public ItemT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                }

                public ItemT(ItemT source) : base(source) { }

                protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions){}
            }
        }
    
        /// <summary>
        /// Same pattern as Raw16T with 32 concrete members, Item0 to Item31, plus a template named
        /// "Item".
        /// </summary>
        public class Raw32T : GenBaseArrayVar, IRaw32T
        {
            public Raw32T(string name, VariantFactory varFactory)
                : base(name, new ItemT("Item", varFactory))
            {
                DefaultSaveData = true;
                // As in Raw16T, only the template member gets BeginInit.
                TemplateMember.BeginInit();
                // Ascending order keeps position equal to the name's number, for example index 31
                // is "Item31". Count is 32 afterwards.
                Add(new ItemT("Item0", varFactory));
                Add(new ItemT("Item1", varFactory));
                Add(new ItemT("Item2", varFactory));
                Add(new ItemT("Item3", varFactory));
                Add(new ItemT("Item4", varFactory));
                Add(new ItemT("Item5", varFactory));
                Add(new ItemT("Item6", varFactory));
                Add(new ItemT("Item7", varFactory));
                Add(new ItemT("Item8", varFactory));
                Add(new ItemT("Item9", varFactory));
                Add(new ItemT("Item10", varFactory));
                Add(new ItemT("Item11", varFactory));
                Add(new ItemT("Item12", varFactory));
                Add(new ItemT("Item13", varFactory));
                Add(new ItemT("Item14", varFactory));
                Add(new ItemT("Item15", varFactory));
                Add(new ItemT("Item16", varFactory));
                Add(new ItemT("Item17", varFactory));
                Add(new ItemT("Item18", varFactory));
                Add(new ItemT("Item19", varFactory));
                Add(new ItemT("Item20", varFactory));
                Add(new ItemT("Item21", varFactory));
                Add(new ItemT("Item22", varFactory));
                Add(new ItemT("Item23", varFactory));
                Add(new ItemT("Item24", varFactory));
                Add(new ItemT("Item25", varFactory));
                Add(new ItemT("Item26", varFactory));
                Add(new ItemT("Item27", varFactory));
                Add(new ItemT("Item28", varFactory));
                Add(new ItemT("Item29", varFactory));
                Add(new ItemT("Item30", varFactory));
                Add(new ItemT("Item31", varFactory));
            }

            public Raw32T(Raw32T source)
                : base(source)
            { }

            protected Raw32T(Raw32T source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            ItemT IRaw32T.this[int i]
            {
                // The cast throws InvalidCastException if the member at i is not this class's own
                // ItemT.
                get { return (ItemT)Members[i]; }
            }

            int IRaw32T.GetCount()
            {
                return Count;
            }

            Raw32T IRaw32T.GetVar()
            {
                return this;
            }
            
            /// <summary>
            /// A separate nested ItemT, distinct from Raw16T.ItemT, so items from one array type
            /// cannot be cast to the other's element type.
            /// </summary>
            public class ItemT: IntVar
            {
                public ItemT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                }

                public ItemT(ItemT source) : base(source) { }

                protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions){}
            }
        }

        /// <summary>
        /// Same pattern with 64 concrete members, Item0 to Item63, plus the template "Item".
        /// </summary>
        public class Raw64T : GenBaseArrayVar, IRaw64T
        {
            public Raw64T(string name, VariantFactory varFactory)
                : base(name, new ItemT("Item", varFactory))
            {
                DefaultSaveData = true;
                TemplateMember.BeginInit();
                // Count after construction is 64, and position i holds "Item" followed by i, for
                // example index 63 is "Item63".
                Add(new ItemT("Item0", varFactory));
                Add(new ItemT("Item1", varFactory));
                Add(new ItemT("Item2", varFactory));
                Add(new ItemT("Item3", varFactory));
                Add(new ItemT("Item4", varFactory));
                Add(new ItemT("Item5", varFactory));
                Add(new ItemT("Item6", varFactory));
                Add(new ItemT("Item7", varFactory));
                Add(new ItemT("Item8", varFactory));
                Add(new ItemT("Item9", varFactory));
                Add(new ItemT("Item10", varFactory));
                Add(new ItemT("Item11", varFactory));
                Add(new ItemT("Item12", varFactory));
                Add(new ItemT("Item13", varFactory));
                Add(new ItemT("Item14", varFactory));
                Add(new ItemT("Item15", varFactory));
                Add(new ItemT("Item16", varFactory));
                Add(new ItemT("Item17", varFactory));
                Add(new ItemT("Item18", varFactory));
                Add(new ItemT("Item19", varFactory));
                Add(new ItemT("Item20", varFactory));
                Add(new ItemT("Item21", varFactory));
                Add(new ItemT("Item22", varFactory));
                Add(new ItemT("Item23", varFactory));
                Add(new ItemT("Item24", varFactory));
                Add(new ItemT("Item25", varFactory));
                Add(new ItemT("Item26", varFactory));
                Add(new ItemT("Item27", varFactory));
                Add(new ItemT("Item28", varFactory));
                Add(new ItemT("Item29", varFactory));
                Add(new ItemT("Item30", varFactory));
                Add(new ItemT("Item31", varFactory));
                Add(new ItemT("Item32", varFactory));
                Add(new ItemT("Item33", varFactory));
                Add(new ItemT("Item34", varFactory));
                Add(new ItemT("Item35", varFactory));
                Add(new ItemT("Item36", varFactory));
                Add(new ItemT("Item37", varFactory));
                Add(new ItemT("Item38", varFactory));
                Add(new ItemT("Item39", varFactory));
                Add(new ItemT("Item40", varFactory));
                Add(new ItemT("Item41", varFactory));
                Add(new ItemT("Item42", varFactory));
                Add(new ItemT("Item43", varFactory));
                Add(new ItemT("Item44", varFactory));
                Add(new ItemT("Item45", varFactory));
                Add(new ItemT("Item46", varFactory));
                Add(new ItemT("Item47", varFactory));
                Add(new ItemT("Item48", varFactory));
                Add(new ItemT("Item49", varFactory));
                Add(new ItemT("Item50", varFactory));
                Add(new ItemT("Item51", varFactory));
                Add(new ItemT("Item52", varFactory));
                Add(new ItemT("Item53", varFactory));
                Add(new ItemT("Item54", varFactory));
                Add(new ItemT("Item55", varFactory));
                Add(new ItemT("Item56", varFactory));
                Add(new ItemT("Item57", varFactory));
                Add(new ItemT("Item58", varFactory));
                Add(new ItemT("Item59", varFactory));
                Add(new ItemT("Item60", varFactory));
                Add(new ItemT("Item61", varFactory));
                Add(new ItemT("Item62", varFactory));
                Add(new ItemT("Item63", varFactory));
            }

            public Raw64T(Raw64T source)
                : base(source)
            { }

            protected Raw64T(Raw64T source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            ItemT IRaw64T.this[int i]
            {
                // Casts to Raw64T.ItemT, so members of any other type at that position throw.
                get { return (ItemT)Members[i]; }
            }

            int IRaw64T.GetCount()
            {
                // Returns the base Count, which is 64 after construction unless members are later
                // added or removed.
                return Count;
            }

            Raw64T IRaw64T.GetVar()
            {
                return this;
            }
            
            /// <summary>
            /// Element type for Raw64T: a plain integer variable that turns on DefaultSaveData.
            /// </summary>
            public class ItemT: IntVar
            {
                public ItemT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                }

                public ItemT(ItemT source) : base(source) { }

                protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions){}
            }
        }

        /// <summary>
        /// CMXH-specific
        /// </summary>
        public class ConnectionStatusT : IntVar
        {
            /// <summary>
            /// Attaches a two-entry value table: 0 and 1. The varFactory argument is not passed to
            /// the base.
            /// </summary>
            public ConnectionStatusT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                // The table is fully populated before it is assigned to EnumEntries.
                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ConnectionStatus_Active", 0);
                enumEntries.Add("Enum_ConnectionStatus_Passive", 1);

                EnumEntries = enumEntries;
            }

            public ConnectionStatusT(ConnectionStatusT source) : base(source) { }

            protected ConnectionStatusT(ConnectionStatusT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// The new modifier hides the base Value, so this typed getter and setter run only when
            /// the variable is accessed through a ConnectionStatusT reference. Through an IntVar
            /// reference the base Value is used.
            /// </summary>
            public new ConnectionStatusEnum Value
            {
                // A C# enum cast does not validate, so a stored integer outside 0 and 1 still
                // comes back as a ConnectionStatusEnum value without error.
                get { return (ConnectionStatusEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                // Reads the same stored value as a plain int, for callers that need the number
                // rather than the enum.
                get { return (int)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        /// <summary>
        /// CMXH-specific
        /// </summary>
        public class RestartParametersT : IntVar
        {
            /// <summary>
            /// Value table with gaps: 0, 1, 2, 4, 5, 7, 8 and 9, with no entries for 3 or 6.
            /// </summary>
            public RestartParametersT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                var enumEntries = new ParaEnum(false);
                // Each label string is stored with its number exactly as written, so any lookup
                // keyed on these strings must match them character for character.
                enumEntries.Add("Enum_RestartParameter_None", 0);
                enumEntries.Add("Enum_RestartParameter_ErrorManagement", 1);
                enumEntries.Add("Enum_RestartParameter_ControlInterface", 2);
                enumEntries.Add("Enum_RestartParameter_CanOpenBaudrate", 4);
                enumEntries.Add("Enum_RestartParameter_CanOpenNodeId", 5);
                enumEntries.Add("Enum_RestartParameter_Profile", 7);
                enumEntries.Add("Enum_RestartParameter_ModbusPort", 8);
                enumEntries.Add("Enum_RestartParameter_ModbusTimeout", 9);

                EnumEntries = enumEntries;
            }

            public RestartParametersT(RestartParametersT source) : base(source) { }

            protected RestartParametersT(RestartParametersT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            public new RestartParametersEnum Value
            {
                // The cast does not validate, so a stored 3 or 6 still yields a
                // RestartParametersEnum value even though the table has no label for it.
                get { return (RestartParametersEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return (int)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        /// <summary>
        /// CMXH-specific
        /// </summary>
        public class CmxhControllersT : IntVar
        {
            /// <summary>
            /// Three-entry table numbered 0, 1 and 2. The label strings are used exactly as
            /// written.
            /// </summary>
            public CmxhControllersT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Emum_CmxhController_DIOP", 0);
                enumEntries.Add("Emum_CmxhController_DION", 1);
                enumEntries.Add("Emum_CmxhController_LNK", 2);

                EnumEntries = enumEntries;
            }

            public CmxhControllersT(CmxhControllersT source) : base(source) { }

            protected CmxhControllersT(CmxhControllersT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            public new CmxhControllersEnum Value
            {
                // Reads the stored integer as CmxhControllersEnum. The setter stores the enum's
                // underlying int.
                get { return (CmxhControllersEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return (int)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        /// <summary>
        /// CMXH-specific
        /// </summary>
        public class AxisMotorUnitsT : IntVar
        {
            /// <summary>
            /// Table with a single entry, value 1, so 1 is the only value here that has a label.
            /// </summary>
            public AxisMotorUnitsT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_AxisMotorUnit_EXCM", 1);

                EnumEntries = enumEntries;
            }

            public AxisMotorUnitsT(AxisMotorUnitsT source) : base(source) { }

            protected AxisMotorUnitsT(AxisMotorUnitsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            public new AxisMotorUnitsEnum Value
            {
                // Any stored integer, including ones without a label, casts to AxisMotorUnitsEnum
                // unchecked.
                get { return (AxisMotorUnitsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return (int)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        /// <summary>
        /// CMXH-specific
        /// </summary>
        public class MotorTypesT : IntVar
        {
            /// <summary>
            /// Three entries, 0, 1 and 2, whose label strings are used exactly as written.
            /// </summary>
            public MotorTypesT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Unkown", 0);
                enumEntries.Add("Stepper", 1);
                enumEntries.Add("Servo", 2);

                EnumEntries = enumEntries;
            }

            public MotorTypesT(MotorTypesT source) : base(source) { }

            protected MotorTypesT(MotorTypesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            public new MotorTypesEnum Value
            {
                // Same unchecked enum cast as the other typed wrappers: 2 reads back as whatever
                // MotorTypesEnum member has the value 2.
                get { return (MotorTypesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return (int)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        /// <summary>
        /// CMXH-specific
        /// </summary>
        public class BrakeChopperThresholdsT : IntVar
        {
            /// <summary>
            /// Single entry with value 0, so 0 is the only value here that has a label.
            /// </summary>
            public BrakeChopperThresholdsT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_BrakeChopperThresholds_90V", 0);

                EnumEntries = enumEntries;
            }

            public BrakeChopperThresholdsT(BrakeChopperThresholdsT source) : base(source) { }

            protected BrakeChopperThresholdsT(BrakeChopperThresholdsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            public new BrakeChopperThresholdsEnum Value
            {
                get { return (BrakeChopperThresholdsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return (int)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        /// <summary>
        /// CMXH-specific
        /// </summary>
        public class ExcmSizesT : IntVar
        {
            /// <summary>
            /// Three sizes stored as 10, 30 and 40, each equal to the number in its label, so the
            /// stored integer is the size itself.
            /// </summary>
            public ExcmSizesT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_Excm_10", 10);
                enumEntries.Add("Enum_Excm_30", 30);
                enumEntries.Add("Enum_Excm_40", 40);

                EnumEntries = enumEntries;
            }

            public ExcmSizesT(ExcmSizesT source) : base(source) { }

            protected ExcmSizesT(ExcmSizesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Adds the validator only during initialisation, after base.DoInit has run. It is
            /// attached once DoInit has been called with a calculator factory.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The expression compares this variable's own value with 0. A stored 0 fails with
                // the "ErrorProvider_ValidGantrySize" key, while 10, 30 or 40 pass, as would any
                // other nonzero value.
                AddValidator(new Validator("{this} != 0", "ErrorProvider_ValidGantrySize", null, true, calcFactory));
            }
            
            public new ExcmSizesEnum Value
            {
                // Unchecked cast, so a value such as 20 that passes the nonzero check but has no
                // label still yields an ExcmSizesEnum value.
                get { return (ExcmSizesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return (int)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        /// <summary>
        /// CMXH-specific
        /// </summary>
        public partial class VariantBrakeAvailableT : IntVar
        {
            /// <summary>
            /// Two entries: 0 for without brake and 1 for with brake. No typed Value wrapper
            /// appears here, so the stored value is read as the base integer.
            /// </summary>
            public VariantBrakeAvailableT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_MotorOption_CS_WithoutBrake", 0);
                enumEntries.Add("Enum_MotorOption_CB_WithBrake", 1);

                EnumEntries = enumEntries;
            }

            public VariantBrakeAvailableT(VariantBrakeAvailableT source) : base(source) { }

            protected VariantBrakeAvailableT(VariantBrakeAvailableT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }
    }
}
