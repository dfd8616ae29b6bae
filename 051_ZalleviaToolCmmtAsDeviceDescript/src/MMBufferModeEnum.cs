/*
 * Declares a closed set of three enumeration entries with values 0, 1 and 2 as get-only static
 * properties, all assigned once by the static constructor. Each entry receives the shared list and
 * the definition, and is then appended to that list, so list order follows value order.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
// ReSharper disable InconsistentNaming
// ReSharper disable once CheckNamespace
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
public static partial class Enumerations
{
public static class MMBufferMode
{
		public static EnumEntry MM_ABORTING { get; } 
		public static EnumEntry MM_BUFFERING { get; } 
		public static EnumEntry MM_IGNORING { get; } 
		public static EnumDefinition Definition { get; }

static MMBufferMode() {
	var entries = new List<EnumEntry>();
	// Definition must exist before any entry, because every EnumEntry constructor below is passed
	// it; the list it receives is still empty at this point and is filled by the Add calls that
	// follow.
	Definition = new EnumDefinition(entries, (UInt32)1010, "MMBufferMode", (UInt32)4, false, null, FileSourceEnum.Project);
	MM_ABORTING = new EnumEntry(0, "MM_ABORTING", entries, Definition);
	entries.Add(MM_ABORTING);
	MM_BUFFERING = new EnumEntry(1, "MM_BUFFERING", entries, Definition);
	entries.Add(MM_BUFFERING);
	MM_IGNORING = new EnumEntry(2, "MM_IGNORING", entries, Definition);
	entries.Add(MM_IGNORING);
}

}
}
}
