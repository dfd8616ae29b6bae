/*
 * Builds dotted path strings that name entries of a nested parameter tree, and the C# class
 * nesting mirrors the path segments. Fixed nodes are string constants. List elements come from
 * static methods that append an index either as a suffix such as "Item3" or in brackets such as
 * "[3]". Deeper list elements are small wrapper objects that hold only their own path, and each of
 * their properties returns that path plus one more segment. A caller starts from a constant or a
 * static method and chains properties, each step allocating a new wrapper or returning a longer
 * string, with no shared state and no required call order.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class Constants
    {
        public partial class Parameters
        {
            public partial class Drives
            {
                public partial class FHPPPlusMonitor
                {
                    public partial class Request
                    {
                        /// <summary>
                        /// Names the active-state list on the request side. The class holds no
                        /// data, only the path of the list and two ways to name one element of it.
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class ActiveStates
                        {
                            /// <summary>
                            /// Path of the whole list, equal to the dotted path of the enclosing
                            /// classes. Renaming or moving a class does not change this text, so
                            /// the two must be kept in step by hand. Because the value is const, it
                            /// is copied into every caller at compile time, and a change here takes
                            /// effect elsewhere only after those callers are rebuilt.
                            /// </summary>
                            public const string This = "Drives.FHPPPlusMonitor.Request.ActiveStates";

                            /// <summary>
                            /// Appends the index directly after "Item" with no separator: Item(3)
                            /// gives "Drives.FHPPPlusMonitor.Request.ActiveStates.Item3" and
                            /// Item(12) gives "...Item12". No range check is made, so zero and
                            /// negative values are written into the name as they are.
                            /// </summary>
                            public static string Item(int index)
                            {
                                return ("Drives.FHPPPlusMonitor.Request.ActiveStates.Item" + index);
                            }

                            /// <summary>
                            /// Bracket form of the same element: ItemIndex(3) gives
                            /// "Drives.FHPPPlusMonitor.Request.ActiveStates[3]". The two forms
                            /// yield different strings for the same index, so a name built with one
                            /// never equals a name built with the other in a string comparison.
                            /// </summary>
                            public static string ItemIndex(int index)
                            {
                                return ("Drives.FHPPPlusMonitor.Request.ActiveStates[" + index + "]");
                            }
                        }

                        /// <summary>
                        /// Request-side value list, built exactly like the active-state list beside
                        /// it; only the last fixed segment differs.
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class Values
                        {
                            public const string This = "Drives.FHPPPlusMonitor.Request.Values";

                            /// <summary>
                            /// Item(0) gives "Drives.FHPPPlusMonitor.Request.Values.Item0". The int
                            /// is converted to text and joined to "Item" with no dot.
                            /// </summary>
                            public static string Item(int index)
                            {
                                return ("Drives.FHPPPlusMonitor.Request.Values.Item" + index);
                            }

                            /// <summary>
                            /// ItemIndex(0) gives "Drives.FHPPPlusMonitor.Request.Values[0]", with
                            /// the bracket directly after the list name and no dot before it.
                            /// </summary>
                            public static string ItemIndex(int index)
                            {
                                return ("Drives.FHPPPlusMonitor.Request.Values[" + index + "]");
                            }
                        }
                    }

                    /// <summary>
                    /// Response side of the monitor group. It carries its own This constant and
                    /// holds three indexed lists, each with the same pair of element-naming
                    /// methods.
                    /// </summary>
                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                    public class Response
                    {
                        /// <summary>
                        /// Prefix shared by every response path below. The nested lists repeat it
                        /// in full as literal text rather than building on this constant, so a
                        /// rename has to touch each literal.
                        /// </summary>
                        public const string This = "Drives.FHPPPlusMonitor.Response";

                        /// <summary>
                        /// Response object list, using the same element-naming pair as the other
                        /// lists in this group.
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class FHPPObjects
                        {
                            public const string This = "Drives.FHPPPlusMonitor.Response.FHPPObjects";

                            /// <summary>
                            /// Item(5) gives "Drives.FHPPPlusMonitor.Response.FHPPObjects.Item5".
                            /// </summary>
                            public static string Item(int index)
                            {
                                return ("Drives.FHPPPlusMonitor.Response.FHPPObjects.Item" + index);
                            }

                            /// <summary>
                            /// ItemIndex(5) gives "Drives.FHPPPlusMonitor.Response.FHPPObjects[5]".
                            /// </summary>
                            public static string ItemIndex(int index)
                            {
                                return ("Drives.FHPPPlusMonitor.Response.FHPPObjects[" + index + "]");
                            }
                        }

                        /// <summary>
                        /// Has the same class name as the request-side ActiveStates but is a
                        /// separate type whose strings carry "Response" in the third segment. The
                        /// enclosing qualifier, Request or Response, decides which path a call
                        /// produces.
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class ActiveStates
                        {
                            public const string This = "Drives.FHPPPlusMonitor.Response.ActiveStates";

                            /// <summary>
                            /// Item(1) gives "Drives.FHPPPlusMonitor.Response.ActiveStates.Item1",
                            /// which differs from Request.ActiveStates.Item(1) only in the third
                            /// segment.
                            /// </summary>
                            public static string Item(int index)
                            {
                                return ("Drives.FHPPPlusMonitor.Response.ActiveStates.Item" + index);
                            }

                            /// <summary>
                            /// ItemIndex(1) gives
                            /// "Drives.FHPPPlusMonitor.Response.ActiveStates[1]".
                            /// </summary>
                            public static string ItemIndex(int index)
                            {
                                return ("Drives.FHPPPlusMonitor.Response.ActiveStates[" + index + "]");
                            }
                        }

                        /// <summary>
                        /// Response-side value list, parallel in shape to Request.Values.
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class Values
                        {
                            public const string This = "Drives.FHPPPlusMonitor.Response.Values";

                            /// <summary>
                            /// Item(2) gives "Drives.FHPPPlusMonitor.Response.Values.Item2".
                            /// </summary>
                            public static string Item(int index)
                            {
                                return ("Drives.FHPPPlusMonitor.Response.Values.Item" + index);
                            }

                            /// <summary>
                            /// ItemIndex(2) gives "Drives.FHPPPlusMonitor.Response.Values[2]".
                            /// </summary>
                            public static string ItemIndex(int index)
                            {
                                return ("Drives.FHPPPlusMonitor.Response.Values[" + index + "]");
                            }
                        }
                    }
                }
            }

            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
            public partial class Cmxr
            {
                /// <summary>
                /// Root segment of the second tree. Every constant and built path under this class
                /// starts with "Cmxr", while the monitor paths above start with "Drives".
                /// </summary>
                public const string This = "Cmxr";

                /// <summary>
                /// Configuration branch, made of plain constants for single settings, fixed groups
                /// of CPU settings and signal selections, and one indexed list of option cards
                /// whose elements are wrapper objects.
                /// </summary>
                [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                public class Configuration
                {
                    public const string This = "Cmxr.Configuration";

                    /// <summary>
                    /// Leaf path with no children. It is spelled out in full instead of being
                    /// composed from This, so both literals must change together if the branch is
                    /// renamed.
                    /// </summary>
                    public const string ControllerInterface = "Cmxr.Configuration.ControllerInterface";

                    /// <summary>
                    /// Another leaf path under the configuration branch, formed the same way as
                    /// ControllerInterface.
                    /// </summary>
                    public const string OperatingMode = "Cmxr.Configuration.OperatingMode";

                    /// <summary>
                    /// Fixed group of CPU settings. None of its members takes an index, so each one
                    /// names exactly one setting.
                    /// </summary>
                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                    public class CpuParameters
                    {
                        public const string This = "Cmxr.Configuration.CpuParameters";

                        /// <summary>
                        /// Each of the five leaves in this group is the group path plus one
                        /// segment, for example "Cmxr.Configuration.CpuParameters.IpAddress".
                        /// </summary>
                        public const string IpAddress = "Cmxr.Configuration.CpuParameters.IpAddress";

                        public const string SubnetMask = "Cmxr.Configuration.CpuParameters.SubnetMask";

                        public const string GatewayAddress = "Cmxr.Configuration.CpuParameters.GatewayAddress";

                        public const string InterfaceName = "Cmxr.Configuration.CpuParameters.InterfaceName";

                        /// <summary>
                        /// Only the leaf name is defined here; the unit and range of the timeout
                        /// value are not set by this code.
                        /// </summary>
                        public const string WatchdogTimeout = "Cmxr.Configuration.CpuParameters.WatchdogTimeout";
                    }

                    /// <summary>
                    /// Option-card list. Its two static methods return a card wrapper instead of a
                    /// string, so a caller can keep descending into the card's sub-paths.
                    /// </summary>
                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                    public class OptionCards
                    {
                        public const string This = "Cmxr.Configuration.OptionCards";

                        /// <summary>
                        /// Card(2) creates a wrapper whose This is
                        /// "Cmxr.Configuration.OptionCards.Card2". Each call allocates a new
                        /// object, even for an index that was asked for before.
                        /// </summary>
                        public static ComplexCardItem Card(int index)
                        {
                            return (new ComplexCardItem(("Cmxr.Configuration.OptionCards.Card" + index)));
                        }

                        /// <summary>
                        /// CardIndex(2) creates a wrapper whose This is
                        /// "Cmxr.Configuration.OptionCards[2]". Every path built from it keeps the
                        /// bracket form, so CardIndex(2).Name is
                        /// "Cmxr.Configuration.OptionCards[2].Name".
                        /// </summary>
                        public static ComplexCardItem CardIndex(int index)
                        {
                            return (new ComplexCardItem(("Cmxr.Configuration.OptionCards[" + index + "]")));
                        }

                        /// <summary>
                        /// Wrapper for one card that holds only the card's path. Its string
                        /// properties append a leaf segment, and its object properties return
                        /// wrappers for five sub-groups that each start from this card's path.
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class ComplexCardItem
                        {
                            /// <summary>
                            /// The card's own path. It is fixed at construction and read-only
                            /// afterwards, so one wrapper always yields the same strings.
                            /// </summary>
                            private readonly string thisVariable;

                            /// <summary>
                            /// Returns the stored path unchanged; every other member of the card
                            /// builds on this value.
                            /// </summary>
                            public string This
                            {
                                get
                                {
                                    return (this.thisVariable);
                                }
                            }

                            /// <summary>
                            /// Only code in the same assembly or a derived type can call this, so
                            /// outside callers get cards through Card or CardIndex. The name is
                            /// stored as given; a null name would be treated as empty by the
                            /// concatenations below and yield paths such as ".Type".
                            /// </summary>
                            protected internal ComplexCardItem(string name)
                            {
                                this.thisVariable = name;
                            }

                            /// <summary>
                            /// Leaf properties compute their string on each read; for Card(1) this
                            /// one gives "Cmxr.Configuration.OptionCards.Card1.IsDefaultCard".
                            /// </summary>
                            public string IsDefaultCard
                            {
                                get
                                {
                                    return (this.This + ".IsDefaultCard");
                                }
                            }

                            /// <summary>
                            /// For CardIndex(1) this gives
                            /// "Cmxr.Configuration.OptionCards[1].IsInterfaceCard"; the card's
                            /// index form carries through to the leaf.
                            /// </summary>
                            public string IsInterfaceCard
                            {
                                get
                                {
                                    return (this.This + ".IsInterfaceCard");
                                }
                            }

                            /// <summary>
                            /// The card-level Type leaf is a different path from the Type leaves of
                            /// list entries further down, because those insert the sub-group and
                            /// entry segments first.
                            /// </summary>
                            public string Type
                            {
                                get
                                {
                                    return (this.This + ".Type");
                                }
                            }

                            public string Name
                            {
                                get
                                {
                                    return (this.This + ".Name");
                                }
                            }

                            /// <summary>
                            /// Card-level address. The Profibus sub-group also has an Address
                            /// property, but that one gives a different path, such as
                            /// "...Card1.Profibus.Address".
                            /// </summary>
                            public string Address
                            {
                                get
                                {
                                    return (this.This + ".Address");
                                }
                            }

                            /// <summary>
                            /// Each read creates a new Profibus wrapper from this card's path plus
                            /// ".Profibus". Nothing is cached, so a caller that walks several
                            /// leaves can keep the wrapper in a local.
                            /// </summary>
                            public ComplexProfibus Profibus
                            {
                                get
                                {
                                    return (new ComplexProfibus((this.This + ".Profibus")));
                                }
                            }

                            /// <summary>
                            /// Returns the Io sub-group wrapper with path "...CardN.Io", which in
                            /// turn leads to the name list.
                            /// </summary>
                            public ComplexIo Io
                            {
                                get
                                {
                                    return (new ComplexIo((this.This + ".Io")));
                                }
                            }

                            /// <summary>
                            /// Returns the Encoder sub-group wrapper with path suffix ".Encoder".
                            /// </summary>
                            public ComplexEncoder Encoder
                            {
                                get
                                {
                                    return (new ComplexEncoder((this.This + ".Encoder")));
                                }
                            }

                            /// <summary>
                            /// Returns the voltage sub-group wrapper, whose path ends in
                            /// ".AnalogVoltage".
                            /// </summary>
                            public ComplexAnalogVoltage AnalogVoltage
                            {
                                get
                                {
                                    return (new ComplexAnalogVoltage((this.This + ".AnalogVoltage")));
                                }
                            }

                            /// <summary>
                            /// Returns the current sub-group wrapper, whose path ends in
                            /// ".AnalogCurrent". Its type is distinct from the voltage one even
                            /// though both expose the same members.
                            /// </summary>
                            public ComplexAnalogCurrent AnalogCurrent
                            {
                                get
                                {
                                    return (new ComplexAnalogCurrent((this.This + ".AnalogCurrent")));
                                }
                            }

                            /// <summary>
                            /// Fieldbus sub-group of a card. It appends three leaf names to the
                            /// path it was given and has no list below it.
                            /// </summary>
                            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                            public class ComplexProfibus
                            {
                                private readonly string thisVariable;

                                public string This
                                {
                                    get
                                    {
                                        return (this.thisVariable);
                                    }
                                }

                                /// <summary>
                                /// Outside this assembly it is reachable only through
                                /// ComplexCardItem.Profibus, which passes the card path plus
                                /// ".Profibus".
                                /// </summary>
                                protected internal ComplexProfibus(string name)
                                {
                                    this.thisVariable = name;
                                }

                                public string Address
                                {
                                    get
                                    {
                                        return (this.This + ".Address");
                                    }
                                }

                                /// <summary>
                                /// For Card(3) this gives
                                /// "Cmxr.Configuration.OptionCards.Card3.Profibus.InterfaceType".
                                /// </summary>
                                public string InterfaceType
                                {
                                    get
                                    {
                                        return (this.This + ".InterfaceType");
                                    }
                                }

                                /// <summary>
                                /// For CardIndex(0) this yields
                                /// "Cmxr.Configuration.OptionCards[0].Profibus.PosResolution".
                                /// </summary>
                                public string PosResolution
                                {
                                    get
                                    {
                                        return (this.This + ".PosResolution");
                                    }
                                }
                            }

                            /// <summary>
                            /// I/O sub-group of a card. Its single member leads to a name list, so
                            /// a caller passes through card, Io and NameList before reaching an
                            /// indexed entry.
                            /// </summary>
                            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                            public class ComplexIo
                            {
                                private readonly string thisVariable;

                                public string This
                                {
                                    get
                                    {
                                        return (this.thisVariable);
                                    }
                                }

                                protected internal ComplexIo(string name)
                                {
                                    this.thisVariable = name;
                                }

                                /// <summary>
                                /// Each read allocates a list wrapper whose path is this group's
                                /// path plus ".NameList".
                                /// </summary>
                                public ComplexNameList NameList
                                {
                                    get
                                    {
                                        return (new ComplexNameList((this.This + ".NameList")));
                                    }
                                }

                                /// <summary>
                                /// Indexed list under the I/O group. Its two methods differ only in
                                /// how the index is written into the path, exactly as for the
                                /// top-level lists.
                                /// </summary>
                                [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                                public class ComplexNameList
                                {
                                    private readonly string thisVariable;

                                    public string This
                                    {
                                        get
                                        {
                                            return (this.thisVariable);
                                        }
                                    }

                                    protected internal ComplexNameList(string name)
                                    {
                                        this.thisVariable = name;
                                    }

                                    /// <summary>
                                    /// Entry(5) on the list of Card(2) gives the entry path
                                    /// "Cmxr.Configuration.OptionCards.Card2.Io.NameList.Entry5".
                                    /// The segment "Entry" is joined with a dot, and the index
                                    /// follows it with no separator.
                                    /// </summary>
                                    public ComplexEntryItem Entry(int index)
                                    {
                                        return (new ComplexEntryItem((this.This + ".Entry" + index)));
                                    }

                                    /// <summary>
                                    /// EntryIndex(5) puts the bracket straight after the list path
                                    /// with no dot: "...Card2.Io.NameList[5]". The card and entry
                                    /// forms can be mixed, so CardIndex(2) followed by Entry(5)
                                    /// gives "...OptionCards[2].Io.NameList.Entry5".
                                    /// </summary>
                                    public ComplexEntryItem EntryIndex(int index)
                                    {
                                        return (new ComplexEntryItem((this.This + "[" + index + "]")));
                                    }

                                    /// <summary>
                                    /// One I/O name entry with three leaf names. This nested type
                                    /// is distinct from the encoder and analog entry types of the
                                    /// same name, and each of them is reachable only from its own
                                    /// list.
                                    /// </summary>
                                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                                    public class ComplexEntryItem
                                    {
                                        private readonly string thisVariable;

                                        public string This
                                        {
                                            get
                                            {
                                                return (this.thisVariable);
                                            }
                                        }

                                        protected internal ComplexEntryItem(string name)
                                        {
                                            this.thisVariable = name;
                                        }

                                        /// <summary>
                                        /// For Card(1) and Entry(0) this gives
                                        /// "Cmxr.Configuration.OptionCards.Card1.Io.NameList.Entry0.Type".
                                        /// </summary>
                                        public string Type
                                        {
                                            get
                                            {
                                                return (this.This + ".Type");
                                            }
                                        }

                                        public string Name
                                        {
                                            get
                                            {
                                                return (this.This + ".Name");
                                            }
                                        }

                                        /// <summary>
                                        /// Full chain: Card(1).Io.NameList.EntryIndex(0).Comment
                                        /// gives
                                        /// "Cmxr.Configuration.OptionCards.Card1.Io.NameList[0].Comment".
                                        /// </summary>
                                        public string Comment
                                        {
                                            get
                                            {
                                                return (this.This + ".Comment");
                                            }
                                        }
                                    }
                                }
                            }

                            /// <summary>
                            /// Encoder sub-group of a card. Like the I/O group, it holds one list
                            /// and no leaves of its own.
                            /// </summary>
                            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                            public class ComplexEncoder
                            {
                                private readonly string thisVariable;

                                public string This
                                {
                                    get
                                    {
                                        return (this.thisVariable);
                                    }
                                }

                                protected internal ComplexEncoder(string name)
                                {
                                    this.thisVariable = name;
                                }

                                /// <summary>
                                /// Each read allocates a list wrapper for this group's path plus
                                /// ".EncoderList".
                                /// </summary>
                                public ComplexEncoderList EncoderList
                                {
                                    get
                                    {
                                        return (new ComplexEncoderList((this.This + ".EncoderList")));
                                    }
                                }

                                /// <summary>
                                /// Indexed encoder list with the same dotted and bracket index
                                /// forms as the name list.
                                /// </summary>
                                [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                                public class ComplexEncoderList
                                {
                                    private readonly string thisVariable;

                                    public string This
                                    {
                                        get
                                        {
                                            return (this.thisVariable);
                                        }
                                    }

                                    protected internal ComplexEncoderList(string name)
                                    {
                                        this.thisVariable = name;
                                    }

                                    /// <summary>
                                    /// Entry(3) on CardIndex(0) gives
                                    /// "Cmxr.Configuration.OptionCards[0].Encoder.EncoderList.Entry3".
                                    /// </summary>
                                    public ComplexEntryItem Entry(int index)
                                    {
                                        return (new ComplexEntryItem((this.This + ".Entry" + index)));
                                    }

                                    /// <summary>
                                    /// EntryIndex(3) on the same card gives
                                    /// "Cmxr.Configuration.OptionCards[0].Encoder.EncoderList[3]".
                                    /// </summary>
                                    public ComplexEntryItem EntryIndex(int index)
                                    {
                                        return (new ComplexEntryItem((this.This + "[" + index + "]")));
                                    }

                                    /// <summary>
                                    /// One encoder entry with seven leaf names, the largest leaf
                                    /// set among the list entries in this tree. Its Name and Type
                                    /// are declared in the opposite order from the I/O entry, which
                                    /// does not change the strings produced.
                                    /// </summary>
                                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                                    public class ComplexEntryItem
                                    {
                                        private readonly string thisVariable;

                                        public string This
                                        {
                                            get
                                            {
                                                return (this.thisVariable);
                                            }
                                        }

                                        protected internal ComplexEntryItem(string name)
                                        {
                                            this.thisVariable = name;
                                        }

                                        /// <summary>
                                        /// For Card(1) and Entry(2) this gives
                                        /// "Cmxr.Configuration.OptionCards.Card1.Encoder.EncoderList.Entry2.Name".
                                        /// </summary>
                                        public string Name
                                        {
                                            get
                                            {
                                                return (this.This + ".Name");
                                            }
                                        }

                                        public string Type
                                        {
                                            get
                                            {
                                                return (this.This + ".Type");
                                            }
                                        }

                                        public string Evaluation
                                        {
                                            get
                                            {
                                                return (this.This + ".Evaluation");
                                            }
                                        }

                                        /// <summary>
                                        /// Full chain:
                                        /// Card(1).Encoder.EncoderList.EntryIndex(2).Increments
                                        /// gives
                                        /// "Cmxr.Configuration.OptionCards.Card1.Encoder.EncoderList[2].Increments".
                                        /// </summary>
                                        public string Increments
                                        {
                                            get
                                            {
                                                return (this.This + ".Increments");
                                            }
                                        }

                                        /// <summary>
                                        /// Only the leaf name is built here; no factor value is
                                        /// read or applied.
                                        /// </summary>
                                        public string Factor
                                        {
                                            get
                                            {
                                                return (this.This + ".Factor");
                                            }
                                        }

                                        public string Offset
                                        {
                                            get
                                            {
                                                return (this.This + ".Offset");
                                            }
                                        }

                                        /// <summary>
                                        /// This leaf name is shared with the analog entries, and
                                        /// the full path still tells them apart by its sub-group
                                        /// segment.
                                        /// </summary>
                                        public string SuppressSensorError
                                        {
                                            get
                                            {
                                                return (this.This + ".SuppressSensorError");
                                            }
                                        }
                                    }
                                }
                            }

                            /// <summary>
                            /// Voltage sub-group of a card, holding one configuration list.
                            /// </summary>
                            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                            public class ComplexAnalogVoltage
                            {
                                private readonly string thisVariable;

                                public string This
                                {
                                    get
                                    {
                                        return (this.thisVariable);
                                    }
                                }

                                protected internal ComplexAnalogVoltage(string name)
                                {
                                    this.thisVariable = name;
                                }

                                /// <summary>
                                /// Allocates a list wrapper for this group's path plus
                                /// ".ConfigList" on each read.
                                /// </summary>
                                public ComplexConfigList ConfigList
                                {
                                    get
                                    {
                                        return (new ComplexConfigList((this.This + ".ConfigList")));
                                    }
                                }

                                /// <summary>
                                /// Configuration list under the voltage group, whose entries are
                                /// named by index in the same two forms as the other lists.
                                /// </summary>
                                [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                                public class ComplexConfigList
                                {
                                    private readonly string thisVariable;

                                    public string This
                                    {
                                        get
                                        {
                                            return (this.thisVariable);
                                        }
                                    }

                                    protected internal ComplexConfigList(string name)
                                    {
                                        this.thisVariable = name;
                                    }

                                    /// <summary>
                                    /// Entry(4) under Card(0) gives
                                    /// "Cmxr.Configuration.OptionCards.Card0.AnalogVoltage.ConfigList.Entry4".
                                    /// </summary>
                                    public ComplexEntryItem Entry(int index)
                                    {
                                        return (new ComplexEntryItem((this.This + ".Entry" + index)));
                                    }

                                    /// <summary>
                                    /// EntryIndex(4) under the same card gives
                                    /// "...Card0.AnalogVoltage.ConfigList[4]".
                                    /// </summary>
                                    public ComplexEntryItem EntryIndex(int index)
                                    {
                                        return (new ComplexEntryItem((this.This + "[" + index + "]")));
                                    }

                                    /// <summary>
                                    /// One voltage entry with five leaf names.
                                    /// </summary>
                                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                                    public class ComplexEntryItem
                                    {
                                        private readonly string thisVariable;

                                        public string This
                                        {
                                            get
                                            {
                                                return (this.thisVariable);
                                            }
                                        }

                                        protected internal ComplexEntryItem(string name)
                                        {
                                            this.thisVariable = name;
                                        }

                                        public string Type
                                        {
                                            get
                                            {
                                                return (this.This + ".Type");
                                            }
                                        }

                                        public string Name
                                        {
                                            get
                                            {
                                                return (this.This + ".Name");
                                            }
                                        }

                                        /// <summary>
                                        /// For Card(0) and Entry(4) this yields
                                        /// "Cmxr.Configuration.OptionCards.Card0.AnalogVoltage.ConfigList.Entry4.Mode".
                                        /// </summary>
                                        public string Mode
                                        {
                                            get
                                            {
                                                return (this.This + ".Mode");
                                            }
                                        }

                                        /// <summary>
                                        /// For CardIndex(1) and EntryIndex(0) this gives
                                        /// "Cmxr.Configuration.OptionCards[1].AnalogVoltage.ConfigList[0].SuppressSensorError".
                                        /// </summary>
                                        public string SuppressSensorError
                                        {
                                            get
                                            {
                                                return (this.This + ".SuppressSensorError");
                                            }
                                        }

                                        public string Comment
                                        {
                                            get
                                            {
                                                return (this.This + ".Comment");
                                            }
                                        }
                                    }
                                }
                            }

                            /// <summary>
                            /// Current sub-group, a member-for-member copy of the voltage group in
                            /// separate types. Its paths differ only by ".AnalogCurrent" in place
                            /// of ".AnalogVoltage", and an edit to one group's leaves is not
                            /// reflected in the other.
                            /// </summary>
                            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                            public class ComplexAnalogCurrent
                            {
                                private readonly string thisVariable;

                                public string This
                                {
                                    get
                                    {
                                        return (this.thisVariable);
                                    }
                                }

                                protected internal ComplexAnalogCurrent(string name)
                                {
                                    this.thisVariable = name;
                                }

                                /// <summary>
                                /// Allocates a list wrapper for this group's path plus
                                /// ".ConfigList".
                                /// </summary>
                                public ComplexConfigList ConfigList
                                {
                                    get
                                    {
                                        return (new ComplexConfigList((this.This + ".ConfigList")));
                                    }
                                }

                                /// <summary>
                                /// Configuration list under the current group.
                                /// </summary>
                                [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                                public class ComplexConfigList
                                {
                                    private readonly string thisVariable;

                                    public string This
                                    {
                                        get
                                        {
                                            return (this.thisVariable);
                                        }
                                    }

                                    protected internal ComplexConfigList(string name)
                                    {
                                        this.thisVariable = name;
                                    }

                                    /// <summary>
                                    /// Entry(1) under CardIndex(3) gives
                                    /// "Cmxr.Configuration.OptionCards[3].AnalogCurrent.ConfigList.Entry1".
                                    /// </summary>
                                    public ComplexEntryItem Entry(int index)
                                    {
                                        return (new ComplexEntryItem((this.This + ".Entry" + index)));
                                    }

                                    /// <summary>
                                    /// EntryIndex(1) under the same card gives
                                    /// "...OptionCards[3].AnalogCurrent.ConfigList[1]".
                                    /// </summary>
                                    public ComplexEntryItem EntryIndex(int index)
                                    {
                                        return (new ComplexEntryItem((this.This + "[" + index + "]")));
                                    }

                                    /// <summary>
                                    /// One current entry with the same five leaf names as a voltage
                                    /// entry.
                                    /// </summary>
                                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                                    public class ComplexEntryItem
                                    {
                                        private readonly string thisVariable;

                                        public string This
                                        {
                                            get
                                            {
                                                return (this.thisVariable);
                                            }
                                        }

                                        protected internal ComplexEntryItem(string name)
                                        {
                                            this.thisVariable = name;
                                        }

                                        public string Type
                                        {
                                            get
                                            {
                                                return (this.This + ".Type");
                                            }
                                        }

                                        public string Name
                                        {
                                            get
                                            {
                                                return (this.This + ".Name");
                                            }
                                        }

                                        /// <summary>
                                        /// For Card(2) and Entry(0) this gives
                                        /// "Cmxr.Configuration.OptionCards.Card2.AnalogCurrent.ConfigList.Entry0.Mode".
                                        /// </summary>
                                        public string Mode
                                        {
                                            get
                                            {
                                                return (this.This + ".Mode");
                                            }
                                        }

                                        public string SuppressSensorError
                                        {
                                            get
                                            {
                                                return (this.This + ".SuppressSensorError");
                                            }
                                        }

                                        public string Comment
                                        {
                                            get
                                            {
                                                return (this.This + ".Comment");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    /// <summary>
                    /// Fixed set of six signal selections. Each constant is the group path plus one
                    /// segment, with no index.
                    /// </summary>
                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                    public class SignalSelection
                    {
                        public const string This = "Cmxr.Configuration.SignalSelection";

                        /// <summary>
                        /// The leaf text after the last dot is used exactly as written, since these
                        /// paths are compared as whole strings.
                        /// </summary>
                        public const string EmergencyStop = "Cmxr.Configuration.SignalSelection.EmergencyStop";

                        public const string AcknowlegeButton = "Cmxr.Configuration.SignalSelection.AcknowlegeButton";

                        public const string SetupMode = "Cmxr.Configuration.SignalSelection.SetupMode";

                        public const string AutomaticMode = "Cmxr.Configuration.SignalSelection.AutomaticMode";

                        /// <summary>
                        /// The two feedback leaves are separate paths beside the setup and
                        /// automatic mode leaves; nothing here ties a mode path to its feedback
                        /// path.
                        /// </summary>
                        public const string FeedbackSetupMode = "Cmxr.Configuration.SignalSelection.FeedbackSetupMode";

                        public const string FeedbackAutomaticMode = "Cmxr.Configuration.SignalSelection.FeedbackAutomaticMode";
                    }
                }

                /// <summary>
                /// Handling branch of seven fixed leaf names, none of which takes an index.
                /// </summary>
                [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                public class Handling
                {
                    public const string This = "Cmxr.Handling";

                    public const string HandlingName = "Cmxr.Handling.HandlingName";

                    public const string HandlingType = "Cmxr.Handling.HandlingType";

                    public const string TripodSize = "Cmxr.Handling.TripodSize";

                    /// <summary>
                    /// The three axis-count leaves and the total are separate names, and this code
                    /// does not relate the total to the others.
                    /// </summary>
                    public const string KinematicAxesCount = "Cmxr.Handling.KinematicAxesCount";

                    public const string WristAxesCount = "Cmxr.Handling.WristAxesCount";

                    public const string AuxiliaryAxesCount = "Cmxr.Handling.AuxiliaryAxesCount";

                    public const string TotalAxesCount = "Cmxr.Handling.TotalAxesCount";
                }

                /// <summary>
                /// Coordinate branch with two frames, Base and Tool, each holding a displacement
                /// group and an angle group of three leaves.
                /// </summary>
                [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                public class Coordinates
                {
                    public const string This = "Cmxr.Coordinates";

                    /// <summary>
                    /// Base frame, whose six leaf paths differ from the Tool frame's only in the
                    /// third segment.
                    /// </summary>
                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                    public class Base
                    {
                        public const string This = "Cmxr.Coordinates.Base";

                        /// <summary>
                        /// Displacement group of three leaves, e.g.
                        /// "Cmxr.Coordinates.Base.Displacements.X".
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class Displacements
                        {
                            public const string This = "Cmxr.Coordinates.Base.Displacements";

                            public const string X = "Cmxr.Coordinates.Base.Displacements.X";

                            public const string Y = "Cmxr.Coordinates.Base.Displacements.Y";

                            public const string Z = "Cmxr.Coordinates.Base.Displacements.Z";
                        }

                        /// <summary>
                        /// Angle group with leaves A, B and C, e.g.
                        /// "Cmxr.Coordinates.Base.OrientationAngle.C".
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class OrientationAngle
                        {
                            public const string This = "Cmxr.Coordinates.Base.OrientationAngle";

                            public const string A = "Cmxr.Coordinates.Base.OrientationAngle.A";

                            public const string B = "Cmxr.Coordinates.Base.OrientationAngle.B";

                            public const string C = "Cmxr.Coordinates.Base.OrientationAngle.C";
                        }
                    }

                    /// <summary>
                    /// Tool frame, with the same shape as Base. Both frames nest classes named
                    /// Displacements and OrientationAngle, so callers must qualify with Base or
                    /// Tool to get the intended path.
                    /// </summary>
                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                    public class Tool
                    {
                        public const string This = "Cmxr.Coordinates.Tool";

                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class Displacements
                        {
                            public const string This = "Cmxr.Coordinates.Tool.Displacements";

                            /// <summary>
                            /// Gives "Cmxr.Coordinates.Tool.Displacements.X", which differs from
                            /// Base.Displacements.X only in the frame segment.
                            /// </summary>
                            public const string X = "Cmxr.Coordinates.Tool.Displacements.X";

                            public const string Y = "Cmxr.Coordinates.Tool.Displacements.Y";

                            public const string Z = "Cmxr.Coordinates.Tool.Displacements.Z";
                        }

                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class OrientationAngle
                        {
                            public const string This = "Cmxr.Coordinates.Tool.OrientationAngle";

                            public const string A = "Cmxr.Coordinates.Tool.OrientationAngle.A";

                            public const string B = "Cmxr.Coordinates.Tool.OrientationAngle.B";

                            public const string C = "Cmxr.Coordinates.Tool.OrientationAngle.C";
                        }
                    }
                }

                /// <summary>
                /// Path limits, given as three fixed leaves.
                /// </summary>
                [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                public class PathLimitations
                {
                    public const string This = "Cmxr.PathLimitations";

                    public const string Speed = "Cmxr.PathLimitations.Speed";

                    public const string Acceleration = "Cmxr.PathLimitations.Acceleration";

                    public const string Jerk = "Cmxr.PathLimitations.Jerk";
                }

                [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                public partial class AxisLink
                {
                    /// <summary>
                    /// Root of the axis tree. It splits into main, wrist and auxiliary axis lists,
                    /// each indexed and each with its own axis wrapper type.
                    /// </summary>
                    public const string This = "Cmxr.AxisLink";

                    /// <summary>
                    /// Main axis list, whose two static methods return axis wrappers rather than
                    /// strings.
                    /// </summary>
                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                    public class MainAxes
                    {
                        public const string This = "Cmxr.AxisLink.MainAxes";

                        /// <summary>
                        /// Axis(1) creates a wrapper for "Cmxr.AxisLink.MainAxes.Axis1"; a new
                        /// object is made on each call.
                        /// </summary>
                        public static ComplexAxisItem Axis(int index)
                        {
                            return (new ComplexAxisItem(("Cmxr.AxisLink.MainAxes.Axis" + index)));
                        }

                        /// <summary>
                        /// AxisIndex(1) creates a wrapper for "Cmxr.AxisLink.MainAxes[1]".
                        /// </summary>
                        public static ComplexAxisItem AxisIndex(int index)
                        {
                            return (new ComplexAxisItem(("Cmxr.AxisLink.MainAxes[" + index + "]")));
                        }

                        /// <summary>
                        /// One main axis, with twelve leaf names plus two gear-ratio sub-groups,
                        /// all built from the stored axis path.
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class ComplexAxisItem
                        {
                            private readonly string thisVariable;

                            public string This
                            {
                                get
                                {
                                    return (this.thisVariable);
                                }
                            }

                            /// <summary>
                            /// Outside this assembly, axes are obtained only through Axis or
                            /// AxisIndex, which supply the path.
                            /// </summary>
                            protected internal ComplexAxisItem(string name)
                            {
                                this.thisVariable = name;
                            }

                            public string Name
                            {
                                get
                                {
                                    return (this.This + ".Name");
                                }
                            }

                            /// <summary>
                            /// For Axis(1) this yields "Cmxr.AxisLink.MainAxes.Axis1.CanID".
                            /// </summary>
                            public string CanID
                            {
                                get
                                {
                                    return (this.This + ".CanID");
                                }
                            }

                            public string AxisType
                            {
                                get
                                {
                                    return (this.This + ".AxisType");
                                }
                            }

                            /// <summary>
                            /// For AxisIndex(1) this gives "Cmxr.AxisLink.MainAxes[1].Simulated".
                            /// </summary>
                            public string Simulated
                            {
                                get
                                {
                                    return (this.This + ".Simulated");
                                }
                            }

                            public string ControllerType
                            {
                                get
                                {
                                    return (this.This + ".ControllerType");
                                }
                            }

                            /// <summary>
                            /// Minimum and maximum position are two independent leaf names, and no
                            /// ordering between their values is enforced here.
                            /// </summary>
                            public string PositionMinimum
                            {
                                get
                                {
                                    return (this.This + ".PositionMinimum");
                                }
                            }

                            public string PositionMaximum
                            {
                                get
                                {
                                    return (this.This + ".PositionMaximum");
                                }
                            }

                            /// <summary>
                            /// The velocity, acceleration and jerk limits below are three sibling
                            /// leaves, each the axis path plus its own segment.
                            /// </summary>
                            public string VelocityMaximum
                            {
                                get
                                {
                                    return (this.This + ".VelocityMaximum");
                                }
                            }

                            public string AccelerationMaximum
                            {
                                get
                                {
                                    return (this.This + ".AccelerationMaximum");
                                }
                            }

                            public string JerkMaximum
                            {
                                get
                                {
                                    return (this.This + ".JerkMaximum");
                                }
                            }

                            public string FeedFactor
                            {
                                get
                                {
                                    return (this.This + ".FeedFactor");
                                }
                            }

                            /// <summary>
                            /// Each read allocates a wrapper for the axis path plus
                            /// ".GearRatioInternal".
                            /// </summary>
                            public ComplexGearRatioInternal GearRatioInternal
                            {
                                get
                                {
                                    return (new ComplexGearRatioInternal((this.This + ".GearRatioInternal")));
                                }
                            }

                            /// <summary>
                            /// Same pattern for the external ratio, whose path ends in
                            /// ".GearRatioExternal".
                            /// </summary>
                            public ComplexGearRatioExternal GearRatioExternal
                            {
                                get
                                {
                                    return (new ComplexGearRatioExternal((this.This + ".GearRatioExternal")));
                                }
                            }

                            /// <summary>
                            /// For AxisIndex(0) this gives
                            /// "Cmxr.AxisLink.MainAxes[0].ReducedVelocity".
                            /// </summary>
                            public string ReducedVelocity
                            {
                                get
                                {
                                    return (this.This + ".ReducedVelocity");
                                }
                            }

                            /// <summary>
                            /// Internal gear ratio group with three leaf names.
                            /// </summary>
                            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                            public class ComplexGearRatioInternal
                            {
                                private readonly string thisVariable;

                                public string This
                                {
                                    get
                                    {
                                        return (this.thisVariable);
                                    }
                                }

                                protected internal ComplexGearRatioInternal(string name)
                                {
                                    this.thisVariable = name;
                                }

                                /// <summary>
                                /// This leaf name is used as it stands and appended like the
                                /// others.
                                /// </summary>
                                public string ValidDummy
                                {
                                    get
                                    {
                                        return (this.This + ".ValidDummy");
                                    }
                                }

                                /// <summary>
                                /// Full chain: Axis(1).GearRatioInternal.Numerator gives
                                /// "Cmxr.AxisLink.MainAxes.Axis1.GearRatioInternal.Numerator". Only
                                /// names are built here, so no ratio is computed and no value is
                                /// divided.
                                /// </summary>
                                public string Numerator
                                {
                                    get
                                    {
                                        return (this.This + ".Numerator");
                                    }
                                }

                                public string Denominator
                                {
                                    get
                                    {
                                        return (this.This + ".Denominator");
                                    }
                                }
                            }

                            /// <summary>
                            /// External gear ratio group, with the same three leaves as the
                            /// internal one but a separate type and path segment.
                            /// </summary>
                            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                            public class ComplexGearRatioExternal
                            {
                                private readonly string thisVariable;

                                public string This
                                {
                                    get
                                    {
                                        return (this.thisVariable);
                                    }
                                }

                                protected internal ComplexGearRatioExternal(string name)
                                {
                                    this.thisVariable = name;
                                }

                                public string ValidDummy
                                {
                                    get
                                    {
                                        return (this.This + ".ValidDummy");
                                    }
                                }

                                /// <summary>
                                /// For AxisIndex(2) this gives
                                /// "Cmxr.AxisLink.MainAxes[2].GearRatioExternal.Numerator".
                                /// </summary>
                                public string Numerator
                                {
                                    get
                                    {
                                        return (this.This + ".Numerator");
                                    }
                                }

                                public string Denominator
                                {
                                    get
                                    {
                                        return (this.This + ".Denominator");
                                    }
                                }
                            }
                        }
                    }

                    /// <summary>
                    /// Wrist axis list, built like MainAxes but with "WristAxes" in the path and
                    /// its own axis wrapper type.
                    /// </summary>
                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                    public class WristAxes
                    {
                        public const string This = "Cmxr.AxisLink.WristAxes";

                        /// <summary>
                        /// Axis(2) creates a wrapper for "Cmxr.AxisLink.WristAxes.Axis2".
                        /// </summary>
                        public static ComplexAxisItem Axis(int index)
                        {
                            return (new ComplexAxisItem(("Cmxr.AxisLink.WristAxes.Axis" + index)));
                        }

                        /// <summary>
                        /// AxisIndex(2) creates a wrapper for "Cmxr.AxisLink.WristAxes[2]".
                        /// </summary>
                        public static ComplexAxisItem AxisIndex(int index)
                        {
                            return (new ComplexAxisItem(("Cmxr.AxisLink.WristAxes[" + index + "]")));
                        }

                        /// <summary>
                        /// Wrist axis wrapper with the same members as the main axis wrapper. The
                        /// two types are not interchangeable, so a main axis object cannot be
                        /// passed where a wrist axis is expected.
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public class ComplexAxisItem
                        {
                            private readonly string thisVariable;

                            public string This
                            {
                                get
                                {
                                    return (this.thisVariable);
                                }
                            }

                            protected internal ComplexAxisItem(string name)
                            {
                                this.thisVariable = name;
                            }

                            public string Name
                            {
                                get
                                {
                                    return (this.This + ".Name");
                                }
                            }

                            /// <summary>
                            /// For Axis(2) this yields "Cmxr.AxisLink.WristAxes.Axis2.CanID".
                            /// </summary>
                            public string CanID
                            {
                                get
                                {
                                    return (this.This + ".CanID");
                                }
                            }

                            public string AxisType
                            {
                                get
                                {
                                    return (this.This + ".AxisType");
                                }
                            }

                            public string Simulated
                            {
                                get
                                {
                                    return (this.This + ".Simulated");
                                }
                            }

                            public string ControllerType
                            {
                                get
                                {
                                    return (this.This + ".ControllerType");
                                }
                            }

                            public string PositionMinimum
                            {
                                get
                                {
                                    return (this.This + ".PositionMinimum");
                                }
                            }

                            public string PositionMaximum
                            {
                                get
                                {
                                    return (this.This + ".PositionMaximum");
                                }
                            }

                            public string VelocityMaximum
                            {
                                get
                                {
                                    return (this.This + ".VelocityMaximum");
                                }
                            }

                            public string AccelerationMaximum
                            {
                                get
                                {
                                    return (this.This + ".AccelerationMaximum");
                                }
                            }

                            public string JerkMaximum
                            {
                                get
                                {
                                    return (this.This + ".JerkMaximum");
                                }
                            }

                            public string FeedFactor
                            {
                                get
                                {
                                    return (this.This + ".FeedFactor");
                                }
                            }

                            /// <summary>
                            /// For AxisIndex(2) this returns a wrapper for
                            /// "Cmxr.AxisLink.WristAxes[2].GearRatioInternal".
                            /// </summary>
                            public ComplexGearRatioInternal GearRatioInternal
                            {
                                get
                                {
                                    return (new ComplexGearRatioInternal((this.This + ".GearRatioInternal")));
                                }
                            }

                            public ComplexGearRatioExternal GearRatioExternal
                            {
                                get
                                {
                                    return (new ComplexGearRatioExternal((this.This + ".GearRatioExternal")));
                                }
                            }

                            public string ReducedVelocity
                            {
                                get
                                {
                                    return (this.This + ".ReducedVelocity");
                                }
                            }

                            /// <summary>
                            /// Wrist-axis internal gear ratio group, a separate type from the
                            /// main-axis group of the same name.
                            /// </summary>
                            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                            public class ComplexGearRatioInternal
                            {
                                private readonly string thisVariable;

                                public string This
                                {
                                    get
                                    {
                                        return (this.thisVariable);
                                    }
                                }

                                protected internal ComplexGearRatioInternal(string name)
                                {
                                    this.thisVariable = name;
                                }

                                public string ValidDummy
                                {
                                    get
                                    {
                                        return (this.This + ".ValidDummy");
                                    }
                                }

                                public string Numerator
                                {
                                    get
                                    {
                                        return (this.This + ".Numerator");
                                    }
                                }

                                public string Denominator
                                {
                                    get
                                    {
                                        return (this.This + ".Denominator");
                                    }
                                }
                            }

                            /// <summary>
                            /// Wrist-axis external gear ratio group, also a separate type from its
                            /// main-axis namesake.
                            /// </summary>
                            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                            public class ComplexGearRatioExternal
                            {
                                private readonly string thisVariable;

                                public string This
                                {
                                    get
                                    {
                                        return (this.thisVariable);
                                    }
                                }

                                protected internal ComplexGearRatioExternal(string name)
                                {
                                    this.thisVariable = name;
                                }

                                public string ValidDummy
                                {
                                    get
                                    {
                                        return (this.This + ".ValidDummy");
                                    }
                                }

                                public string Numerator
                                {
                                    get
                                    {
                                        return (this.This + ".Numerator");
                                    }
                                }

                                public string Denominator
                                {
                                    get
                                    {
                                        // For Axis(0) this gives
                                        // "Cmxr.AxisLink.WristAxes.Axis0.GearRatioExternal.Denominator".
                                        return (this.This + ".Denominator");
                                    }
                                }
                            }
                        }
                    }

                    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                    public partial class AuxiliaryAxes
                    {
                        /// <summary>
                        /// Auxiliary axis list, declared partial together with its axis wrapper
                        /// type, so members of each can be split across several declarations of the
                        /// same class.
                        /// </summary>
                        public const string This = "Cmxr.AxisLink.AuxiliaryAxes";

                        /// <summary>
                        /// Axis(0) creates a wrapper for "Cmxr.AxisLink.AuxiliaryAxes.Axis0".
                        /// </summary>
                        public static ComplexAxisItem Axis(int index)
                        {
                            return (new ComplexAxisItem(("Cmxr.AxisLink.AuxiliaryAxes.Axis" + index)));
                        }

                        /// <summary>
                        /// AxisIndex(0) creates a wrapper for "Cmxr.AxisLink.AuxiliaryAxes[0]".
                        /// </summary>
                        public static ComplexAxisItem AxisIndex(int index)
                        {
                            return (new ComplexAxisItem(("Cmxr.AxisLink.AuxiliaryAxes[" + index + "]")));
                        }

                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute()]
                        public partial class ComplexAxisItem
                        {
                            /// <summary>
                            /// Stored axis path, set once by the constructor; every leaf below
                            /// appends one segment to it.
                            /// </summary>
                            private readonly string thisVariable;

                            public string This
                            {
                                get
                                {
                                    return (this.thisVariable);
                                }
                            }

                            /// <summary>
                            /// Same access rule as the other axis wrappers: outside the assembly,
                            /// only Axis and AxisIndex create it.
                            /// </summary>
                            protected internal ComplexAxisItem(string name)
                            {
                                this.thisVariable = name;
                            }

                            public string Name
                            {
                                get
                                {
                                    return (this.This + ".Name");
                                }
                            }

                            /// <summary>
                            /// For AxisIndex(0) this gives "Cmxr.AxisLink.AuxiliaryAxes[0].CanID".
                            /// </summary>
                            public string CanID
                            {
                                get
                                {
                                    return (this.This + ".CanID");
                                }
                            }

                            public string AxisType
                            {
                                get
                                {
                                    return (this.This + ".AxisType");
                                }
                            }

                            public string Simulated
                            {
                                get
                                {
                                    return (this.This + ".Simulated");
                                }
                            }

                            public string ControllerType
                            {
                                get
                                {
                                    return (this.This + ".ControllerType");
                                }
                            }

                            /// <summary>
                            /// For Axis(0) this yields
                            /// "Cmxr.AxisLink.AuxiliaryAxes.Axis0.PositionMinimum".
                            /// </summary>
                            public string PositionMinimum
                            {
                                get
                                {
                                    return (this.This + ".PositionMinimum");
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
