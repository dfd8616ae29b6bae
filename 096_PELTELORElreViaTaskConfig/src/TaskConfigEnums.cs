/*
 * Defines two task-configuration enumerations: the kind of task, and codes naming the parts of a
 * task's settings. Each type has a fixed type GUID, and every member is marked released.
 */
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.TaskConfig
{
	[TypeGuid("{38CB1F21-E463-4240-9171-F74FB561A060}")]
	public enum KindOfTask
	{
		[ReleasedEnumMember]
		Cyclic = 1,
		[ReleasedEnumMember]
		Freewheeling = 2,
		[ReleasedEnumMember]
		Event = 3,
		[ReleasedEnumMember]
		ExternalEvent = 4,
		[ReleasedEnumMember]
		Status = 5
	}

	[TypeGuid("{6D981D42-371B-40f9-BC04-FDA6E8A1F80F}")]
	public enum PositionInfo : short
	{
		[ReleasedEnumMember]
		None = 0,
		[ReleasedEnumMember]
		KindOf = 1,
		[ReleasedEnumMember]
		TaskName = 2,
		[ReleasedEnumMember]
		Priority = 3,
		[ReleasedEnumMember]
		Interval = 4,
		[ReleasedEnumMember]
		IntervalUnit = 5,
		[ReleasedEnumMember]
		Watchdog = 6,
		[ReleasedEnumMember]
		Event = 7,
		[ReleasedEnumMember]
		ExternalEvent = 8,
		[ReleasedEnumMember]
		TaskPOUs = 9,
		[ReleasedEnumMember]
		TaskWindow = 10,
		[ReleasedEnumMember]
		CustomParametersWindow = 11,
		[ReleasedEnumMember]
		Profiler = 12,
		[ReleasedEnumMember]
		WatchdogTime = 13,
		[ReleasedEnumMember]
		WatchdogSensitivity = 14,
		[ReleasedEnumMember]
		WatchdogIntervalUnit = 15
	}
}
