/*
 * Supplies default initialisation data for nine entries, Item22 through Item30, of the digital
 * measurement list inside the trace configuration. Each entry is a ctComplexData subclass whose
 * constructor sets Name and fills Items with thirteen named ctSimpleData values, all held as
 * strings and always in the same order: Reference, LongName, IsChecked, ShortName, PhysicalValue,
 * PhysicalType, PhysicalUnit, PairKey, BitMask, OperationModes, MaskSpsInputData,
 * MaskSpsOutputData and DisplayEnable. The classes keep no fields of their own, so nothing is
 * shared between them and their data exists only once a constructor runs. Items 22 and 23 describe
 * CDIR signals with a zero BitMask and one bit set in MaskSpsOutputData. Items 24 to 30 describe
 * SCON signals, each with one BitMask bit and one MaskSpsInputData bit.
 */
using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.Common.Exceptions;
using Zallevia.Common.Attributes;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication.CPXPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.EditorSDK.Attributes;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        public partial class TypeTraceConfigurationT : GenBaseComplexVar, ITypeTraceConfigurationT
        {
            public partial class DigitalMeasurementListT : GenBaseArrayVar, IDigitalMeasurementListT
            {
                public partial class InitData : ctArrayData
                {
                    /// <summary>
                    /// Default entry for CDIR.FAST, one of the two CDIR entries here, which differ
                    /// from the SCON entries by OperationModes 0x2, BitMask 0x0 and a zero
                    /// MaskSpsInputData, with their single bit carried in MaskSpsOutputData
                    /// instead.
                    /// </summary>
                    public class Item22InitData : ctComplexData
                    {
                        /// <summary>
                        /// Sets Name and then assigns a newly built array to Items, so every
                        /// constructed instance gets its own thirteen ctSimpleData objects rather
                        /// than sharing one array.
                        /// </summary>
                        public Item22InitData()
                        {
                            this.Name = "Item22";
                            // The explicit size 13 must equal the number of initializers or C#
                            // rejects the array creation, so adding or removing a field means
                            // changing both. Here, as in every entry in this set, Reference is
                            // "14" and IsChecked is "false". MaskSpsOutputData 70368744177664 is
                            // 2^46, a single bit.
                            Items = new ctParameterData[13]
                            {
                                new ctSimpleData{Name = "Reference", Value = "14"},
                                new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.CDIR.FAST"},
                                new ctSimpleData{Name = "IsChecked", Value = "false"},
                                new ctSimpleData{Name = "ShortName", Value = "CDIR.FAST"},
                                new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.CDIR.FAST"},
                                new ctSimpleData{Name = "PhysicalType", Value = "Digital"},
                                new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"},
                                new ctSimpleData{Name = "PairKey", Value = "CDIR.FAST"},
                                new ctSimpleData{Name = "BitMask", Value = "0x0"},
                                new ctSimpleData{Name = "OperationModes", Value = "0x2"},
                                new ctSimpleData{Name = "MaskSpsInputData", Value = "0"},
                                new ctSimpleData{Name = "MaskSpsOutputData", Value = "70368744177664"},
                                new ctSimpleData{Name = "DisplayEnable", Value = "false"},
                            };
                        }
                    }

                    /// <summary>
                    /// Default entry for the CDIR.B7 signal, whose LongName, PhysicalValue and
                    /// PairKey all use CDIR.B7 while ShortName is "CDIR.-", so the short label and
                    /// the key are different strings.
                    /// </summary>
                    public class Item23InitData : ctComplexData
                    {
                        public Item23InitData()
                        {
                            this.Name = "Item23";
                            // MaskSpsOutputData 140737488355328 is 2^47, the bit directly above
                            // Item22's 2^46; both entries use OperationModes 0x2, which sets only
                            // bit 1, and both have DisplayEnable "false".
                            Items = new ctParameterData[13]
                            {
                                new ctSimpleData{Name = "Reference", Value = "14"},
                                new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.CDIR.B7"},
                                new ctSimpleData{Name = "IsChecked", Value = "false"},
                                new ctSimpleData{Name = "ShortName", Value = "CDIR.-"},
                                new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.CDIR.B7"},
                                new ctSimpleData{Name = "PhysicalType", Value = "Digital"},
                                new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"},
                                new ctSimpleData{Name = "PairKey", Value = "CDIR.B7"},
                                new ctSimpleData{Name = "BitMask", Value = "0x0"},
                                new ctSimpleData{Name = "OperationModes", Value = "0x2"},
                                new ctSimpleData{Name = "MaskSpsInputData", Value = "0"},
                                new ctSimpleData{Name = "MaskSpsOutputData", Value = "140737488355328"},
                                new ctSimpleData{Name = "DisplayEnable", Value = "false"},
                            };
                        }
                    }

                    /// <summary>
                    /// Default entry for SCON.ENABLED, the first SCON entry; from here through
                    /// Item30 the BitMask bit and the MaskSpsInputData bit both move up by one per
                    /// item, while MaskSpsOutputData stays "0".
                    /// </summary>
                    public class Item24InitData : ctComplexData
                    {
                        public Item24InitData()
                        {
                            this.Name = "Item24";
                            // BitMask 0x00010000 is 2^16 and MaskSpsInputData 72057594037927936 is
                            // 2^56, so bit 16 of BitMask pairs with bit 56 of the input mask.
                            // OperationModes 0xF sets the low four bits, a superset of the 0x2
                            // used by the CDIR entries.
                            Items = new ctParameterData[13]
                            {
                                new ctSimpleData{Name = "Reference", Value = "14"},
                                new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.SCON.ENABLED"},
                                new ctSimpleData{Name = "IsChecked", Value = "false"},
                                new ctSimpleData{Name = "ShortName", Value = "SCON.ENABLED"},
                                new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SCON.ENABLED"},
                                new ctSimpleData{Name = "PhysicalType", Value = "Digital"},
                                new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"},
                                new ctSimpleData{Name = "PairKey", Value = "SCON.ENABLED"},
                                new ctSimpleData{Name = "BitMask", Value = "0x00010000"},
                                new ctSimpleData{Name = "OperationModes", Value = "0xF"},
                                new ctSimpleData{Name = "MaskSpsInputData", Value = "72057594037927936"},
                                new ctSimpleData{Name = "MaskSpsOutputData", Value = "0"},
                                new ctSimpleData{Name = "DisplayEnable", Value = "true"},
                            };
                        }
                    }

                    /// <summary>
                    /// Default entry whose LongName and PhysicalValue name SCON.OPEN while
                    /// ShortName and PairKey are SCON.READY, so the two identifiers in one entry
                    /// are not the same text.
                    /// </summary>
                    public class Item25InitData : ctComplexData
                    {
                        public Item25InitData()
                        {
                            this.Name = "Item25";
                            // BitMask 0x00020000 is 2^17 and MaskSpsInputData 144115188075855872
                            // is 2^57, one bit above Item24 in both masks; DisplayEnable is "true"
                            // as for Items 24, 26, 27 and 30.
                            Items = new ctParameterData[13]
                            {
                                new ctSimpleData{Name = "Reference", Value = "14"},
                                new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.SCON.OPEN"},
                                new ctSimpleData{Name = "IsChecked", Value = "false"},
                                new ctSimpleData{Name = "ShortName", Value = "SCON.READY"},
                                new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SCON.OPEN"},
                                new ctSimpleData{Name = "PhysicalType", Value = "Digital"},
                                new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"},
                                new ctSimpleData{Name = "PairKey", Value = "SCON.READY"},
                                new ctSimpleData{Name = "BitMask", Value = "0x00020000"},
                                new ctSimpleData{Name = "OperationModes", Value = "0xF"},
                                new ctSimpleData{Name = "MaskSpsInputData", Value = "144115188075855872"},
                                new ctSimpleData{Name = "MaskSpsOutputData", Value = "0"},
                                new ctSimpleData{Name = "DisplayEnable", Value = "true"},
                            };
                        }
                    }

                    /// <summary>
                    /// Default entry for SCON.WARN, with the same identifier used for LongName,
                    /// ShortName, PhysicalValue and PairKey.
                    /// </summary>
                    public class Item26InitData : ctComplexData
                    {
                        public Item26InitData()
                        {
                            this.Name = "Item26";
                            // BitMask 0x00040000 is 2^18 and MaskSpsInputData 288230376151711744
                            // is 2^58, continuing the pairing of BitMask bit 16+k with input bit
                            // 56+k, here with k equal to 2.
                            Items = new ctParameterData[13]
                            {
                                new ctSimpleData{Name = "Reference", Value = "14"},
                                new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.SCON.WARN"},
                                new ctSimpleData{Name = "IsChecked", Value = "false"},
                                new ctSimpleData{Name = "ShortName", Value = "SCON.WARN"},
                                new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SCON.WARN"},
                                new ctSimpleData{Name = "PhysicalType", Value = "Digital"},
                                new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"},
                                new ctSimpleData{Name = "PairKey", Value = "SCON.WARN"},
                                new ctSimpleData{Name = "BitMask", Value = "0x00040000"},
                                new ctSimpleData{Name = "OperationModes", Value = "0xF"},
                                new ctSimpleData{Name = "MaskSpsInputData", Value = "288230376151711744"},
                                new ctSimpleData{Name = "MaskSpsOutputData", Value = "0"},
                                new ctSimpleData{Name = "DisplayEnable", Value = "true"},
                            };
                        }
                    }

                    /// <summary>
                    /// Default entry for SCON.FAULT, with the same identifier used for LongName,
                    /// ShortName, PhysicalValue and PairKey.
                    /// </summary>
                    public class Item27InitData : ctComplexData
                    {
                        public Item27InitData()
                        {
                            this.Name = "Item27";
                            // BitMask 0x00080000 is 2^19 and MaskSpsInputData 576460752303423488
                            // is 2^59, the fourth step of the pattern begun in Item24.
                            Items = new ctParameterData[13]
                            {
                                new ctSimpleData{Name = "Reference", Value = "14"},
                                new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.SCON.FAULT"},
                                new ctSimpleData{Name = "IsChecked", Value = "false"},
                                new ctSimpleData{Name = "ShortName", Value = "SCON.FAULT"},
                                new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SCON.FAULT"},
                                new ctSimpleData{Name = "PhysicalType", Value = "Digital"},
                                new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"},
                                new ctSimpleData{Name = "PairKey", Value = "SCON.FAULT"},
                                new ctSimpleData{Name = "BitMask", Value = "0x00080000"},
                                new ctSimpleData{Name = "OperationModes", Value = "0xF"},
                                new ctSimpleData{Name = "MaskSpsInputData", Value = "576460752303423488"},
                                new ctSimpleData{Name = "MaskSpsOutputData", Value = "0"},
                                new ctSimpleData{Name = "DisplayEnable", Value = "true"},
                            };
                        }
                    }

                    /// <summary>
                    /// Default entry for SCON.24VL, the first SCON entry here with DisplayEnable
                    /// "false"; Item29 is the other.
                    /// </summary>
                    public class Item28InitData : ctComplexData
                    {
                        public Item28InitData()
                        {
                            this.Name = "Item28";
                            // BitMask is written with nine hex digits, but the leading zeros leave
                            // its value 0x100000, which is 2^20; MaskSpsInputData
                            // 1152921504606846976 is 2^60.
                            Items = new ctParameterData[13]
                            {
                                new ctSimpleData{Name = "Reference", Value = "14"},
                                new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.SCON.24VL"},
                                new ctSimpleData{Name = "IsChecked", Value = "false"},
                                new ctSimpleData{Name = "ShortName", Value = "SCON.24VL"},
                                new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SCON.24VL"},
                                new ctSimpleData{Name = "PhysicalType", Value = "Digital"},
                                new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"},
                                new ctSimpleData{Name = "PairKey", Value = "SCON.24VL"},
                                new ctSimpleData{Name = "BitMask", Value = "0x000100000"},
                                new ctSimpleData{Name = "OperationModes", Value = "0xF"},
                                new ctSimpleData{Name = "MaskSpsInputData", Value = "1152921504606846976"},
                                new ctSimpleData{Name = "MaskSpsOutputData", Value = "0"},
                                new ctSimpleData{Name = "DisplayEnable", Value = "false"},
                            };
                        }
                    }

                    /// <summary>
                    /// Entry for SCON.TORNETOR_MMI, shown under the short name SCON.TORNETOR.
                    /// </summary>
                    public class Item29InitData : ctComplexData
                    {
                        /// <summary>
                        /// BitMask 0x000200000 has the value 0x200000, which is 2^21, and
                        /// MaskSpsInputData 2305843009213693952 is 2^61; DisplayEnable is "false"
                        /// as in Item28.
                        /// </summary>
                        public Item29InitData()
                        {
                            this.Name = "Item29";
                            Items = new ctParameterData[13]
                            {
                                new ctSimpleData{Name = "Reference", Value = "14"},
                                new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.SCON.TORNETOR_MMI"},
                                new ctSimpleData{Name = "IsChecked", Value = "false"},
                                new ctSimpleData{Name = "ShortName", Value = "SCON.TORNETOR"},
                                new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SCON.TORNETOR_MMI"},
                                new ctSimpleData{Name = "PhysicalType", Value = "Digital"},
                                new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"},
                                new ctSimpleData{Name = "PairKey", Value = "SCON.TORNETOR"},
                                new ctSimpleData{Name = "BitMask", Value = "0x000200000"},
                                new ctSimpleData{Name = "OperationModes", Value = "0xF"},
                                new ctSimpleData{Name = "MaskSpsInputData", Value = "2305843009213693952"},
                                new ctSimpleData{Name = "MaskSpsOutputData", Value = "0"},
                                new ctSimpleData{Name = "DisplayEnable", Value = "false"},
                            };
                        }
                    }

                    /// <summary>
                    /// Default entry for SCON.OPM1, the last entry here and the one with the
                    /// highest bits in both masks.
                    /// </summary>
                    public class Item30InitData : ctComplexData
                    {
                        public Item30InitData()
                        {
                            this.Name = "Item30";
                            // BitMask 0x000400000 has the value 0x400000, 2^22, and
                            // MaskSpsInputData 4611686018427387904 is 2^62. If the input mask is
                            // ever read as a signed 64-bit long, 2^62 is the top bit that keeps it
                            // positive, since the next step, 2^63, is above long.MaxValue.
                            Items = new ctParameterData[13]
                            {
                                new ctSimpleData{Name = "Reference", Value = "14"},
                                new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.SCON.OPM1"},
                                new ctSimpleData{Name = "IsChecked", Value = "false"},
                                new ctSimpleData{Name = "ShortName", Value = "SCON.OPM1"},
                                new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.SCON.OPM1"},
                                new ctSimpleData{Name = "PhysicalType", Value = "Digital"},
                                new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"},
                                new ctSimpleData{Name = "PairKey", Value = "SCON.OPM1"},
                                new ctSimpleData{Name = "BitMask", Value = "0x000400000"},
                                new ctSimpleData{Name = "OperationModes", Value = "0xF"},
                                new ctSimpleData{Name = "MaskSpsInputData", Value = "4611686018427387904"},
                                new ctSimpleData{Name = "MaskSpsOutputData", Value = "0"},
                                new ctSimpleData{Name = "DisplayEnable", Value = "true"},
                            };
                        }
                    }
                }
            }
        }
    }
}
