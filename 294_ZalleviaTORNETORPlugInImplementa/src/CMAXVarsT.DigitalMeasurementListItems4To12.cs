/*
 * Supplies default definitions for entries 4 through 12 of the trace configuration's digital
 * measurement list, with one nested class for each entry. Each class's constructor sets Name to
 * the entry label and fills a new 13-slot Items array with named text values in a fixed order:
 * reference, long name, checked flag, short name, physical value, type and unit, pair key, bit
 * mask, operation modes, two 64-bit masks and a display flag. The classes share no state, and
 * every instance builds its own array. Across the entries the BitMask and MaskSpsOutputData values
 * each set a single bit, and that bit moves up by one from entry to entry.
 */
using System.Xml.Serialization;
using Zallevia.Common;
using Zallevia.Common.DataExchange;
using Zallevia.Common.Language;
using Zallevia.Common.Parameter;
using Zallevia.Common.Value;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Controls;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.EditorSDK.Trace;
using Zallevia.EditorSDK.Trace.Definition;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
{
	#region TypeTraceConfigurationT
	public partial class TypeTraceConfigurationT : GenBaseComplexVar, CMAXVarsT.ITypeTraceConfigurationT
	{
		#region DigitalMeasurementListT
		public partial class DigitalMeasurementListT : GenBaseArrayVar, CMAXVarsT.TypeTraceConfigurationT.IDigitalMeasurementListT
		{
			#region InitData
			public new partial class InitData : ctArrayData
			{
				#region Item4
				/// <summary>
				/// Entry 4 of the list. Name and Items are not declared here and come from
				/// ctComplexData, so a new instance is fully populated once its constructor
				/// returns.
				/// </summary>
				public class Item4InitData : ctComplexData
				{
				/// <summary>
				/// Takes no input, and its only possible failure is the array indexing below. Each
				/// construction yields a separate array with the same contents.
				/// </summary>
				public Item4InitData()
				{
					// The label matches the class name without its InitData suffix, and every
					// entry in this file follows that pattern.
					this.Name = "Item4";
					// There are exactly 13 slots, one for each assignment below. A new field needs
					// a larger size, because assigning to index 13 throws
					// IndexOutOfRangeException, and any slot left unassigned stays null.
					Items = new ctParameterData[13];
					// Every value is stored as a string, including numbers and booleans, so the
					// code that reads these items must convert the types. Reference is 14 in every
					// entry of this file.
					Items[0] = new ctSimpleData{Name = "Reference", Value = "14"};
					Items[1] = new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.CCON.B4"};
					Items[2] = new ctSimpleData{Name = "IsChecked", Value = "false"};
					// The short name CCON.- differs from the pair key CCON.B4. Apart from this
					// entry and entry 8, the short name equals the pair key, so the two fields are
					// not interchangeable.
					Items[3] = new ctSimpleData{Name = "ShortName", Value = "CCON.-"};
					// PhysicalValue repeats the LongName text in every entry here.
					Items[4] = new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.CCON.B4"};
					// PhysicalType and PhysicalUnit are both Digital in every entry of this file.
					Items[5] = new ctSimpleData{Name = "PhysicalType", Value = "Digital"};
					Items[6] = new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"};
					Items[7] = new ctSimpleData{Name = "PairKey", Value = "CCON.B4"};
					// 0x00000010 is 1 << 4. In every entry here the BitMask is a single bit whose
					// index equals the entry number; for example, Item12 gives 1 << 12 =
					// 0x00001000.
					Items[8] = new ctSimpleData{Name = "BitMask", Value = "0x00000010"};
					// 0xF sets the four low bits. The CCON entries 4 to 7 use 0xF, while the CPOS
					// entries 8 to 12 use 0x7, the three low bits.
					Items[9] = new ctSimpleData{Name = "OperationModes", Value = "0xF"};
					Items[10] = new ctSimpleData{Name = "MaskSpsInputData", Value = "0"};
					// This is 2^60 written in decimal. Entries 4 to 7 take bits 60 to 63 (entry
					// number plus 56), and entries 8 to 12 take bits 48 to 52 (entry number plus
					// 40). MaskSpsInputData is 0 in every entry of this file.
					Items[11] = new ctSimpleData{Name = "MaskSpsOutputData", Value = "1152921504606846976"};
					// Display is off here. In this file only entries 9 and 10 set DisplayEnable to
					// true.
					Items[12] = new ctSimpleData{Name = "DisplayEnable", Value = "false"};
				}
					}
				#endregion
				#region Item5
				public class Item5InitData : ctComplexData
				{
				public Item5InitData()
				{
					this.Name = "Item5";
					Items = new ctParameterData[13];
					Items[0] = new ctSimpleData{Name = "Reference", Value = "14"};
					Items[1] = new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.CCON.LOCK"};
					Items[2] = new ctSimpleData{Name = "IsChecked", Value = "false"};
					Items[3] = new ctSimpleData{Name = "ShortName", Value = "CCON.LOCK"};
					Items[4] = new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.CCON.LOCK"};
					Items[5] = new ctSimpleData{Name = "PhysicalType", Value = "Digital"};
					Items[6] = new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"};
					Items[7] = new ctSimpleData{Name = "PairKey", Value = "CCON.LOCK"};
					// 0x00000020 is 1 << 5, one bit above entry 4's mask.
					Items[8] = new ctSimpleData{Name = "BitMask", Value = "0x00000020"};
					Items[9] = new ctSimpleData{Name = "OperationModes", Value = "0xF"};
					Items[10] = new ctSimpleData{Name = "MaskSpsInputData", Value = "0"};
					// This is 2^61, double entry 4's output mask, which puts it at bit 61 (5 plus
					// 56).
					Items[11] = new ctSimpleData{Name = "MaskSpsOutputData", Value = "2305843009213693952"};
					Items[12] = new ctSimpleData{Name = "DisplayEnable", Value = "false"};
				}
					}
				#endregion
				#region Item6
				public class Item6InitData : ctComplexData
				{
				public Item6InitData()
				{
					this.Name = "Item6";
					Items = new ctParameterData[13];
					Items[0] = new ctSimpleData{Name = "Reference", Value = "14"};
					Items[1] = new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.CCON.OPM1"};
					Items[2] = new ctSimpleData{Name = "IsChecked", Value = "false"};
					Items[3] = new ctSimpleData{Name = "ShortName", Value = "CCON.OPM1"};
					Items[4] = new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.CCON.OPM1"};
					Items[5] = new ctSimpleData{Name = "PhysicalType", Value = "Digital"};
					Items[6] = new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"};
					Items[7] = new ctSimpleData{Name = "PairKey", Value = "CCON.OPM1"};
					// 0x00000040 is 1 << 6, matching the entry number.
					Items[8] = new ctSimpleData{Name = "BitMask", Value = "0x00000040"};
					Items[9] = new ctSimpleData{Name = "OperationModes", Value = "0xF"};
					Items[10] = new ctSimpleData{Name = "MaskSpsInputData", Value = "0"};
					// This is 2^62, bit 62 of the output mask (6 plus 56).
					Items[11] = new ctSimpleData{Name = "MaskSpsOutputData", Value = "4611686018427387904"};
					Items[12] = new ctSimpleData{Name = "DisplayEnable", Value = "false"};
				}
					}
				#endregion
				#region Item7
				public class Item7InitData : ctComplexData
				{
				public Item7InitData()
				{
					this.Name = "Item7";
					Items = new ctParameterData[13];
					Items[0] = new ctSimpleData{Name = "Reference", Value = "14"};
					Items[1] = new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.CCON.OPM2"};
					Items[2] = new ctSimpleData{Name = "IsChecked", Value = "false"};
					Items[3] = new ctSimpleData{Name = "ShortName", Value = "CCON.OPM2"};
					Items[4] = new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.CCON.OPM2"};
					Items[5] = new ctSimpleData{Name = "PhysicalType", Value = "Digital"};
					Items[6] = new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"};
					Items[7] = new ctSimpleData{Name = "PairKey", Value = "CCON.OPM2"};
					// 0x00000080 is 1 << 7, the highest BitMask among the CCON entries.
					Items[8] = new ctSimpleData{Name = "BitMask", Value = "0x00000080"};
					Items[9] = new ctSimpleData{Name = "OperationModes", Value = "0xF"};
					Items[10] = new ctSimpleData{Name = "MaskSpsInputData", Value = "0"};
					// This is 2^63 = 9223372036854775808, one more than the signed 64-bit maximum
					// of 9223372036854775807. A ulong can hold it and a long cannot.
					Items[11] = new ctSimpleData{Name = "MaskSpsOutputData", Value = "9223372036854775808"};
					Items[12] = new ctSimpleData{Name = "DisplayEnable", Value = "false"};
				}
					}
				#endregion
				#region Item8
				public class Item8InitData : ctComplexData
				{
				public Item8InitData()
				{
					this.Name = "Item8";
					Items = new ctParameterData[13];
					Items[0] = new ctSimpleData{Name = "Reference", Value = "14"};
					Items[1] = new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.CPOS.HALT"};
					Items[2] = new ctSimpleData{Name = "IsChecked", Value = "false"};
					// Like entry 4, this short name (CPOS.-) differs from the pair key, here
					// CPOS.HALT.
					Items[3] = new ctSimpleData{Name = "ShortName", Value = "CPOS.-"};
					Items[4] = new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.CPOS.HALT"};
					Items[5] = new ctSimpleData{Name = "PhysicalType", Value = "Digital"};
					Items[6] = new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"};
					Items[7] = new ctSimpleData{Name = "PairKey", Value = "CPOS.HALT"};
					// 0x00000100 is 1 << 8. The BitMask sequence continues straight on from the
					// CCON entries.
					Items[8] = new ctSimpleData{Name = "BitMask", Value = "0x00000100"};
					// OperationModes drops to 0x7 here and stays there for entries 8 to 12.
					Items[9] = new ctSimpleData{Name = "OperationModes", Value = "0x7"};
					Items[10] = new ctSimpleData{Name = "MaskSpsInputData", Value = "0"};
					// This is 2^48. For the CPOS entries the output bit moves down to 48 + (entry
					// number - 8), below the range of 60 to 63 used by entries 4 to 7.
					Items[11] = new ctSimpleData{Name = "MaskSpsOutputData", Value = "281474976710656"};
					Items[12] = new ctSimpleData{Name = "DisplayEnable", Value = "false"};
				}
					}
				#endregion
				#region Item9
				public class Item9InitData : ctComplexData
				{
				public Item9InitData()
				{
					this.Name = "Item9";
					Items = new ctParameterData[13];
					Items[0] = new ctSimpleData{Name = "Reference", Value = "14"};
					Items[1] = new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.CPOS.START"};
					Items[2] = new ctSimpleData{Name = "IsChecked", Value = "false"};
					Items[3] = new ctSimpleData{Name = "ShortName", Value = "CPOS.START"};
					Items[4] = new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.CPOS.START"};
					Items[5] = new ctSimpleData{Name = "PhysicalType", Value = "Digital"};
					Items[6] = new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"};
					Items[7] = new ctSimpleData{Name = "PairKey", Value = "CPOS.START"};
					Items[8] = new ctSimpleData{Name = "BitMask", Value = "0x00000200"};
					Items[9] = new ctSimpleData{Name = "OperationModes", Value = "0x7"};
					Items[10] = new ctSimpleData{Name = "MaskSpsInputData", Value = "0"};
					// This is 2^49, bit 49 (9 plus 40).
					Items[11] = new ctSimpleData{Name = "MaskSpsOutputData", Value = "562949953421312"};
					// True here and in entry 10, the only entries in this file with display
					// enabled.
					Items[12] = new ctSimpleData{Name = "DisplayEnable", Value = "true"};
				}
					}
				#endregion
				#region Item10
				public class Item10InitData : ctComplexData
				{
				public Item10InitData()
				{
					this.Name = "Item10";
					Items = new ctParameterData[13];
					Items[0] = new ctSimpleData{Name = "Reference", Value = "14"};
					Items[1] = new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.CPOS.HOME"};
					Items[2] = new ctSimpleData{Name = "IsChecked", Value = "false"};
					Items[3] = new ctSimpleData{Name = "ShortName", Value = "CPOS.HOME"};
					Items[4] = new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.CPOS.HOME"};
					Items[5] = new ctSimpleData{Name = "PhysicalType", Value = "Digital"};
					Items[6] = new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"};
					Items[7] = new ctSimpleData{Name = "PairKey", Value = "CPOS.HOME"};
					Items[8] = new ctSimpleData{Name = "BitMask", Value = "0x00000400"};
					Items[9] = new ctSimpleData{Name = "OperationModes", Value = "0x7"};
					Items[10] = new ctSimpleData{Name = "MaskSpsInputData", Value = "0"};
					// This is 2^50, bit 50 (10 plus 40).
					Items[11] = new ctSimpleData{Name = "MaskSpsOutputData", Value = "1125899906842624"};
					// Display is enabled, as in entry 9. Entries 11 and 12 return to false.
					Items[12] = new ctSimpleData{Name = "DisplayEnable", Value = "true"};
				}
					}
				#endregion
				#region Item11
				public class Item11InitData : ctComplexData
				{
				public Item11InitData()
				{
					this.Name = "Item11";
					Items = new ctParameterData[13];
					Items[0] = new ctSimpleData{Name = "Reference", Value = "14"};
					Items[1] = new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.CPOS.JOGP"};
					Items[2] = new ctSimpleData{Name = "IsChecked", Value = "false"};
					Items[3] = new ctSimpleData{Name = "ShortName", Value = "CPOS.JOGP"};
					Items[4] = new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.CPOS.JOGP"};
					Items[5] = new ctSimpleData{Name = "PhysicalType", Value = "Digital"};
					Items[6] = new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"};
					Items[7] = new ctSimpleData{Name = "PairKey", Value = "CPOS.JOGP"};
					// 0x00000800 is 1 << 11.
					Items[8] = new ctSimpleData{Name = "BitMask", Value = "0x00000800"};
					Items[9] = new ctSimpleData{Name = "OperationModes", Value = "0x7"};
					Items[10] = new ctSimpleData{Name = "MaskSpsInputData", Value = "0"};
					// This is 2^51, bit 51 (11 plus 40).
					Items[11] = new ctSimpleData{Name = "MaskSpsOutputData", Value = "2251799813685248"};
					Items[12] = new ctSimpleData{Name = "DisplayEnable", Value = "false"};
				}
					}
				#endregion
				#region Item12
				public class Item12InitData : ctComplexData
				{
				public Item12InitData()
				{
					this.Name = "Item12";
					Items = new ctParameterData[13];
					Items[0] = new ctSimpleData{Name = "Reference", Value = "14"};
					Items[1] = new ctSimpleData{Name = "LongName", Value = "Trace.Parameter.StatusSignal.CPOS.JOGN"};
					Items[2] = new ctSimpleData{Name = "IsChecked", Value = "false"};
					Items[3] = new ctSimpleData{Name = "ShortName", Value = "CPOS.JOGN"};
					Items[4] = new ctSimpleData{Name = "PhysicalValue", Value = "Trace.Parameter.StatusSignal.CPOS.JOGN"};
					Items[5] = new ctSimpleData{Name = "PhysicalType", Value = "Digital"};
					Items[6] = new ctSimpleData{Name = "PhysicalUnit", Value = "Digital"};
					Items[7] = new ctSimpleData{Name = "PairKey", Value = "CPOS.JOGN"};
					// 0x00001000 is 1 << 12, the highest BitMask in this file.
					Items[8] = new ctSimpleData{Name = "BitMask", Value = "0x00001000"};
					Items[9] = new ctSimpleData{Name = "OperationModes", Value = "0x7"};
					Items[10] = new ctSimpleData{Name = "MaskSpsInputData", Value = "0"};
					// This is 2^52, bit 52 (12 plus 40) and the top of the CPOS output range in
					// this file.
					Items[11] = new ctSimpleData{Name = "MaskSpsOutputData", Value = "4503599627370496"};
					Items[12] = new ctSimpleData{Name = "DisplayEnable", Value = "false"};
				}
					}
				#endregion
			}
			#endregion// InitData
		}
		#endregion
	}
	#endregion
}

}
