/*
 * Builds the trace-variable list of the CMAX trace configuration as a fixed array of 36
 * trace-variable members, and supplies the default data those members are loaded with. The
 * constructor adds members named Item0 to Item35 and turns on default saving. DoInit first runs
 * base initialization and then calls LoadData with a fresh InitData. InitData fills a 36-slot
 * array with one nested data object per item; each is a named complex record of four text fields:
 * Id, Name, IsChecked and RecordDataType. The explicit interface members give indexed element
 * access, the element count and the concrete list object.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>
    /// Project: CMAX
    /// </summary>
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
 {
        /// <summary>
        /// Klassenimplementation der Klasse 'TypeTraceConfiguration'.
        /// </summary>
        public partial class TypeTraceConfigurationT : GenBaseComplexVar, ITypeTraceConfigurationT 
        {
            /// <summary>
            /// Klassenimplementation der Klasse 'TypeTraceConfiguration.TraceVariableList'.
            /// </summary>
        public partial class TraceVariableListT : GenBaseArrayVar, ITraceVariableListT
            {
                /// <summary>
                /// Konstruktor
                /// </summary>
                /// <param name="name">Name als String</param>
                /// <param name="varFactory">Variablenfactory als VariantFactory</param>
                public TraceVariableListT(string name, VariantFactory varFactory) : base(name, new TraceVariableT("Item",varFactory))
                {
                    // DefaultSaveData is set only in this constructor; the two cloning
                    // constructors leave it to the base copy. It is set before any member is
                    // added, and every list built from a name and a factory gets it.
                    DefaultSaveData = true;

                    // template member: initialize members
                    TemplateMember.BeginInit();

                    // List members
                    this.Add(new TraceVariableT("Item0", varFactory));
                    // Members are added in index order, so the member at index n is named "Itemn".
                    // Each one gets the same varFactory that was passed in. These names match the
                    // Name property of the InitData records, so index 1 here and InitData slot 1
                    // both carry "Item1".
                    this.Add(new TraceVariableT("Item1", varFactory));
                    // The pattern continues: the numeric suffix of each member name equals its
                    // position in the list. Keeping that pairing lets an index read through the
                    // interface indexer line up with the InitData slot of the same number.
                    this.Add(new TraceVariableT("Item2", varFactory));
                    this.Add(new TraceVariableT("Item3", varFactory));
                    this.Add(new TraceVariableT("Item4", varFactory));
                    this.Add(new TraceVariableT("Item5", varFactory));
                    this.Add(new TraceVariableT("Item6", varFactory));
                    this.Add(new TraceVariableT("Item7", varFactory));
                    this.Add(new TraceVariableT("Item8", varFactory));
                    this.Add(new TraceVariableT("Item9", varFactory));
                    // From Item10 on, the suffix has two digits. The name is still built only from
                    // the index, with no padding, so Item10 follows Item9 in position.
                    this.Add(new TraceVariableT("Item10", varFactory));
                    this.Add(new TraceVariableT("Item11", varFactory));
                    this.Add(new TraceVariableT("Item12", varFactory));
                    this.Add(new TraceVariableT("Item13", varFactory));
                    this.Add(new TraceVariableT("Item14", varFactory));
                    this.Add(new TraceVariableT("Item15", varFactory));
                    this.Add(new TraceVariableT("Item16", varFactory));
                    this.Add(new TraceVariableT("Item17", varFactory));
                    // Item18 and the members after it follow the same construction as the first
                    // eighteen: a TraceVariableT with its own name and the shared factory.
                    this.Add(new TraceVariableT("Item18", varFactory));
                    this.Add(new TraceVariableT("Item19", varFactory));
                    this.Add(new TraceVariableT("Item20", varFactory));
                    this.Add(new TraceVariableT("Item21", varFactory));
                    this.Add(new TraceVariableT("Item22", varFactory));
                    this.Add(new TraceVariableT("Item23", varFactory));
                    this.Add(new TraceVariableT("Item24", varFactory));
                    this.Add(new TraceVariableT("Item25", varFactory));
                    this.Add(new TraceVariableT("Item26", varFactory));
                    this.Add(new TraceVariableT("Item27", varFactory));
                    this.Add(new TraceVariableT("Item28", varFactory));
                    this.Add(new TraceVariableT("Item29", varFactory));
                    this.Add(new TraceVariableT("Item30", varFactory));
                    this.Add(new TraceVariableT("Item31", varFactory));
                    this.Add(new TraceVariableT("Item32", varFactory));
                    this.Add(new TraceVariableT("Item33", varFactory));
                    this.Add(new TraceVariableT("Item34", varFactory));
                    // Item35 is the last of the 36 members, indices 0 to 35. InitData allocates
                    // exactly 36 slots, so adding or removing a member here means changing that
                    // array size and its assignments as well, to keep members and default records
                    // matched one to one.
                    this.Add(new TraceVariableT("Item35", varFactory));
                }

                /// <summary>
                /// Konstruktor des Klons
                /// </summary>
                /// <param name="source">Klonquelle</param>
                public TraceVariableListT(TraceVariableListT source)
                    : base(source)
                {
                }

                /// <summary>
                /// Konstruktor des Klons
                /// </summary>
                /// <param name="source">Klonquelle</param>
                protected TraceVariableListT(TraceVariableListT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                /// <summary>
                /// Initialisiert die Variable
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // Basisklasse initialisieren
                    base.DoInit(calcFactory);
                    // The default records are loaded only after base.DoInit has finished, and a
                    // new InitData is built on every DoInit call. Each initialization therefore
                    // gets its own freshly built set of 36 default records, with no data object
                    // shared between calls.
                    LoadData(new InitData());
                }

                /// <summary>
                /// Zugriff auf den Ueberschreibungsmechanismus eines Elements im Feld TraceVariableListT.Items
                /// </summary>
                CMAXVarsT.ITraceVariableT CMAXVarsT.TypeTraceConfigurationT.ITraceVariableListT.this [ int i ]
                {
                    get
                    {
                        // This is an explicit interface implementation, so the indexer is
                        // reachable only through ITraceVariableListT. It reads Members[i] directly
                        // and casts the result. A member that is not an ITraceVariableT makes the
                        // cast throw InvalidCastException. Valid positions for the members added
                        // by the main constructor are 0 to 35.
                        return (CMAXVarsT.ITraceVariableT)this.Members[i];
                    }
                }

                /// <summary>
                /// Gibt die Anzahl der Elemente der Liste im Feld TraceVariableList.Items zurueck.
                /// </summary>
                int TypeTraceConfigurationT.ITraceVariableListT.GetCount()
                {
                    // Returns the base Count as it is, with no caching. After the main constructor
                    // has added its members, this reflects the 36 entries Item0 to Item35.
                    return Count;
                }

                /// <summary>
                /// Gives callers that hold only the interface a way back to the concrete
                /// TraceVariableListT, without a cast on their side.
                /// </summary>
                TypeTraceConfigurationT.TraceVariableListT TypeTraceConfigurationT.ITraceVariableListT.GetVar()
                {
                    // Returns the same instance, not a copy, so changes made through the returned
                    // object affect this list.
                    return this;
                }

        public partial class InitData : ctArrayData
                {
                    /// <summary>
                    /// Data-Konstruktor
                    /// </summary>
                    public InitData()
                    {
                        // The array length of 36 matches the number of members the list
                        // constructor adds. Every slot from 0 to 35 is assigned below, so none is
                        // left null.
                        Items = new ctParameterData[36];
                // Each slot n gets the nested class with the same number, so Items[0] is
                // Item0InitData, and so on up to Items[35]. The slot index, the class number and
                // the record's Name property all agree.
                Items[0] = new Item0InitData();
                Items[1] = new Item1InitData();
                Items[2] = new Item2InitData();
                Items[3] = new Item3InitData();
                Items[4] = new Item4InitData();
                Items[5] = new Item5InitData();
                Items[6] = new Item6InitData();
                Items[7] = new Item7InitData();
                Items[8] = new Item8InitData();
                Items[9] = new Item9InitData();
                Items[10] = new Item10InitData();
                Items[11] = new Item11InitData();
                Items[12] = new Item12InitData();
                Items[13] = new Item13InitData();
                Items[14] = new Item14InitData();
                Items[15] = new Item15InitData();
                Items[16] = new Item16InitData();
                Items[17] = new Item17InitData();
                // Slot 18 onward uses the same per-item construction, one record class per slot,
                // in ascending order.
                Items[18] = new Item18InitData();
                Items[19] = new Item19InitData();
                Items[20] = new Item20InitData();
                Items[21] = new Item21InitData();
                Items[22] = new Item22InitData();
                Items[23] = new Item23InitData();
                Items[24] = new Item24InitData();
                Items[25] = new Item25InitData();
                Items[26] = new Item26InitData();
                Items[27] = new Item27InitData();
                Items[28] = new Item28InitData();
                Items[29] = new Item29InitData();
                Items[30] = new Item30InitData();
                Items[31] = new Item31InitData();
                Items[32] = new Item32InitData();
                Items[33] = new Item33InitData();
                Items[34] = new Item34InitData();
                // The final assignment fills slot 35, the last valid index of the 36-element
                // array.
                Items[35] = new Item35InitData();
                    }

                        /// <summary>
                        /// Default record for the member named Item0. Every record class in this
                        /// set uses the same layout: the Name property is set to the member name,
                        /// then a four-element array is filled with simple fields in the fixed
                        /// order Id, Name, IsChecked, RecordDataType, with every value given as
                        /// text.
                        /// </summary>
                        public class Item0InitData : ctComplexData
                    {
                        public Item0InitData()
                        {
                            // This Name property identifies the record as the member "Item0". The
                            // simple field called "Name" below holds a different value, the signal
                            // label "TargetPosition".
                            Name = "Item0";
                            // Exactly four fields per record; the array slot decides the field
                            // order: 0 Id, 1 Name, 2 IsChecked, 3 RecordDataType.
                            Items = new ctParameterData[4];
                            // One local variable is reused, but each field gets a new ctSimpleData
                            // before it is stored. Each array slot therefore holds its own object,
                            // and a later assignment does not change an earlier slot.
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            // The Id is stored as the string "1", not as a number. For Item0 to
                            // Item7 the Id happens to be the index plus one: Item0 has 1 and Item7
                            // has 8.
                            field.Value = "1";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "TargetPosition";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            // IsChecked is the text "false", and every record in this set uses the
                            // same value.
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            // RecordDataType is the text "0". Most records use this value; only
                            // StatusSignals and the two ControllerTestSignal records differ.
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item1, with Id "2" and signal label
                        /// "NominalPosition". It has the same four-field layout as Item0.
                        /// </summary>
                        public class Item1InitData : ctComplexData
                    {
                        public Item1InitData()
                        {
                            Name = "Item1";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "2";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "NominalPosition";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item2, with Id "3" and label "ActualPosition".
                        /// IsChecked and RecordDataType repeat the Item0 defaults.
                        /// </summary>
                        public class Item2InitData : ctComplexData
                    {
                        public Item2InitData()
                        {
                            Name = "Item2";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "3";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "ActualPosition";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item3, with Id "4" and label "ContouringError". It
                        /// uses the same layout and default flags.
                        /// </summary>
                        public class Item3InitData : ctComplexData
                    {
                        public Item3InitData()
                        {
                            Name = "Item3";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "4";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "ContouringError";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item4, with Id "5" and label "NominalVelocity".
                        /// </summary>
                        public class Item4InitData : ctComplexData
                    {
                        public Item4InitData()
                        {
                            Name = "Item4";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "5";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "NominalVelocity";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item5, with Id "6" and label "ActualVelocity".
                        /// </summary>
                        public class Item5InitData : ctComplexData
                    {
                        public Item5InitData()
                        {
                            Name = "Item5";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "6";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "ActualVelocity";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item6, with Id "7" and label "NominalAcceleration".
                        /// </summary>
                        public class Item6InitData : ctComplexData
                    {
                        public Item6InitData()
                        {
                            Name = "Item6";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "7";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "NominalAcceleration";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item7, with Id "8" and label "ActualAcceleration".
                        /// This is the last record whose Id equals its index plus one.
                        /// </summary>
                        public class Item7InitData : ctComplexData
                    {
                        public Item7InitData()
                        {
                            Name = "Item7";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "8";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "ActualAcceleration";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item8. Its layout matches the others, but its Id
                        /// departs from the index-plus-one pattern.
                        /// </summary>
                        public class Item8InitData : ctComplexData
                    {
                        public Item8InitData()
                        {
                            Name = "Item8";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            // The Id jumps from "8" to "10", so no record in this set uses 9. From
                            // here on the Id cannot be worked out from the index: Item8 has 10,
                            // not 9.
                            field.Value = "10";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            // The signal label for this record is "InputSignal". The Name field
                            // and the Id are the two values that tell the records apart.
                            field.Value = "InputSignal";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item9, with Id "11" and label "TargetForce". The
                        /// offset from the index is now two: 9 + 2 = 11.
                        /// </summary>
                        public class Item9InitData : ctComplexData
                    {
                        public Item9InitData()
                        {
                            Name = "Item9";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "11";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "TargetForce";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item10, with Id "12" and label "NominalForce". It
                        /// keeps the offset of two.
                        /// </summary>
                        public class Item10InitData : ctComplexData
                    {
                        public Item10InitData()
                        {
                            Name = "Item10";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "12";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "NominalForce";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item11, with Id "13" and label "ActualForce".
                        /// </summary>
                        public class Item11InitData : ctComplexData
                    {
                        public Item11InitData()
                        {
                            Name = "Item11";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "13";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "ActualForce";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item12, with Id "14" and label "StatusSignals". It is
                        /// the only record in this set whose RecordDataType is not "0" or "5".
                        /// </summary>
                        public class Item12InitData : ctComplexData
                    {
                        public Item12InitData()
                        {
                            Name = "Item12";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "14";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "StatusSignals";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            // RecordDataType is "4" here, while every earlier record has "0". Code
                            // that branches on this field sees a different value for this one
                            // item.
                            field.Value = "4";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item13, with Id "16" and label "PressureChamber1".
                        /// </summary>
                        public class Item13InitData : ctComplexData
                    {
                        public Item13InitData()
                        {
                            Name = "Item13";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            // The Id jumps again, from 14 to 16, so no record uses 15. The offset
                            // from the index becomes three: 13 + 3 = 16.
                            field.Value = "16";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "PressureChamber1";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item14, with Id "17" and label "PressureChamber2". It
                        /// keeps the offset of three.
                        /// </summary>
                        public class Item14InitData : ctComplexData
                    {
                        public Item14InitData()
                        {
                            Name = "Item14";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "17";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "PressureChamber2";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item15, with Id "18" and label "SupplyPressure". This
                        /// is the last record in the low numeric Id range.
                        /// </summary>
                        public class Item15InitData : ctComplexData
                    {
                        public Item15InitData()
                        {
                            Name = "Item15";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            field.Value = "18";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "SupplyPressure";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            field.Value = "0";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item16, with label "ControllerTestSignal1". Its Id
                        /// and RecordDataType both differ from the earlier pattern.
                        /// </summary>
                        public class Item16InitData : ctComplexData
                    {
                        public Item16InitData()
                        {
                            Name = "Item16";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            // The Id leaps to "101", far above the earlier values of 18 and below.
                            // Anything that treats Ids as dense or as array indices would fail
                            // here.
                            field.Value = "101";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "ControllerTestSignal1";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            // RecordDataType is "5", shared only with ControllerTestSignal2 among
                            // these records.
                            field.Value = "5";
                            Items[3] = field;
                        }
                    }

                        /// <summary>
                        /// Default record for Item17, with Id "102" and label
                        /// "ControllerTestSignal2". Its Id and RecordDataType follow the Item16
                        /// record.
                        /// </summary>
                        public class Item17InitData : ctComplexData
                    {
                        public Item17InitData()
                        {
                            Name = "Item17";
                            Items = new ctParameterData[4];
                            ctSimpleData field;
                            field = new ctSimpleData();
                            field.Name = "Id";
                            // "102" continues right after "101", so the two test-signal records
                            // carry consecutive Ids even though they are far from the others.
                            field.Value = "102";
                            Items[0] = field;
                            field = new ctSimpleData();
                            field.Name = "Name";
                            field.Value = "ControllerTestSignal2";
                            Items[1] = field;
                            field = new ctSimpleData();
                            field.Name = "IsChecked";
                            field.Value = "false";
                            Items[2] = field;
                            field = new ctSimpleData();
                            field.Name = "RecordDataType";
                            // The same RecordDataType "5" as Item16, so both ControllerTestSignal
                            // records share the value, which differs from the "0" default.
                            field.Value = "5";
                            Items[3] = field;
                        }
                    }
                }
            }
        }
    }
}
