/*
 * Gives fixed parameter addresses names, so callers can use a property instead of repeating the
 * constructor arguments. Each property is expression-bodied, so every read calls the
 * ParameterAddress constructor again with the same five literal arguments. Nothing here caches,
 * shares or changes a value between reads. A property name is a leading P followed by the four
 * numeric arguments in order, joined by underscores; the string argument appears only in the
 * constructor call. Entries are sorted by the second numeric argument, then by the last one.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
	/// <summary>
	/// Contains the parameter addresses
	/// </summary>
	public static partial class ParameterAddresses
	{
		/// <summary>
		/// The naming rule, traced: P1_526778_0_117 maps to the numbers 1, 526778, 0 and 117, in
		/// the same order as the call, and the string argument is not part of the name. When adding
		/// or editing an entry, keep the name and the arguments in step. Code that picks a property
		/// by name would otherwise get a different address than the name says. The run for 526778
		/// starts at 117 and ends at 127, eleven entries in all.
		/// </summary>
		public static ParameterAddress P1_526778_0_117 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 117);
		public static ParameterAddress P1_526778_0_118 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 118);
		public static ParameterAddress P1_526778_0_119 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 119);
		public static ParameterAddress P1_526778_0_120 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 120);
		public static ParameterAddress P1_526778_0_121 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 121);
		public static ParameterAddress P1_526778_0_122 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 122);
		public static ParameterAddress P1_526778_0_123 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 123);
		public static ParameterAddress P1_526778_0_124 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 124);
		public static ParameterAddress P1_526778_0_125 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 125);
		public static ParameterAddress P1_526778_0_126 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 126);
		/// <summary>
		/// This is the last index for 526778 in this listing. The next property moves on to 526779
		/// and starts the final argument again at 0 instead of continuing at 128.
		/// </summary>
		public static ParameterAddress P1_526778_0_127 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 127);
		/// <summary>
		/// 526779 has sixteen entries, with the last argument counting from 0 to 15 and every other
		/// argument fixed. For example, P1_526779_0_9 is built as ("RecordTableDataFieldUnion", 1,
		/// 526779, 0, 9).
		/// </summary>
		public static ParameterAddress P1_526779_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 0);
		public static ParameterAddress P1_526779_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 1);
		public static ParameterAddress P1_526779_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 2);
		public static ParameterAddress P1_526779_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 3);
		public static ParameterAddress P1_526779_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 4);
		public static ParameterAddress P1_526779_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 5);
		public static ParameterAddress P1_526779_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 6);
		public static ParameterAddress P1_526779_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 7);
		public static ParameterAddress P1_526779_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 8);
		public static ParameterAddress P1_526779_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 9);
		public static ParameterAddress P1_526779_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 10);
		public static ParameterAddress P1_526779_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 11);
		public static ParameterAddress P1_526779_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 12);
		public static ParameterAddress P1_526779_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 13);
		public static ParameterAddress P1_526779_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 14);
		/// <summary>
		/// This closes the 526779 group at 15, the same upper bound used by each full sixteen-entry
		/// group below. A new index 16 would need its own property and a matching name.
		/// </summary>
		public static ParameterAddress P1_526779_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 15);
		/// <summary>
		/// A single entry for 526780, with a different string argument from its neighbours. Only
		/// the final argument 0 is used for it, so no property named P1_526780_0_1 exists here.
		/// </summary>
		public static ParameterAddress P1_526780_0_0 => new ParameterAddress("DiagnosisLevel", 1, 526780, 0, 0);
		/// <summary>
		/// Like the entry above, 526781 appears once, with its own string argument and a final
		/// argument of 0.
		/// </summary>
		public static ParameterAddress P1_526781_0_0 => new ParameterAddress("DiagnosisOptions", 1, 526781, 0, 0);
		/// <summary>
		/// The numbering goes from 526781 straight to 526786, so an entry for any value in between
		/// belongs after the 526781 entry and before this one to keep the order. From here, four
		/// groups, 526786 to 526789, each have sixteen entries with last arguments 0 to 15. They
		/// use the same string argument as the 526778 run.
		/// </summary>
		public static ParameterAddress P1_526786_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 0);
		public static ParameterAddress P1_526786_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 1);
		public static ParameterAddress P1_526786_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 2);
		public static ParameterAddress P1_526786_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 3);
		public static ParameterAddress P1_526786_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 4);
		public static ParameterAddress P1_526786_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 5);
		public static ParameterAddress P1_526786_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 6);
		public static ParameterAddress P1_526786_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 7);
		public static ParameterAddress P1_526786_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 8);
		public static ParameterAddress P1_526786_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 9);
		public static ParameterAddress P1_526786_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 10);
		public static ParameterAddress P1_526786_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 11);
		public static ParameterAddress P1_526786_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 12);
		public static ParameterAddress P1_526786_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 13);
		public static ParameterAddress P1_526786_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 14);
		/// <summary>
		/// Each property builds a fresh value on every read. So if code stores P1_526786_0_15 and
		/// later compares it with another read, it compares two separately built values; whether
		/// they count as equal depends on how ParameterAddress defines equality.
		/// </summary>
		public static ParameterAddress P1_526786_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 15);
		/// <summary>
		/// The 526787 group follows the same sixteen-entry pattern. For example, P1_526787_0_12
		/// becomes ("RecordTableDataFieldUnion", 1, 526787, 0, 12).
		/// </summary>
		public static ParameterAddress P1_526787_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 0);
		public static ParameterAddress P1_526787_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 1);
		public static ParameterAddress P1_526787_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 2);
		public static ParameterAddress P1_526787_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 3);
		public static ParameterAddress P1_526787_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 4);
		public static ParameterAddress P1_526787_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 5);
		public static ParameterAddress P1_526787_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 6);
		public static ParameterAddress P1_526787_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 7);
		public static ParameterAddress P1_526787_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 8);
		public static ParameterAddress P1_526787_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 9);
		public static ParameterAddress P1_526787_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 10);
		public static ParameterAddress P1_526787_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 11);
		public static ParameterAddress P1_526787_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 12);
		public static ParameterAddress P1_526787_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 13);
		public static ParameterAddress P1_526787_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 14);
		/// <summary>
		/// Final index of the 526787 group. The next line starts 526788 at index 0, so ordering by
		/// the second argument stays ahead of ordering by the last.
		/// </summary>
		public static ParameterAddress P1_526787_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 15);
		/// <summary>
		/// The 526788 group has the same layout. The third numeric argument stays 0 here, as it
		/// does for every entry in this listing.
		/// </summary>
		public static ParameterAddress P1_526788_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 0);
		public static ParameterAddress P1_526788_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 1);
		public static ParameterAddress P1_526788_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 2);
		public static ParameterAddress P1_526788_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 3);
		public static ParameterAddress P1_526788_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 4);
		public static ParameterAddress P1_526788_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 5);
		public static ParameterAddress P1_526788_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 6);
		public static ParameterAddress P1_526788_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 7);
		public static ParameterAddress P1_526788_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 8);
		public static ParameterAddress P1_526788_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 9);
		public static ParameterAddress P1_526788_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 10);
		public static ParameterAddress P1_526788_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 11);
		public static ParameterAddress P1_526788_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 12);
		public static ParameterAddress P1_526788_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 13);
		public static ParameterAddress P1_526788_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 14);
		/// <summary>
		/// Last entry of 526788. Renaming this property or changing its arguments would silently
		/// change which address any code that uses it refers to.
		/// </summary>
		public static ParameterAddress P1_526788_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 15);
		/// <summary>
		/// The final group, for 526789, again covers last arguments 0 to 15 with the first three
		/// numbers fixed.
		/// </summary>
		public static ParameterAddress P1_526789_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 0);
		public static ParameterAddress P1_526789_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 1);
		public static ParameterAddress P1_526789_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 2);
		public static ParameterAddress P1_526789_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 3);
		public static ParameterAddress P1_526789_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 4);
		public static ParameterAddress P1_526789_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 5);
		public static ParameterAddress P1_526789_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 6);
		public static ParameterAddress P1_526789_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 7);
		public static ParameterAddress P1_526789_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 8);
		public static ParameterAddress P1_526789_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 9);
		public static ParameterAddress P1_526789_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 10);
		public static ParameterAddress P1_526789_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 11);
		public static ParameterAddress P1_526789_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 12);
		public static ParameterAddress P1_526789_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 13);
		public static ParameterAddress P1_526789_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 14);
		/// <summary>
		/// Last entry in this listing. The highest address here is 526789 with last argument 15,
		/// which matches the end of the range in the path name, P1_526789_0_15.
		/// </summary>
		public static ParameterAddress P1_526789_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 15);
	}
}
