// The service numbers SystemService names in its Service attributes: the numbers of the SDR functions each method
// calls, as in StdSvcInterface and SysSm. The B and N forms of a property read call the same functions; no SDR function
// lists threads, so the thread list has no number a controller reports.
namespace ControlInterface
{
	public partial class SystemService
	{
		private const int cSrvID_GetSystemTime = 150;
		private const int cSrvID_SetSystemTime = 151;
		private const int cSrvID_BGetFirmwareVersion = 152;
		private const int cSrvID_BGetCpuType = 153;
		private const int cSrvID_BGetSysName = 154;
		private const int cSrvID_BGetHwRevision = 156;
		private const int cSrvID_BGetSoftwareVersion = 157;
		private const int cSrvID_BGetHoursCount = 158;
		private const int cSrvID_BGetThreadList = -1;
		private const int cSrvID_NGetFirmwareVersion = cSrvID_BGetFirmwareVersion;
		private const int cSrvID_NGetCpuType = cSrvID_BGetCpuType;
		private const int cSrvID_NGetSysName = cSrvID_BGetSysName;
		private const int cSrvID_NGetHwRevision = cSrvID_BGetHwRevision;
		private const int cSrvID_NGetSoftwareVersion = cSrvID_BGetSoftwareVersion;
		private const int cSrvID_NGetHoursCount = cSrvID_BGetHoursCount;
		private const int cSrvID_NGetThreadList = cSrvID_BGetThreadList;
		/// <summary>SysSmGetSystemState (61); GetState also calls SysSmGetLastError (3302).</summary>
		private const int cSrvID_GetControlState = 61;
		/// <summary>SysSmSetSystemCmd.</summary>
		private const int cSrvID_SysControlAction = 62;
	}
}
