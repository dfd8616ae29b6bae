/*
 * Declares nine nested initialization classes, Item13InitData through Item21InitData, inside the
 * partial InitData of the digital measurement list in the trace configuration. Each constructor
 * sets a Name of the form ItemN and fills Items with thirteen ctSimpleData name/value pairs, every
 * value written as a string. The nine entries follow one template: Reference is always "14",
 * IsChecked always "false", and PhysicalType and PhysicalUnit always "Digital". They differ only
 * in their signal names, bit masks, operation-mode value and DisplayEnable flag. No entry reads or
 * shares state with another; each instance builds its own array.
 */
using Zallevia.Common.Parameter;
using System.Resources;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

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
                    /// Item13InitData is a ctComplexData whose whole content is set in its
                    /// constructor. It defines no other members, so adding a field to this item
                    /// means adding another name/value pair to the array below.
                    /// </summary>
                    public class Item13InitData : ctComplexData
                    {
                        /// <summary>
                        /// Runs on each instantiation and assigns a newly created Items array, so
                        /// two Item13InitData objects never hold the same array instance.
                        /// </summary>
                        public Item13InitData()
                        {
                            // The Name string matches the number in the class name, Item13 here.
                            // Each class in this file follows that pattern, so a renumbered class
                            // should get a matching Name.
                            this.Name = "Item13";

                            // Each of the nine arrays lists the same thirteen names in the same
                            // order, from Reference through DisplayEnable; keep that shape when
                            // editing. BitMask 0x00002000 is 8192, a single set bit (bit 13).
                            // MaskSpsOutputData 9007199254740992 is 2^53, also a single bit.
                            // OperationModes 0x7 has bits 0, 1 and 2 set. BitMask and
                            // OperationModes are written in hex while both Sps masks are decimal,
                            // so keep each field's notation when changing a value.
                            this.Items = new ctParameterData[]
                                {
                                    new ctSimpleData(){Name="Reference",Value="14"},
                                    new ctSimpleData(){Name="LongName",Value="Trace.Parameter.StatusSignal.CPOS.TEACH"},
                                    new ctSimpleData(){Name="IsChecked",Value="false"},
                                    new ctSimpleData(){Name="ShortName",Value="CPOS.TEACH"},
                                    new ctSimpleData(){Name="PhysicalValue",Value="Trace.Parameter.StatusSignal.CPOS.TEACH"},
                                    new ctSimpleData(){Name="PhysicalType",Value="Digital"},
                                    new ctSimpleData(){Name="PhysicalUnit",Value="Digital"},
                                    new ctSimpleData(){Name="PairKey",Value="CPOS.TEACH"},
                                    new ctSimpleData(){Name="BitMask",Value="0x00002000"},
                                    new ctSimpleData(){Name="OperationModes",Value="0x7"},
                                    new ctSimpleData(){Name="MaskSpsInputData",Value="0"},
                                    new ctSimpleData(){Name="MaskSpsOutputData",Value="9007199254740992"},
                                    new ctSimpleData(){Name="DisplayEnable",Value="false"}
					            };
                        }
                    }
                    /// <summary>
                    /// Item14InitData follows the Item13 template. Its bit masks move up by one
                    /// position, and its ShortName "CPOS.-" differs from its PairKey "CPOS.CLEAR".
                    /// </summary>
                    public class Item14InitData : ctComplexData
                    {
                        public Item14InitData()
                        {
                            this.Name = "Item14";

                            // BitMask 0x00004000 is 16384, bit 14, twice Item13's 8192.
                            // MaskSpsOutputData 18014398509481984 is 2^54, twice Item13's 2^53.
                            // OperationModes stays 0x7.
                            this.Items = new ctParameterData[]
                                {
                                    new ctSimpleData(){Name="Reference",Value="14"},
                                    new ctSimpleData(){Name="LongName",Value="Trace.Parameter.StatusSignal.CPOS.CLEAR"},
                                    new ctSimpleData(){Name="IsChecked",Value="false"},
                                    new ctSimpleData(){Name="ShortName",Value="CPOS.-"},
                                    new ctSimpleData(){Name="PhysicalValue",Value="Trace.Parameter.StatusSignal.CPOS.CLEAR"},
                                    new ctSimpleData(){Name="PhysicalType",Value="Digital"},
                                    new ctSimpleData(){Name="PhysicalUnit",Value="Digital"},
                                    new ctSimpleData(){Name="PairKey",Value="CPOS.CLEAR"},
                                    new ctSimpleData(){Name="BitMask",Value="0x00004000"},
                                    new ctSimpleData(){Name="OperationModes",Value="0x7"},
                                    new ctSimpleData(){Name="MaskSpsInputData",Value="0"},
                                    new ctSimpleData(){Name="MaskSpsOutputData",Value="18014398509481984"},
                                    new ctSimpleData(){Name="DisplayEnable",Value="false"}
					            };
                        }
                    }
                    /// <summary>
                    /// Item15InitData is the last entry with a nonzero BitMask and OperationModes
                    /// 0x7. Like Item14, its ShortName is "CPOS.-".
                    /// </summary>
                    public class Item15InitData : ctComplexData
                    {
                        public Item15InitData()
                        {
                            this.Name = "Item15";

                            // BitMask 0x00008000 is 32768, bit 15. MaskSpsOutputData
                            // 36028797018963968 is 2^55. Items 13, 14 and 15 therefore occupy bits
                            // 13 to 15 of BitMask and bits 53 to 55 of MaskSpsOutputData, one
                            // consecutive bit each.
                            this.Items = new ctParameterData[]
                                {
                                    new ctSimpleData(){Name="Reference",Value="14"},
                                    new ctSimpleData(){Name="LongName",Value="Trace.Parameter.StatusSignal.CPOS.B7"},
                                    new ctSimpleData(){Name="IsChecked",Value="false"},
                                    new ctSimpleData(){Name="ShortName",Value="CPOS.-"},
                                    new ctSimpleData(){Name="PhysicalValue",Value="Trace.Parameter.StatusSignal.CPOS.B7"},
                                    new ctSimpleData(){Name="PhysicalType",Value="Digital"},
                                    new ctSimpleData(){Name="PhysicalUnit",Value="Digital"},
                                    new ctSimpleData(){Name="PairKey",Value="CPOS.B7"},
                                    new ctSimpleData(){Name="BitMask",Value="0x00008000"},
                                    new ctSimpleData(){Name="OperationModes",Value="0x7"},
                                    new ctSimpleData(){Name="MaskSpsInputData",Value="0"},
                                    new ctSimpleData(){Name="MaskSpsOutputData",Value="36028797018963968"},
                                    new ctSimpleData(){Name="DisplayEnable",Value="false"}
					            };
                        }
                    }
                    /// <summary>
                    /// Item16InitData starts the second group, Items 16 to 21. In this group
                    /// BitMask is 0x0 and OperationModes is 0x2, only bit 1, a subset of the 0x7
                    /// used by Items 13 to 15. Here the LongName and PhysicalValue end in ABS,
                    /// while ShortName and PairKey are "CDIR.REL".
                    /// </summary>
                    public class Item16InitData : ctComplexData
                    {
                        public Item16InitData()
                        {
                            this.Name = "Item16";

                            // MaskSpsOutputData 1099511627776 is 2^40, a single bit. Each
                            // following item in this group doubles the previous value: 2^41, 2^42,
                            // 2^43, 2^44, 2^45.
                            this.Items = new ctParameterData[]
                                {
                                    new ctSimpleData(){Name="Reference",Value="14"},
                                    new ctSimpleData(){Name="LongName",Value="Trace.Parameter.StatusSignal.CDIR.ABS"},
                                    new ctSimpleData(){Name="IsChecked",Value="false"},
                                    new ctSimpleData(){Name="ShortName",Value="CDIR.REL"},
                                    new ctSimpleData(){Name="PhysicalValue",Value="Trace.Parameter.StatusSignal.CDIR.ABS"},
                                    new ctSimpleData(){Name="PhysicalType",Value="Digital"},
                                    new ctSimpleData(){Name="PhysicalUnit",Value="Digital"},
                                    new ctSimpleData(){Name="PairKey",Value="CDIR.REL"},
                                    new ctSimpleData(){Name="BitMask",Value="0x0"},
                                    new ctSimpleData(){Name="OperationModes",Value="0x2"},
                                    new ctSimpleData(){Name="MaskSpsInputData",Value="0"},
                                    new ctSimpleData(){Name="MaskSpsOutputData",Value="1099511627776"},
                                    new ctSimpleData(){Name="DisplayEnable",Value="false"}
					            };
                        }
                    }
                    /// <summary>
                    /// Item17InitData uses the second-group template, with every signal name ending
                    /// in COM1.
                    /// </summary>
                    public class Item17InitData : ctComplexData
                    {
                        public Item17InitData()
                        {
                            this.Name = "Item17";

                            // MaskSpsOutputData 2199023255552 is 2^41, twice Item16's
                            // 1099511627776. BitMask is 0x0 and OperationModes 0x2, as for Item16.
                            this.Items = new ctParameterData[]
                                {
                                    new ctSimpleData(){Name="Reference",Value="14"},
                                    new ctSimpleData(){Name="LongName",Value="Trace.Parameter.StatusSignal.CDIR.COM1"},
                                    new ctSimpleData(){Name="IsChecked",Value="false"},
                                    new ctSimpleData(){Name="ShortName",Value="CDIR.COM1"},
                                    new ctSimpleData(){Name="PhysicalValue",Value="Trace.Parameter.StatusSignal.CDIR.COM1"},
                                    new ctSimpleData(){Name="PhysicalType",Value="Digital"},
                                    new ctSimpleData(){Name="PhysicalUnit",Value="Digital"},
                                    new ctSimpleData(){Name="PairKey",Value="CDIR.COM1"},
                                    new ctSimpleData(){Name="BitMask",Value="0x0"},
                                    new ctSimpleData(){Name="OperationModes",Value="0x2"},
                                    new ctSimpleData(){Name="MaskSpsInputData",Value="0"},
                                    new ctSimpleData(){Name="MaskSpsOutputData",Value="2199023255552"},
                                    new ctSimpleData(){Name="DisplayEnable",Value="false"}
					            };
                        }
                    }
                    /// <summary>
                    /// Item18InitData uses the second-group template, with every signal name ending
                    /// in COM2.
                    /// </summary>
                    public class Item18InitData : ctComplexData
                    {
                        public Item18InitData()
                        {
                            this.Name = "Item18";

                            // MaskSpsOutputData 4398046511104 is 2^42, twice Item17's
                            // 2199023255552. MaskSpsInputData stays "0", as it does in every item
                            // of this file.
                            this.Items = new ctParameterData[]
                                {
                                    new ctSimpleData(){Name="Reference",Value="14"},
                                    new ctSimpleData(){Name="LongName",Value="Trace.Parameter.StatusSignal.CDIR.COM2"},
                                    new ctSimpleData(){Name="IsChecked",Value="false"},
                                    new ctSimpleData(){Name="ShortName",Value="CDIR.COM2"},
                                    new ctSimpleData(){Name="PhysicalValue",Value="Trace.Parameter.StatusSignal.CDIR.COM2"},
                                    new ctSimpleData(){Name="PhysicalType",Value="Digital"},
                                    new ctSimpleData(){Name="PhysicalUnit",Value="Digital"},
                                    new ctSimpleData(){Name="PairKey",Value="CDIR.COM2"},
                                    new ctSimpleData(){Name="BitMask",Value="0x0"},
                                    new ctSimpleData(){Name="OperationModes",Value="0x2"},
                                    new ctSimpleData(){Name="MaskSpsInputData",Value="0"},
                                    new ctSimpleData(){Name="MaskSpsOutputData",Value="4398046511104"},
                                    new ctSimpleData(){Name="DisplayEnable",Value="false"}
					            };
                        }
                    }
                    /// <summary>
                    /// Item19InitData uses the second-group template, with every signal name ending
                    /// in CONT.
                    /// </summary>
                    public class Item19InitData : ctComplexData
                    {
                        public Item19InitData()
                        {
                            this.Name = "Item19";

                            // MaskSpsOutputData 8796093022208 is 2^43, twice Item18's
                            // 4398046511104. DisplayEnable is still "false" here, as for Items 13
                            // to 18.
                            this.Items = new ctParameterData[]
                                {
                                    new ctSimpleData(){Name="Reference",Value="14"},
                                    new ctSimpleData(){Name="LongName",Value="Trace.Parameter.StatusSignal.CDIR.CONT"},
                                    new ctSimpleData(){Name="IsChecked",Value="false"},
                                    new ctSimpleData(){Name="ShortName",Value="CDIR.CONT"},
                                    new ctSimpleData(){Name="PhysicalValue",Value="Trace.Parameter.StatusSignal.CDIR.CONT"},
                                    new ctSimpleData(){Name="PhysicalType",Value="Digital"},
                                    new ctSimpleData(){Name="PhysicalUnit",Value="Digital"},
                                    new ctSimpleData(){Name="PairKey",Value="CDIR.CONT"},
                                    new ctSimpleData(){Name="BitMask",Value="0x0"},
                                    new ctSimpleData(){Name="OperationModes",Value="0x2"},
                                    new ctSimpleData(){Name="MaskSpsInputData",Value="0"},
                                    new ctSimpleData(){Name="MaskSpsOutputData",Value="8796093022208"},
                                    new ctSimpleData(){Name="DisplayEnable",Value="false"}
					            };
                        }
                    }
                    /// <summary>
                    /// Item20InitData uses the second-group template, with every signal name ending
                    /// in VLIM. It is the first item in this file whose DisplayEnable is "true".
                    /// </summary>
                    public class Item20InitData : ctComplexData
                    {
                        public Item20InitData()
                        {
                            this.Name = "Item20";

                            // MaskSpsOutputData 17592186044416 is 2^44, twice Item19's
                            // 8796093022208. The last entry, DisplayEnable, is "true" here and in
                            // Item21, the only two such items among the nine.
                            this.Items = new ctParameterData[]
                                {
                                    new ctSimpleData(){Name="Reference",Value="14"},
                                    new ctSimpleData(){Name="LongName",Value="Trace.Parameter.StatusSignal.CDIR.VLIM"},
                                    new ctSimpleData(){Name="IsChecked",Value="false"},
                                    new ctSimpleData(){Name="ShortName",Value="CDIR.VLIM"},
                                    new ctSimpleData(){Name="PhysicalValue",Value="Trace.Parameter.StatusSignal.CDIR.VLIM"},
                                    new ctSimpleData(){Name="PhysicalType",Value="Digital"},
                                    new ctSimpleData(){Name="PhysicalUnit",Value="Digital"},
                                    new ctSimpleData(){Name="PairKey",Value="CDIR.VLIM"},
                                    new ctSimpleData(){Name="BitMask",Value="0x0"},
                                    new ctSimpleData(){Name="OperationModes",Value="0x2"},
                                    new ctSimpleData(){Name="MaskSpsInputData",Value="0"},
                                    new ctSimpleData(){Name="MaskSpsOutputData",Value="17592186044416"},
                                    new ctSimpleData(){Name="DisplayEnable",Value="true"}
					            };
                        }
                    }
                    /// <summary>
                    /// Item21InitData is the last class in this part of InitData. It uses the
                    /// second-group template, with every signal name ending in XLIM.
                    /// </summary>
                    public class Item21InitData : ctComplexData
                    {
                        public Item21InitData()
                        {
                            this.Name = "Item21";

                            // MaskSpsOutputData 35184372088832 is 2^45, twice Item20's
                            // 17592186044416. This closes the run of bits 40 to 45 for Items 16 to
                            // 21. DisplayEnable is "true", as for Item20.
                            this.Items = new ctParameterData[]
                                {
                                    new ctSimpleData(){Name="Reference",Value="14"},
                                    new ctSimpleData(){Name="LongName",Value="Trace.Parameter.StatusSignal.CDIR.XLIM"},
                                    new ctSimpleData(){Name="IsChecked",Value="false"},
                                    new ctSimpleData(){Name="ShortName",Value="CDIR.XLIM"},
                                    new ctSimpleData(){Name="PhysicalValue",Value="Trace.Parameter.StatusSignal.CDIR.XLIM"},
                                    new ctSimpleData(){Name="PhysicalType",Value="Digital"},
                                    new ctSimpleData(){Name="PhysicalUnit",Value="Digital"},
                                    new ctSimpleData(){Name="PairKey",Value="CDIR.XLIM"},
                                    new ctSimpleData(){Name="BitMask",Value="0x0"},
                                    new ctSimpleData(){Name="OperationModes",Value="0x2"},
                                    new ctSimpleData(){Name="MaskSpsInputData",Value="0"},
                                    new ctSimpleData(){Name="MaskSpsOutputData",Value="35184372088832"},
                                    new ctSimpleData(){Name="DisplayEnable",Value="true"}
					            };
                        }
                    }
                }
                }
        }
	}
}
