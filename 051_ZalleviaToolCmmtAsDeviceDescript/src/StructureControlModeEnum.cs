/*
 * Defines a three-valued control mode enumeration with values 0, 1 and 2 as get-only static
 * entries, set once by the static constructor. The definition is created from an empty list first.
 * Each entry is then built with that list and the definition and appended, so the list order
 * matches the values.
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
public static class StructureControlMode
{
		public static EnumEntry STC_OP_automatic { get; } 
		public static EnumEntry STC_OP_openLoop { get; } 
		public static EnumEntry STC_OP_closedLoop { get; } 
		public static EnumDefinition Definition { get; }

/// <summary>
/// The class is not partial, so the entries and Definition are declared and assigned only here.
/// Adding a mode takes a property, an EnumEntry assignment and a matching Add call, placed after
/// Definition is created.
/// </summary>
static StructureControlMode() {
	var entries = new List<EnumEntry>();
	Definition = new EnumDefinition(entries, (UInt32)119, "StructureControlMode", (UInt32)4, false, null, FileSourceEnum.Project);
	STC_OP_automatic = new EnumEntry(0, "STC_OP_automatic", entries, Definition);
	entries.Add(STC_OP_automatic);
	STC_OP_openLoop = new EnumEntry(1, "STC_OP_openLoop", entries, Definition);
	entries.Add(STC_OP_openLoop);
	STC_OP_closedLoop = new EnumEntry(2, "STC_OP_closedLoop", entries, Definition);
	entries.Add(STC_OP_closedLoop);
}

}
}
}
