/*
 * Declares an array variable of digital measurement parameters, nested in the trace configuration
 * of CMAXVarsT, together with the default values loaded into it. The constructor creates the
 * members Item0 through Item55 from the variant factory, and DoInit then loads an InitData tree
 * whose 56 entries carry the same names in the same order. Each entry's data is a set of thirteen
 * named string values, among them names, a bit mask, operation modes and two SPS masks. The
 * explicit IDigitalMeasurementListT members expose the items, the count and the list itself
 * through that interface.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    #region Namespace import

    using System.Windows.Forms;
    using Zallevia.Common;
    using Zallevia.Common.Parameter;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    #endregion
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        #region Embedded Classes
        public partial class TypeTraceConfigurationT : GenBaseComplexVar, ITypeTraceConfigurationT
        {

            public partial class DigitalMeasurementListT : GenBaseArrayVar, TypeTraceConfigurationT.IDigitalMeasurementListT
            {
                #region Construction/Destruction

                /// <summary>
                /// Builds the list with a template member named "Item" passed to the base, then
                /// appends 56 concrete members; the list holds these 56 entries from construction
                /// on, before DoInit has loaded any default values.
                /// </summary>
                public DigitalMeasurementListT(string name, VariantFactory varFactory)
                    : base(name, new DigitalMeasurementParameterT("Item", varFactory))
                {
					// Set before any member is added, so it is already in place for every Add
					// below.
					DefaultSaveData = true;

					// Acts on the "Item" template handed to the base constructor, not on the 56
					// members added next; EndInit is not called on it in this constructor.
					TemplateMember.BeginInit();

					// The order of these calls fixes each member's index: "Item0" becomes index 0
					// and "Item55" becomes index 55, matching the order of InitData.Items, so
					// renaming, reordering or removing a line here must be mirrored there.
					Add(new DigitalMeasurementParameterT("Item0", varFactory));
					Add(new DigitalMeasurementParameterT("Item1", varFactory));
					Add(new DigitalMeasurementParameterT("Item2", varFactory));
					Add(new DigitalMeasurementParameterT("Item3", varFactory));
					Add(new DigitalMeasurementParameterT("Item4", varFactory));
					Add(new DigitalMeasurementParameterT("Item5", varFactory));
					Add(new DigitalMeasurementParameterT("Item6", varFactory));
					Add(new DigitalMeasurementParameterT("Item7", varFactory));
					Add(new DigitalMeasurementParameterT("Item8", varFactory));
					Add(new DigitalMeasurementParameterT("Item9", varFactory));
					Add(new DigitalMeasurementParameterT("Item10", varFactory));
					Add(new DigitalMeasurementParameterT("Item11", varFactory));
					Add(new DigitalMeasurementParameterT("Item12", varFactory));
					Add(new DigitalMeasurementParameterT("Item13", varFactory));
					Add(new DigitalMeasurementParameterT("Item14", varFactory));
					Add(new DigitalMeasurementParameterT("Item15", varFactory));
					Add(new DigitalMeasurementParameterT("Item16", varFactory));
					Add(new DigitalMeasurementParameterT("Item17", varFactory));
					Add(new DigitalMeasurementParameterT("Item18", varFactory));
					Add(new DigitalMeasurementParameterT("Item19", varFactory));
					Add(new DigitalMeasurementParameterT("Item20", varFactory));
					Add(new DigitalMeasurementParameterT("Item21", varFactory));
					Add(new DigitalMeasurementParameterT("Item22", varFactory));
					Add(new DigitalMeasurementParameterT("Item23", varFactory));
					Add(new DigitalMeasurementParameterT("Item24", varFactory));
					Add(new DigitalMeasurementParameterT("Item25", varFactory));
					Add(new DigitalMeasurementParameterT("Item26", varFactory));
					Add(new DigitalMeasurementParameterT("Item27", varFactory));
					Add(new DigitalMeasurementParameterT("Item28", varFactory));
					Add(new DigitalMeasurementParameterT("Item29", varFactory));
					Add(new DigitalMeasurementParameterT("Item30", varFactory));
					Add(new DigitalMeasurementParameterT("Item31", varFactory));
					Add(new DigitalMeasurementParameterT("Item32", varFactory));
					Add(new DigitalMeasurementParameterT("Item33", varFactory));
					Add(new DigitalMeasurementParameterT("Item34", varFactory));
					Add(new DigitalMeasurementParameterT("Item35", varFactory));
					Add(new DigitalMeasurementParameterT("Item36", varFactory));
					Add(new DigitalMeasurementParameterT("Item37", varFactory));
					Add(new DigitalMeasurementParameterT("Item38", varFactory));
					Add(new DigitalMeasurementParameterT("Item39", varFactory));
					Add(new DigitalMeasurementParameterT("Item40", varFactory));
					Add(new DigitalMeasurementParameterT("Item41", varFactory));
					Add(new DigitalMeasurementParameterT("Item42", varFactory));
					Add(new DigitalMeasurementParameterT("Item43", varFactory));
					Add(new DigitalMeasurementParameterT("Item44", varFactory));
					Add(new DigitalMeasurementParameterT("Item45", varFactory));
					Add(new DigitalMeasurementParameterT("Item46", varFactory));
					Add(new DigitalMeasurementParameterT("Item47", varFactory));
					Add(new DigitalMeasurementParameterT("Item48", varFactory));
					Add(new DigitalMeasurementParameterT("Item49", varFactory));
					Add(new DigitalMeasurementParameterT("Item50", varFactory));
					Add(new DigitalMeasurementParameterT("Item51", varFactory));
					Add(new DigitalMeasurementParameterT("Item52", varFactory));
					Add(new DigitalMeasurementParameterT("Item53", varFactory));
					Add(new DigitalMeasurementParameterT("Item54", varFactory));
					Add(new DigitalMeasurementParameterT("Item55", varFactory));
				}

                /// <summary>
                /// Copy constructor; it adds no members of its own and leaves copying the entries
                /// to the base array class.
                /// </summary>
                public DigitalMeasurementListT(DigitalMeasurementListT source)
                    : base(source)
                {
                }

                /// <summary>
                /// Copy variant that passes the beginInit and excludeExpressions flags unchanged to
                /// the base; being protected, it is reachable only from this class and types
                /// derived from it.
                /// </summary>
                protected DigitalMeasurementListT(DigitalMeasurementListT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                #endregion

                #region Variable Initialization/Methods Public

                /// <summary>
                /// Runs the base initialization with the calculator factory first and only then
                /// loads the defaults, so the values from InitData are the last ones written by
                /// this method.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);

                    // A fresh InitData is built on every call, so each DoInit loads the same 56
                    // default entries and never reuses a tree that an earlier load may have
                    // altered.
                    LoadData(new InitData());
                }

                #endregion

                #region TypeTraceConfigurationT.IDigitalMeasurementListT Members

                /// <summary>
                /// Interface indexer; i is a position in Members, so 0 is "Item0" and 55 is
                /// "Item55".
                /// </summary>
                IDigitalMeasurementParameterT TypeTraceConfigurationT.IDigitalMeasurementListT.this[int i]
                {
                    get
                    {
                        // The cast assumes that every member at index i implements
                        // IDigitalMeasurementParameterT, which holds for the members the
                        // constructor adds; a member of another type would make the cast throw
                        // InvalidCastException.
                        return (IDigitalMeasurementParameterT)this.Members[i];
                    }
                }

                /// <summary>
                /// Returns the base Count, which is 56 right after the constructor has run.
                /// </summary>
                int TypeTraceConfigurationT.IDigitalMeasurementListT.GetCount()
                {
                    return Count;
                }

                /// <summary>
                /// Returns this same instance, typed as the concrete class, so callers holding only
                /// the interface can reach the full variable API.
                /// </summary>
                TypeTraceConfigurationT.DigitalMeasurementListT TypeTraceConfigurationT.IDigitalMeasurementListT.GetVar()
                {
                    return this;
                }

                #endregion

		#region Initialization

				public partial class InitData : ctArrayData
				{
					/// <summary>
					/// Assembles the default data tree that DoInit passes to LoadData: one
					/// ctComplexData per list entry, each created by its own nested ItemNInitData
					/// class.
					/// </summary>
					public InitData()
					{
						// The size 56 must equal the number of members added in the list
						// constructor; every slot from 0 to 55 is filled below, so none is left
						// null.
						this.Items = new ctParameterData[56];

						// Slot n takes ItemNInitData, whose Name is "ItemN", so array position and
						// entry name agree: slot 0 is named "Item0", slot 55 "Item55".
						this.Items[0] = new Item0InitData();
						this.Items[1] = new Item1InitData();
						this.Items[2] = new Item2InitData();
						this.Items[3] = new Item3InitData();
						this.Items[4] = new Item4InitData();
						this.Items[5] = new Item5InitData();
						this.Items[6] = new Item6InitData();
						this.Items[7] = new Item7InitData();
						this.Items[8] = new Item8InitData();
						this.Items[9] = new Item9InitData();
						this.Items[10] = new Item10InitData();
						this.Items[11] = new Item11InitData();
						this.Items[12] = new Item12InitData();
						this.Items[13] = new Item13InitData();
						this.Items[14] = new Item14InitData();
						this.Items[15] = new Item15InitData();
						this.Items[16] = new Item16InitData();
						this.Items[17] = new Item17InitData();
						this.Items[18] = new Item18InitData();
						this.Items[19] = new Item19InitData();
						this.Items[20] = new Item20InitData();
						this.Items[21] = new Item21InitData();
						this.Items[22] = new Item22InitData();
						this.Items[23] = new Item23InitData();
						this.Items[24] = new Item24InitData();
						this.Items[25] = new Item25InitData();
						this.Items[26] = new Item26InitData();
						this.Items[27] = new Item27InitData();
						this.Items[28] = new Item28InitData();
						this.Items[29] = new Item29InitData();
						this.Items[30] = new Item30InitData();
						this.Items[31] = new Item31InitData();
						this.Items[32] = new Item32InitData();
						this.Items[33] = new Item33InitData();
						this.Items[34] = new Item34InitData();
						this.Items[35] = new Item35InitData();
						this.Items[36] = new Item36InitData();
						this.Items[37] = new Item37InitData();
						this.Items[38] = new Item38InitData();
						this.Items[39] = new Item39InitData();
						this.Items[40] = new Item40InitData();
						this.Items[41] = new Item41InitData();
						this.Items[42] = new Item42InitData();
						this.Items[43] = new Item43InitData();
						this.Items[44] = new Item44InitData();
						this.Items[45] = new Item45InitData();
						this.Items[46] = new Item46InitData();
						this.Items[47] = new Item47InitData();
						this.Items[48] = new Item48InitData();
						this.Items[49] = new Item49InitData();
						this.Items[50] = new Item50InitData();
						this.Items[51] = new Item51InitData();
						this.Items[52] = new Item52InitData();
						this.Items[53] = new Item53InitData();
						this.Items[54] = new Item54InitData();
						this.Items[55] = new Item55InitData();
					}

					/// <summary>
					/// Default data for entry Item0, the first member, whose values name the
					/// CCON.ENABLE signal.
					/// </summary>
					public class Item0InitData : ctComplexData
					{
						public Item0InitData()
						{
							this.Name = "Item0";

							// Thirteen fields in a fixed order, from Reference at slot 0 to
							// DisplayEnable at slot 12; each ItemNInitData class uses the same
							// names in the same slots, and all values are stored as strings.
							this.Items = new ctParameterData[13];

							ctSimpleData member;
							member = new ctSimpleData();
							member.Name = "Reference";
							member.Value = "14";
							this.Items[0] = member;

							member = new ctSimpleData();
							member.Name = "LongName";
							member.Value = "Trace.Parameter.StatusSignal.CCON.ENABLE";
							this.Items[1] = member;

							member = new ctSimpleData();
							member.Name = "IsChecked";
							member.Value = "false";
							this.Items[2] = member;

							member = new ctSimpleData();
							member.Name = "ShortName";
							member.Value = "CCON.ENABLE";
							this.Items[3] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalValue";
							member.Value = "Trace.Parameter.StatusSignal.CCON.ENABLE";
							this.Items[4] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalType";
							member.Value = "Digital";
							this.Items[5] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalUnit";
							member.Value = "Digital";
							this.Items[6] = member;

							member = new ctSimpleData();
							member.Name = "PairKey";
							member.Value = "CCON.ENABLE";
							this.Items[7] = member;

							member = new ctSimpleData();
							member.Name = "BitMask";
							// Bit 0 of the mask; entries Item0 to Item3 take bits 0, 1, 2 and 3 in
							// turn (0x1, 0x2, 0x4, 0x8).
							member.Value = "0x00000001";
							this.Items[8] = member;

							member = new ctSimpleData();
							member.Name = "OperationModes";
							// 0xF has its four low bits set; all four entries in this file use
							// this value.
							member.Value = "0xF";
							this.Items[9] = member;

							member = new ctSimpleData();
							member.Name = "MaskSpsInputData";
							member.Value = "0";
							this.Items[10] = member;

							member = new ctSimpleData();
							member.Name = "MaskSpsOutputData";
							// Written in decimal rather than hex: 72057594037927936 is 2^56, a
							// single bit, which is this entry's BitMask 0x1 shifted left by 56.
							// MaskSpsInputData above is 0 in all four entries here.
							member.Value = "72057594037927936";
							this.Items[11] = member;

							member = new ctSimpleData();
							member.Name = "DisplayEnable";
							// False here and in Item1, true in Item2 and Item3, while IsChecked is
							// false in all four.
							member.Value = "false";
							this.Items[12] = member;
						}
					}

					/// <summary>
					/// Default data for entry Item1 (CCON.STOP); it matches Item0 except for the
					/// names, the bit mask and the output mask.
					/// </summary>
					public class Item1InitData : ctComplexData
					{
						public Item1InitData()
						{
							this.Name = "Item1";

							this.Items = new ctParameterData[13];

							ctSimpleData member;
							member = new ctSimpleData();
							member.Name = "Reference";
							member.Value = "14";
							this.Items[0] = member;

							member = new ctSimpleData();
							member.Name = "LongName";
							member.Value = "Trace.Parameter.StatusSignal.CCON.STOP";
							this.Items[1] = member;

							member = new ctSimpleData();
							member.Name = "IsChecked";
							member.Value = "false";
							this.Items[2] = member;

							member = new ctSimpleData();
							member.Name = "ShortName";
							member.Value = "CCON.STOP";
							this.Items[3] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalValue";
							member.Value = "Trace.Parameter.StatusSignal.CCON.STOP";
							this.Items[4] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalType";
							member.Value = "Digital";
							this.Items[5] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalUnit";
							member.Value = "Digital";
							this.Items[6] = member;

							member = new ctSimpleData();
							member.Name = "PairKey";
							member.Value = "CCON.STOP";
							this.Items[7] = member;

							member = new ctSimpleData();
							member.Name = "BitMask";
							// Bit 1, following the 0x00000001 of Item0.
							member.Value = "0x00000002";
							this.Items[8] = member;

							member = new ctSimpleData();
							member.Name = "OperationModes";
							member.Value = "0xF";
							this.Items[9] = member;

							member = new ctSimpleData();
							member.Name = "MaskSpsInputData";
							member.Value = "0";
							this.Items[10] = member;

							member = new ctSimpleData();
							member.Name = "MaskSpsOutputData";
							// 144115188075855872 is 2^57, i.e. BitMask 0x2 shifted left by 56,
							// following the same rule as Item0.
							member.Value = "144115188075855872";
							this.Items[11] = member;

							member = new ctSimpleData();
							member.Name = "DisplayEnable";
							member.Value = "false";
							this.Items[12] = member;
						}
					}

					/// <summary>
					/// Default data for entry Item2 (CCON.BRAKE); besides the names and masks, it
					/// differs from Item0 and Item1 in its DisplayEnable value.
					/// </summary>
					public class Item2InitData : ctComplexData
					{
						public Item2InitData()
						{
							this.Name = "Item2";

							this.Items = new ctParameterData[13];

							ctSimpleData member;
							member = new ctSimpleData();
							member.Name = "Reference";
							member.Value = "14";
							this.Items[0] = member;

							member = new ctSimpleData();
							member.Name = "LongName";
							member.Value = "Trace.Parameter.StatusSignal.CCON.BRAKE";
							this.Items[1] = member;

							member = new ctSimpleData();
							member.Name = "IsChecked";
							member.Value = "false";
							this.Items[2] = member;

							member = new ctSimpleData();
							member.Name = "ShortName";
							member.Value = "CCON.BRAKE";
							this.Items[3] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalValue";
							member.Value = "Trace.Parameter.StatusSignal.CCON.BRAKE";
							this.Items[4] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalType";
							member.Value = "Digital";
							this.Items[5] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalUnit";
							member.Value = "Digital";
							this.Items[6] = member;

							member = new ctSimpleData();
							member.Name = "PairKey";
							member.Value = "CCON.BRAKE";
							this.Items[7] = member;

							member = new ctSimpleData();
							member.Name = "BitMask";
							// Bit 2.
							member.Value = "0x00000004";
							this.Items[8] = member;

							member = new ctSimpleData();
							member.Name = "OperationModes";
							member.Value = "0xF";
							this.Items[9] = member;

							member = new ctSimpleData();
							member.Name = "MaskSpsInputData";
							member.Value = "0";
							this.Items[10] = member;

							member = new ctSimpleData();
							member.Name = "MaskSpsOutputData";
							// 288230376151711744 is 2^58, i.e. BitMask 0x4 shifted left by 56.
							member.Value = "288230376151711744";
							this.Items[11] = member;

							member = new ctSimpleData();
							member.Name = "DisplayEnable";
							// The first entry in this file whose DisplayEnable default is true.
							member.Value = "true";
							this.Items[12] = member;
						}
					}

					/// <summary>
					/// Default data for entry Item3 (CCON.RESET), the last of the four entries in
					/// this file; it matches Item2 apart from the names and masks.
					/// </summary>
					public class Item3InitData : ctComplexData
					{
						public Item3InitData()
						{
							this.Name = "Item3";

							this.Items = new ctParameterData[13];

							ctSimpleData member;
							member = new ctSimpleData();
							member.Name = "Reference";
							member.Value = "14";
							this.Items[0] = member;

							member = new ctSimpleData();
							member.Name = "LongName";
							member.Value = "Trace.Parameter.StatusSignal.CCON.RESET";
							this.Items[1] = member;

							member = new ctSimpleData();
							member.Name = "IsChecked";
							member.Value = "false";
							this.Items[2] = member;

							member = new ctSimpleData();
							member.Name = "ShortName";
							member.Value = "CCON.RESET";
							this.Items[3] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalValue";
							member.Value = "Trace.Parameter.StatusSignal.CCON.RESET";
							this.Items[4] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalType";
							member.Value = "Digital";
							this.Items[5] = member;

							member = new ctSimpleData();
							member.Name = "PhysicalUnit";
							member.Value = "Digital";
							this.Items[6] = member;

							member = new ctSimpleData();
							member.Name = "PairKey";
							member.Value = "CCON.RESET";
							this.Items[7] = member;

							member = new ctSimpleData();
							member.Name = "BitMask";
							// Bit 3, completing the run of 0x1, 0x2, 0x4 and 0x8 over entries
							// Item0 to Item3.
							member.Value = "0x00000008";
							this.Items[8] = member;

							member = new ctSimpleData();
							member.Name = "OperationModes";
							member.Value = "0xF";
							this.Items[9] = member;

							member = new ctSimpleData();
							member.Name = "MaskSpsInputData";
							member.Value = "0";
							this.Items[10] = member;

							member = new ctSimpleData();
							member.Name = "MaskSpsOutputData";
							// 576460752303423488 is 2^59, i.e. BitMask 0x8 shifted left by 56, so
							// over these four entries the output masks take bits 56 to 59.
							member.Value = "576460752303423488";
							this.Items[11] = member;

							member = new ctSimpleData();
							member.Name = "DisplayEnable";
							member.Value = "true";
							this.Items[12] = member;
						}
					}
				}
                #endregion
            }
        }

        #endregion
    }
}
