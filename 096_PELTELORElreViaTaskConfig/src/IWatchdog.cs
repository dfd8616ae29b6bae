using System;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>
    /// Watchdog settings of one task; time, unit and sensitivity are kept as strings, not parsed
    /// numbers.
    /// </summary>
    [ReleasedInterface]
	public interface IWatchdog : IGenericObject, IArchivable, ICloneable, IComparable
	{
		bool Enabled {get;set;}
		string Time {get;set;}
		string TimeUnit {get;set;}
		string Sensitivity {get;set;}
	}
}
