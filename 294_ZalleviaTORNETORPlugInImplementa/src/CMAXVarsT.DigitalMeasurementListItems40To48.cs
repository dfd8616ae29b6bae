/*
 * Supplies default parameter data for entries 40 through 48 of a digital measurement list inside a
 * trace configuration, nested in the CMAX variable tree. Each of the nine nested classes is a
 * complex data node. Its constructor sets a Name and fills Items with thirteen named simple
 * values, all held as strings. The entries share one layout and most of their values. They differ
 * mainly in their signal names and in MaskSpsInputData, which holds a distinct single-bit number
 * per entry. The classes share no state and do nothing beyond their constructors, so each instance
 * stands on its own.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX{
    using Zallevia.Common;
    using Zallevia.Common.Parameter;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT{
        public partial class TypeTraceConfigurationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeTraceConfigurationT{
            public partial class DigitalMeasurementListT : Zallevia.EditorSDK.Data.GenBaseArrayVar, IDigitalMeasurementListT{
                public partial class InitData : Zallevia.Common.Parameter.ctArrayData{
                    /// <summary>
                    /// Default data for list entry 40. The class does its work only through its
                    /// constructor, which builds the whole node, so no further call is needed to
                    /// fill an instance.
                    /// </summary>
                    public class Item40InitData : Zallevia.Common.Parameter.ctComplexData{
                        /// <summary>
                        /// Fills the node with thirteen fields in a fixed order, from Reference
                        /// through DisplayEnable. Every entry in this file keeps that same order
                        /// and the same field names, so the entries line up field for field.
                        /// </summary>
                        public Item40InitData(){
                            // The node name repeats the entry number from the class name. In this
                            // file every class sets a name that matches its own number, from
                            // Item40 to Item48.
                            this.Name = "Item40";
                            // Every value is a string. Booleans are written as "true" or "false".
                            // Numbers appear in two forms: BitMask and OperationModes as
                            // hexadecimal text with a 0x prefix, and the two Sps masks as plain
                            // decimal text. Here MaskSpsInputData is 1099511627776, which is 2^40,
                            // a single set bit whose exponent equals the entry number.
                            this.Items = new ctParameterData[]{
                                new ctSimpleData(){Name = "Reference", Value = "14"},
                                                    new ctSimpleData(){Name = "LongName", Value = "Trace.Parameter.StatusSignal.SDIR.ABS"},
                                                    new ctSimpleData(){Name = "IsChecked", Value = "false"},
                                                    new ctSimpleData(){Name = "ShortName", Value = "SDIR.REL"},
                                                    new ctSimpleData(){Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SDIR.ABS"},
                                                    new ctSimpleData(){Name = "PhysicalType", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PhysicalUnit", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PairKey", Value = "SDIR.REL"},
                                                    new ctSimpleData(){Name = "BitMask", Value = "0x0"},
                                                    new ctSimpleData(){Name = "OperationModes", Value = "0x2"},
                                                    new ctSimpleData(){Name = "MaskSpsInputData", Value = "1099511627776"},
                                                    new ctSimpleData(){Name = "MaskSpsOutputData", Value = "0"},
                                                    new ctSimpleData(){Name = "DisplayEnable", Value = "true"}
                                                };
                        }
                    }

                    /// <summary>
                    /// Entry 41 differs from entry 40 only in its signal names and in
                    /// MaskSpsInputData, which doubles to 2199023255552, that is 2^41.
                    /// </summary>
                    public class Item41InitData : Zallevia.Common.Parameter.ctComplexData{
                        /// <summary>
                        /// As in every entry here, Reference is "14", IsChecked is "false", BitMask
                        /// is "0x0" and MaskSpsOutputData is "0". Only the input mask carries a set
                        /// bit.
                        /// </summary>
                        public Item41InitData(){
                            this.Name = "Item41";
                            // For this entry LongName and PhysicalValue hold the same text, and
                            // ShortName equals PairKey. Most entries in the file follow that
                            // pattern.
                            this.Items = new ctParameterData[]{
                                new ctSimpleData(){Name = "Reference", Value = "14"},
                                                    new ctSimpleData(){Name = "LongName", Value = "Trace.Parameter.StatusSignal.SDIR.COM1"},
                                                    new ctSimpleData(){Name = "IsChecked", Value = "false"},
                                                    new ctSimpleData(){Name = "ShortName", Value = "SDIR.COM1"},
                                                    new ctSimpleData(){Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SDIR.COM1"},
                                                    new ctSimpleData(){Name = "PhysicalType", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PhysicalUnit", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PairKey", Value = "SDIR.COM1"},
                                                    new ctSimpleData(){Name = "BitMask", Value = "0x0"},
                                                    new ctSimpleData(){Name = "OperationModes", Value = "0x2"},
                                                    new ctSimpleData(){Name = "MaskSpsInputData", Value = "2199023255552"},
                                                    new ctSimpleData(){Name = "MaskSpsOutputData", Value = "0"},
                                                    new ctSimpleData(){Name = "DisplayEnable", Value = "true"}
                                                };
                        }
                    }

                    /// <summary>
                    /// Entry 42 sets MaskSpsInputData to 4398046511104, which is 2^42. Each step
                    /// from entry 40 to entry 47 doubles the previous value, so no two entries in
                    /// this file share a bit.
                    /// </summary>
                    public class Item42InitData : Zallevia.Common.Parameter.ctComplexData{
                        public Item42InitData(){
                            this.Name = "Item42";
                            // OperationModes is "0x2" here, the value used by entries 40 through
                            // 47. Only entry 48 has a different value.
                            this.Items = new ctParameterData[]{
                                new ctSimpleData(){Name = "Reference", Value = "14"},
                                                    new ctSimpleData(){Name = "LongName", Value = "Trace.Parameter.StatusSignal.SDIR.COM2"},
                                                    new ctSimpleData(){Name = "IsChecked", Value = "false"},
                                                    new ctSimpleData(){Name = "ShortName", Value = "SDIR.COM2"},
                                                    new ctSimpleData(){Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SDIR.COM2"},
                                                    new ctSimpleData(){Name = "PhysicalType", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PhysicalUnit", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PairKey", Value = "SDIR.COM2"},
                                                    new ctSimpleData(){Name = "BitMask", Value = "0x0"},
                                                    new ctSimpleData(){Name = "OperationModes", Value = "0x2"},
                                                    new ctSimpleData(){Name = "MaskSpsInputData", Value = "4398046511104"},
                                                    new ctSimpleData(){Name = "MaskSpsOutputData", Value = "0"},
                                                    new ctSimpleData(){Name = "DisplayEnable", Value = "true"}
                                                };
                        }
                    }

                    /// <summary>
                    /// Entry 43 uses MaskSpsInputData 8796093022208, which is 2^43. Each mask is
                    /// one bit and no bit repeats, so a bitwise OR of the masks of any set of these
                    /// entries still shows which entries were included.
                    /// </summary>
                    public class Item43InitData : Zallevia.Common.Parameter.ctComplexData{
                        public Item43InitData(){
                            this.Name = "Item43";
                            // The constructor stores the text without parsing it, so a malformed
                            // number or boolean in any field raises nothing when the node is
                            // built.
                            this.Items = new ctParameterData[]{
                                new ctSimpleData(){Name = "Reference", Value = "14"},
                                                    new ctSimpleData(){Name = "LongName", Value = "Trace.Parameter.StatusSignal.SDIR.CONT"},
                                                    new ctSimpleData(){Name = "IsChecked", Value = "false"},
                                                    new ctSimpleData(){Name = "ShortName", Value = "SDIR.CONT"},
                                                    new ctSimpleData(){Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SDIR.CONT"},
                                                    new ctSimpleData(){Name = "PhysicalType", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PhysicalUnit", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PairKey", Value = "SDIR.CONT"},
                                                    new ctSimpleData(){Name = "BitMask", Value = "0x0"},
                                                    new ctSimpleData(){Name = "OperationModes", Value = "0x2"},
                                                    new ctSimpleData(){Name = "MaskSpsInputData", Value = "8796093022208"},
                                                    new ctSimpleData(){Name = "MaskSpsOutputData", Value = "0"},
                                                    new ctSimpleData(){Name = "DisplayEnable", Value = "true"}
                                                };
                        }
                    }

                    /// <summary>
                    /// Entry 44 uses MaskSpsInputData 17592186044416, which is 2^44. This is well
                    /// below 2^63, the top bit of a signed 64-bit integer, so the decimal text of
                    /// every mask in this file fits a long.
                    /// </summary>
                    public class Item44InitData : Zallevia.Common.Parameter.ctComplexData{
                        public Item44InitData(){
                            this.Name = "Item44";
                            // DisplayEnable is "true" here, as it is for entries 40 to 45 and 48.
                            // Entries 46 and 47 are the two set to "false".
                            this.Items = new ctParameterData[]{
                                new ctSimpleData(){Name = "Reference", Value = "14"},
                                                    new ctSimpleData(){Name = "LongName", Value = "Trace.Parameter.StatusSignal.SDIR.VLIM"},
                                                    new ctSimpleData(){Name = "IsChecked", Value = "false"},
                                                    new ctSimpleData(){Name = "ShortName", Value = "SDIR.VLIM"},
                                                    new ctSimpleData(){Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SDIR.VLIM"},
                                                    new ctSimpleData(){Name = "PhysicalType", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PhysicalUnit", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PairKey", Value = "SDIR.VLIM"},
                                                    new ctSimpleData(){Name = "BitMask", Value = "0x0"},
                                                    new ctSimpleData(){Name = "OperationModes", Value = "0x2"},
                                                    new ctSimpleData(){Name = "MaskSpsInputData", Value = "17592186044416"},
                                                    new ctSimpleData(){Name = "MaskSpsOutputData", Value = "0"},
                                                    new ctSimpleData(){Name = "DisplayEnable", Value = "true"}
                                                };
                        }
                    }

                    /// <summary>
                    /// Entry 45 uses MaskSpsInputData 35184372088832, which is 2^45, double the
                    /// value of entry 44.
                    /// </summary>
                    public class Item45InitData : Zallevia.Common.Parameter.ctComplexData{
                        public Item45InitData(){
                            this.Name = "Item45";
                            // Apart from the signal names and the input mask, this list is
                            // identical to the one for entry 44, down to DisplayEnable "true".
                            this.Items = new ctParameterData[]{
                                new ctSimpleData(){Name = "Reference", Value = "14"},
                                                    new ctSimpleData(){Name = "LongName", Value = "Trace.Parameter.StatusSignal.SDIR.XLIM"},
                                                    new ctSimpleData(){Name = "IsChecked", Value = "false"},
                                                    new ctSimpleData(){Name = "ShortName", Value = "SDIR.XLIM"},
                                                    new ctSimpleData(){Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SDIR.XLIM"},
                                                    new ctSimpleData(){Name = "PhysicalType", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PhysicalUnit", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PairKey", Value = "SDIR.XLIM"},
                                                    new ctSimpleData(){Name = "BitMask", Value = "0x0"},
                                                    new ctSimpleData(){Name = "OperationModes", Value = "0x2"},
                                                    new ctSimpleData(){Name = "MaskSpsInputData", Value = "35184372088832"},
                                                    new ctSimpleData(){Name = "MaskSpsOutputData", Value = "0"},
                                                    new ctSimpleData(){Name = "DisplayEnable", Value = "true"}
                                                };
                        }
                    }

                    /// <summary>
                    /// Entry 46 is the first of the two entries with DisplayEnable "false". Its
                    /// other fields follow the entries before it, with MaskSpsInputData
                    /// 70368744177664, which is 2^46.
                    /// </summary>
                    public class Item46InitData : Zallevia.Common.Parameter.ctComplexData{
                        public Item46InitData(){
                            this.Name = "Item46";
                            // LongName and PhysicalValue match, and ShortName matches PairKey.
                            // OperationModes stays "0x2".
                            this.Items = new ctParameterData[]{
                                new ctSimpleData(){Name = "Reference", Value = "14"},
                                                    new ctSimpleData(){Name = "LongName", Value = "Trace.Parameter.StatusSignal.SDIR.FAST"},
                                                    new ctSimpleData(){Name = "IsChecked", Value = "false"},
                                                    new ctSimpleData(){Name = "ShortName", Value = "SDIR.FAST"},
                                                    new ctSimpleData(){Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SDIR.FAST"},
                                                    new ctSimpleData(){Name = "PhysicalType", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PhysicalUnit", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PairKey", Value = "SDIR.FAST"},
                                                    new ctSimpleData(){Name = "BitMask", Value = "0x0"},
                                                    new ctSimpleData(){Name = "OperationModes", Value = "0x2"},
                                                    new ctSimpleData(){Name = "MaskSpsInputData", Value = "70368744177664"},
                                                    new ctSimpleData(){Name = "MaskSpsOutputData", Value = "0"},
                                                    new ctSimpleData(){Name = "DisplayEnable", Value = "false"}
                                                };
                        }
                    }

                    /// <summary>
                    /// Entry 47 holds the highest bit in the doubling run, with MaskSpsInputData
                    /// 140737488355328, which is 2^47. It also has DisplayEnable "false".
                    /// </summary>
                    public class Item47InitData : Zallevia.Common.Parameter.ctComplexData{
                        public Item47InitData(){
                            this.Name = "Item47";
                            // Unlike every other entry here, ShortName ("SDIR.-") and PairKey
                            // ("SDIR.B7") hold different text, so a lookup by one of these fields
                            // will not find this entry under the other field's value.
                            this.Items = new ctParameterData[]{
                                new ctSimpleData(){Name = "Reference", Value = "14"},
                                                    new ctSimpleData(){Name = "LongName", Value = "Trace.Parameter.StatusSignal.SDIR.B7"},
                                                    new ctSimpleData(){Name = "IsChecked", Value = "false"},
                                                    new ctSimpleData(){Name = "ShortName", Value = "SDIR.-"},
                                                    new ctSimpleData(){Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SDIR.B7"},
                                                    new ctSimpleData(){Name = "PhysicalType", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PhysicalUnit", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PairKey", Value = "SDIR.B7"},
                                                    new ctSimpleData(){Name = "BitMask", Value = "0x0"},
                                                    new ctSimpleData(){Name = "OperationModes", Value = "0x2"},
                                                    new ctSimpleData(){Name = "MaskSpsInputData", Value = "140737488355328"},
                                                    new ctSimpleData(){Name = "MaskSpsOutputData", Value = "0"},
                                                    new ctSimpleData(){Name = "DisplayEnable", Value = "false"}
                                                };
                        }
                    }

                    /// <summary>
                    /// Entry 48 leaves the doubling run. Its MaskSpsInputData is 4294967296, which
                    /// is 2^32. That bit sits below the bits of entries 40 to 47 and overlaps none
                    /// of them.
                    /// </summary>
                    public class Item48InitData : Zallevia.Common.Parameter.ctComplexData{
                        /// <summary>
                        /// It is also the only entry with OperationModes "0x1" instead of "0x2".
                        /// These two values share no bit, so a bitwise test against either one
                        /// separates entry 48 from entries 40 to 47.
                        /// </summary>
                        public Item48InitData(){
                            this.Name = "Item48";
                            // Its signal names come from the RSB group rather than the SDIR names
                            // above. Reference, IsChecked, BitMask, MaskSpsOutputData and the
                            // Digital type and unit keep the same values as in every other entry.
                            this.Items = new ctParameterData[]{
                                new ctSimpleData(){Name = "Reference", Value = "14"},
                                                    new ctSimpleData(){Name = "LongName", Value = "Trace.Parameter.StatusSignal.RSB.RC1"},
                                                    new ctSimpleData(){Name = "IsChecked", Value = "false"},
                                                    new ctSimpleData(){Name = "ShortName", Value = "RSB.RC1"},
                                                    new ctSimpleData(){Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.RSB.RC1"},
                                                    new ctSimpleData(){Name = "PhysicalType", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PhysicalUnit", Value = "Digital"},
                                                    new ctSimpleData(){Name = "PairKey", Value = "RSB.RC1"},
                                                    new ctSimpleData(){Name = "BitMask", Value = "0x0"},
                                                    new ctSimpleData(){Name = "OperationModes", Value = "0x1"},
                                                    new ctSimpleData(){Name = "MaskSpsInputData", Value = "4294967296"},
                                                    new ctSimpleData(){Name = "MaskSpsOutputData", Value = "0"},
                                                    new ctSimpleData(){Name = "DisplayEnable", Value = "true"}
                                                };
                        }
                    }
                }
            }
        }
    }
}
