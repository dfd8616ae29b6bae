/*
 * Defines several named value sets as static classes, each exposing one read-only EnumEntry
 * property per value plus a Definition describing the whole set. In each static constructor shown,
 * a fresh list is created and passed to a new EnumDefinition, then every entry is constructed with
 * its numeric value, its name, that same list and the definition, and appended to the list in
 * declaration order. The runtime runs a static constructor once, before any static member of that
 * class is first read, so callers see the set only after all its entries have been added.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using System.Collections.Generic;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

	public static partial class Enumerations
	{
		public static partial class FileType
		{
			/// <summary>
			/// Getter-only static auto-properties can be assigned only inside the class's static
			/// constructor, so these entries are fixed once the type has initialized.
			/// </summary>
			public static EnumEntry DeviceInfoPacked { get; }

			public static EnumEntry ReleaseNotes { get; }

			public static EnumEntry AppData { get; }

			public static EnumEntry OpenSourceLicenses { get; }

			public static EnumDefinition Definition { get; }


			static FileType()
			{
				// A separate list is created per set, so entries of different sets never share a
				// collection.
				List<EnumEntry> entries = new List<EnumEntry>();
				// The definition must exist before any entry because every EnumEntry constructor
				// takes it; at this point the list handed over is still empty and is filled only
				// by the Add calls that follow.
				Definition = new EnumDefinition(entries, 1091, "FileType", 2, false, default(FileSourceEnum));
				// Each entry is constructed first and added right after, keeping list order equal
				// to declaration order; here values run 0 to 6 with no gaps, so ReleaseNotes, for
				// example, has value 4 and sits at index 4.
				ParameterSet = new EnumEntry(0, "ParameterSet", entries, Definition);
				entries.Add(ParameterSet);
				Firmware = new EnumEntry(1, "Firmware", entries, Definition);
				entries.Add(Firmware);
				DeviceInfo = new EnumEntry(2, "DeviceInfo", entries, Definition);
				entries.Add(DeviceInfo);
				DeviceInfoPacked = new EnumEntry(3, "DeviceInfoPacked", entries, Definition);
				entries.Add(DeviceInfoPacked);
				ReleaseNotes = new EnumEntry(4, "ReleaseNotes", entries, Definition);
				entries.Add(ReleaseNotes);
				AppData = new EnumEntry(5, "AppData", entries, Definition);
				entries.Add(AppData);
				OpenSourceLicenses = new EnumEntry(6, "OpenSourceLicenses", entries, Definition);
				entries.Add(OpenSourceLicenses);
			}
		}

		public static class CurrentPrioritization
		{
			public static EnumEntry dPrioritization { get; }

			public static EnumEntry qPrioritization { get; }

			public static EnumDefinition Definition { get; }


			static CurrentPrioritization()
			{
				List<EnumEntry> entries = new List<EnumEntry>();
				// Same pattern as FileType, with only two entries whose values 0 and 1 match their
				// list positions.
				Definition = new EnumDefinition(entries, 1092, "CurrentPrioritization", 4, false, default(FileSourceEnum));
				dPrioritization = new EnumEntry(0, "dPrioritization", entries, Definition);
				entries.Add(dPrioritization);
				qPrioritization = new EnumEntry(1, "qPrioritization", entries, Definition);
				entries.Add(qPrioritization);
			}
		}

		public static class PDBaseState
		{
			public static EnumEntry PD_SWITCHING_ON_INHIBITED { get; }

			public static EnumEntry PD_READY_FOR_SWITCHING_ON { get; }

			public static EnumEntry PD_SWITCHED_ON { get; }

			public static EnumEntry PD_OPERATION { get; }

			public static EnumEntry PD_QUICK_STOP { get; }

			public static EnumEntry PD_RAMP_STOP { get; }

			public static EnumEntry PD_POWERING_ON { get; }

			public static EnumDefinition Definition { get; }


			static PDBaseState()
			{
				List<EnumEntry> entries = new List<EnumEntry>();
				// Values 0 to 6 are contiguous and added in ascending order, so index and value
				// coincide for every entry of this set.
				Definition = new EnumDefinition(entries, 1093, "PDBaseState", 4, false, default(FileSourceEnum));
				PD_SWITCHING_ON_INHIBITED = new EnumEntry(0, "PD_SWITCHING_ON_INHIBITED", entries, Definition);
				entries.Add(PD_SWITCHING_ON_INHIBITED);
				PD_READY_FOR_SWITCHING_ON = new EnumEntry(1, "PD_READY_FOR_SWITCHING_ON", entries, Definition);
				entries.Add(PD_READY_FOR_SWITCHING_ON);
				PD_SWITCHED_ON = new EnumEntry(2, "PD_SWITCHED_ON", entries, Definition);
				entries.Add(PD_SWITCHED_ON);
				PD_OPERATION = new EnumEntry(3, "PD_OPERATION", entries, Definition);
				entries.Add(PD_OPERATION);
				PD_QUICK_STOP = new EnumEntry(4, "PD_QUICK_STOP", entries, Definition);
				entries.Add(PD_QUICK_STOP);
				PD_RAMP_STOP = new EnumEntry(5, "PD_RAMP_STOP", entries, Definition);
				entries.Add(PD_RAMP_STOP);
				PD_POWERING_ON = new EnumEntry(6, "PD_POWERING_ON", entries, Definition);
				entries.Add(PD_POWERING_ON);
			}
		}

		public static class PDAC1State
		{
			public static EnumEntry PD_AC1_RFG_INACTIVE { get; }

			public static EnumEntry PD_AC1_RFG_ACTIVE { get; }

			public static EnumEntry PD_AC1_BRAKING_WITH_RAMP { get; }

			public static EnumEntry PD_AC1_RFG_FREEZE { get; }

			public static EnumEntry PD_AC1_JOGGING { get; }

			public static EnumEntry PD_AC1_NOT_ACTIVE { get; }

			public static EnumDefinition Definition { get; }


			static PDAC1State()
			{
				List<EnumEntry> entries = new List<EnumEntry>();
				// Entry values in this set are not contiguous, so code must look entries up by
				// value rather than by list position.
				Definition = new EnumDefinition(entries, 1094, "PDAC1State", 4, false, default(FileSourceEnum));
				PD_AC1_RFG_INACTIVE = new EnumEntry(0, "PD_AC1_RFG_INACTIVE", entries, Definition);
				entries.Add(PD_AC1_RFG_INACTIVE);
				PD_AC1_RFG_ACTIVE = new EnumEntry(1, "PD_AC1_RFG_ACTIVE", entries, Definition);
				entries.Add(PD_AC1_RFG_ACTIVE);
				PD_AC1_BRAKING_WITH_RAMP = new EnumEntry(2, "PD_AC1_BRAKING_WITH_RAMP", entries, Definition);
				entries.Add(PD_AC1_BRAKING_WITH_RAMP);
				PD_AC1_RFG_FREEZE = new EnumEntry(3, "PD_AC1_RFG_FREEZE", entries, Definition);
				entries.Add(PD_AC1_RFG_FREEZE);
				// Value 4 is skipped: PD_AC1_JOGGING is the fifth entry (index 4) but has value 5,
				// and the next entry, at index 5, has value 254.
				PD_AC1_JOGGING = new EnumEntry(5, "PD_AC1_JOGGING", entries, Definition);
				entries.Add(PD_AC1_JOGGING);
				PD_AC1_NOT_ACTIVE = new EnumEntry(254, "PD_AC1_NOT_ACTIVE", entries, Definition);
				entries.Add(PD_AC1_NOT_ACTIVE);
			}
		}

		public static partial class PDDataType
		{
			/// <summary>
			/// Like the other sets, each entry here is a getter-only static property and so can be
			/// assigned only in this class's static constructor.
			/// </summary>
			public static EnumEntry PDDataType_BOOLEAN { get; }

			public static EnumEntry PDDataType_INT08 { get; }

			public static EnumEntry PDDataType_INT16 { get; }

			public static EnumEntry PDDataType_INT32 { get; }

			public static EnumEntry PDDataType_UINT08 { get; }

			public static EnumEntry PDDataType_UINT16 { get; }

			public static EnumEntry PDDataType_UINT32 { get; }

			public static EnumEntry PDDataType_FLOAT32 { get; }

			public static EnumEntry PDDataType_INT64 { get; }

			public static EnumEntry PDDataType_UINT64 { get; }

			public static EnumEntry PDDataType_FLOAT64 { get; }

			public static EnumEntry PDDataType_ZERO { get; }

			public static EnumEntry PDDataType_BYTE { get; }

			public static EnumEntry PDDataType_WORD { get; }

			public static EnumEntry PDDataType_DOUBLEWORD { get; }

			public static EnumEntry PDDataType_ERROR { get; }

			public static EnumEntry PDDataType_N2 { get; }

			public static EnumEntry PDDataType_N4 { get; }

			public static EnumEntry PDDataType_V2 { get; }

			public static EnumEntry PDDataType_L2 { get; }

			public static EnumEntry PDDataType_R2 { get; }

			public static EnumEntry PDDataType_T2 { get; }

			public static EnumEntry PDDataType_T4 { get; }

			public static EnumEntry PDDataType_D2 { get; } 

			public static EnumEntry PDDataType_E2 { get; } 

			public static EnumEntry PDDataType_C4 { get; } 

			public static EnumEntry PDDataType_X2 { get; } 

			public static EnumEntry PDDataType_X4 { get; }

			/// <summary>
			/// Describes the PDDataType set as a whole, alongside the individual entry properties
			/// declared above.
			/// </summary>
			public static EnumDefinition Definition { get; }
		}
	}
}
