/*
 * Builds fixed sets of named values, one static class per set, each exposing its values as
 * EnumEntry properties plus one EnumDefinition describing the set. Every static constructor
 * follows the same order: create an empty list, create the EnumDefinition over that list, then
 * create each EnumEntry with its numeric code, its name, the same list and the same definition,
 * and append it to the list. Because a static constructor runs once, before the first access to
 * any static member of its class, reading any one value builds the whole set. The MethodReturnCode
 * members declared here get values only from a static constructor or initializer of that class.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
	public static partial class Enumerations
	{
		public static partial class MMMotionStatus
		{
			/// <summary>
			/// Definition is assigned before the first entry because every EnumEntry is given it,
			/// so reversing the steps would hand each entry a null definition. Entries are appended
			/// in ascending code order, so for codes 0 to 8 the list index equals the code; for
			/// example MM_HALTED is code 8 at index 8.
			/// </summary>
			static MMMotionStatus()
			{
				var entries = new List<EnumEntry>();
				// The list is still empty here. The definition receives the same list instance
				// that the following lines fill, so the set it sees is complete only once this
				// constructor has finished.
				Definition = new EnumDefinition(entries, 109, "MMMotionStatus", 4, false, null, FileSourceEnum.NotDefined);
				// Each entry gets its code and a name string matching its property name exactly,
				// such as "MM_UNDEFINED" for MM_UNDEFINED, and is appended straight after it is
				// built so list order follows construction order.
				MM_UNDEFINED = new EnumEntry(0, "MM_UNDEFINED", entries, Definition);
				entries.Add(MM_UNDEFINED);
				MM_NEW = new EnumEntry(1, "MM_NEW", entries, Definition);
				entries.Add(MM_NEW);
				MM_ACTIVE = new EnumEntry(2, "MM_ACTIVE", entries, Definition);
				entries.Add(MM_ACTIVE);
				MM_DONE = new EnumEntry(3, "MM_DONE", entries, Definition);
				entries.Add(MM_DONE);
				MM_INITIALIZED = new EnumEntry(4, "MM_INITIALIZED", entries, Definition);
				entries.Add(MM_INITIALIZED);
				MM_BUFFERED = new EnumEntry(5, "MM_BUFFERED", entries, Definition);
				entries.Add(MM_BUFFERED);
				MM_DESTROYED = new EnumEntry(6, "MM_DESTROYED", entries, Definition);
				entries.Add(MM_DESTROYED);
				MM_SYNCHRONIZED = new EnumEntry(7, "MM_SYNCHRONIZED", entries, Definition);
				entries.Add(MM_SYNCHRONIZED);
				MM_HALTED = new EnumEntry(8, "MM_HALTED", entries, Definition);
				entries.Add(MM_HALTED);
			}
		}

		/// <summary>
		/// Holds five values coded 0 to 4, with ffNone at 0. They are added in code order, so each
		/// value's list index equals its code.
		/// </summary>
		public static class FeedForwardSink
		{
			public static EnumEntry ffNone { get; }
			public static EnumEntry ffPosition { get; }
			public static EnumEntry ffVelocity { get; }
			public static EnumEntry ffIq { get; }
			public static EnumEntry ffId { get; }

			/// <summary>
			/// Assigned first in the static constructor. Any access from outside the class runs
			/// that constructor beforehand, so callers reach this property only after it has been
			/// set.
			/// </summary>
			public static EnumDefinition Definition { get; }

			static FeedForwardSink()
			{
				var entries = new List<EnumEntry>();
				Definition = new EnumDefinition(entries, 110, "FeedForwardSink", 4, false, null, FileSourceEnum.NotDefined);
				ffNone = new EnumEntry(0, "ffNone", entries, Definition);
				entries.Add(ffNone);
				ffPosition = new EnumEntry(1, "ffPosition", entries, Definition);
				entries.Add(ffPosition);
				ffVelocity = new EnumEntry(2, "ffVelocity", entries, Definition);
				entries.Add(ffVelocity);
				ffIq = new EnumEntry(3, "ffIq", entries, Definition);
				entries.Add(ffIq);
				ffId = new EnumEntry(4, "ffId", entries, Definition);
				entries.Add(ffId);
			}
		}

		/// <summary>
		/// Holds three values coded 0 to 2, with AmPrimaryEncoder at 0, built in the same
		/// definition-then-entries order as the other sets.
		/// </summary>
		public static class AmSources
		{
			public static EnumEntry AmPrimaryEncoder { get; }
			public static EnumEntry AmSecondaryEncoder { get; }
			public static EnumEntry AmObserver { get; }

			public static EnumDefinition Definition { get; }

			static AmSources()
			{
				var entries = new List<EnumEntry>();
				Definition = new EnumDefinition(entries, 111, "AmSources", 4, false, null, FileSourceEnum.NotDefined);
				AmPrimaryEncoder = new EnumEntry(0, "AmPrimaryEncoder", entries, Definition);
				entries.Add(AmPrimaryEncoder);
				AmSecondaryEncoder = new EnumEntry(1, "AmSecondaryEncoder", entries, Definition);
				entries.Add(AmSecondaryEncoder);
				AmObserver = new EnumEntry(2, "AmObserver", entries, Definition);
				entries.Add(AmObserver);
			}
		}

		/// <summary>
		/// Holds three values coded 0 to 2, with ctNaturalConvectionCooling at 0, so code and list
		/// index agree.
		/// </summary>
		public static class CoolingType
		{
			public static EnumEntry ctNaturalConvectionCooling { get; }
			public static EnumEntry ctColdPlate { get; }
			public static EnumEntry ctFan { get; }

			public static EnumDefinition Definition { get; }

			static CoolingType()
			{
				var entries = new List<EnumEntry>();
				Definition = new EnumDefinition(entries, 113, "CoolingType", 4, false, null, FileSourceEnum.NotDefined);
				ctNaturalConvectionCooling = new EnumEntry(0, "ctNaturalConvectionCooling", entries, Definition);
				entries.Add(ctNaturalConvectionCooling);
				ctColdPlate = new EnumEntry(1, "ctColdPlate", entries, Definition);
				entries.Add(ctColdPlate);
				ctFan = new EnumEntry(2, "ctFan", entries, Definition);
				entries.Add(ctFan);
			}
		}

		/// <summary>
		/// Holds three values coded 0 to 2, with ptServo at 0, built in code order like the sets
		/// above.
		/// </summary>
		public static class PowerstageType
		{
			public static EnumEntry ptServo { get; }
			public static EnumEntry ptStepper { get; }
			public static EnumEntry ptBLDC { get; }

			public static EnumDefinition Definition { get; }

			static PowerstageType()
			{
				var entries = new List<EnumEntry>();
				Definition = new EnumDefinition(entries, 114, "PowerstageType", 4, false, null, FileSourceEnum.NotDefined);
				ptServo = new EnumEntry(0, "ptServo", entries, Definition);
				entries.Add(ptServo);
				ptStepper = new EnumEntry(1, "ptStepper", entries, Definition);
				entries.Add(ptStepper);
				ptBLDC = new EnumEntry(2, "ptBLDC", entries, Definition);
				entries.Add(ptBLDC);
			}
		}

		/// <summary>
		/// Holds three values coded 0 to 2, with chtNone taking code 0.
		/// </summary>
		public static class ComHardwareType
		{
			public static EnumEntry chtNone { get; }
			public static EnumEntry chtZynq { get; }
			public static EnumEntry chtERTEC { get; }

			public static EnumDefinition Definition { get; }

			static ComHardwareType()
			{
				var entries = new List<EnumEntry>();
				Definition = new EnumDefinition(entries, 115, "ComHardwareType", 4, false, null, FileSourceEnum.NotDefined);
				chtNone = new EnumEntry(0, "chtNone", entries, Definition);
				entries.Add(chtNone);
				chtZynq = new EnumEntry(1, "chtZynq", entries, Definition);
				entries.Add(chtZynq);
				chtERTEC = new EnumEntry(2, "chtERTEC", entries, Definition);
				entries.Add(chtERTEC);
			}
		}

		/// <summary>
		/// Holds four values coded 0 to 3, with cptNone taking code 0 and the protocols following
		/// in ascending order.
		/// </summary>
		public static class ComProtocolType
		{
			public static EnumEntry cptNone { get; }
			public static EnumEntry cptEtherCAT { get; }
			public static EnumEntry cptPROFINET { get; }
			public static EnumEntry cptETHERNETIP { get; }

			public static EnumDefinition Definition { get; }

			static ComProtocolType()
			{
				var entries = new List<EnumEntry>();
				Definition = new EnumDefinition(entries, 116, "ComProtocolType", 4, false, null, FileSourceEnum.NotDefined);
				cptNone = new EnumEntry(0, "cptNone", entries, Definition);
				entries.Add(cptNone);
				cptEtherCAT = new EnumEntry(1, "cptEtherCAT", entries, Definition);
				entries.Add(cptEtherCAT);
				cptPROFINET = new EnumEntry(2, "cptPROFINET", entries, Definition);
				entries.Add(cptPROFINET);
				cptETHERNETIP = new EnumEntry(3, "cptETHERNETIP", entries, Definition);
				entries.Add(cptETHERNETIP);
			}
		}

		/// <summary>
		/// Unlike the other sets here, the codes in this set are not contiguous, so code and list
		/// position differ for some values.
		/// </summary>
		public static class FoeStateType
		{
			public static EnumEntry foeIdle { get; }
			public static EnumEntry foeData { get; }
			public static EnumEntry foeFinish { get; }
			public static EnumEntry foeActivate { get; }

			public static EnumDefinition Definition { get; }

			static FoeStateType()
			{
				var entries = new List<EnumEntry>();
				Definition = new EnumDefinition(entries, 117, "FoeStateType", 4, false, null, FileSourceEnum.NotDefined);
				foeIdle = new EnumEntry(0, "foeIdle", entries, Definition);
				entries.Add(foeIdle);
				foeData = new EnumEntry(1, "foeData", entries, Definition);
				entries.Add(foeData);
				// No entry has code 2, so from this line on code and list position part ways:
				// foeFinish has code 3 but sits at index 2, and foeActivate has code 4 at index 3.
				// A lookup by list position would return foeFinish for index 2 although its code
				// is 3.
				foeFinish = new EnumEntry(3, "foeFinish", entries, Definition);
				entries.Add(foeFinish);
				foeActivate = new EnumEntry(4, "foeActivate", entries, Definition);
				entries.Add(foeActivate);
			}
		}

		public static partial class MethodReturnCode
		{
			/// <summary>
			/// These get-only static properties can be assigned only by a static constructor or
			/// static initializer of MethodReturnCode. Each one reads as null until that assignment
			/// happens.
			/// </summary>
			public static EnumEntry MRC_OK { get; }
			public static EnumEntry MRC_INTERNAL_ERROR { get; }
			public static EnumEntry MRC_BUSY { get; }
			public static EnumEntry MRC_LOCKED { get; }
			public static EnumEntry MRC_DATA_NOT_AVAILABLE { get; }
			public static EnumEntry MRC_NOT_WRITEABLE { get; }
			public static EnumEntry MRC_NOT_READABLE { get; }
			public static EnumEntry MRC_ACCESS_DENIED { get; }
			public static EnumEntry MRC_INVALID_VALUE_LENGTH { get; }
			public static EnumEntry MRC_INVALID_VALUE_TYPE { get; }
			public static EnumEntry MRC_OUT_OF_RANGE { get; }
			public static EnumEntry MRC_SLOT_EMPTY { get; }
			public static EnumEntry MRC_SLOT_NOT_AVAILABLE { get; }
			public static EnumEntry MRC_FILE_SIZE_SLOT_TOO_SMALL { get; }
			public static EnumEntry MRC_DISK_FULL { get; }
			public static EnumEntry MRC_FILE_NOT_VALID { get; }
			public static EnumEntry MRC_NOT_COMPATIBLE { get; }
			public static EnumEntry MRC_TRANSFER_IN_PROGRESS { get; }
			public static EnumEntry MRC_INVALID_CHANNEL_NUMBER { get; }
			public static EnumEntry MRC_NO_CHANNEL_DATA_AVAILABLE { get; }
			public static EnumEntry MRC_TRACE_STILL_RUNNING { get; }
			public static EnumEntry MRC_INVALID_INDEX_REQUEST { get; }
			public static EnumEntry MRC_INVALID_TRACE_SELECTION { get; }
			public static EnumEntry MRC_INVALID_TRIGGER_SELECTION { get; }
			public static EnumEntry MRC_INVALID_TRACE_CONFIGURATION { get; }
			public static EnumEntry MRC_INVALID_TRIGGER_CONFIGURATION { get; }
			public static EnumEntry MRC_INVALID_TRIGGER_EVENT { get; }
			public static EnumEntry MRC_INVALID_AXIS_SELECTOR { get; }
			public static EnumEntry MRC_WRONG_STATE { get; }
			public static EnumEntry MRC_CLEAR_FAILED { get; }
			public static EnumEntry MRC_USER_NOT_EXISTING { get; }
			public static EnumEntry MRC_INVALID_USER_PASSWORD { get; }
			public static EnumEntry MRC_USER_ALREADY_REGISTERED { get; }
			public static EnumEntry MRC_MAXIMUM_USER_COUNT_REACHED { get; }
			public static EnumEntry MRC_SESSION_EXPIRED { get; }
			public static EnumEntry MRC_MAXIMUM_SESSION_COUNT_REACHED { get; }
			public static EnumEntry MRC_ACCOUNT_HAS_BEEN_DEACTIVATED { get; }

			/// <summary>
			/// Follows the same get-only rule as the return-code properties above, so it stays null
			/// until the class's static initialization assigns it.
			/// </summary>
			public static EnumDefinition Definition { get; }
		}
	}
}
