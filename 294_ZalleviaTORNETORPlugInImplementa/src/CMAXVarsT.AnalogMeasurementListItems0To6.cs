/*
 * Builds the default data tree for an analog measurement list inside a trace configuration.
 * InitData fills an array of 34 entries, Item0 through Item33. Items 0 to 6 each assemble a named
 * complex node made of string-valued simple entries plus two nested complex nodes, Linear and
 * Rotative. Construction runs strictly top-down: creating InitData runs each item constructor,
 * which runs its own Linear and Rotative constructors, so one call yields a freshly allocated tree
 * with no shared state. Every literal value, including flags and references, is text, so a reader
 * of the tree has to parse it.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    using Zallevia.Common.Parameter;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    { 
        public partial class TypeTraceConfigurationT : GenBaseComplexVar, ITypeTraceConfigurationT
        { 
            public partial class AnalogMeasurementListT : GenBaseArrayVar, IAnalogMeasurementListT
            { 
                public partial class InitData : ctArrayData
                {
                    /// <summary>
                    /// Array position is the slot index. Element k is Item k, and for the items
                    /// defined here the Reference entry holds k + 1. For example, Item3 at index 3
                    /// carries Reference "4". Reordering this initializer or inserting an entry
                    /// would break that match.
                    /// </summary>
                    public InitData()
                    { 
                        // The array is typed as the base ctParameterData so complex item nodes fit
                        // in it. A new array and new item objects are created for each InitData
                        // instance, so changing one instance's children never affects another
                        // instance.
                        this.Items = new ctParameterData[]
                        { 
                            new Item0InitData(),
                            new Item1InitData(),
                            new Item2InitData(),
                            new Item3InitData(),
                            new Item4InitData(),
                            new Item5InitData(),
                            new Item6InitData(),
                            new Item7InitData(),
                            new Item8InitData(),
                            new Item9InitData(),
                            new Item10InitData(),
                            new Item11InitData(),
                            new Item12InitData(),
                            new Item13InitData(),
                            new Item14InitData(),
                            new Item15InitData(),
                            new Item16InitData(),
                            new Item17InitData(),
                            new Item18InitData(),
                            new Item19InitData(),
                            new Item20InitData(),
                            new Item21InitData(),
                            new Item22InitData(),
                            new Item23InitData(),
                            new Item24InitData(),
                            new Item25InitData(),
                            new Item26InitData(),
                            new Item27InitData(),
                            new Item28InitData(),
                            new Item29InitData(),
                            new Item30InitData(),
                            new Item31InitData(),
                            new Item32InitData(),
                            new Item33InitData()
                        };
                    }

                    /// <summary>
                    /// Default node for slot 0, labelled TarPos. Its Linear and Rotative children
                    /// reuse the full LongName text as their PhysicalValue, unlike Items 1, 2, 4
                    /// and 5, which use bare names there.
                    /// </summary>
                    public class Item0InitData : ctComplexData
                    {
                        /// <summary>
                        /// Sets the node name first and then the child list. The children keep a
                        /// fixed order: Reference, LongName, IsChecked, ShortName, Linear,
                        /// Rotative, DisplayEnable. The same order recurs in every item constructor
                        /// in this file, so keep it identical when adding or editing items.
                        /// </summary>
                        public Item0InitData()
                        { 
                            // base.Name sets the inherited Name. The text matches the slot label,
                            // Item0 at index 0, and follows the same pattern as Item1 at index 1
                            // and so on.
                            base.Name = "Item0";
                            // IsChecked and DisplayEnable are stored as the literal strings
                            // "false" and "true", not as booleans, so code reading them must
                            // compare or parse text. The Linear and Rotative entries are complex
                            // nodes created inline, which nests them one level below the simple
                            // entries.
                            this.Items = new ctParameterData[]
                            { 
                                new ctSimpleData() { Name = "Reference", Value = "1" },
                                new ctSimpleData() { Name = "LongName", Value = "Trace.Parameter.TargetPosition" },
                                new ctSimpleData() { Name = "IsChecked", Value = "false" },
                                new ctSimpleData() { Name = "ShortName", Value = "TarPos" },
                                new LinearInitData(),
                                new RotativeInitData(),
                                new ctSimpleData() { Name = "DisplayEnable", Value = "true" }
                            };
                        }

                        /// <summary>
                        /// The unqualified name LinearInitData in Item0's constructor binds to this
                        /// nested class, because C# looks inside the enclosing type before outer
                        /// scopes. Each item nests its own class with this name, so each item's
                        /// reference resolves to a different type with different values.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                // The node is named Linear so it can be told apart from its
                                // Rotative sibling, which has the same four child names. It
                                // describes a position in Millimeter, and its PairKey
                                // PositionLinear is shared with Item1 and Item2.
                                base.Name = "Linear";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "Trace.Parameter.TargetPosition" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "Position" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "Millimeter" },
                                    new ctSimpleData() { Name = "PairKey", Value = "PositionLinear" }
                                };
                            }
                        }

                        /// <summary>
                        /// Rotative counterpart of the class above, with identical child names but
                        /// rotary values. PhysicalType becomes PositionRotative and the unit
                        /// becomes Degree. PairKey PositionRotative is shared by Items 0 to 2, just
                        /// as PositionLinear is on the linear side.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                base.Name = "Rotative";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "Trace.Parameter.TargetPosition" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "PositionRotative" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "Degree" },
                                    new ctSimpleData() { Name = "PairKey", Value = "PositionRotative" }
                                };
                            }
                        }

                    }

                    /// <summary>
                    /// Default node for slot 1, with Reference "2" and label NomPos. It has the
                    /// same seven-entry layout as Item0. Only the text values differ, and its
                    /// nested classes supply the bare names NominalPosition and
                    /// NominalPositionRotative as physical values.
                    /// </summary>
                    public class Item1InitData : ctComplexData
                    {
                        public Item1InitData()
                        { 
                            base.Name = "Item1";
                            this.Items = new ctParameterData[]
                            { 
                                new ctSimpleData() { Name = "Reference", Value = "2" },
                                new ctSimpleData() { Name = "LongName", Value = "Trace.Parameter.NominalPosition" },
                                new ctSimpleData() { Name = "IsChecked", Value = "false" },
                                new ctSimpleData() { Name = "ShortName", Value = "NomPos" },
                                new LinearInitData(),
                                new RotativeInitData(),
                                new ctSimpleData() { Name = "DisplayEnable", Value = "true" }
                            };
                        }

                        /// <summary>
                        /// Linear variant for slot 1. PhysicalType Position, unit Millimeter and
                        /// PairKey PositionLinear are the same as in Item0 and Item2, so these
                        /// three items fall into one linear group.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                base.Name = "Linear";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "NominalPosition" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "Position" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "Millimeter" },
                                    new ctSimpleData() { Name = "PairKey", Value = "PositionLinear" }
                                };
                            }
                        }

                        /// <summary>
                        /// Rotative variant for slot 1. Its PhysicalValue adds the suffix Rotative
                        /// to the linear name, giving NominalPositionRotative, while type, unit and
                        /// PairKey match the other position items.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                base.Name = "Rotative";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "NominalPositionRotative" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "PositionRotative" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "Degree" },
                                    new ctSimpleData() { Name = "PairKey", Value = "PositionRotative" }
                                };
                            }
                        }

                    }

                    /// <summary>
                    /// Default node for slot 2, with Reference "3" and label ActPos. Its structure
                    /// mirrors Item1, and only the physical value names change to ActualPosition
                    /// and ActualPositionRotative.
                    /// </summary>
                    public class Item2InitData : ctComplexData
                    {
                        public Item2InitData()
                        { 
                            base.Name = "Item2";
                            this.Items = new ctParameterData[]
                            { 
                                new ctSimpleData() { Name = "Reference", Value = "3" },
                                new ctSimpleData() { Name = "LongName", Value = "Trace.Parameter.ActualPosition" },
                                new ctSimpleData() { Name = "IsChecked", Value = "false" },
                                new ctSimpleData() { Name = "ShortName", Value = "ActPos" },
                                new LinearInitData(),
                                new RotativeInitData(),
                                new ctSimpleData() { Name = "DisplayEnable", Value = "true" }
                            };
                        }

                        /// <summary>
                        /// Linear variant for slot 2. It is again a millimeter position in the
                        /// PositionLinear group, making three slots that share this PairKey.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                base.Name = "Linear";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "ActualPosition" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "Position" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "Millimeter" },
                                    new ctSimpleData() { Name = "PairKey", Value = "PositionLinear" }
                                };
                            }
                        }

                        /// <summary>
                        /// Rotative variant for slot 2. It is a degree position in the
                        /// PositionRotative group, the same key used by Items 0 and 1.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                base.Name = "Rotative";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "ActualPositionRotative" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "PositionRotative" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "Degree" },
                                    new ctSimpleData() { Name = "PairKey", Value = "PositionRotative" }
                                };
                            }
                        }

                    }

                    /// <summary>
                    /// Default node for slot 3, with Reference "4" and label ConErr. Like Item0, it
                    /// reuses its LongName text as the PhysicalValue in both variants.
                    /// </summary>
                    public class Item3InitData : ctComplexData
                    {
                        public Item3InitData()
                        { 
                            base.Name = "Item3";
                            this.Items = new ctParameterData[]
                            { 
                                new ctSimpleData() { Name = "Reference", Value = "4" },
                                new ctSimpleData() { Name = "LongName", Value = "Trace.Parameter.ContouringError" },
                                new ctSimpleData() { Name = "IsChecked", Value = "false" },
                                new ctSimpleData() { Name = "ShortName", Value = "ConErr" },
                                new LinearInitData(),
                                new RotativeInitData(),
                                new ctSimpleData() { Name = "DisplayEnable", Value = "true" }
                            };
                        }

                        /// <summary>
                        /// Position type and millimeter unit match the position slots above.
                        /// However, the PairKey is ContouringErrorLinear rather than
                        /// PositionLinear, so this slot forms its own group even though its
                        /// physical type is the same.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                base.Name = "Linear";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "Trace.Parameter.ContouringError" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "Position" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "Millimeter" },
                                    new ctSimpleData() { Name = "PairKey", Value = "ContouringErrorLinear" }
                                };
                            }
                        }

                        /// <summary>
                        /// Rotative variant for slot 3. It uses PositionRotative and Degree like
                        /// the position slots, but has its own PairKey, ContouringErrorRotative.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                base.Name = "Rotative";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "Trace.Parameter.ContouringError" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "PositionRotative" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "Degree" },
                                    new ctSimpleData() { Name = "PairKey", Value = "ContouringErrorRotative" }
                                };
                            }
                        }

                    }

                    /// <summary>
                    /// Default node for slot 4, with Reference "5" and label NomVel. It is the
                    /// first velocity slot, so both variants switch from position types to velocity
                    /// types and units.
                    /// </summary>
                    public class Item4InitData : ctComplexData
                    {
                        public Item4InitData()
                        { 
                            base.Name = "Item4";
                            this.Items = new ctParameterData[]
                            { 
                                new ctSimpleData() { Name = "Reference", Value = "5" },
                                new ctSimpleData() { Name = "LongName", Value = "Trace.Parameter.NominalVelocity" },
                                new ctSimpleData() { Name = "IsChecked", Value = "false" },
                                new ctSimpleData() { Name = "ShortName", Value = "NomVel" },
                                new LinearInitData(),
                                new RotativeInitData(),
                                new ctSimpleData() { Name = "DisplayEnable", Value = "true" }
                            };
                        }

                        /// <summary>
                        /// Linear velocity uses PhysicalType Velocity with unit MetersPerSecond.
                        /// Its PairKey VelocityLinear is shared with Item5.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                base.Name = "Linear";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "NominalVelocity" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "Velocity" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "MetersPerSecond" },
                                    new ctSimpleData() { Name = "PairKey", Value = "VelocityLinear" }
                                };
                            }
                        }

                        /// <summary>
                        /// Rotative velocity uses PhysicalType VelocityRotative with unit
                        /// KiloDegreePerSecond. Its PairKey VelocityRotative is shared with Item5.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                base.Name = "Rotative";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "NominalVelocityRotative" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "VelocityRotative" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "KiloDegreePerSecond" },
                                    new ctSimpleData() { Name = "PairKey", Value = "VelocityRotative" }
                                };
                            }
                        }

                    }

                    /// <summary>
                    /// Default node for slot 5, with Reference "6" and label ActVel. It has the
                    /// same shape as Item4, and only its physical value names differ.
                    /// </summary>
                    public class Item5InitData : ctComplexData
                    {
                        public Item5InitData()
                        { 
                            base.Name = "Item5";
                            this.Items = new ctParameterData[]
                            { 
                                new ctSimpleData() { Name = "Reference", Value = "6" },
                                new ctSimpleData() { Name = "LongName", Value = "Trace.Parameter.ActualVelocity" },
                                new ctSimpleData() { Name = "IsChecked", Value = "false" },
                                new ctSimpleData() { Name = "ShortName", Value = "ActVel" },
                                new LinearInitData(),
                                new RotativeInitData(),
                                new ctSimpleData() { Name = "DisplayEnable", Value = "true" }
                            };
                        }

                        /// <summary>
                        /// Linear variant for slot 5. It uses velocity in MetersPerSecond and
                        /// belongs to the VelocityLinear group together with Item4.
                        /// </summary>
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                base.Name = "Linear";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "ActualVelocity" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "Velocity" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "MetersPerSecond" },
                                    new ctSimpleData() { Name = "PairKey", Value = "VelocityLinear" }
                                };
                            }
                        }

                        /// <summary>
                        /// Rotative variant for slot 5. It uses velocity in KiloDegreePerSecond and
                        /// belongs to the VelocityRotative group together with Item4.
                        /// </summary>
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                base.Name = "Rotative";
                                this.Items = new ctParameterData[]
                                { 
                                    new ctSimpleData() { Name = "PhysicalValue", Value = "ActualVelocityRotative" },
                                    new ctSimpleData() { Name = "PhysicalType", Value = "VelocityRotative" },
                                    new ctSimpleData() { Name = "PhysicalUnit", Value = "KiloDegreePerSecond" },
                                    new ctSimpleData() { Name = "PairKey", Value = "VelocityRotative" }
                                };
                            }
                        }

                    }

                    public partial class Item6InitData : ctComplexData
                    {
                        /// <summary>
                        /// Default node for slot 6, labelled NomAcc and declared partial. It
                        /// follows the same seven-entry layout. Its Linear and Rotative children
                        /// come from whichever LinearInitData and RotativeInitData types name
                        /// lookup finds first from inside Item6InitData.
                        /// </summary>
                        public Item6InitData()
                        { 
                            base.Name = "Item6";
                            // Reference "7" keeps the k + 1 rule for index 6 in the outer array.
                            // Changing either the reference or the slot position without the other
                            // would break that correspondence.
                            this.Items = new ctParameterData[]
                            { 
                                new ctSimpleData() { Name = "Reference", Value = "7" },
                                new ctSimpleData() { Name = "LongName", Value = "Trace.Parameter.NominalAcceleration" },
                                new ctSimpleData() { Name = "IsChecked", Value = "false" },
                                new ctSimpleData() { Name = "ShortName", Value = "NomAcc" },
                                new LinearInitData(),
                                new RotativeInitData(),
                                new ctSimpleData() { Name = "DisplayEnable", Value = "true" }
                            };
                        }

                    }

                }
            }
        }
    }
}
