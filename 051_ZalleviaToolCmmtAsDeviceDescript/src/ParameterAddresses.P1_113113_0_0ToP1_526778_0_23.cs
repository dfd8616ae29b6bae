/*
 * Declares a fixed catalogue of parameter addresses as static properties. Each property is built
 * from a type-name string and four integers, and those integers are spelled out, in order, in the
 * property's name: P1_231243_0_5 passes 1, 231243, 0, 5. Every property is expression-bodied, so
 * each read constructs a fresh ParameterAddress instead of returning a stored one. Two reads of
 * the same property therefore give distinct objects, and changes made to one returned instance are
 * not seen by later reads. No property depends on another, so they can be read in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
		/// <summary>
		/// The name and the arguments must stay in step. Editing one of the four integers without
		/// renaming the property, or the other way round, leaves a name that no longer describes
		/// the address it builds. The first integer is 1 in every entry below.
		/// </summary>
		public static ParameterAddress P1_113113_0_0 => new ParameterAddress("SINT64", 1, 113113, 0, 0);
		public static ParameterAddress P1_124321_0_0 => new ParameterAddress("FLOAT32", 1, 124321, 0, 0);
		public static ParameterAddress P1_124322_0_0 => new ParameterAddress("FLOAT32", 1, 124322, 0, 0);
		public static ParameterAddress P1_124323_0_0 => new ParameterAddress("FLOAT32", 1, 124323, 0, 0);
		public static ParameterAddress P1_144316_0_0 => new ParameterAddress("FLOAT32", 1, 144316, 0, 0);
		/// <summary>
		/// Entries 144316 through 144319 come in pairs that differ only in the last integer, 0 and
		/// 1. Each pair keeps one type string, so both halves of a pair are FLOAT32 or both are
		/// BOOL.
		/// </summary>
		public static ParameterAddress P1_144316_0_1 => new ParameterAddress("FLOAT32", 1, 144316, 0, 1);
		public static ParameterAddress P1_144317_0_0 => new ParameterAddress("FLOAT32", 1, 144317, 0, 0);
		public static ParameterAddress P1_144317_0_1 => new ParameterAddress("FLOAT32", 1, 144317, 0, 1);
		/// <summary>
		/// The type string switches to BOOL for 144318 and 144319 while the numbering pattern stays
		/// the same. Only the string, not the name, tells which data type an address carries.
		/// </summary>
		public static ParameterAddress P1_144318_0_0 => new ParameterAddress("BOOL", 1, 144318, 0, 0);
		public static ParameterAddress P1_144318_0_1 => new ParameterAddress("BOOL", 1, 144318, 0, 1);
		public static ParameterAddress P1_144319_0_0 => new ParameterAddress("BOOL", 1, 144319, 0, 0);
		public static ParameterAddress P1_144319_0_1 => new ParameterAddress("BOOL", 1, 144319, 0, 1);
		public static ParameterAddress P1_214526_0_0 => new ParameterAddress("BOOL", 1, 214526, 0, 0);
		/// <summary>
		/// The 2145xx block mixes type strings. 214526 is BOOL, 214530 and 214538 are SINT64, and
		/// every other entry up to 214556 is FLOAT32, so the type cannot be inferred from the
		/// numeric range.
		/// </summary>
		public static ParameterAddress P1_214530_0_0 => new ParameterAddress("SINT64", 1, 214530, 0, 0);
		public static ParameterAddress P1_214535_0_0 => new ParameterAddress("FLOAT32", 1, 214535, 0, 0);
		public static ParameterAddress P1_214536_0_0 => new ParameterAddress("FLOAT32", 1, 214536, 0, 0);
		public static ParameterAddress P1_214537_0_0 => new ParameterAddress("FLOAT32", 1, 214537, 0, 0);
		public static ParameterAddress P1_214538_0_0 => new ParameterAddress("SINT64", 1, 214538, 0, 0);
		public static ParameterAddress P1_214539_0_0 => new ParameterAddress("FLOAT32", 1, 214539, 0, 0);
		public static ParameterAddress P1_214540_0_0 => new ParameterAddress("FLOAT32", 1, 214540, 0, 0);
		public static ParameterAddress P1_214541_0_0 => new ParameterAddress("FLOAT32", 1, 214541, 0, 0);
		public static ParameterAddress P1_214542_0_0 => new ParameterAddress("FLOAT32", 1, 214542, 0, 0);
		public static ParameterAddress P1_214543_0_0 => new ParameterAddress("FLOAT32", 1, 214543, 0, 0);
		public static ParameterAddress P1_214544_0_0 => new ParameterAddress("FLOAT32", 1, 214544, 0, 0);
		public static ParameterAddress P1_214545_0_0 => new ParameterAddress("FLOAT32", 1, 214545, 0, 0);
		public static ParameterAddress P1_214546_0_0 => new ParameterAddress("FLOAT32", 1, 214546, 0, 0);
		public static ParameterAddress P1_214547_0_0 => new ParameterAddress("FLOAT32", 1, 214547, 0, 0);
		public static ParameterAddress P1_214548_0_0 => new ParameterAddress("FLOAT32", 1, 214548, 0, 0);
		public static ParameterAddress P1_214549_0_0 => new ParameterAddress("FLOAT32", 1, 214549, 0, 0);
		public static ParameterAddress P1_214550_0_0 => new ParameterAddress("FLOAT32", 1, 214550, 0, 0);
		public static ParameterAddress P1_214551_0_0 => new ParameterAddress("FLOAT32", 1, 214551, 0, 0);
		public static ParameterAddress P1_214552_0_0 => new ParameterAddress("FLOAT32", 1, 214552, 0, 0);
		public static ParameterAddress P1_214553_0_0 => new ParameterAddress("FLOAT32", 1, 214553, 0, 0);
		public static ParameterAddress P1_214554_0_0 => new ParameterAddress("FLOAT32", 1, 214554, 0, 0);
		public static ParameterAddress P1_214555_0_0 => new ParameterAddress("FLOAT32", 1, 214555, 0, 0);
		public static ParameterAddress P1_214556_0_0 => new ParameterAddress("FLOAT32", 1, 214556, 0, 0);
		/// <summary>
		/// 231243 is a UINT32 run over the last integer from 0 to 20, giving 21 addresses. No
		/// P1_231243_0_21 is declared here, so a caller building these by index has to stop at 20.
		/// </summary>
		public static ParameterAddress P1_231243_0_0 => new ParameterAddress("UINT32", 1, 231243, 0, 0);
		public static ParameterAddress P1_231243_0_1 => new ParameterAddress("UINT32", 1, 231243, 0, 1);
		public static ParameterAddress P1_231243_0_2 => new ParameterAddress("UINT32", 1, 231243, 0, 2);
		public static ParameterAddress P1_231243_0_3 => new ParameterAddress("UINT32", 1, 231243, 0, 3);
		public static ParameterAddress P1_231243_0_4 => new ParameterAddress("UINT32", 1, 231243, 0, 4);
		public static ParameterAddress P1_231243_0_5 => new ParameterAddress("UINT32", 1, 231243, 0, 5);
		public static ParameterAddress P1_231243_0_6 => new ParameterAddress("UINT32", 1, 231243, 0, 6);
		public static ParameterAddress P1_231243_0_7 => new ParameterAddress("UINT32", 1, 231243, 0, 7);
		public static ParameterAddress P1_231243_0_8 => new ParameterAddress("UINT32", 1, 231243, 0, 8);
		public static ParameterAddress P1_231243_0_9 => new ParameterAddress("UINT32", 1, 231243, 0, 9);
		public static ParameterAddress P1_231243_0_10 => new ParameterAddress("UINT32", 1, 231243, 0, 10);
		public static ParameterAddress P1_231243_0_11 => new ParameterAddress("UINT32", 1, 231243, 0, 11);
		public static ParameterAddress P1_231243_0_12 => new ParameterAddress("UINT32", 1, 231243, 0, 12);
		public static ParameterAddress P1_231243_0_13 => new ParameterAddress("UINT32", 1, 231243, 0, 13);
		public static ParameterAddress P1_231243_0_14 => new ParameterAddress("UINT32", 1, 231243, 0, 14);
		public static ParameterAddress P1_231243_0_15 => new ParameterAddress("UINT32", 1, 231243, 0, 15);
		public static ParameterAddress P1_231243_0_16 => new ParameterAddress("UINT32", 1, 231243, 0, 16);
		public static ParameterAddress P1_231243_0_17 => new ParameterAddress("UINT32", 1, 231243, 0, 17);
		public static ParameterAddress P1_231243_0_18 => new ParameterAddress("UINT32", 1, 231243, 0, 18);
		public static ParameterAddress P1_231243_0_19 => new ParameterAddress("UINT32", 1, 231243, 0, 19);
		public static ParameterAddress P1_231243_0_20 => new ParameterAddress("UINT32", 1, 231243, 0, 20);
		/// <summary>
		/// From 231244 onward the third integer varies instead of the fourth. Each of 231244,
		/// 231245, 231250, 231544 and 231545 has one entry with third integer 0 and one with 1,
		/// both with fourth integer 0.
		/// </summary>
		public static ParameterAddress P1_231244_0_0 => new ParameterAddress("UINT32", 1, 231244, 0, 0);
		public static ParameterAddress P1_231244_1_0 => new ParameterAddress("UINT32", 1, 231244, 1, 0);
		public static ParameterAddress P1_231245_0_0 => new ParameterAddress("UINT32", 1, 231245, 0, 0);
		public static ParameterAddress P1_231245_1_0 => new ParameterAddress("UINT32", 1, 231245, 1, 0);
		public static ParameterAddress P1_231250_0_0 => new ParameterAddress("UINT32", 1, 231250, 0, 0);
		public static ParameterAddress P1_231250_1_0 => new ParameterAddress("UINT32", 1, 231250, 1, 0);
		public static ParameterAddress P1_231544_0_0 => new ParameterAddress("UINT32", 1, 231544, 0, 0);
		public static ParameterAddress P1_231544_1_0 => new ParameterAddress("UINT32", 1, 231544, 1, 0);
		/// <summary>
		/// 231545 uses the type string ProfiDriveSensorIncrementsPerRevolution instead of UINT32,
		/// even though its numbering matches the neighbouring pairs, so the type string cannot be
		/// assumed from adjacent entries.
		/// </summary>
		public static ParameterAddress P1_231545_0_0 => new ParameterAddress("ProfiDriveSensorIncrementsPerRevolution", 1, 231545, 0, 0);
		public static ParameterAddress P1_231545_1_0 => new ParameterAddress("ProfiDriveSensorIncrementsPerRevolution", 1, 231545, 1, 0);
		/// <summary>
		/// The 4242xx entries are single addresses with third and fourth integers 0. 424201 and
		/// 424202 carry their own type names, while 424203 and 424213 are BOOL.
		/// </summary>
		public static ParameterAddress P1_424201_0_0 => new ParameterAddress("DiagnosisLevel", 1, 424201, 0, 0);
		public static ParameterAddress P1_424202_0_0 => new ParameterAddress("DiagnosisOptions", 1, 424202, 0, 0);
		public static ParameterAddress P1_424203_0_0 => new ParameterAddress("BOOL", 1, 424203, 0, 0);
		public static ParameterAddress P1_424213_0_0 => new ParameterAddress("BOOL", 1, 424213, 0, 0);
		/// <summary>
		/// 526772 and 526773 share the IpsOp type string but are separate addresses, each built
		/// anew on every read.
		/// </summary>
		public static ParameterAddress P1_526772_0_0 => new ParameterAddress("IpsOp", 1, 526772, 0, 0);
		public static ParameterAddress P1_526773_0_0 => new ParameterAddress("IpsOp", 1, 526773, 0, 0);
		/// <summary>
		/// 526778 is a run over the last integer from 0 to 23, giving 24 addresses that all carry
		/// RecordTableDataFieldUnion. For example, P1_526778_0_7 builds the address with integers
		/// 1, 526778, 0 and 7.
		/// </summary>
		public static ParameterAddress P1_526778_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 0);
		public static ParameterAddress P1_526778_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 1);
		public static ParameterAddress P1_526778_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 2);
		public static ParameterAddress P1_526778_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 3);
		public static ParameterAddress P1_526778_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 4);
		public static ParameterAddress P1_526778_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 5);
		public static ParameterAddress P1_526778_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 6);
		public static ParameterAddress P1_526778_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 7);
		public static ParameterAddress P1_526778_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 8);
		public static ParameterAddress P1_526778_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 9);
		public static ParameterAddress P1_526778_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 10);
		public static ParameterAddress P1_526778_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 11);
		public static ParameterAddress P1_526778_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 12);
		public static ParameterAddress P1_526778_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 13);
		public static ParameterAddress P1_526778_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 14);
		public static ParameterAddress P1_526778_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 15);
		public static ParameterAddress P1_526778_0_16 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 16);
		public static ParameterAddress P1_526778_0_17 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 17);
		public static ParameterAddress P1_526778_0_18 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 18);
		public static ParameterAddress P1_526778_0_19 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 19);
		public static ParameterAddress P1_526778_0_20 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 20);
		public static ParameterAddress P1_526778_0_21 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 21);
		public static ParameterAddress P1_526778_0_22 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 22);
		/// <summary>
		/// This is the highest index of the 526778 run. Extending the run means repeating this
		/// pattern with the next last integer and a name that matches it, such as P1_526778_0_24
		/// passing 24.
		/// </summary>
		public static ParameterAddress P1_526778_0_23 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 23);
	}
}
