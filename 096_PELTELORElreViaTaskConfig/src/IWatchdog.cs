/*
 * Describes a task's watchdog settings as an archivable, cloneable, comparable object with an
 * on/off flag and three text-valued settings.
 */
using System;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.TaskConfig
{
    [ReleasedInterface]
	public interface IWatchdog : IGenericObject, IArchivable, ICloneable, IComparable
	{
		bool Enabled {get;set;}
		string Time {get;set;}
		string TimeUnit {get;set;}
		string Sensitivity {get;set;}
	}
}
