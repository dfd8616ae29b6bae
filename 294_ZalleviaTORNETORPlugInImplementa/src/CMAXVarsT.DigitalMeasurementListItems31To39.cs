/*
 * Supplies the default settings for entries 31 to 39 of a digital measurement list as nine nested
 * ctComplexData classes, one per entry, inside the partial InitData of DigitalMeasurementListT.
 * Each parameterless constructor names its object after the entry, such as "Item31", and fills
 * Items with thirteen ctSimpleData name/value pairs in one fixed order, from Reference at index 0
 * to DisplayEnable at index 12. Every value is stored as text, booleans and numbers alike: BitMask
 * and OperationModes are written in hex, and the two Sps masks in decimal. The classes share no
 * state, and each construction builds a fresh array, so editing one object's Items never affects
 * another. Across the entries BitMask rises by one bit per item, from bit 23 in Item31 to bit 31
 * in Item39.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    using Zallevia.Common;
    using Zallevia.Common.Attributes;
    using Zallevia.Common.Parameter;
    using Zallevia.EditorSDK.Attributes;
    using Zallevia.EditorSDK.Base;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties;

    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT, IDrivesVarsT, IPlugInVars
    {
        public partial class TypeTraceConfigurationT : GenBaseComplexVar, CMAXVarsT.ITypeTraceConfigurationT
        {
            public partial class DigitalMeasurementListT : GenBaseArrayVar, TypeTraceConfigurationT.IDigitalMeasurementListT, System.Collections.IEnumerable
            {
                public partial class InitData : ctArrayData
                {
                    /// <summary>
                    /// Default data for entry 31. It differs from its siblings in two ways:
                    /// OperationModes is 0xF (bits 0 to 3) rather than 0x7 (bits 0 to 2), and its
                    /// MaskSpsInputData lies outside the one-bit-per-item run that Items 32 to 39
                    /// follow.
                    /// </summary>
                    public class Item31InitData : ctComplexData
                    {
                        /// <summary>
                        /// Sets the fields in place. LongName and PhysicalValue hold the same text,
                        /// which is ShortName prefixed with "Trace.Parameter.StatusSignal.", giving
                        /// "Trace.Parameter.StatusSignal.SCON.OPM2". PairKey repeats ShortName. The
                        /// BitMask text "0x000800000" has nine hex digits and equals 0x800000,
                        /// which is 8388608 or bit 23. MaskSpsInputData 9223372036854775808 is
                        /// 2^63, one above long.MaxValue, so only an unsigned 64-bit type can hold
                        /// it as a number.
                        /// </summary>
                        public Item31InitData()
                        {
                            // The entry name is the item number with an "Item" prefix. It matches
                            // the class name and is the only thing besides the field values that
                            // tells the nine entries apart.
                            base.Name = "Item31";
                            // Thirteen empty ctSimpleData slots are created first and then named
                            // and filled by index below. The casts rely on every slot being a
                            // ctSimpleData, and any index past the end of this array would throw
                            // IndexOutOfRangeException. Adding or removing a field therefore means
                            // changing this length and the index assignments together.
                            base.Items = new ctParameterData[] { new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData() };
                            ((ctSimpleData) base.Items[0]).Name = "Reference";
                            ((ctSimpleData) base.Items[0]).Value = "14";
                            ((ctSimpleData) base.Items[1]).Name = "LongName";
                            ((ctSimpleData) base.Items[1]).Value = "Trace.Parameter.StatusSignal.SCON.OPM2";
                            ((ctSimpleData) base.Items[2]).Name = "IsChecked";
                            ((ctSimpleData) base.Items[2]).Value = "false";
                            ((ctSimpleData) base.Items[3]).Name = "ShortName";
                            ((ctSimpleData) base.Items[3]).Value = "SCON.OPM2";
                            ((ctSimpleData) base.Items[4]).Name = "PhysicalValue";
                            ((ctSimpleData) base.Items[4]).Value = "Trace.Parameter.StatusSignal.SCON.OPM2";
                            ((ctSimpleData) base.Items[5]).Name = "PhysicalType";
                            ((ctSimpleData) base.Items[5]).Value = "Digital";
                            ((ctSimpleData) base.Items[6]).Name = "PhysicalUnit";
                            ((ctSimpleData) base.Items[6]).Value = "Digital";
                            ((ctSimpleData) base.Items[7]).Name = "PairKey";
                            ((ctSimpleData) base.Items[7]).Value = "SCON.OPM2";
                            ((ctSimpleData) base.Items[8]).Name = "BitMask";
                            ((ctSimpleData) base.Items[8]).Value = "0x000800000";
                            ((ctSimpleData) base.Items[9]).Name = "OperationModes";
                            ((ctSimpleData) base.Items[9]).Value = "0xF";
                            ((ctSimpleData) base.Items[10]).Name = "MaskSpsInputData";
                            ((ctSimpleData) base.Items[10]).Value = "9223372036854775808";
                            ((ctSimpleData) base.Items[11]).Name = "MaskSpsOutputData";
                            ((ctSimpleData) base.Items[11]).Value = "0";
                            ((ctSimpleData) base.Items[12]).Name = "DisplayEnable";
                            ((ctSimpleData) base.Items[12]).Value = "true";
                        }
                    }

                    /// <summary>
                    /// Default data for entry 32. It starts the run in which both masks hold a
                    /// single bit that moves up by one per item: BitMask is bit (n − 8) and
                    /// MaskSpsInputData is bit (n + 16) for item number n.
                    /// </summary>
                    public class Item32InitData : ctComplexData
                    {
                        /// <summary>
                        /// The display text (ShortName) and the PairKey come from different
                        /// fields, though both read SPOS.HALT here. Anything that matches entries
                        /// should use the PairKey field.
                        /// </summary>
                        public Item32InitData()
                        {
                            // With n = 32 the pattern gives BitMask 0x01000000 = 2^24, one bit
                            // above Item31's 0x800000, and MaskSpsInputData 281474976710656 =
                            // 2^48. The Sps bit sits 24 positions above the BitMask bit. This
                            // entry's DisplayEnable is "false", unlike Item31.
                            base.Name = "Item32";
                            // The same thirteen-slot layout as Item31. Index 0 is Reference "14",
                            // and index 11, MaskSpsOutputData, is "0" in this entry as in every
                            // entry of this group.
                            base.Items = new ctParameterData[] { new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData() };
                            ((ctSimpleData) base.Items[0]).Name = "Reference";
                            ((ctSimpleData) base.Items[0]).Value = "14";
                            ((ctSimpleData) base.Items[1]).Name = "LongName";
                            ((ctSimpleData) base.Items[1]).Value = "Trace.Parameter.StatusSignal.SPOS.HALT";
                            ((ctSimpleData) base.Items[2]).Name = "IsChecked";
                            ((ctSimpleData) base.Items[2]).Value = "false";
                            ((ctSimpleData) base.Items[3]).Name = "ShortName";
                            ((ctSimpleData) base.Items[3]).Value = "SPOS.HALT";
                            ((ctSimpleData) base.Items[4]).Name = "PhysicalValue";
                            ((ctSimpleData) base.Items[4]).Value = "Trace.Parameter.StatusSignal.SPOS.HALT";
                            ((ctSimpleData) base.Items[5]).Name = "PhysicalType";
                            ((ctSimpleData) base.Items[5]).Value = "Digital";
                            ((ctSimpleData) base.Items[6]).Name = "PhysicalUnit";
                            ((ctSimpleData) base.Items[6]).Value = "Digital";
                            ((ctSimpleData) base.Items[7]).Name = "PairKey";
                            ((ctSimpleData) base.Items[7]).Value = "SPOS.HALT";
                            ((ctSimpleData) base.Items[8]).Name = "BitMask";
                            ((ctSimpleData) base.Items[8]).Value = "0x01000000";
                            ((ctSimpleData) base.Items[9]).Name = "OperationModes";
                            ((ctSimpleData) base.Items[9]).Value = "0x7";
                            ((ctSimpleData) base.Items[10]).Name = "MaskSpsInputData";
                            ((ctSimpleData) base.Items[10]).Value = "281474976710656";
                            ((ctSimpleData) base.Items[11]).Name = "MaskSpsOutputData";
                            ((ctSimpleData) base.Items[11]).Value = "0";
                            ((ctSimpleData) base.Items[12]).Name = "DisplayEnable";
                            ((ctSimpleData) base.Items[12]).Value = "false";
                        }
                    }

                    /// <summary>
                    /// Default data for entry 33, laid out like Item32. It keeps OperationModes
                    /// "0x7", and its DisplayEnable is back to "true".
                    /// </summary>
                    public class Item33InitData : ctComplexData
                    {
                        /// <summary>
                        /// With n = 33, BitMask is 0x02000000 = 2^25, and MaskSpsInputData is
                        /// 562949953421312 = 2^49. That is twice Item32's 281474976710656, which
                        /// confirms the one-bit step.
                        /// </summary>
                        public Item33InitData()
                        {
                            // The entry name "Item33" matches the class and keeps this object
                            // distinct from the other complex entries of the list.
                            base.Name = "Item33";
                            // All thirteen slots are allocated before any Name or Value is set.
                            // Until the assignments below run, each slot carries only whatever
                            // defaults ctSimpleData gives a new instance.
                            base.Items = new ctParameterData[] { new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData() };
                            ((ctSimpleData) base.Items[0]).Name = "Reference";
                            ((ctSimpleData) base.Items[0]).Value = "14";
                            ((ctSimpleData) base.Items[1]).Name = "LongName";
                            ((ctSimpleData) base.Items[1]).Value = "Trace.Parameter.StatusSignal.SPOS.ACK";
                            ((ctSimpleData) base.Items[2]).Name = "IsChecked";
                            ((ctSimpleData) base.Items[2]).Value = "false";
                            ((ctSimpleData) base.Items[3]).Name = "ShortName";
                            ((ctSimpleData) base.Items[3]).Value = "SPOS.ACK";
                            ((ctSimpleData) base.Items[4]).Name = "PhysicalValue";
                            ((ctSimpleData) base.Items[4]).Value = "Trace.Parameter.StatusSignal.SPOS.ACK";
                            ((ctSimpleData) base.Items[5]).Name = "PhysicalType";
                            ((ctSimpleData) base.Items[5]).Value = "Digital";
                            ((ctSimpleData) base.Items[6]).Name = "PhysicalUnit";
                            ((ctSimpleData) base.Items[6]).Value = "Digital";
                            ((ctSimpleData) base.Items[7]).Name = "PairKey";
                            ((ctSimpleData) base.Items[7]).Value = "SPOS.ACK";
                            ((ctSimpleData) base.Items[8]).Name = "BitMask";
                            ((ctSimpleData) base.Items[8]).Value = "0x02000000";
                            ((ctSimpleData) base.Items[9]).Name = "OperationModes";
                            ((ctSimpleData) base.Items[9]).Value = "0x7";
                            ((ctSimpleData) base.Items[10]).Name = "MaskSpsInputData";
                            ((ctSimpleData) base.Items[10]).Value = "562949953421312";
                            ((ctSimpleData) base.Items[11]).Name = "MaskSpsOutputData";
                            ((ctSimpleData) base.Items[11]).Value = "0";
                            ((ctSimpleData) base.Items[12]).Name = "DisplayEnable";
                            ((ctSimpleData) base.Items[12]).Value = "true";
                        }
                    }

                    /// <summary>
                    /// Default data for entry 34, following the same field order and text
                    /// conventions as Items 32 and 33.
                    /// </summary>
                    public class Item34InitData : ctComplexData
                    {
                        /// <summary>
                        /// With n = 34, BitMask 0x04000000 = 2^26, and MaskSpsInputData
                        /// 1125899906842624 = 2^50. The ShortName and PairKey are both "SPOS.MC",
                        /// and the LongName is that text with the "Trace.Parameter.StatusSignal."
                        /// prefix.
                        /// </summary>
                        public Item34InitData()
                        {
                            // The entry name "Item34" follows the item-number convention shared by
                            // all nine classes.
                            base.Name = "Item34";
                            // Indices must stay in this order because each later assignment
                            // targets a slot by position, not by name. For example, a value
                            // written to Items[8] becomes the BitMask only because Items[8] is
                            // named "BitMask" two lines earlier.
                            base.Items = new ctParameterData[] { new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData() };
                            ((ctSimpleData) base.Items[0]).Name = "Reference";
                            ((ctSimpleData) base.Items[0]).Value = "14";
                            ((ctSimpleData) base.Items[1]).Name = "LongName";
                            ((ctSimpleData) base.Items[1]).Value = "Trace.Parameter.StatusSignal.SPOS.MC";
                            ((ctSimpleData) base.Items[2]).Name = "IsChecked";
                            ((ctSimpleData) base.Items[2]).Value = "false";
                            ((ctSimpleData) base.Items[3]).Name = "ShortName";
                            ((ctSimpleData) base.Items[3]).Value = "SPOS.MC";
                            ((ctSimpleData) base.Items[4]).Name = "PhysicalValue";
                            ((ctSimpleData) base.Items[4]).Value = "Trace.Parameter.StatusSignal.SPOS.MC";
                            ((ctSimpleData) base.Items[5]).Name = "PhysicalType";
                            ((ctSimpleData) base.Items[5]).Value = "Digital";
                            ((ctSimpleData) base.Items[6]).Name = "PhysicalUnit";
                            ((ctSimpleData) base.Items[6]).Value = "Digital";
                            ((ctSimpleData) base.Items[7]).Name = "PairKey";
                            ((ctSimpleData) base.Items[7]).Value = "SPOS.MC";
                            ((ctSimpleData) base.Items[8]).Name = "BitMask";
                            ((ctSimpleData) base.Items[8]).Value = "0x04000000";
                            ((ctSimpleData) base.Items[9]).Name = "OperationModes";
                            ((ctSimpleData) base.Items[9]).Value = "0x7";
                            ((ctSimpleData) base.Items[10]).Name = "MaskSpsInputData";
                            ((ctSimpleData) base.Items[10]).Value = "1125899906842624";
                            ((ctSimpleData) base.Items[11]).Name = "MaskSpsOutputData";
                            ((ctSimpleData) base.Items[11]).Value = "0";
                            ((ctSimpleData) base.Items[12]).Name = "DisplayEnable";
                            ((ctSimpleData) base.Items[12]).Value = "true";
                        }
                    }

                    /// <summary>
                    /// Default data for entry 35. Along with Item32, it is one of the two entries
                    /// in this group whose DisplayEnable is "false".
                    /// </summary>
                    public class Item35InitData : ctComplexData
                    {
                        /// <summary>
                        /// With n = 35, BitMask 0x08000000 = 2^27, and MaskSpsInputData
                        /// 2251799813685248 = 2^51. IsChecked starts as "false", as it does for
                        /// every entry here.
                        /// </summary>
                        public Item35InitData()
                        {
                            // The entry name "Item35" identifies this object among its siblings.
                            base.Name = "Item35";
                            // Thirteen fresh ctSimpleData objects are created here, so each new
                            // Item35InitData gets its own values rather than sharing them with
                            // earlier instances.
                            base.Items = new ctParameterData[] { new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData() };
                            ((ctSimpleData) base.Items[0]).Name = "Reference";
                            ((ctSimpleData) base.Items[0]).Value = "14";
                            ((ctSimpleData) base.Items[1]).Name = "LongName";
                            ((ctSimpleData) base.Items[1]).Value = "Trace.Parameter.StatusSignal.SPOS.TEACH";
                            ((ctSimpleData) base.Items[2]).Name = "IsChecked";
                            ((ctSimpleData) base.Items[2]).Value = "false";
                            ((ctSimpleData) base.Items[3]).Name = "ShortName";
                            ((ctSimpleData) base.Items[3]).Value = "SPOS.TEACH";
                            ((ctSimpleData) base.Items[4]).Name = "PhysicalValue";
                            ((ctSimpleData) base.Items[4]).Value = "Trace.Parameter.StatusSignal.SPOS.TEACH";
                            ((ctSimpleData) base.Items[5]).Name = "PhysicalType";
                            ((ctSimpleData) base.Items[5]).Value = "Digital";
                            ((ctSimpleData) base.Items[6]).Name = "PhysicalUnit";
                            ((ctSimpleData) base.Items[6]).Value = "Digital";
                            ((ctSimpleData) base.Items[7]).Name = "PairKey";
                            ((ctSimpleData) base.Items[7]).Value = "SPOS.TEACH";
                            ((ctSimpleData) base.Items[8]).Name = "BitMask";
                            ((ctSimpleData) base.Items[8]).Value = "0x08000000";
                            ((ctSimpleData) base.Items[9]).Name = "OperationModes";
                            ((ctSimpleData) base.Items[9]).Value = "0x7";
                            ((ctSimpleData) base.Items[10]).Name = "MaskSpsInputData";
                            ((ctSimpleData) base.Items[10]).Value = "2251799813685248";
                            ((ctSimpleData) base.Items[11]).Name = "MaskSpsOutputData";
                            ((ctSimpleData) base.Items[11]).Value = "0";
                            ((ctSimpleData) base.Items[12]).Name = "DisplayEnable";
                            ((ctSimpleData) base.Items[12]).Value = "false";
                        }
                    }

                    /// <summary>
                    /// Default data for entry 36. The layout is unchanged, and DisplayEnable is
                    /// "true".
                    /// </summary>
                    public class Item36InitData : ctComplexData
                    {
                        /// <summary>
                        /// With n = 36, BitMask 0x10000000 = 2^28, and MaskSpsInputData
                        /// 4503599627370496 = 2^52. PhysicalType and PhysicalUnit are both
                        /// "Digital" here, as in the other entries.
                        /// </summary>
                        public Item36InitData()
                        {
                            // The entry name "Item36" pairs with the class name.
                            base.Name = "Item36";
                            // The thirteen slots match the thirteen name/value assignments that
                            // follow, with indices 0 through 12 each used exactly once.
                            base.Items = new ctParameterData[] { new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData() };
                            ((ctSimpleData) base.Items[0]).Name = "Reference";
                            ((ctSimpleData) base.Items[0]).Value = "14";
                            ((ctSimpleData) base.Items[1]).Name = "LongName";
                            ((ctSimpleData) base.Items[1]).Value = "Trace.Parameter.StatusSignal.SPOS.MOV";
                            ((ctSimpleData) base.Items[2]).Name = "IsChecked";
                            ((ctSimpleData) base.Items[2]).Value = "false";
                            ((ctSimpleData) base.Items[3]).Name = "ShortName";
                            ((ctSimpleData) base.Items[3]).Value = "SPOS.MOV";
                            ((ctSimpleData) base.Items[4]).Name = "PhysicalValue";
                            ((ctSimpleData) base.Items[4]).Value = "Trace.Parameter.StatusSignal.SPOS.MOV";
                            ((ctSimpleData) base.Items[5]).Name = "PhysicalType";
                            ((ctSimpleData) base.Items[5]).Value = "Digital";
                            ((ctSimpleData) base.Items[6]).Name = "PhysicalUnit";
                            ((ctSimpleData) base.Items[6]).Value = "Digital";
                            ((ctSimpleData) base.Items[7]).Name = "PairKey";
                            ((ctSimpleData) base.Items[7]).Value = "SPOS.MOV";
                            ((ctSimpleData) base.Items[8]).Name = "BitMask";
                            ((ctSimpleData) base.Items[8]).Value = "0x10000000";
                            ((ctSimpleData) base.Items[9]).Name = "OperationModes";
                            ((ctSimpleData) base.Items[9]).Value = "0x7";
                            ((ctSimpleData) base.Items[10]).Name = "MaskSpsInputData";
                            ((ctSimpleData) base.Items[10]).Value = "4503599627370496";
                            ((ctSimpleData) base.Items[11]).Name = "MaskSpsOutputData";
                            ((ctSimpleData) base.Items[11]).Value = "0";
                            ((ctSimpleData) base.Items[12]).Name = "DisplayEnable";
                            ((ctSimpleData) base.Items[12]).Value = "true";
                        }
                    }

                    /// <summary>
                    /// Default data for entry 37, laid out like the other entries in the run from
                    /// 32 to 39.
                    /// </summary>
                    public class Item37InitData : ctComplexData
                    {
                        /// <summary>
                        /// With n = 37, BitMask 0x20000000 = 2^29, and MaskSpsInputData
                        /// 9007199254740992 = 2^53. That Sps value is also the smallest positive
                        /// integer a double cannot follow with its exact successor, which matters
                        /// only if the text is ever parsed as floating point.
                        /// </summary>
                        public Item37InitData()
                        {
                            // The entry name "Item37" keeps this entry distinct.
                            base.Name = "Item37";
                            // The slots are created, then named and valued by position. The
                            // ShortName at index 3 and the PairKey at index 7 carry the same text,
                            // "SPOS.DEV".
                            base.Items = new ctParameterData[] { new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData() };
                            ((ctSimpleData) base.Items[0]).Name = "Reference";
                            ((ctSimpleData) base.Items[0]).Value = "14";
                            ((ctSimpleData) base.Items[1]).Name = "LongName";
                            ((ctSimpleData) base.Items[1]).Value = "Trace.Parameter.StatusSignal.SPOS.DEV";
                            ((ctSimpleData) base.Items[2]).Name = "IsChecked";
                            ((ctSimpleData) base.Items[2]).Value = "false";
                            ((ctSimpleData) base.Items[3]).Name = "ShortName";
                            ((ctSimpleData) base.Items[3]).Value = "SPOS.DEV";
                            ((ctSimpleData) base.Items[4]).Name = "PhysicalValue";
                            ((ctSimpleData) base.Items[4]).Value = "Trace.Parameter.StatusSignal.SPOS.DEV";
                            ((ctSimpleData) base.Items[5]).Name = "PhysicalType";
                            ((ctSimpleData) base.Items[5]).Value = "Digital";
                            ((ctSimpleData) base.Items[6]).Name = "PhysicalUnit";
                            ((ctSimpleData) base.Items[6]).Value = "Digital";
                            ((ctSimpleData) base.Items[7]).Name = "PairKey";
                            ((ctSimpleData) base.Items[7]).Value = "SPOS.DEV";
                            ((ctSimpleData) base.Items[8]).Name = "BitMask";
                            ((ctSimpleData) base.Items[8]).Value = "0x20000000";
                            ((ctSimpleData) base.Items[9]).Name = "OperationModes";
                            ((ctSimpleData) base.Items[9]).Value = "0x7";
                            ((ctSimpleData) base.Items[10]).Name = "MaskSpsInputData";
                            ((ctSimpleData) base.Items[10]).Value = "9007199254740992";
                            ((ctSimpleData) base.Items[11]).Name = "MaskSpsOutputData";
                            ((ctSimpleData) base.Items[11]).Value = "0";
                            ((ctSimpleData) base.Items[12]).Name = "DisplayEnable";
                            ((ctSimpleData) base.Items[12]).Value = "true";
                        }
                    }

                    /// <summary>
                    /// Default data for entry 38, with OperationModes "0x7" and DisplayEnable
                    /// "true" like most of the run.
                    /// </summary>
                    public class Item38InitData : ctComplexData
                    {
                        /// <summary>
                        /// With n = 38, BitMask 0x40000000 = 2^30, and MaskSpsInputData
                        /// 18014398509481984 = 2^54. Each value is double that of Item37.
                        /// </summary>
                        public Item38InitData()
                        {
                            // The entry name "Item38" follows the shared convention.
                            base.Name = "Item38";
                            // The same fixed thirteen-slot layout. LongName at index 1 and
                            // PhysicalValue at index 4 both read
                            // "Trace.Parameter.StatusSignal.SPOS.STILL".
                            base.Items = new ctParameterData[] { new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData() };
                            ((ctSimpleData) base.Items[0]).Name = "Reference";
                            ((ctSimpleData) base.Items[0]).Value = "14";
                            ((ctSimpleData) base.Items[1]).Name = "LongName";
                            ((ctSimpleData) base.Items[1]).Value = "Trace.Parameter.StatusSignal.SPOS.STILL";
                            ((ctSimpleData) base.Items[2]).Name = "IsChecked";
                            ((ctSimpleData) base.Items[2]).Value = "false";
                            ((ctSimpleData) base.Items[3]).Name = "ShortName";
                            ((ctSimpleData) base.Items[3]).Value = "SPOS.STILL";
                            ((ctSimpleData) base.Items[4]).Name = "PhysicalValue";
                            ((ctSimpleData) base.Items[4]).Value = "Trace.Parameter.StatusSignal.SPOS.STILL";
                            ((ctSimpleData) base.Items[5]).Name = "PhysicalType";
                            ((ctSimpleData) base.Items[5]).Value = "Digital";
                            ((ctSimpleData) base.Items[6]).Name = "PhysicalUnit";
                            ((ctSimpleData) base.Items[6]).Value = "Digital";
                            ((ctSimpleData) base.Items[7]).Name = "PairKey";
                            ((ctSimpleData) base.Items[7]).Value = "SPOS.STILL";
                            ((ctSimpleData) base.Items[8]).Name = "BitMask";
                            ((ctSimpleData) base.Items[8]).Value = "0x40000000";
                            ((ctSimpleData) base.Items[9]).Name = "OperationModes";
                            ((ctSimpleData) base.Items[9]).Value = "0x7";
                            ((ctSimpleData) base.Items[10]).Name = "MaskSpsInputData";
                            ((ctSimpleData) base.Items[10]).Value = "18014398509481984";
                            ((ctSimpleData) base.Items[11]).Name = "MaskSpsOutputData";
                            ((ctSimpleData) base.Items[11]).Value = "0";
                            ((ctSimpleData) base.Items[12]).Name = "DisplayEnable";
                            ((ctSimpleData) base.Items[12]).Value = "true";
                        }
                    }

                    /// <summary>
                    /// Default data for entry 39, the last in this group. Its BitMask reaches the
                    /// top bit of a 32-bit word.
                    /// </summary>
                    public class Item39InitData : ctComplexData
                    {
                        /// <summary>
                        /// With n = 39, BitMask 0x80000000 = 2^31, which is 2147483648. That value
                        /// exceeds int.MaxValue, so the hex text fits only an unsigned or wider
                        /// integer type. MaskSpsInputData 36028797018963968 = 2^55 ends the Sps run
                        /// begun at 2^48 in Item32.
                        /// </summary>
                        public Item39InitData()
                        {
                            // The entry name "Item39" matches the class and closes the sequence
                            // from Item31.
                            base.Name = "Item39";
                            // Thirteen new slots are filled below in the same order as every other
                            // entry, from Reference "14" at index 0 to DisplayEnable "true" at
                            // index 12.
                            base.Items = new ctParameterData[] { new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData(), new ctSimpleData() };
                            ((ctSimpleData) base.Items[0]).Name = "Reference";
                            ((ctSimpleData) base.Items[0]).Value = "14";
                            ((ctSimpleData) base.Items[1]).Name = "LongName";
                            ((ctSimpleData) base.Items[1]).Value = "Trace.Parameter.StatusSignal.SPOS.REF";
                            ((ctSimpleData) base.Items[2]).Name = "IsChecked";
                            ((ctSimpleData) base.Items[2]).Value = "false";
                            ((ctSimpleData) base.Items[3]).Name = "ShortName";
                            ((ctSimpleData) base.Items[3]).Value = "SPOS.REF";
                            ((ctSimpleData) base.Items[4]).Name = "PhysicalValue";
                            ((ctSimpleData) base.Items[4]).Value = "Trace.Parameter.StatusSignal.SPOS.REF";
                            ((ctSimpleData) base.Items[5]).Name = "PhysicalType";
                            ((ctSimpleData) base.Items[5]).Value = "Digital";
                            ((ctSimpleData) base.Items[6]).Name = "PhysicalUnit";
                            ((ctSimpleData) base.Items[6]).Value = "Digital";
                            ((ctSimpleData) base.Items[7]).Name = "PairKey";
                            ((ctSimpleData) base.Items[7]).Value = "SPOS.REF";
                            ((ctSimpleData) base.Items[8]).Name = "BitMask";
                            ((ctSimpleData) base.Items[8]).Value = "0x80000000";
                            ((ctSimpleData) base.Items[9]).Name = "OperationModes";
                            ((ctSimpleData) base.Items[9]).Value = "0x7";
                            ((ctSimpleData) base.Items[10]).Name = "MaskSpsInputData";
                            ((ctSimpleData) base.Items[10]).Value = "36028797018963968";
                            ((ctSimpleData) base.Items[11]).Name = "MaskSpsOutputData";
                            ((ctSimpleData) base.Items[11]).Value = "0";
                            ((ctSimpleData) base.Items[12]).Name = "DisplayEnable";
                            ((ctSimpleData) base.Items[12]).Value = "true";
                        }
                    }
                }
            }
        }
    }
}
