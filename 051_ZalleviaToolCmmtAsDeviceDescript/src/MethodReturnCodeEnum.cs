/*
 * Builds the method return code enumeration. The static constructor first creates the definition
 * and then 37 entries in ascending value order, appending each one to the list the definition was
 * given. The values are not contiguous. They fall in blocks of thousands: 0–3, 1001–1007,
 * 2001–2007, 3001–3009, 4001–4002, 5001 and 9001–9007. The runtime runs this constructor once,
 * before the first access to any static member, so every entry property is set from then on.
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
public static partial class MethodReturnCode
{
/// <summary>
/// Order matters here. Definition is assigned first because each EnumEntry is constructed with it,
/// and each entry is created before it is added so that the list grows in value order. A new code
/// needs both the EnumEntry assignment and its entries.Add call; leaving out the Add sets the
/// property but keeps the code out of the list.
/// </summary>
static MethodReturnCode() {
	var entries = new List<EnumEntry>();
	// One list object is handed to the definition and to every entry, and the Add calls below then
	// fill it.
	Definition = new EnumDefinition(entries, (UInt32)118, "MethodReturnCode", (UInt32)2, false, null, FileSourceEnum.Project);
	// The entry named MRC_OK takes value 0, and the first four values, 0 to 3, are contiguous at
	// list indices 0 to 3.
	MRC_OK = new EnumEntry(0, "MRC_OK", entries, Definition);
	entries.Add(MRC_OK);
	MRC_INTERNAL_ERROR = new EnumEntry(1, "MRC_INTERNAL_ERROR", entries, Definition);
	entries.Add(MRC_INTERNAL_ERROR);
	MRC_BUSY = new EnumEntry(2, "MRC_BUSY", entries, Definition);
	entries.Add(MRC_BUSY);
	MRC_LOCKED = new EnumEntry(3, "MRC_LOCKED", entries, Definition);
	entries.Add(MRC_LOCKED);
	// Values jump from 3 to 1001, so code cannot use a value as a list index. 1001 is the fifth
	// entry, at index 4.
	MRC_DATA_NOT_AVAILABLE = new EnumEntry(1001, "MRC_DATA_NOT_AVAILABLE", entries, Definition);
	entries.Add(MRC_DATA_NOT_AVAILABLE);
	MRC_NOT_WRITEABLE = new EnumEntry(1002, "MRC_NOT_WRITEABLE", entries, Definition);
	entries.Add(MRC_NOT_WRITEABLE);
	MRC_NOT_READABLE = new EnumEntry(1003, "MRC_NOT_READABLE", entries, Definition);
	entries.Add(MRC_NOT_READABLE);
	MRC_ACCESS_DENIED = new EnumEntry(1004, "MRC_ACCESS_DENIED", entries, Definition);
	entries.Add(MRC_ACCESS_DENIED);
	MRC_INVALID_VALUE_LENGTH = new EnumEntry(1005, "MRC_INVALID_VALUE_LENGTH", entries, Definition);
	entries.Add(MRC_INVALID_VALUE_LENGTH);
	MRC_INVALID_VALUE_TYPE = new EnumEntry(1006, "MRC_INVALID_VALUE_TYPE", entries, Definition);
	entries.Add(MRC_INVALID_VALUE_TYPE);
	MRC_OUT_OF_RANGE = new EnumEntry(1007, "MRC_OUT_OF_RANGE", entries, Definition);
	entries.Add(MRC_OUT_OF_RANGE);
	// The 2000 block of seven entries, 2001 to 2007, starts here. Eleven entries come before it,
	// so 2001 sits at index 11.
	MRC_SLOT_EMPTY = new EnumEntry(2001, "MRC_SLOT_EMPTY", entries, Definition);
	entries.Add(MRC_SLOT_EMPTY);
	MRC_SLOT_NOT_AVAILABLE = new EnumEntry(2002, "MRC_SLOT_NOT_AVAILABLE", entries, Definition);
	entries.Add(MRC_SLOT_NOT_AVAILABLE);
	MRC_FILE_SIZE_SLOT_TOO_SMALL = new EnumEntry(2003, "MRC_FILE_SIZE_SLOT_TOO_SMALL", entries, Definition);
	entries.Add(MRC_FILE_SIZE_SLOT_TOO_SMALL);
	MRC_DISK_FULL = new EnumEntry(2004, "MRC_DISK_FULL", entries, Definition);
	entries.Add(MRC_DISK_FULL);
	MRC_FILE_NOT_VALID = new EnumEntry(2005, "MRC_FILE_NOT_VALID", entries, Definition);
	entries.Add(MRC_FILE_NOT_VALID);
	MRC_NOT_COMPATIBLE = new EnumEntry(2006, "MRC_NOT_COMPATIBLE", entries, Definition);
	entries.Add(MRC_NOT_COMPATIBLE);
	MRC_TRANSFER_IN_PROGRESS = new EnumEntry(2007, "MRC_TRANSFER_IN_PROGRESS", entries, Definition);
	entries.Add(MRC_TRANSFER_IN_PROGRESS);
	// 3001 to 3009 is the largest block, with nine entries at list indices 18 to 26.
	MRC_INVALID_CHANNEL_NUMBER = new EnumEntry(3001, "MRC_INVALID_CHANNEL_NUMBER", entries, Definition);
	entries.Add(MRC_INVALID_CHANNEL_NUMBER);
	MRC_NO_CHANNEL_DATA_AVAILABLE = new EnumEntry(3002, "MRC_NO_CHANNEL_DATA_AVAILABLE", entries, Definition);
	entries.Add(MRC_NO_CHANNEL_DATA_AVAILABLE);
	MRC_TRACE_STILL_RUNNING = new EnumEntry(3003, "MRC_TRACE_STILL_RUNNING", entries, Definition);
	entries.Add(MRC_TRACE_STILL_RUNNING);
	MRC_INVALID_INDEX_REQUEST = new EnumEntry(3004, "MRC_INVALID_INDEX_REQUEST", entries, Definition);
	entries.Add(MRC_INVALID_INDEX_REQUEST);
	MRC_INVALID_TRACE_SELECTION = new EnumEntry(3005, "MRC_INVALID_TRACE_SELECTION", entries, Definition);
	entries.Add(MRC_INVALID_TRACE_SELECTION);
	MRC_INVALID_TRIGGER_SELECTION = new EnumEntry(3006, "MRC_INVALID_TRIGGER_SELECTION", entries, Definition);
	entries.Add(MRC_INVALID_TRIGGER_SELECTION);
	MRC_INVALID_TRACE_CONFIGURATION = new EnumEntry(3007, "MRC_INVALID_TRACE_CONFIGURATION", entries, Definition);
	entries.Add(MRC_INVALID_TRACE_CONFIGURATION);
	MRC_INVALID_TRIGGER_CONFIGURATION = new EnumEntry(3008, "MRC_INVALID_TRIGGER_CONFIGURATION", entries, Definition);
	entries.Add(MRC_INVALID_TRIGGER_CONFIGURATION);
	MRC_INVALID_TRIGGER_EVENT = new EnumEntry(3009, "MRC_INVALID_TRIGGER_EVENT", entries, Definition);
	entries.Add(MRC_INVALID_TRIGGER_EVENT);
	// The 4000 block holds only 4001 and 4002, at indices 27 and 28.
	MRC_INVALID_AXIS_SELECTOR = new EnumEntry(4001, "MRC_INVALID_AXIS_SELECTOR", entries, Definition);
	entries.Add(MRC_INVALID_AXIS_SELECTOR);
	MRC_WRONG_STATE = new EnumEntry(4002, "MRC_WRONG_STATE", entries, Definition);
	entries.Add(MRC_WRONG_STATE);
	// 5001 is a block of a single entry, at index 29. No values from 5002 to 9000 are defined.
	MRC_CLEAR_FAILED = new EnumEntry(5001, "MRC_CLEAR_FAILED", entries, Definition);
	entries.Add(MRC_CLEAR_FAILED);
	// The final block, 9001 to 9007, runs from index 30 to index 36, which brings the list to 37
	// entries.
	MRC_USER_NOT_EXISTING = new EnumEntry(9001, "MRC_USER_NOT_EXISTING", entries, Definition);
	entries.Add(MRC_USER_NOT_EXISTING);
	MRC_INVALID_USER_PASSWORD = new EnumEntry(9002, "MRC_INVALID_USER_PASSWORD", entries, Definition);
	entries.Add(MRC_INVALID_USER_PASSWORD);
	MRC_USER_ALREADY_REGISTERED = new EnumEntry(9003, "MRC_USER_ALREADY_REGISTERED", entries, Definition);
	entries.Add(MRC_USER_ALREADY_REGISTERED);
	MRC_MAXIMUM_USER_COUNT_REACHED = new EnumEntry(9004, "MRC_MAXIMUM_USER_COUNT_REACHED", entries, Definition);
	entries.Add(MRC_MAXIMUM_USER_COUNT_REACHED);
	MRC_SESSION_EXPIRED = new EnumEntry(9005, "MRC_SESSION_EXPIRED", entries, Definition);
	entries.Add(MRC_SESSION_EXPIRED);
	MRC_MAXIMUM_SESSION_COUNT_REACHED = new EnumEntry(9006, "MRC_MAXIMUM_SESSION_COUNT_REACHED", entries, Definition);
	entries.Add(MRC_MAXIMUM_SESSION_COUNT_REACHED);
	MRC_ACCOUNT_HAS_BEEN_DEACTIVATED = new EnumEntry(9007, "MRC_ACCOUNT_HAS_BEEN_DEACTIVATED", entries, Definition);
	entries.Add(MRC_ACCOUNT_HAS_BEEN_DEACTIVATED);
}

}
}
}
