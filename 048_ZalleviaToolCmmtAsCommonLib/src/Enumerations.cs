/*
 * Defines fixed sets of named values as nested static classes, each holding one shared instance
 * per named value plus one definition object for the whole set. In each class with a static
 * constructor, the constructor creates an empty list, builds the definition from that list, then
 * creates each entry with its value, its name, the same list and the definition, and appends it.
 * Entries get consecutive values from 0 in the order they are declared and appended.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib {
	public static partial class Enumerations {
		/// <summary>
		/// Each property is a get-only auto-property, so it can be assigned only inside this
		/// class's static constructor. Every later read returns the same instance.
		/// </summary>
		public static class MocSt {
			public static EnumEntry MOC_ST_Default { get; }
			public static EnumEntry MOC_ST_Vf { get; }
			public static EnumEntry MOC_ST_If { get; }
			public static EnumEntry MOC_ST_Cascade { get; }
			public static EnumEntry MOC_ST_StateSpace { get; }
			public static EnumEntry MOC_ST_OpenLoop { get; }
			public static EnumEntry MOC_ST_ClosedLoop { get; }
			public static EnumDefinition Definition { get; }

			/// <summary>
			/// The runtime runs this constructor once, before the first access to any static member
			/// of the class. Readers of any single property therefore already see all entries
			/// created and the list filled.
			/// </summary>
			static MocSt() {
				List<EnumEntry> entries = new List<EnumEntry>();
				// The definition has to be built before any entry, because every entry constructor
				// below receives it. The list passed in is still empty here and is filled by the
				// appends that follow.
				Definition = new EnumDefinition(entries, 100, "MocSt", 4, false);
				// Each creation is followed by an append, so the list order matches the values:
				// the entry with value n sits at index n, and the list ends up holding 7 entries.
				MOC_ST_Default = new EnumEntry(0, "MOC_ST_Default", entries, Definition);
				entries.Add(MOC_ST_Default);
				MOC_ST_Vf = new EnumEntry(1, "MOC_ST_Vf", entries, Definition);
				entries.Add(MOC_ST_Vf);
				MOC_ST_If = new EnumEntry(2, "MOC_ST_If", entries, Definition);
				entries.Add(MOC_ST_If);
				MOC_ST_Cascade = new EnumEntry(3, "MOC_ST_Cascade", entries, Definition);
				entries.Add(MOC_ST_Cascade);
				MOC_ST_StateSpace = new EnumEntry(4, "MOC_ST_StateSpace", entries, Definition);
				entries.Add(MOC_ST_StateSpace);
				MOC_ST_OpenLoop = new EnumEntry(5, "MOC_ST_OpenLoop", entries, Definition);
				entries.Add(MOC_ST_OpenLoop);
				MOC_ST_ClosedLoop = new EnumEntry(6, "MOC_ST_ClosedLoop", entries, Definition);
				// The list is appended to only here and in the lines above, so its final count of
				// 7 matches the number of entry properties in this class.
				entries.Add(MOC_ST_ClosedLoop);
			}
		}

		public static class MocOp {
			public static EnumEntry MOC_OP_Off { get; }
			public static EnumEntry MOC_OP_TorqueControl { get; }
			public static EnumEntry MOC_OP_SpeedControl { get; }
			public static EnumEntry MOC_OP_PositionControl { get; }
			public static EnumEntry MOC_OP_Commutation { get; }
			public static EnumDefinition Definition { get; }

			/// <summary>
			/// Follows the same build order as the class above: list first, then definition, then
			/// value-ordered entries. The second argument to the definition is 101 here, where the
			/// class above passes 100.
			/// </summary>
			static MocOp() {
				List<EnumEntry> entries = new List<EnumEntry>();
				// The name string matches the class name, and the remaining two arguments are the
				// same as in the other classes in this file.
				Definition = new EnumDefinition(entries, 101, "MocOp", 4, false);
				MOC_OP_Off = new EnumEntry(0, "MOC_OP_Off", entries, Definition);
				entries.Add(MOC_OP_Off);
				MOC_OP_TorqueControl = new EnumEntry(1, "MOC_OP_TorqueControl", entries, Definition);
				entries.Add(MOC_OP_TorqueControl);
				MOC_OP_SpeedControl = new EnumEntry(2, "MOC_OP_SpeedControl", entries, Definition);
				entries.Add(MOC_OP_SpeedControl);
				MOC_OP_PositionControl = new EnumEntry(3, "MOC_OP_PositionControl", entries, Definition);
				entries.Add(MOC_OP_PositionControl);
				MOC_OP_Commutation = new EnumEntry(4, "MOC_OP_Commutation", entries, Definition);
				entries.Add(MOC_OP_Commutation);
			}
		}

		public static class IpsOp {
			public static EnumEntry IPS_Off { get; }
			public static EnumEntry IPS_Vf { get; }
			public static EnumEntry IPS_FocVdPrio { get; }
			public static EnumEntry IPS_FocVqPrio { get; }
			public static EnumDefinition Definition { get; }

			/// <summary>
			/// The pattern is the same again with four entries numbered 0 to 3, so index and value
			/// agree for every entry in the list.
			/// </summary>
			static IpsOp() {
				List<EnumEntry> entries = new List<EnumEntry>();
				Definition = new EnumDefinition(entries, 102, "IpsOp", 4, false);
				IPS_Off = new EnumEntry(0, "IPS_Off", entries, Definition);
				entries.Add(IPS_Off);
				IPS_Vf = new EnumEntry(1, "IPS_Vf", entries, Definition);
				entries.Add(IPS_Vf);
				IPS_FocVdPrio = new EnumEntry(2, "IPS_FocVdPrio", entries, Definition);
				entries.Add(IPS_FocVdPrio);
				IPS_FocVqPrio = new EnumEntry(3, "IPS_FocVqPrio", entries, Definition);
				entries.Add(IPS_FocVqPrio);
			}
		}

		public static class MMStatus {
			public static EnumEntry MM_DEFAULT { get; }
			public static EnumEntry MM_DISABLED { get; }
			public static EnumEntry MM_STANDSTILL { get; }
			public static EnumEntry MM_STOPPING { get; }
			public static EnumEntry MM_ERRORSTOP { get; }
			public static EnumEntry MM_ERRORSTOPPING { get; }
			public static EnumEntry MM_HALT { get; }
			public static EnumEntry MM_POWERON { get; }
			public static EnumEntry MM_PROFILE { get; }
			public static EnumEntry MM_NOTREADY { get; }
			public static EnumEntry MM_READY { get; }
			public static EnumEntry MM_HOMING { get; }
			public static EnumEntry MM_JOGGING { get; }
			public static EnumEntry MM_AUTO { get; }
			public static EnumEntry MM_BRAKETEST { get; }
			public static EnumEntry MM_CYCLICSYNCHRONOUS { get; }
			public static EnumDefinition Definition { get; }

			/// <summary>
			/// Sixteen entries are created, with values 0 through 15. Because each one is appended
			/// right after it is created, any reordering of these pairs would change both the
			/// value-to-index match and the list order.
			/// </summary>
			static MMStatus() {
				List<EnumEntry> entries = new List<EnumEntry>();
				Definition = new EnumDefinition(entries, 103, "MMStatus", 4, false);
				MM_DEFAULT = new EnumEntry(0, "MM_DEFAULT", entries, Definition);
				entries.Add(MM_DEFAULT);
				MM_DISABLED = new EnumEntry(1, "MM_DISABLED", entries, Definition);
				entries.Add(MM_DISABLED);
				MM_STANDSTILL = new EnumEntry(2, "MM_STANDSTILL", entries, Definition);
				entries.Add(MM_STANDSTILL);
				MM_STOPPING = new EnumEntry(3, "MM_STOPPING", entries, Definition);
				entries.Add(MM_STOPPING);
				MM_ERRORSTOP = new EnumEntry(4, "MM_ERRORSTOP", entries, Definition);
				entries.Add(MM_ERRORSTOP);
				MM_ERRORSTOPPING = new EnumEntry(5, "MM_ERRORSTOPPING", entries, Definition);
				entries.Add(MM_ERRORSTOPPING);
				MM_HALT = new EnumEntry(6, "MM_HALT", entries, Definition);
				entries.Add(MM_HALT);
				MM_POWERON = new EnumEntry(7, "MM_POWERON", entries, Definition);
				entries.Add(MM_POWERON);
				MM_PROFILE = new EnumEntry(8, "MM_PROFILE", entries, Definition);
				entries.Add(MM_PROFILE);
				MM_NOTREADY = new EnumEntry(9, "MM_NOTREADY", entries, Definition);
				entries.Add(MM_NOTREADY);
				// For example, MM_READY is the eleventh entry appended. It gets value 10 and
				// therefore sits at list index 10, directly after MM_NOTREADY at 9.
				MM_READY = new EnumEntry(10, "MM_READY", entries, Definition);
				entries.Add(MM_READY);
				MM_HOMING = new EnumEntry(11, "MM_HOMING", entries, Definition);
				entries.Add(MM_HOMING);
				MM_JOGGING = new EnumEntry(12, "MM_JOGGING", entries, Definition);
				entries.Add(MM_JOGGING);
				MM_AUTO = new EnumEntry(13, "MM_AUTO", entries, Definition);
				entries.Add(MM_AUTO);
				MM_BRAKETEST = new EnumEntry(14, "MM_BRAKETEST", entries, Definition);
				entries.Add(MM_BRAKETEST);
				MM_CYCLICSYNCHRONOUS = new EnumEntry(15, "MM_CYCLICSYNCHRONOUS", entries, Definition);
				entries.Add(MM_CYCLICSYNCHRONOUS);
			}
		}

		public static class BMStatus {
			public static EnumEntry BM_CLOSED { get; }
			public static EnumEntry BM_OPEN { get; }
			public static EnumEntry BM_OPENING { get; }
			public static EnumEntry BM_CLOSING { get; }
			public static EnumEntry BM_UNDEFINED { get; }
			public static EnumDefinition Definition { get; }

			/// <summary>
			/// Builds five entries, 0 to 4, in the same way. The definition gets 104 as its second
			/// argument.
			/// </summary>
			static BMStatus() {
				List<EnumEntry> entries = new List<EnumEntry>();
				Definition = new EnumDefinition(entries, 104, "BMStatus", 4, false);
				BM_CLOSED = new EnumEntry(0, "BM_CLOSED", entries, Definition);
				entries.Add(BM_CLOSED);
				BM_OPEN = new EnumEntry(1, "BM_OPEN", entries, Definition);
				entries.Add(BM_OPEN);
				BM_OPENING = new EnumEntry(2, "BM_OPENING", entries, Definition);
				entries.Add(BM_OPENING);
				BM_CLOSING = new EnumEntry(3, "BM_CLOSING", entries, Definition);
				entries.Add(BM_CLOSING);
				// The last entry takes value 4, so this list holds exactly five entries.
				BM_UNDEFINED = new EnumEntry(4, "BM_UNDEFINED", entries, Definition);
				entries.Add(BM_UNDEFINED);
			}
		}

		public static partial class MMJobType {
			/// <summary>
			/// These get-only auto-properties, like the definition below, can be given values only
			/// by a static constructor of this partial class. Until one assigns them, they read as
			/// null.
			/// </summary>
			public static EnumEntry MM_NOP { get; }
			public static EnumEntry MM_POWER { get; }
			public static EnumEntry MM_STOP { get; }
			public static EnumEntry MM_HOME { get; }
			public static EnumEntry MM_VELOCITY { get; }
			public static EnumEntry MM_POSITION { get; }
			public static EnumEntry MM_TORQUE { get; }
			public static EnumEntry MM_AUTOTUNING { get; }
			public static EnumEntry MM_PARAMETER { get; }
			public static EnumEntry MM_FLOW_CONTROL { get; }
			public static EnumEntry MM_JOG { get; }
			public static EnumEntry MM_BRAKE { get; }
			public static EnumEntry MM_CYCLIC_SYNCHRONOUS { get; }
			public static EnumEntry MM_RESUME { get; }
			public static EnumEntry MM_RECORD { get; }
			public static EnumEntry MM_SET_ZERO_POINT { get; }
			public static EnumEntry MM_OFF { get; }
			public static EnumEntry MM_ANALOG_POSITION { get; }
			public static EnumEntry MM_ANALOG_VELOCITY { get; }
			public static EnumEntry MM_ANALOG_TORQUE { get; }
			public static EnumEntry MM_CURRENT { get; }
			public static EnumEntry MM_TORQUE_WITH_BRAKE { get; }
			public static EnumEntry MM_POSITION_TRIGGER { get; }
			public static EnumEntry MM_DIGITAL_OUTPUT { get; }
			public static EnumEntry MM_POSITION_CAPTURE { get; }
			public static EnumEntry MM_MODULO_MODE { get; }
			public static EnumEntry MM_CONTROL_PARAMETER { get; }
			/// <summary>
			/// Holds the definition for this set of entries. In the other classes of this file, the
			/// matching property is assigned before any of that class's entries.
			/// </summary>
			public static EnumDefinition Definition { get; }
		}
	}
}
