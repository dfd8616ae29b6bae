/*
 * Builds an editor variable tree for a position table and for diagnosis filter entries. The
 * composite types here create their named children in a constructor that takes a name and a
 * VariantFactory, and then set Fixed. Their copy constructors leave the copying to the base class
 * and then re-bind the typed fields by looking up the same child names in Members, so the names
 * used in Add and in SetFields must stay identical. Typed access goes through explicit interface
 * implementations, and GetVar hands back the concrete object. The table fills itself with 128
 * items, and the event filter attaches an expression in DoInit that derives its Status from one
 * bit of an ancestor's DiagnosisEventFilter value.
 */
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK; 

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        public partial class TypePositionTableItemT : GenBaseComplexVar, ITypePositionTableItemT
        {
            /// <summary>
            /// Typed view of a PreselectionT. Because the class implements these members
            /// explicitly, callers must hold an IPreselectionT reference to reach them. GetVar
            /// returns the concrete instance when a caller needs the full variable API.
            /// </summary>
            public interface IPreselectionT
            {
                IntVar DeviceValue { get; }
                TypeTimeBaseT Time { get; }
                TypePositionBaseT Position { get; }
                TypeForceBaseT Force { get; }

                /// <summary>
                /// Returns the same object, not a copy, so changes made through the result also
                /// show through this interface.
                /// </summary>
                PreselectionT GetVar();
            } 

            /// <summary>
            /// Typed view of a ToleranceT. It has the same shape as IPreselectionT but has no Time
            /// member.
            /// </summary>
            public interface IToleranceT
            {
                IntVar DeviceValue { get; }
                TypePositionBaseT Position { get; }
                TypeForceBaseT Force { get; }

                ToleranceT GetVar();
            }

            /// <summary>
            /// Typed view of a VelocityT. Both of its members use the velocity base type, unlike
            /// the position and force types in the sibling interfaces.
            /// </summary>
            public interface IVelocityT
            {
                TypeVelocityBaseT Position { get; }
                TypeVelocityBaseT Force { get; }

                VelocityT GetVar();
            }

            /// <summary>
            /// Typed view of a set point, with the same three members as IToleranceT. Its GetVar
            /// returns SetPointT.
            /// </summary>
            public interface ISetPointT
            {
                IntVar DeviceValue { get; }
                TypePositionBaseT Position { get; }
                TypeForceBaseT Force { get; }

                SetPointT GetVar();
            }

            public partial class VelocityT : GenBaseComplexVar, IVelocityT
            {
                /// <summary>
                /// Re-binds the two typed fields from Members by the child names "Position" and
                /// "Force". A child stored under either name that is not a TypeVelocityBaseT makes
                /// the explicit cast throw InvalidCastException.
                /// </summary>
                private void SetFields()
                {
                    // The lookup keys must match the names the children were created with.
                    // Renaming a child in one place only breaks this binding.
                    position = (TypeVelocityBaseT)Members["Position"];
                    force = (TypeVelocityBaseT)Members["Force"];
                }



                /// <summary>
                /// Returns the cached field, which holds whatever the last SetFields call found.
                /// </summary>
                TypeVelocityBaseT IVelocityT.Position
                {
                    get { return position; }
                }

                TypeVelocityBaseT IVelocityT.Force
                {
                    get { return force; }
                }



                /// <summary>
                /// Returns this same instance, so no separate object exists behind the interface.
                /// </summary>
                VelocityT IVelocityT.GetVar()
                {
                    return this;
                }
            } 

            /// <summary>
            /// Composite with four children. DeviceValue is a plain integer, while Time, Position
            /// and Force are typed values built from the shared VariantFactory.
            /// </summary>
            public class PreselectionT : GenBaseComplexVar, IPreselectionT
            {

                /// <summary>
                /// Typed shortcuts to children that also live in Members. The name constructor
                /// assigns them inline in each Add call, and the copy constructors assign them
                /// through SetFields.
                /// </summary>
                IntVar deviceValue;
                TypeTimeBaseT time;
                TypePositionBaseT position;
                TypeForceBaseT force;



                /// <summary>
                /// The constructor adds the children in a fixed order and then sets Fixed. The same
                /// factory instance goes to every typed child.
                /// </summary>
                public PreselectionT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Save-by-default is set on the composite itself here. Of its children, only
                    // DeviceValue gets the flag explicitly below.
                    DefaultSaveData = true;
                    // The assignment inside Add keeps the field and the registered child as one
                    // and the same object.
                    Add(deviceValue = new IntVar("DeviceValue"));
                    Add(time = new TypeTimeBaseT("Time", varFactory));
                    Add(position = new TypePositionBaseT("Position", varFactory));
                    Add(force = new TypeForceBaseT("Force", varFactory));

                    // Time, Position and Force are not flagged here, so they keep whatever default
                    // their own constructors set.
                    deviceValue.DefaultSaveData = true;
                    // Fixed is set last, after every child has been added.
                    this.Fixed = true;
                }



                /// <summary>
                /// The base copy carries the members, and SetFields then points the fields at the
                /// copied children rather than at the source's children.
                /// </summary>
                public PreselectionT(PreselectionT source)
                    : base(source)
                {
                    SetFields();
                }



                /// <summary>
                /// Same as the public copy constructor, but it forwards the beginInit and
                /// excludeExpressions options to the base.
                /// </summary>
                protected PreselectionT(PreselectionT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }



                /// <summary>
                /// Adds nothing beyond the base. It is the place where expressions would be
                /// attached, as TypeDiagnosisEventFilterT does further down.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }



                /// <summary>
                /// Looks up all four children by the exact names used in the name constructor. A
                /// child of the wrong type makes the cast throw.
                /// </summary>
                private void SetFields()
                {
                    deviceValue = (IntVar)Members["DeviceValue"];
                    time = (TypeTimeBaseT)Members["Time"];
                    position = (TypePositionBaseT)Members["Position"];
                    force = (TypeForceBaseT)Members["Force"];
                }



                /// <summary>
                /// All four explicit getters return the cached fields. They are only current after
                /// a constructor has run the inline assignments or SetFields.
                /// </summary>
                IntVar IPreselectionT.DeviceValue
                {
                    get { return deviceValue; }
                }

                TypeTimeBaseT IPreselectionT.Time
                {
                    get { return time; }
                }

                TypePositionBaseT IPreselectionT.Position
                {
                    get { return position; }
                }

                TypeForceBaseT IPreselectionT.Force
                {
                    get { return force; }
                }



                /// <summary>
                /// Returns this same instance.
                /// </summary>
                PreselectionT IPreselectionT.GetVar()
                {
                    return this;
                }
            } 

            /// <summary>
            /// Composite with the same pattern as PreselectionT but without a Time child:
            /// DeviceValue, Position and Force.
            /// </summary>
            public class ToleranceT : GenBaseComplexVar, IToleranceT
            {

                IntVar deviceValue;
                TypePositionBaseT position;
                TypeForceBaseT force;

                /// <summary>
                /// Each child is added and its field set at the same time. The factory is passed
                /// only to the typed Position and Force children.
                /// </summary>
                public ToleranceT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    Add(deviceValue = new IntVar("DeviceValue"));
                    Add(position = new TypePositionBaseT("Position", varFactory));
                    Add(force = new TypeForceBaseT("Force", varFactory));

                    // Of the three children, only DeviceValue gets the save-by-default flag in
                    // this constructor.
                    deviceValue.DefaultSaveData = true;
                    this.Fixed = true;
                } 

                /// <summary>
                /// The base performs the copy, and SetFields re-binds the three fields to the
                /// copied children by name.
                /// </summary>
                public ToleranceT(ToleranceT source)
                    : base(source)
                {
                    SetFields();
                } 

                /// <summary>
                /// Forwards the init and expression options to the base copy before re-binding the
                /// fields.
                /// </summary>
                protected ToleranceT(ToleranceT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                } 

                /// <summary>
                /// Only defers to the base; no expressions are attached here.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// Keys must match the names given in the name constructor: "DeviceValue",
                /// "Position" and "Force".
                /// </summary>
                private void SetFields()
                {
                    deviceValue = (IntVar)Members["DeviceValue"];
                    position = (TypePositionBaseT)Members["Position"];
                    force = (TypeForceBaseT)Members["Force"];
                }



                /// <summary>
                /// Explicit getters return the cached fields that the constructors bound.
                /// </summary>
                IntVar IToleranceT.DeviceValue
                {
                    get { return deviceValue; }
                }

                TypePositionBaseT IToleranceT.Position
                {
                    get { return position; }
                }

                TypeForceBaseT IToleranceT.Force
                {
                    get { return force; }
                }

                /// <summary>
                /// Returns this same instance.
                /// </summary>
                ToleranceT IToleranceT.GetVar()
                {
                    return this;
                }
            } 
        }



        /// <summary>
        /// Array variable of TypePositionTableItemT entries. The interface exposes it through an
        /// integer indexer, a count and GetVar.
        /// </summary>
        public class TypePositionTableT : GenBaseArrayVar, ITypePositionTableT
        {



            /// <summary>
            /// A separate item named "Item" goes to the base as the array's template. The 128 real
            /// entries are then added as Item0 through Item127, each created with the same factory.
            /// </summary>
            public TypePositionTableT(string name, VariantFactory varFactory)
                : base(name, new TypePositionTableItemT("Item", varFactory))
            {
                // Flags the whole table for saving by default; the items are not touched here.
                DefaultSaveData = true;

                // BeginInit is called on the template member only, before any entry is added. The
                // entries themselves get no such call here.
                TemplateMember.BeginInit();

                    // The entry names follow the pattern "Item" plus a zero-based number, so the
                    // entry added at position k is named "Item" + k; for example, the first is
                    // Item0 and the last is Item127.
                    Add(new TypePositionTableItemT("Item0", varFactory));
                    Add (new TypePositionTableItemT("Item1", varFactory));
                    Add (new TypePositionTableItemT("Item2", varFactory));
                    Add (new TypePositionTableItemT("Item3", varFactory));
                    Add (new TypePositionTableItemT("Item4", varFactory));
                    Add (new TypePositionTableItemT("Item5", varFactory));
                    Add (new TypePositionTableItemT("Item6", varFactory));
                    Add (new TypePositionTableItemT("Item7", varFactory));
                    Add (new TypePositionTableItemT("Item8", varFactory));
                    Add (new TypePositionTableItemT("Item9", varFactory));
                    Add (new TypePositionTableItemT("Item10", varFactory));
                    Add (new TypePositionTableItemT("Item11", varFactory));
                    Add (new TypePositionTableItemT("Item12", varFactory));
                    Add (new TypePositionTableItemT("Item13", varFactory));
                    Add (new TypePositionTableItemT("Item14", varFactory));
                    Add (new TypePositionTableItemT("Item15", varFactory));
                    Add (new TypePositionTableItemT("Item16", varFactory));
                    Add (new TypePositionTableItemT("Item17", varFactory));
                    Add (new TypePositionTableItemT("Item18", varFactory));
                    Add (new TypePositionTableItemT("Item19", varFactory));
                    Add (new TypePositionTableItemT("Item20", varFactory));
                    Add (new TypePositionTableItemT("Item21", varFactory));
                    Add (new TypePositionTableItemT("Item22", varFactory));
                    Add (new TypePositionTableItemT("Item23", varFactory));
                    Add (new TypePositionTableItemT("Item24", varFactory));
                    Add (new TypePositionTableItemT("Item25", varFactory));
                    Add (new TypePositionTableItemT("Item26", varFactory));
                    Add (new TypePositionTableItemT("Item27", varFactory));
                    Add (new TypePositionTableItemT("Item28", varFactory));
                    Add (new TypePositionTableItemT("Item29", varFactory));
                    Add (new TypePositionTableItemT("Item30", varFactory));
                    Add (new TypePositionTableItemT("Item31", varFactory));
                    Add (new TypePositionTableItemT("Item32", varFactory));
                    Add (new TypePositionTableItemT("Item33", varFactory));
                    Add (new TypePositionTableItemT("Item34", varFactory));
                    Add (new TypePositionTableItemT("Item35", varFactory));
                    Add (new TypePositionTableItemT("Item36", varFactory));
                    Add (new TypePositionTableItemT("Item37", varFactory));
                    Add (new TypePositionTableItemT("Item38", varFactory));
                    Add (new TypePositionTableItemT("Item39", varFactory));
                    Add (new TypePositionTableItemT("Item40", varFactory));
                    Add (new TypePositionTableItemT("Item41", varFactory));
                    Add (new TypePositionTableItemT("Item42", varFactory));
                    Add (new TypePositionTableItemT("Item43", varFactory));
                    Add (new TypePositionTableItemT("Item44", varFactory));
                    Add (new TypePositionTableItemT("Item45", varFactory));
                    Add (new TypePositionTableItemT("Item46", varFactory));
                    Add (new TypePositionTableItemT("Item47", varFactory));
                    Add (new TypePositionTableItemT("Item48", varFactory));
                    Add (new TypePositionTableItemT("Item49", varFactory));
                    Add (new TypePositionTableItemT("Item50", varFactory));
                    Add (new TypePositionTableItemT("Item51", varFactory));
                    Add (new TypePositionTableItemT("Item52", varFactory));
                    Add (new TypePositionTableItemT("Item53", varFactory));
                    Add (new TypePositionTableItemT("Item54", varFactory));
                    Add (new TypePositionTableItemT("Item55", varFactory));
                    Add (new TypePositionTableItemT("Item56", varFactory));
                    Add (new TypePositionTableItemT("Item57", varFactory));
                    Add (new TypePositionTableItemT("Item58", varFactory));
                    Add (new TypePositionTableItemT("Item59", varFactory));
                    Add (new TypePositionTableItemT("Item60", varFactory));
                    Add (new TypePositionTableItemT("Item61", varFactory));
                    Add (new TypePositionTableItemT("Item62", varFactory));
                    Add (new TypePositionTableItemT("Item63", varFactory));
                    Add (new TypePositionTableItemT("Item64", varFactory));
                    Add (new TypePositionTableItemT("Item65", varFactory));
                    Add (new TypePositionTableItemT("Item66", varFactory));
                    Add (new TypePositionTableItemT("Item67", varFactory));
                    Add (new TypePositionTableItemT("Item68", varFactory));
                    Add (new TypePositionTableItemT("Item69", varFactory));
                    Add (new TypePositionTableItemT("Item70", varFactory));
                    Add (new TypePositionTableItemT("Item71", varFactory));
                    Add (new TypePositionTableItemT("Item72", varFactory));
                    Add (new TypePositionTableItemT("Item73", varFactory));
                    Add (new TypePositionTableItemT("Item74", varFactory));
                    Add (new TypePositionTableItemT("Item75", varFactory));
                    Add (new TypePositionTableItemT("Item76", varFactory));
                    Add (new TypePositionTableItemT("Item77", varFactory));
                    Add (new TypePositionTableItemT("Item78", varFactory));
                    Add (new TypePositionTableItemT("Item79", varFactory));
                    Add (new TypePositionTableItemT("Item80", varFactory));
                    Add (new TypePositionTableItemT("Item81", varFactory));
                    Add (new TypePositionTableItemT("Item82", varFactory));
                    Add (new TypePositionTableItemT("Item83", varFactory));
                    Add (new TypePositionTableItemT("Item84", varFactory));
                    Add (new TypePositionTableItemT("Item85", varFactory));
                    Add (new TypePositionTableItemT("Item86", varFactory));
                    Add (new TypePositionTableItemT("Item87", varFactory));
                    Add (new TypePositionTableItemT("Item88", varFactory));
                    Add (new TypePositionTableItemT("Item89", varFactory));
                    Add (new TypePositionTableItemT("Item90", varFactory));
                    Add (new TypePositionTableItemT("Item91", varFactory));
                    Add (new TypePositionTableItemT("Item92", varFactory));
                    Add (new TypePositionTableItemT("Item93", varFactory));
                    Add (new TypePositionTableItemT("Item94", varFactory));
                    Add (new TypePositionTableItemT("Item95", varFactory));
                    Add (new TypePositionTableItemT("Item96", varFactory));
                    Add (new TypePositionTableItemT("Item97", varFactory));
                    Add (new TypePositionTableItemT("Item98", varFactory));
                    Add (new TypePositionTableItemT("Item99", varFactory));
                    Add (new TypePositionTableItemT("Item100", varFactory));
                    Add (new TypePositionTableItemT("Item101", varFactory));
                    Add (new TypePositionTableItemT("Item102", varFactory));
                    Add (new TypePositionTableItemT("Item103", varFactory));
                    Add (new TypePositionTableItemT("Item104", varFactory));
                    Add (new TypePositionTableItemT("Item105", varFactory));
                    Add (new TypePositionTableItemT("Item106", varFactory));
                    Add (new TypePositionTableItemT("Item107", varFactory));
                    Add (new TypePositionTableItemT("Item108", varFactory));
                    Add (new TypePositionTableItemT("Item109", varFactory));
                    Add (new TypePositionTableItemT("Item110", varFactory));
                    Add (new TypePositionTableItemT("Item111", varFactory));
                    Add (new TypePositionTableItemT("Item112", varFactory));
                    Add (new TypePositionTableItemT("Item113", varFactory));
                    Add (new TypePositionTableItemT("Item114", varFactory));
                    Add (new TypePositionTableItemT("Item115", varFactory));
                    Add (new TypePositionTableItemT("Item116", varFactory));
                    Add (new TypePositionTableItemT("Item117", varFactory));
                    Add (new TypePositionTableItemT("Item118", varFactory));
                    Add (new TypePositionTableItemT("Item119", varFactory));
                    Add (new TypePositionTableItemT("Item120", varFactory));
                    Add (new TypePositionTableItemT("Item121", varFactory));
                    Add (new TypePositionTableItemT("Item122", varFactory));
                    Add (new TypePositionTableItemT("Item123", varFactory));
                    Add (new TypePositionTableItemT("Item124", varFactory));
                    Add (new TypePositionTableItemT("Item125", varFactory));
                    Add (new TypePositionTableItemT("Item126", varFactory));
                    // After this line the table holds 128 entries, so indexes 0 through 127 are
                    // filled for a table built by this constructor.
                    Add (new TypePositionTableItemT("Item127", varFactory));
            } 



            /// <summary>
            /// Copy constructor: the base carries the entries, and there are no typed fields to
            /// re-bind.
            /// </summary>
            public TypePositionTableT(TypePositionTableT source)
                : base(source)
            {
            } 



            /// <summary>
            /// Forwards the init and expression options to the base copy.
            /// </summary>
            protected TypePositionTableT(TypePositionTableT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            } 



            /// <summary>
            /// Casts the member at position i to the item interface. The index goes straight to
            /// Members, so its range is whatever that collection accepts.
            /// </summary>
            ITypePositionTableItemT ITypePositionTableT.this[int i]
            {
                get { return (ITypePositionTableItemT)Members[i]; }
            } 

            /// <summary>
            /// Reports Count, which is 128 right after the name constructor.
            /// </summary>
            int ITypePositionTableT.GetCount()
            {
                return Count;
            } 

            /// <summary>
            /// Returns this same table instance.
            /// </summary>
            TypePositionTableT ITypePositionTableT.GetVar()
            {
                return this;
            } 
        }


        /// <summary>
        /// A diagnosis event filter entry with three children: a bit number, a display name and a
        /// status flag. DoInit turns the status into a value computed from the bit number.
        /// </summary>
        public class TypeDiagnosisEventFilterT : GenBaseComplexVar,ITypeDiagnosisEventFilterT
        {
            /// <summary>
            /// Fields cached from Members. The name field is also the name of a constructor
            /// parameter, hence the this. prefix below.
            /// </summary>
            IntVar bit;
            StringVar name;
            BoolVar status;

            /// <summary>
            /// The parameter name shadows the field name: base(name) receives the parameter, while
            /// this.name refers to the StringVar field. varFactory is accepted but not used in this
            /// constructor.
            /// </summary>
            public TypeDiagnosisEventFilterT(string name , VariantFactory varFactory)
                : base(name)
            {

                // The composite is flagged here, and each of the three children is flagged below
                // as well.
                DefaultSaveData = true;
                
                Add(bit = new IntVar("Bit"));
                // Without the this. prefix, this line would assign to the string parameter instead
                // of the field.
                Add(this.name = new StringVar("Name")); 
                Add(status = new BoolVar("Status"));

                // Unlike PreselectionT and ToleranceT, every child of this type gets the
                // save-by-default flag.
                status.DefaultSaveData = true;
                bit.DefaultSaveData = true;
                this.name.DefaultSaveData = true;

                // Fixed is set only after all three children exist.
                this.Fixed = true;

            }


            /// <summary>
            /// After the base copy, SetFields re-binds bit, name and status. DoInit relies on the
            /// status field pointing at the copied child.
            /// </summary>
            public TypeDiagnosisEventFilterT(TypeDiagnosisEventFilterT source)
                : base(source)
            {
                SetFields();
            }

            /// <summary>
            /// Same re-binding, with the init and expression options forwarded to the base.
            /// </summary>
            protected TypeDiagnosisEventFilterT(TypeDiagnosisEventFilterT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Runs the base initialisation first and then attaches the expression to Status, using
            /// the calculator factory passed in.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // The expression masks the DiagnosisEventFilter value found three parent steps up
                // with one shifted bit chosen by the Bit value reached through parent. For
                // example, with Bit = 3 the mask is 0x1 << 3 = 8, and a filter value of 12 gives
                // 12 & 8 = 8, which is nonzero. A filter value of 4 gives 4 & 8 = 0.
                status.AddExpression("{parent.parent.parent.DiagnosisEventFilter} & (0x1 << parent.Bit)", calcFactory);
            }

            /// <summary>
            /// The lookup names must match those used in the name constructor: "Bit", "Name" and
            /// "Status".
            /// </summary>
            private void SetFields()
            {
                bit = (IntVar)Members["Bit"];
                name = (StringVar)Members["Name"];
                status = (BoolVar)Members["Status"];
            }



            /// <summary>
            /// The explicit getters return the cached fields.
            /// </summary>
            IntVar ITypeDiagnosisEventFilterT.Bit
            {
                get { return bit; }
            }

            StringVar ITypeDiagnosisEventFilterT.Name
            {
                get { return name; }
            }

            BoolVar ITypeDiagnosisEventFilterT.Status
            {
                get { return status; }
            }

            /// <summary>
            /// Returns this same instance.
            /// </summary>
            TypeDiagnosisEventFilterT ITypeDiagnosisEventFilterT.GetVar()
            {
                return this;
            }
        }


        public partial class TypeDiagnosisFaultFilterT : GenBaseComplexVar,ITypeDiagnosisFaultFilterT

        {
            /// <summary>
            /// Cached children. FaultNumber is added first, before the bit, name and status
            /// children that the event filter also has.
            /// </summary>
            IntVar faultNumber;
            IntVar bit;
            StringVar name;
            BoolVar status;

            
            /// <summary>
            /// Builds four children and flags each for saving by default. As in the event filter,
            /// base(name) receives the parameter and this.name is the field.
            /// </summary>
            public TypeDiagnosisFaultFilterT(string name, VariantFactory varFactory)
                : base(name)
            {

                DefaultSaveData = true;

                // The field assignments inside each Add make the cached fields the registered
                // children themselves.
                Add(faultNumber = new IntVar("FaultNumber"));
                Add(bit = new IntVar("Bit"));
                Add(this.name = new StringVar("Name"));
                Add(status = new BoolVar("Status"));

                // All four children are flagged for saving by default, in a different order from
                // the one they were added in.
                bit.DefaultSaveData = true;
                this.name.DefaultSaveData = true;
                status.DefaultSaveData = true;
                faultNumber.DefaultSaveData = true;

                // Set last, after the four Adds.
                this.Fixed = true;
            }

            /// <summary>
            /// After the base copy, SetFields re-binds the four cached fields by child name.
            /// </summary>
            public TypeDiagnosisFaultFilterT(TypeDiagnosisFaultFilterT source)
                : base(source)
            {
                SetFields();
            }

            /// <summary>
            /// Forwards the init and expression options to the base, then re-binds the fields by
            /// name.
            /// </summary>
            protected TypeDiagnosisFaultFilterT(TypeDiagnosisFaultFilterT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
        }
    }

}
