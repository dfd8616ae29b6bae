/*
 * Publishes fixed enumeration metadata as static objects. Each nested class under Enumerations
 * exposes one EnumEntry per named value, and most of them also expose a Definition describing the
 * whole enumeration. A static constructor fills each class once, on first use. It creates an empty
 * list, then the EnumDefinition that receives it, and then every entry, each given that same list
 * and definition and appended right after construction. Entries are appended in ascending numeric
 * order, but several enumerations have gaps, so a numeric value must not be used as a list
 * position. The PhysicalGpioChannelId block consists solely of get-only property declarations.
 */
using System.Collections.Generic;
using System.Linq;
using XMLInterpreterBase = Zallevia.Tool.XMLHandler.XMLInterpreterBase;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
	/* ---------- XmlHandler >> Propagation Enumerations from xml-Files (module 'base') Begin */
	public static partial class Enumerations
	{
		//--- enum as.enum.pdac3state 1097
		public static partial class PDAC3State {
			/// <summary>
			/// Builds the nine PDAC3State entries in the same order as every constructor in this
			/// file: list first, then Definition, then each entry created and appended in one
			/// statement.
			/// </summary>
			static PDAC3State() {
				// One list instance is handed to the definition and to every entry while still
				// empty. It is filled only afterwards, so its item order is exactly the order of
				// the Add calls below.
				List<XMLInterpreterBase.Data.EnumEntry> itemList = new List<XMLInterpreterBase.Data.EnumEntry>();
				// Definition must be assigned before any entry, because each EnumEntry constructor
				// receives it. Moving an entry above this line would hand that entry the
				// property's default null instead.
				Definition = new XMLInterpreterBase.Data.EnumDefinition(itemList, 1097, "PDAC3State", 4, false, XMLInterpreterBase.Data.FileSourceEnum.Base);
				// The property is assigned first and the same instance is then added, so the
				// property and the list item are one object. The entry is never built twice.
				PD_AC3_BASIC_STATE = new XMLInterpreterBase.Data.EnumEntry(0, "PD_AC3_BASIC_STATE", itemList, Definition); itemList.Add(PD_AC3_BASIC_STATE);
				PD_AC3_JOGGING = new XMLInterpreterBase.Data.EnumEntry(1, "PD_AC3_JOGGING", itemList, Definition); itemList.Add(PD_AC3_JOGGING);
				PD_AC3_BRAKING_WITH_RAMP = new XMLInterpreterBase.Data.EnumEntry(2, "PD_AC3_BRAKING_WITH_RAMP", itemList, Definition); itemList.Add(PD_AC3_BRAKING_WITH_RAMP);
				PD_AC3_HOMING_PROCEDURE = new XMLInterpreterBase.Data.EnumEntry(3, "PD_AC3_HOMING_PROCEDURE", itemList, Definition); itemList.Add(PD_AC3_HOMING_PROCEDURE);
				PD_AC3_TRAVERSING_TASK_ACTIVE = new XMLInterpreterBase.Data.EnumEntry(4, "PD_AC3_TRAVERSING_TASK_ACTIVE", itemList, Definition); itemList.Add(PD_AC3_TRAVERSING_TASK_ACTIVE);
				PD_AC3_INTERMEDIATE_STOP_RAMP = new XMLInterpreterBase.Data.EnumEntry(5, "PD_AC3_INTERMEDIATE_STOP_RAMP", itemList, Definition); itemList.Add(PD_AC3_INTERMEDIATE_STOP_RAMP);
				PD_AC3_INTERMEDIATE_STOP = new XMLInterpreterBase.Data.EnumEntry(6, "PD_AC3_INTERMEDIATE_STOP", itemList, Definition); itemList.Add(PD_AC3_INTERMEDIATE_STOP);
				// Value 7 is skipped: after PD_AC3_INTERMEDIATE_STOP (6) comes 8. From here on the
				// list index and the value differ; this entry sits at index 7 but carries 8.
				PD_AC3_MOTIONJOB_STOP = new XMLInterpreterBase.Data.EnumEntry(8, "PD_AC3_MOTIONJOB_STOP", itemList, Definition); itemList.Add(PD_AC3_MOTIONJOB_STOP);
				// At 254, this value lies far outside the 0 to 8 run, yet it is only the ninth
				// item, at index 8 of itemList. Lookups therefore have to compare values rather
				// than index by them.
				PD_AC3_NOT_ACTIVE = new XMLInterpreterBase.Data.EnumEntry(254, "PD_AC3_NOT_ACTIVE", itemList, Definition); itemList.Add(PD_AC3_NOT_ACTIVE);
			}
		}
		
		//--- enum as.enum.pdapplicationclass 1098
		public static class PDApplicationClass {
			/// <summary>
			/// These are get-only static auto-properties. They can be assigned only during the
			/// class's static initialization and keep the same instance for the life of the
			/// process.
			/// </summary>
			public static XMLInterpreterBase.Data.EnumEntry PD_AC1 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry PD_AC2 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry PD_AC3 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry PD_AC4 { get; } 
			public static XMLInterpreterBase.Data.EnumDefinition Definition { get; }
			/// <summary>
			/// Runs once, triggered by the first access to any static member of the class. For
			/// example, reading PDApplicationClass.PD_AC3 also creates PD_AC1, PD_AC2, PD_AC4 and
			/// Definition. The runtime makes concurrent first accesses wait until it finishes.
			/// </summary>
			static PDApplicationClass() {
				List<XMLInterpreterBase.Data.EnumEntry> itemList = new List<XMLInterpreterBase.Data.EnumEntry>();
				// The numeric argument 1098 matches the id in the comment above the class, and the
				// string matches the class name. Both the id and the name are copied literally, so
				// renaming the class does not change them.
				Definition = new XMLInterpreterBase.Data.EnumDefinition(itemList, 1098, "PDApplicationClass", 4, false, XMLInterpreterBase.Data.FileSourceEnum.Base);
				// Numbering starts at 1, not 0, so no entry of this enumeration carries 0. The
				// four values 1 to 4 sit at list indices 0 to 3, each one below its value.
				PD_AC1 = new XMLInterpreterBase.Data.EnumEntry(1, "PD_AC1", itemList, Definition); itemList.Add(PD_AC1);
				PD_AC2 = new XMLInterpreterBase.Data.EnumEntry(2, "PD_AC2", itemList, Definition); itemList.Add(PD_AC2);
				PD_AC3 = new XMLInterpreterBase.Data.EnumEntry(3, "PD_AC3", itemList, Definition); itemList.Add(PD_AC3);
				PD_AC4 = new XMLInterpreterBase.Data.EnumEntry(4, "PD_AC4", itemList, Definition); itemList.Add(PD_AC4);
			}
		}
		
		//--- enum as.enum.pdtelegram 1099
		public static class PDTelegram {
			public static XMLInterpreterBase.Data.EnumEntry PDTelegram_1 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry PDTelegram_2 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry PDTelegram_3 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry PDTelegram_5 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry PDTelegram_7 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry PDTelegram_9 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry PDTelegram_105 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry PDTelegram_111 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry PDUserDefinedTelegram { get; } 
			public static XMLInterpreterBase.Data.EnumDefinition Definition { get; }
			/// <summary>
			/// Builds nine entries, in the same order of steps as the other constructors.
			/// </summary>
			static PDTelegram() {
				List<XMLInterpreterBase.Data.EnumEntry> itemList = new List<XMLInterpreterBase.Data.EnumEntry>();
				// This definition passes 2 as its fourth argument, where every other definition in
				// this file passes 4. The other arguments follow the same pattern as its siblings.
				Definition = new XMLInterpreterBase.Data.EnumDefinition(itemList, 1099, "PDTelegram", 2, false, XMLInterpreterBase.Data.FileSourceEnum.Base);
				// Values are sparse: 1, 2, 3, 5, 7, 9, 105, 111 and 999. For example,
				// PDTelegram_105 holds 105 but is the seventh item, at index 6.
				PDTelegram_1 = new XMLInterpreterBase.Data.EnumEntry(1, "PDTelegram_1", itemList, Definition); itemList.Add(PDTelegram_1);
				PDTelegram_2 = new XMLInterpreterBase.Data.EnumEntry(2, "PDTelegram_2", itemList, Definition); itemList.Add(PDTelegram_2);
				PDTelegram_3 = new XMLInterpreterBase.Data.EnumEntry(3, "PDTelegram_3", itemList, Definition); itemList.Add(PDTelegram_3);
				PDTelegram_5 = new XMLInterpreterBase.Data.EnumEntry(5, "PDTelegram_5", itemList, Definition); itemList.Add(PDTelegram_5);
				PDTelegram_7 = new XMLInterpreterBase.Data.EnumEntry(7, "PDTelegram_7", itemList, Definition); itemList.Add(PDTelegram_7);
				PDTelegram_9 = new XMLInterpreterBase.Data.EnumEntry(9, "PDTelegram_9", itemList, Definition); itemList.Add(PDTelegram_9);
				PDTelegram_105 = new XMLInterpreterBase.Data.EnumEntry(105, "PDTelegram_105", itemList, Definition); itemList.Add(PDTelegram_105);
				PDTelegram_111 = new XMLInterpreterBase.Data.EnumEntry(111, "PDTelegram_111", itemList, Definition); itemList.Add(PDTelegram_111);
				// At 999, this is the largest value and the only entry in this class whose name
				// does not contain its number.
				PDUserDefinedTelegram = new XMLInterpreterBase.Data.EnumEntry(999, "PDUserDefinedTelegram", itemList, Definition); itemList.Add(PDUserDefinedTelegram);
			}
		}
		
		//--- enum as.enum.c4smppsubstate 1100
		public static class C4smPPSubState {
			public static XMLInterpreterBase.Data.EnumEntry C4SM_PPSUB_IDLE { get; } 
			public static XMLInterpreterBase.Data.EnumEntry C4SM_PPSUB_ACTIVE { get; } 
			public static XMLInterpreterBase.Data.EnumEntry C4SM_PPSUB_HALTED { get; } 
			public static XMLInterpreterBase.Data.EnumEntry C4SM_PPSUB_HALTIDLE { get; } 
			public static XMLInterpreterBase.Data.EnumDefinition Definition { get; }
			/// <summary>
			/// Builds four entries with the same list, definition, entry sequence.
			/// </summary>
			static C4smPPSubState() {
				List<XMLInterpreterBase.Data.EnumEntry> itemList = new List<XMLInterpreterBase.Data.EnumEntry>();
				Definition = new XMLInterpreterBase.Data.EnumDefinition(itemList, 1100, "C4smPPSubState", 4, false, XMLInterpreterBase.Data.FileSourceEnum.Base);
				// The four values 0 to 3 are contiguous and start at 0, so here an entry's list
				// index equals its value.
				C4SM_PPSUB_IDLE = new XMLInterpreterBase.Data.EnumEntry(0, "C4SM_PPSUB_IDLE", itemList, Definition); itemList.Add(C4SM_PPSUB_IDLE);
				C4SM_PPSUB_ACTIVE = new XMLInterpreterBase.Data.EnumEntry(1, "C4SM_PPSUB_ACTIVE", itemList, Definition); itemList.Add(C4SM_PPSUB_ACTIVE);
				C4SM_PPSUB_HALTED = new XMLInterpreterBase.Data.EnumEntry(2, "C4SM_PPSUB_HALTED", itemList, Definition); itemList.Add(C4SM_PPSUB_HALTED);
				C4SM_PPSUB_HALTIDLE = new XMLInterpreterBase.Data.EnumEntry(3, "C4SM_PPSUB_HALTIDLE", itemList, Definition); itemList.Add(C4SM_PPSUB_HALTIDLE);
			}
		}
		
		//--- enum as.enum.processidtype 1452
		public static class ProcessIdType {
			public static XMLInterpreterBase.Data.EnumEntry DmaIrq { get; } 
			public static XMLInterpreterBase.Data.EnumEntry Process0 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry Process1 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry Process2 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry Process3 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry Process4 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry Process5 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry Process6 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry Process7 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry FITrj { get; } 
			public static XMLInterpreterBase.Data.EnumDefinition Definition { get; }
			/// <summary>
			/// Builds ten entries; like every static constructor here, it cannot be called directly
			/// and runs at most once per process.
			/// </summary>
			static ProcessIdType() {
				List<XMLInterpreterBase.Data.EnumEntry> itemList = new List<XMLInterpreterBase.Data.EnumEntry>();
				Definition = new XMLInterpreterBase.Data.EnumDefinition(itemList, 1452, "ProcessIdType", 4, false, XMLInterpreterBase.Data.FileSourceEnum.Base);
				// DmaIrq takes 0, which shifts every ProcessN to value N + 1: Process0 is 1,
				// Process3 is 4 and Process7 is 8. Code that maps a process number to an entry
				// must add one.
				DmaIrq = new XMLInterpreterBase.Data.EnumEntry(0, "DmaIrq", itemList, Definition); itemList.Add(DmaIrq);
				Process0 = new XMLInterpreterBase.Data.EnumEntry(1, "Process0", itemList, Definition); itemList.Add(Process0);
				Process1 = new XMLInterpreterBase.Data.EnumEntry(2, "Process1", itemList, Definition); itemList.Add(Process1);
				Process2 = new XMLInterpreterBase.Data.EnumEntry(3, "Process2", itemList, Definition); itemList.Add(Process2);
				Process3 = new XMLInterpreterBase.Data.EnumEntry(4, "Process3", itemList, Definition); itemList.Add(Process3);
				Process4 = new XMLInterpreterBase.Data.EnumEntry(5, "Process4", itemList, Definition); itemList.Add(Process4);
				Process5 = new XMLInterpreterBase.Data.EnumEntry(6, "Process5", itemList, Definition); itemList.Add(Process5);
				Process6 = new XMLInterpreterBase.Data.EnumEntry(7, "Process6", itemList, Definition); itemList.Add(Process6);
				Process7 = new XMLInterpreterBase.Data.EnumEntry(8, "Process7", itemList, Definition); itemList.Add(Process7);
				// FITrj follows with 9, completing ten contiguous values, 0 to 9, whose list index
				// matches the value.
				FITrj = new XMLInterpreterBase.Data.EnumEntry(9, "FITrj", itemList, Definition); itemList.Add(FITrj);
			}
		}
		
		//--- enum as.enum.physicalgpiochannelid 1454
		public static partial class PhysicalGpioChannelId {
			/// <summary>
			/// Like the other classes, these are get-only static auto-properties, so they can be
			/// given values only during this type's static initialization and are fixed afterwards.
			/// Names with the INP_ prefix come first.
			/// </summary>
			public static XMLInterpreterBase.Data.EnumEntry INP_DRIVE_ENABLE { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_LIM0_IN { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_LIM1_IN { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_FW_BOOT_STOP { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_PWM_ERROR0 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_PWM_ERROR1 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_ERROR_QUIT { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_REF_SWITCH_A { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_REF_SWITCH_B { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_POS_CAP0 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_POS_CAP1 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SYNC0 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SYNC1 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN0_A { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN0_B { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN1_A { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN1_B { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN2_A { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN2_B { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN3_A { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN3_B { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN_OUT0 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN_OUT1 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN_OUT2 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN_OUT3 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN_STO_HS { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_BR_EXT_FB { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN_STO_LS { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_SIN4 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_FPGA_INT1 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_FPGA_INT2 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_ETH_IRQ { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_FPGA_INIT_B { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_COM_READY { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_FPGA_CONFIG_DONE { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_EXT_SWITCH_FM4_IN { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_SAFETY_BR_FB { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_DISPLAY_DETECT { get; } 
			public static XMLInterpreterBase.Data.EnumEntry INP_PS_ERR_FM4_IN { get; } 
			/// <summary>
			/// From here on, the names carry the OUT_ prefix instead of INP_.
			/// </summary>
			public static XMLInterpreterBase.Data.EnumEntry OUT_DRIVE_READY { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_POWER_FAIL3V3 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_SYNC_STEPPER_DIR { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_SAFETY_SYNC0_SUC { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_SAFETY_SYNC1_SUC { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_POS_TRG0 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_POS_TRG1 { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_POWER_STAGE_ENABLE { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_IRQ2_PD_RTE { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_IRQ2_MBOX_RTE { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_RELAIS_ZK { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_FAN { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_BREMS_CHOPPER { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_LED_STAT_GN { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_LED_STAT_RED { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_LED_POW_GN { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_LED_POW_RED { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_LED_SAFETY_GN { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_LED_SAFETY_RED { get; } 
			public static XMLInterpreterBase.Data.EnumEntry OUT_LED_APP_GN { get; } 
		}
	}
}
