/*
 * Declares nested variable types for the trace configuration of CMAXVarsT, together with fixed
 * default-value trees built entirely from string name/value pairs. The TraceTypeListT constructor
 * creates five TraceTypeT members named Item0 to Item4. Its DoInit runs the base initialisation
 * and then passes a freshly built InitData tree to LoadData. That tree's Item0 to Item4 entries
 * match those member names. The AnalogMeasurementListT.InitData classes add the entries Item29 to
 * Item33, each a seven-slot complex node holding two nested four-slot groups. The two interfaces
 * give callers an indexer, a count and the concrete list var.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Zallevia.Common;
    using Zallevia.Common.Parameter;
    using Zallevia.Common.Parameter.Converter;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    /// <summary>
    /// This interface is common to all controllers variable definations (Vars).
    /// </summary>
    public partial interface ICMAXVarsT : IDrivesVarsT
    {
    }

    /// <summary>
    /// CMAX var impementation.
    /// </summary>
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
		/// <summary>
        /// Defines the sets of configuration paramters for 
        /// trace functionality.
        /// </summary>
        public partial class TypeTraceConfigurationT : GenBaseComplexVar, ITypeTraceConfigurationT
        {
            public partial class AnalogMeasurementListT : GenBaseArrayVar, IAnalogMeasurementListT
			{
				public partial class InitData : ctArrayData
				{
					/// <summary>
					/// Default entry Item29 of the analog measurement list. Reference "116" is
					/// paired with ControllerTestSignal16. In each of the five entries here,
					/// Reference is the signal number plus 100 and the signal number is the item
					/// number minus 13 (29 - 13 = 16, 16 + 100 = 116).
					/// </summary>
					public class Item29InitData : ctComplexData
					{
						public Item29InitData()
						{
							Name = "Item29";
							// The array length must equal the number of slots filled below. The
							// indices run 0 to 6, so adding an eighth child without raising this
							// to 8 throws IndexOutOfRangeException when the constructor runs.
							Items=new ctParameterData[7];
							ctSimpleData data;

							// A new ctSimpleData is created before every slot is filled. If one
							// instance were reused, every slot would point at the same object and
							// would end up holding the last name and value written.
							data          = new ctSimpleData();
							data.Name      = "Reference";
							// Every value, including numbers and booleans, is stored as a string,
							// so "116" here is text, not an integer.
							data.Value     = "116";
							Items[0] = data;
							
							data          = new ctSimpleData();
							data.Name      = "LongName";
							// LongName holds the same dotted signal path that the Linear and
							// Rotative groups later use as their PhysicalValue. Changing one
							// without the others makes them disagree.
							data.Value     = "Trace.Parameter.ControllerTestSignal16";
							Items[1] = data;
							
							data          = new ctSimpleData();
							data.Name      = "IsChecked";
							// IsChecked and DisplayEnable are both "false" in every one of the
							// five analog entries in this file.
							data.Value     = "false";
							Items[2] = data;
							
							data          = new ctSimpleData();
							data.Name      = "ShortName";
							data.Value     = "Test16";
							Items[3] = data;
							
							// These two slots hold nested complex nodes instead of simple pairs.
							// The unqualified names bind to the LinearInitData and
							// RotativeInitData nested inside Item29InitData itself, not to the
							// same-named classes of the other items.
							Items[4] = new LinearInitData();
							Items[5] = new RotativeInitData();

							data          = new ctSimpleData();
							data.Name      = "DisplayEnable";
							data.Value     = "false";
							Items[6] = data;
						}

						/// <summary>
						/// Linear group for Item29: four simple pairs in the order PhysicalValue,
						/// PhysicalType, PhysicalUnit, PairKey. Its Name "Linear" is what separates
						/// it from the Rotative sibling.
						/// </summary>
						public class LinearInitData : ctComplexData
						{
							public LinearInitData()
							{
								Name = "Linear";
								// The four slots written below (indices 0 to 3) must fit this
								// length.
								Items=new ctParameterData[4];
								ctSimpleData data;

								data          = new ctSimpleData();
								data.Name      = "PhysicalValue";
								data.Value     = "Trace.Parameter.ControllerTestSignal16";
								Items[0] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalType";
								data.Value     = "Numeric";
								Items[1] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalUnit";
								// PhysicalType and PhysicalUnit both carry "Numeric" in every
								// Linear and Rotative group here.
								data.Value     = "Numeric";
								Items[2] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PairKey";
								// PairKey is "Test" in all ten Linear and Rotative groups of this
								// file.
								data.Value     = "Test";
								Items[3] = data;
							}
						}

						/// <summary>
						/// Rotative group for Item29. Apart from its Name "Rotative", its four
						/// pairs are identical to those of the Linear group above.
						/// </summary>
						public class RotativeInitData : ctComplexData
						{
							public RotativeInitData()
							{
								Name = "Rotative";
								Items=new ctParameterData[4];
								ctSimpleData data;

								data          = new ctSimpleData();
								data.Name      = "PhysicalValue";
								data.Value     = "Trace.Parameter.ControllerTestSignal16";
								Items[0] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalType";
								data.Value     = "Numeric";
								Items[1] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalUnit";
								data.Value     = "Numeric";
								Items[2] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PairKey";
								data.Value     = "Test";
								Items[3] = data;
							}
						}
					}

					/// <summary>
					/// Entry Item30, built with the same seven-slot layout as Item29. Following the
					/// pattern, 30 - 13 = 17 gives ControllerTestSignal17, and 17 + 100 gives
					/// Reference "117".
					/// </summary>
					public class Item30InitData : ctComplexData
					{
						public Item30InitData()
						{
							Name = "Item30";
							Items=new ctParameterData[7];
							ctSimpleData data;

							data          = new ctSimpleData();
							data.Name      = "Reference";
							data.Value     = "117";
							Items[0] = data;
							
							data          = new ctSimpleData();
							data.Name      = "LongName";
							data.Value     = "Trace.Parameter.ControllerTestSignal17";
							Items[1] = data;
							
							data          = new ctSimpleData();
							data.Name      = "IsChecked";
							data.Value     = "false";
							Items[2] = data;
							
							data          = new ctSimpleData();
							data.Name      = "ShortName";
							data.Value     = "Test17";
							Items[3] = data;
							
							// These names resolve to the nested classes of Item30InitData. Editing
							// Item29's Linear or Rotative class has no effect here, because each
							// item carries its own copies.
							Items[4] = new LinearInitData();
							Items[5] = new RotativeInitData();

							data          = new ctSimpleData();
							data.Name      = "DisplayEnable";
							data.Value     = "false";
							Items[6] = data;
						}

						/// <summary>
						/// Linear group for Item30. It differs from Item29's only in the signal
						/// path, which ends in 17.
						/// </summary>
						public class LinearInitData : ctComplexData
						{
							public LinearInitData()
							{
								Name = "Linear";
								Items=new ctParameterData[4];
								ctSimpleData data;

								data          = new ctSimpleData();
								data.Name      = "PhysicalValue";
								data.Value     = "Trace.Parameter.ControllerTestSignal17";
								Items[0] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalType";
								data.Value     = "Numeric";
								Items[1] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalUnit";
								data.Value     = "Numeric";
								Items[2] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PairKey";
								data.Value     = "Test";
								Items[3] = data;
							}
						}

						/// <summary>
						/// Rotative group for Item30, identical in content to the Linear group
						/// above except for its Name.
						/// </summary>
						public class RotativeInitData : ctComplexData
						{
							public RotativeInitData()
							{
								Name = "Rotative";
								Items=new ctParameterData[4];
								ctSimpleData data;

								data          = new ctSimpleData();
								data.Name      = "PhysicalValue";
								data.Value     = "Trace.Parameter.ControllerTestSignal17";
								Items[0] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalType";
								data.Value     = "Numeric";
								Items[1] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalUnit";
								data.Value     = "Numeric";
								Items[2] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PairKey";
								data.Value     = "Test";
								Items[3] = data;
							}
						}
					}

					/// <summary>
					/// Entry Item31, with Reference "118" and ControllerTestSignal18, following the
					/// same offsets (31 - 13 = 18, 18 + 100 = 118).
					/// </summary>
					public class Item31InitData : ctComplexData
					{
						public Item31InitData()
						{
							Name = "Item31";
							Items=new ctParameterData[7];
							ctSimpleData data;

							data          = new ctSimpleData();
							data.Name      = "Reference";
							data.Value     = "118";
							Items[0] = data;
							
							data          = new ctSimpleData();
							data.Name      = "LongName";
							data.Value     = "Trace.Parameter.ControllerTestSignal18";
							Items[1] = data;
							
							data          = new ctSimpleData();
							data.Name      = "IsChecked";
							data.Value     = "false";
							Items[2] = data;
							
							data          = new ctSimpleData();
							data.Name      = "ShortName";
							data.Value     = "Test18";
							Items[3] = data;
							
							// This entry's own nested Linear and Rotative classes, both carrying
							// the signal path ending in 18.
							Items[4] = new LinearInitData();
							Items[5] = new RotativeInitData();

							data          = new ctSimpleData();
							data.Name      = "DisplayEnable";
							data.Value     = "false";
							Items[6] = data;
						}

						/// <summary>
						/// Linear group for Item31: four pairs, with PhysicalValue equal to this
						/// item's LongName.
						/// </summary>
						public class LinearInitData : ctComplexData
						{
							public LinearInitData()
							{
								Name = "Linear";
								Items=new ctParameterData[4];
								ctSimpleData data;

								data          = new ctSimpleData();
								data.Name      = "PhysicalValue";
								data.Value     = "Trace.Parameter.ControllerTestSignal18";
								Items[0] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalType";
								data.Value     = "Numeric";
								Items[1] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalUnit";
								data.Value     = "Numeric";
								Items[2] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PairKey";
								data.Value     = "Test";
								Items[3] = data;
							}
						}

						/// <summary>
						/// Rotative group for Item31, mirroring the Linear group except for its
						/// Name.
						/// </summary>
						public class RotativeInitData : ctComplexData
						{
							public RotativeInitData()
							{
								Name = "Rotative";
								Items=new ctParameterData[4];
								ctSimpleData data;

								data          = new ctSimpleData();
								data.Name      = "PhysicalValue";
								data.Value     = "Trace.Parameter.ControllerTestSignal18";
								Items[0] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalType";
								data.Value     = "Numeric";
								Items[1] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalUnit";
								data.Value     = "Numeric";
								Items[2] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PairKey";
								data.Value     = "Test";
								Items[3] = data;
							}
						}
					}

					/// <summary>
					/// Entry Item32, with Reference "119" and ControllerTestSignal19 (32 - 13 = 19,
					/// 19 + 100 = 119).
					/// </summary>
					public class Item32InitData : ctComplexData
					{
						public Item32InitData()
						{
							Name = "Item32";
							Items=new ctParameterData[7];
							ctSimpleData data;

							data          = new ctSimpleData();
							data.Name      = "Reference";
							data.Value     = "119";
							Items[0] = data;
							
							data          = new ctSimpleData();
							data.Name      = "LongName";
							data.Value     = "Trace.Parameter.ControllerTestSignal19";
							Items[1] = data;
							
							data          = new ctSimpleData();
							data.Name      = "IsChecked";
							data.Value     = "false";
							Items[2] = data;
							
							data          = new ctSimpleData();
							data.Name      = "ShortName";
							data.Value     = "Test19";
							Items[3] = data;
							
							// These bind to Item32InitData's nested classes, which hold the path
							// ending in 19.
							Items[4] = new LinearInitData();
							Items[5] = new RotativeInitData();

							data          = new ctSimpleData();
							data.Name      = "DisplayEnable";
							data.Value     = "false";
							Items[6] = data;
						}

						/// <summary>
						/// Linear group for Item32. Its PhysicalValue must stay equal to the
						/// LongName set above.
						/// </summary>
						public class LinearInitData : ctComplexData
						{
							public LinearInitData()
							{
								Name = "Linear";
								Items=new ctParameterData[4];
								ctSimpleData data;

								data          = new ctSimpleData();
								data.Name      = "PhysicalValue";
								data.Value     = "Trace.Parameter.ControllerTestSignal19";
								Items[0] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalType";
								data.Value     = "Numeric";
								Items[1] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalUnit";
								data.Value     = "Numeric";
								Items[2] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PairKey";
								data.Value     = "Test";
								Items[3] = data;
							}
						}

						/// <summary>
						/// Rotative group for Item32, with the same four pairs as its Linear
						/// sibling.
						/// </summary>
						public class RotativeInitData : ctComplexData
						{
							public RotativeInitData()
							{
								Name = "Rotative";
								Items=new ctParameterData[4];
								ctSimpleData data;

								data          = new ctSimpleData();
								data.Name      = "PhysicalValue";
								data.Value     = "Trace.Parameter.ControllerTestSignal19";
								Items[0] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalType";
								data.Value     = "Numeric";
								Items[1] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalUnit";
								data.Value     = "Numeric";
								Items[2] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PairKey";
								data.Value     = "Test";
								Items[3] = data;
							}
						}
					}

					/// <summary>
					/// Entry Item33, with Reference "120" and ControllerTestSignal20 (33 - 13 = 20,
					/// 20 + 100 = 120). It closes the run of five consecutive entries in this file.
					/// </summary>
					public class Item33InitData : ctComplexData
					{
						public Item33InitData()
						{
							Name = "Item33";
							Items=new ctParameterData[7];
							ctSimpleData data;

							data          = new ctSimpleData();
							data.Name      = "Reference";
							data.Value     = "120";
							Items[0] = data;
							
							data          = new ctSimpleData();
							data.Name      = "LongName";
							data.Value     = "Trace.Parameter.ControllerTestSignal20";
							Items[1] = data;
							
							data          = new ctSimpleData();
							data.Name      = "IsChecked";
							data.Value     = "false";
							Items[2] = data;
							
							data          = new ctSimpleData();
							data.Name      = "ShortName";
							data.Value     = "Test20";
							Items[3] = data;
							
							// This entry's own Linear and Rotative groups, both carrying the
							// signal path ending in 20.
							Items[4] = new LinearInitData();
							Items[5] = new RotativeInitData();

							data          = new ctSimpleData();
							data.Name      = "DisplayEnable";
							data.Value     = "false";
							Items[6] = data;
						}

						/// <summary>
						/// Linear group for Item33, laid out exactly like those of the preceding
						/// items.
						/// </summary>
						public class LinearInitData : ctComplexData
						{
							public LinearInitData()
							{
								Name = "Linear";
								Items=new ctParameterData[4];
								ctSimpleData data;

								data          = new ctSimpleData();
								data.Name      = "PhysicalValue";
								data.Value     = "Trace.Parameter.ControllerTestSignal20";
								Items[0] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalType";
								data.Value     = "Numeric";
								Items[1] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalUnit";
								data.Value     = "Numeric";
								Items[2] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PairKey";
								data.Value     = "Test";
								Items[3] = data;
							}
						}

						/// <summary>
						/// Rotative group for Item33, matching its Linear sibling except for the
						/// Name.
						/// </summary>
						public class RotativeInitData : ctComplexData
						{
							public RotativeInitData()
							{
								Name = "Rotative";
								Items=new ctParameterData[4];
								ctSimpleData data;

								data          = new ctSimpleData();
								data.Name      = "PhysicalValue";
								data.Value     = "Trace.Parameter.ControllerTestSignal20";
								Items[0] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalType";
								data.Value     = "Numeric";
								Items[1] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PhysicalUnit";
								data.Value     = "Numeric";
								Items[2] = data;
								
								data          = new ctSimpleData();
								data.Name      = "PairKey";
								data.Value     = "Test";
								Items[3] = data;
							}
						}
					}
				}
			}

            /// <summary>
            /// Array var of trace types. The base receives a TraceTypeT named "Item" as its
            /// template member, and the constructor then adds five concrete TraceTypeT members.
            /// </summary>
            public class TraceTypeListT : GenBaseArrayVar, ITraceTypeListT
            {
                /// <summary>
                /// Constructor.
                /// </summary>
                public TraceTypeListT(string name, VariantFactory varFactory)
                    : base(name, new TraceTypeT("Item", varFactory))
                {
                    // DefaultSaveData is switched on before any member is added.
                    DefaultSaveData = true;
                    // BeginInit is called on the template member before the five concrete members
                    // are created and added.
                    TemplateMember.BeginInit();
                    // The member names Item0 to Item4 match the Name values of the five entries in
                    // the nested InitData. Renaming a member here without renaming its InitData
                    // entry, or the reverse, breaks that match.
                    Add(new TraceTypeT("Item0", varFactory));
                    Add(new TraceTypeT("Item1", varFactory));
                    Add(new TraceTypeT("Item2", varFactory));
                    Add(new TraceTypeT("Item3", varFactory));
                    Add(new TraceTypeT("Item4", varFactory));
                }

                /// <summary>
                /// Copy constructor. It passes the source straight to the base and adds nothing of
                /// its own, so no members are added here.
                /// </summary>
                public TraceTypeListT(TraceTypeListT source)
                    : base(source)
                {
                }

                /// <summary>
                /// Copy overload for derived types. It forwards the beginInit and
                /// excludeExpressions flags to the base unchanged.
                /// </summary>
                protected TraceTypeListT(
                    TraceTypeListT source,
                    bool beginInit,
                    bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                /// <summary>
                /// Calls <code>DoInit</code> for each member.
                /// </summary>
                /// <param name="calcFactory">
                /// Factory for calculators.
                /// </param>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // The base initialisation runs first, and the default tree is handed to
                    // LoadData only after it returns.
                    base.DoInit(calcFactory);
                    // A new InitData tree is built on every call, so no default objects are shared
                    // between list instances or between calls.
                    LoadData(new TraceTypeListT.InitData());
                }


                #region ITraceTypeListT Members

                /// <summary>
                /// The explicit indexer casts the stored member to ITraceTypeT. Callers reach this
                /// only through an ITraceTypeListT reference.
                /// </summary>
                ITraceTypeT ITraceTypeListT.this[int i]
                {
                    get { return (ITraceTypeT)Members[i]; }
                }

                int ITraceTypeListT.GetCount()
                {
                    // Reports the list's own Count, which is five right after the main
                    // constructor.
                    return Count;
                }

                TraceTypeListT ITraceTypeListT.GetVar()
                {
                    // Returns the instance itself, so a caller holding only the interface can get
                    // back to the concrete list type.
                    return this;
                }

                #endregion

                /// <summary>
                /// Default tree for the trace-type list. It is an array node whose five children
                /// are named complex entries, each with the same five simple pairs.
                /// </summary>
                public class InitData : ctArrayData
                {
                    public InitData()
                    {
                        // The length of 5 matches the five members added in the constructor and
                        // the five assignments below.
                        Items = new ctParameterData[5];
                        // list element 0
                        Items[0] = new Item0InitData();

                        // list element 1
                        Items[1] = new Item1InitData();

                        // list element 2
                        Items[2] = new Item2InitData();

                        // list element 3
                        Items[3] = new Item3InitData();

                        // list element 4
                        Items[4] = new Item4InitData();

                    }

                    /// <summary>
                    /// Default for Item0: Id "1", trigger CICommandoTT1 with value "0", LeadTime
                    /// "0" and FollowUpTime "1000".
                    /// </summary>
                    public class Item0InitData : ctComplexData
                    {
                        public Item0InitData()
                        {
                            this.Name = "Item0";
                            Items = new ctParameterData[5];
                            ctSimpleData data;
                            data = new ctSimpleData();
                            data.Name = "Id";
                            // Id is not derived from the item index. The five entries carry Ids 1,
                            // 2, 3, 4 and 7, so Item4 has Id 7, not 5.
                            data.Value = "1";
                            Items[0] = data;

                            data = new ctSimpleData();
                            data.Name = "TriggerCondition";
                            data.Value = "CICommandoTT1";
                            Items[1] = data;

                            data = new ctSimpleData();
                            data.Name = "TriggerConditionValue";
                            data.Value = "0";
                            Items[2] = data;
                            
                            data = new ctSimpleData();
                            data.Name = "LeadTime";
                            data.Value = "0";
                            Items[3] = data;
                            
                            data = new ctSimpleData();
                            data.Name = "FollowUpTime";
                            // Item0 is the only entry that pairs a zero LeadTime with a non-zero
                            // FollowUpTime.
                            data.Value = "1000";
                            Items[4] = data;
                        }
                    }

                    /// <summary>
                    /// Default for Item1: Id "2", trigger CICommandoTT1TillTT0. Its
                    /// TriggerConditionValue, LeadTime and FollowUpTime are all "0".
                    /// </summary>
                    public class Item1InitData : ctComplexData
                    {
                        public Item1InitData()
                        {
                            this.Name = "Item1";
                            Items = new ctParameterData[5];

                            ctSimpleData data;
                            data = new ctSimpleData();
                            data.Name = "Id";
                            data.Value = "2";
                            Items[0] = data;

                            data = new ctSimpleData();
                            data.Name = "TriggerCondition";
                            data.Value = "CICommandoTT1TillTT0";
                            Items[1] = data;

                            data = new ctSimpleData();
                            data.Name = "TriggerConditionValue";
                            data.Value = "0";
                            Items[2] = data;
                            
                            data = new ctSimpleData();
                            data.Name = "LeadTime";
                            data.Value = "0";
                            Items[3] = data;
                            
                            data = new ctSimpleData();
                            data.Name = "FollowUpTime";
                            data.Value = "0";
                            Items[4] = data;
                        }
                    }

                    /// <summary>
                    /// Default for Item2: Id "3", trigger ShoulderAtCPOSStartAndSetNN, and LeadTime
                    /// and FollowUpTime both "100".
                    /// </summary>
                    public class Item2InitData : ctComplexData
                    {
                        public Item2InitData()
                        {
                            this.Name = "Item2";
                            Items = new ctParameterData[5];

                            ctSimpleData data;
                            data = new ctSimpleData();
                            data.Name = "Id";
                            data.Value = "3";
                            Items[0] = data;

                            data = new ctSimpleData();
                            data.Name = "TriggerCondition";
                            data.Value = "ShoulderAtCPOSStartAndSetNN";
                            Items[1] = data;

                            data = new ctSimpleData();
                            data.Name = "TriggerConditionValue";
                            // TriggerConditionValue is "1" only in this entry. The other four
                            // entries use "0".
                            data.Value = "1";
                            Items[2] = data;
                            
                            data = new ctSimpleData();
                            data.Name = "LeadTime";
                            data.Value = "100";
                            Items[3] = data;
                            
                            data = new ctSimpleData();
                            data.Name = "FollowUpTime";
                            data.Value = "100";
                            Items[4] = data;
                        }
                    }

                    /// <summary>
                    /// Default for Item3: Id "4", trigger ShoulderAtCPOSStart with value "0". It
                    /// shares Item2's LeadTime and FollowUpTime of "100".
                    /// </summary>
                    public class Item3InitData : ctComplexData
                    {
                        public Item3InitData()
                        {
                            this.Name = "Item3";
                            Items = new ctParameterData[5];

                            ctSimpleData data;
                            data = new ctSimpleData();
                            data.Name = "Id";
                            data.Value = "4";
                            Items[0] = data;

                            data = new ctSimpleData();
                            data.Name = "TriggerCondition";
                            data.Value = "ShoulderAtCPOSStart";
                            Items[1] = data;

                            data = new ctSimpleData();
                            data.Name = "TriggerConditionValue";
                            data.Value = "0";
                            Items[2] = data;
                            
                            data = new ctSimpleData();
                            data.Name = "LeadTime";
                            data.Value = "100";
                            Items[3] = data;
                            
                            data = new ctSimpleData();
                            data.Name = "FollowUpTime";
                            data.Value = "100";
                            Items[4] = data;
                            }
                    }

                    /// <summary>
                    /// Default for Item4: Id "7", trigger ForthcomingFault with value "0".
                    /// </summary>
                    public class Item4InitData : ctComplexData
                    {
                        public Item4InitData()
                        {
                            this.Name = "Item4";
                            Items = new ctParameterData[5];
                            ctSimpleData data;

                            data = new ctSimpleData();
                            data.Name = "Id";
                            data.Value = "7";
                            Items[0] = data;

                            data = new ctSimpleData();
                            data.Name = "TriggerCondition";
                            data.Value = "ForthcomingFault";
                            Items[1] = data;

                            data = new ctSimpleData();
                            data.Name = "TriggerConditionValue";
                            data.Value = "0";
                            Items[2] = data;
                            
                            data = new ctSimpleData();
                            data.Name = "LeadTime";
                            // LeadTime and FollowUpTime are both "1000" here, the largest pair
                            // among the five entries.
                            data.Value = "1000";
                            Items[3] = data;
                            
                            data = new ctSimpleData();
                            data.Name = "FollowUpTime";
                            data.Value = "1000";
                            Items[4] = data;
                        }
                    }
                }
            }

			/// <summary>
			/// Read-only view of the analog measurement list. Because it extends IEnumerable,
			/// callers can loop over it with foreach as well as index into it. GetVar returns the
			/// concrete AnalogMeasurementListT.
			/// </summary>
			public interface IAnalogMeasurementListT : System.Collections.IEnumerable
			{
				/// <summary>
				/// The indexer yields items typed as IAnalogMeasurementParameterT, not as the
				/// concrete item type.
				/// </summary>
				CMAXVarsT.IAnalogMeasurementParameterT this[int index] { get; }
				int GetCount();
				CMAXVarsT.TypeTraceConfigurationT.AnalogMeasurementListT GetVar();
			}

			/// <summary>
			/// Same shape as IAnalogMeasurementListT, but for the digital list. Its indexer yields
			/// IDigitalMeasurementParameterT, and GetVar returns the concrete
			/// DigitalMeasurementListT.
			/// </summary>
			public interface IDigitalMeasurementListT : System.Collections.IEnumerable
			{
				CMAXVarsT.IDigitalMeasurementParameterT this[int index] { get; }
				/// <summary>
				/// GetCount gives the list's item count without requiring a cast to the concrete
				/// type.
				/// </summary>
				int GetCount();
				CMAXVarsT.TypeTraceConfigurationT.DigitalMeasurementListT GetVar();
			}
		}
	}
}
