/*
 * Supplies default initialization trees for entries 21 through 28 of the analog measurement list.
 * Each level is built by a constructor that assigns a Name and an Items array of ctParameterData.
 * The Item22 to Item28 constructors each fill seven entries in a fixed order: Reference, LongName,
 * IsChecked, ShortName, a Linear child, a Rotative child and DisplayEnable. Linear and Rotative
 * each hold four simple entries whose PhysicalValue repeats the parent's LongName, so one signal
 * name appears three times per item. Every constructor call allocates its own objects, and all
 * values, including numbers and booleans, are stored as strings.
 */
using System.Collections.Generic;


using System.Collections;

using System.Diagnostics;

using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.Common.MultiLinq;
using Zallevia.Common.Communication;
using CI = Zallevia.Common.Communication.CI;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        public partial class TypeTraceConfigurationT : GenBaseComplexVar, ITypeTraceConfigurationT
        {
            public partial class AnalogMeasurementListT : GenBaseArrayVar, IAnalogMeasurementListT, System.Collections.IEnumerable
            {
                #region InitData

                public partial class InitData : ctArrayData
                {
                    public partial class Item21InitData : ctComplexData
                    {

                        /// <summary>
                        /// Item21InitData is declared partial, and in this declaration it only
                        /// nests these two children. They point at ControllerTestSignal8, one below
                        /// the ControllerTestSignal9 that Item22 uses.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            /// <summary>
                            /// Sets Name first and then the four leaves; each ctSimpleData gets its
                            /// Value and Name from an object initializer, which runs after that
                            /// object's parameterless constructor.
                            /// </summary>
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                // The array is typed ctParameterData[], so plain leaves and nested
                                // complex nodes can share one list; in this child all four entries
                                // are leaves. PhysicalType and PhysicalUnit both hold the literal
                                // Numeric, and PairKey holds Test.
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal8", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Mirrors LinearInitData entry for entry, so the two children differ only
                        /// in Name. To keep them identical, a change to the signal name has to be
                        /// made in both.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                // Same entry order as the Linear child: PhysicalValue,
                                // PhysicalType, PhysicalUnit, PairKey.
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal8", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }
                    }
                    /// <summary>
                    /// A complete node with no partial modifier: it nests its own Linear and
                    /// Rotative classes, and its constructor assembles them under the name Item22.
                    /// Worked numbers: Reference 109, signal ControllerTestSignal9, ShortName
                    /// Test9. Each later item adds one to all three, ending at Item28 with 115,
                    /// ControllerTestSignal15 and Test15.
                    /// </summary>
                    public class Item22InitData : ctComplexData
                    {
                        /// <summary>
                        /// Same four-leaf layout as Item21's Linear child, with the signal index
                        /// raised from 8 to 9.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                // PhysicalValue here must stay equal to the LongName set in
                                // Item22InitData's constructor for the item to stay
                                // self-consistent.
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal9", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Rotative counterpart of Item22's Linear child; it also carries
                        /// ControllerTestSignal9 and PairKey Test.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal9", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Builds the Item22 node. Both child constructors run inline while the
                        /// array is filled, so every Item22InitData instance gets its own fresh
                        /// Linear and Rotative objects.
                        /// </summary>
                        public Item22InitData()
                        {
                            Name = @"Item22";
                            // Seven entries: Reference 109, LongName equal to both children's
                            // PhysicalValue, and IsChecked and DisplayEnable as the string false
                            // rather than a bool. ShortName is Test9, and the two children sit
                            // between ShortName and DisplayEnable. The children are named through
                            // the full AnalogMeasurementListT.InitData.Item22InitData path, which
                            // makes explicit that Item22's own classes are used, since every item
                            // declares classes named LinearInitData and RotativeInitData.
                            Items = new ctParameterData[] 
                            {
                                new ctSimpleData { Value = @"109", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal9", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test9", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item22InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item22InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    /// <summary>
                    /// Follows Item22 with every number stepped by one: Reference 110,
                    /// ControllerTestSignal10, ShortName Test10.
                    /// </summary>
                    public class Item23InitData : ctComplexData
                    {
                        /// <summary>
                        /// Linear child of Item23, pointing at ControllerTestSignal10 with the
                        /// shared Numeric type and unit.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal10", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Rotative child of Item23; apart from Name it matches the Linear child
                        /// above.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal10", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Adding another item by copying this one means changing the Name, the
                        /// Reference, the signal index in LongName and in both children, the
                        /// ShortName suffix and the two qualified child paths. Missing any one
                        /// leaves the item out of step with its neighbours.
                        /// </summary>
                        public Item23InitData()
                        {
                            Name = @"Item23";
                            // Reference 110 is exactly 100 above the signal index 10 used in
                            // ControllerTestSignal10 and Test10. The same offset of 100 holds for
                            // every item from 22 to 28, and the signal index is always the item
                            // number minus 13 (23 − 13 = 10).
                            Items = new ctParameterData[] 
                            {
                                new ctSimpleData { Value = @"110", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal10", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test10", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item23InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item23InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    /// <summary>
                    /// Next step in the sequence: Reference 111, ControllerTestSignal11, ShortName
                    /// Test11.
                    /// </summary>
                    public class Item24InitData : ctComplexData
                    {
                        /// <summary>
                        /// Linear child for signal 11. Its four leaves repeat the same Name keys as
                        /// every other Linear child, with only PhysicalValue changing.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal11", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Rotative child for signal 11, identical to the Linear child except for
                        /// its Name.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal11", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Builds Item24. Item numbers and signal indexes differ by 13 here too: 24
                        /// − 13 = 11.
                        /// </summary>
                        public Item24InitData()
                        {
                            Name = @"Item24";
                            // Reference 111 sits 100 above signal index 11. Both children are
                            // taken from Item24InitData's own nested classes through the qualified
                            // path.
                            Items = new ctParameterData[] 
                            {
                                new ctSimpleData { Value = @"111", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal11", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test11", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item24InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item24InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    /// <summary>
                    /// Item25 carries Reference 112, ControllerTestSignal12 and ShortName Test12,
                    /// continuing the one-per-item step.
                    /// </summary>
                    public class Item25InitData : ctComplexData
                    {
                        /// <summary>
                        /// Linear child for signal 12; PairKey remains the literal Test, unchanged
                        /// across all items.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal12", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Rotative child for signal 12; only its Name separates it from the Linear
                        /// child.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal12", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Builds Item25 in the same seven-entry order as the other items, so entry
                        /// positions line up across all entries 22 to 28.
                        /// </summary>
                        public Item25InitData()
                        {
                            Name = @"Item25";
                            // Reference 112 = 25 + 87, the same relation that gives 109 for
                            // Item22. ShortName Test12 reuses the signal index, not the item
                            // number.
                            Items = new ctParameterData[] 
                            {
                                new ctSimpleData { Value = @"112", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal12", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test12", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item25InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item25InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    /// <summary>
                    /// Item26 uses Reference 113, ControllerTestSignal13 and ShortName Test13.
                    /// </summary>
                    public class Item26InitData : ctComplexData
                    {
                        /// <summary>
                        /// Linear child for signal 13, with the usual Numeric type and unit.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal13", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Rotative child for signal 13, kept identical to Linear apart from Name.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal13", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Builds Item26. Each call creates new Linear and Rotative instances
                        /// rather than reusing shared ones.
                        /// </summary>
                        public Item26InitData()
                        {
                            Name = @"Item26";
                            // Reference 113 and Test13 both follow from signal index 13, which is
                            // 26 − 13. IsChecked and DisplayEnable start as the string false, as
                            // in every item.
                            Items = new ctParameterData[] 
                            {
                                new ctSimpleData { Value = @"113", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal13", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test13", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item26InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item26InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    /// <summary>
                    /// Item27 uses Reference 114, ControllerTestSignal14 and ShortName Test14.
                    /// </summary>
                    public class Item27InitData : ctComplexData
                    {
                        /// <summary>
                        /// Linear child for signal 14; PhysicalValue is the only entry that differs
                        /// from the other items' Linear children.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal14", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Rotative child for signal 14, matching the Linear child except for its
                        /// Name.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal14", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Builds Item27; its qualified child paths must name Item27InitData, or it
                        /// would pick up another item's signal.
                        /// </summary>
                        public Item27InitData()
                        {
                            Name = @"Item27";
                            // Reference 114 is 100 above signal index 14. LongName and both
                            // PhysicalValue entries all read ControllerTestSignal14.
                            Items = new ctParameterData[] 
                            {
                                new ctSimpleData { Value = @"114", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal14", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test14", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item27InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item27InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    /// <summary>
                    /// Last item declared here: Reference 115, ControllerTestSignal15 and ShortName
                    /// Test15, the top of the 109 to 115 range covered by Item22 to Item28.
                    /// </summary>
                    public class Item28InitData : ctComplexData
                    {
                        /// <summary>
                        /// Linear child for signal 15, built like every earlier Linear child.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal15", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Rotative child for signal 15, identical to its Linear sibling apart from
                        /// Name.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[] 
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal15", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                               };
                            }
                        }

                        /// <summary>
                        /// Builds Item28 with the same seven-entry layout; 28 − 13 gives its signal
                        /// index 15.
                        /// </summary>
                        public Item28InitData()
                        {
                            Name = @"Item28";
                            // Reference 115 and Test15 close the sequence. The Linear and Rotative
                            // children come from Item28InitData's own nested classes, so all three
                            // mentions of ControllerTestSignal15 agree.
                            Items = new ctParameterData[] 
                            {
                                new ctSimpleData { Value = @"115", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal15", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test15", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item28InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item28InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                }
                #endregion
            }
        }
    }
}
