namespace ControlInterface
{
	using Internal;
	using System;
	using Evvario.Communication.Sdr;

	/// <summary>
	/// Implementation of IServiceFactory for SystemService.
	/// </summary>
	internal class ServiceFactory : IServiceFactory
	{
		public IService GetInstance(IConnection connection)
		{
			// This delegates to the per-connection cached instance and returns null for a null
			// connection.
			return SystemService.GetInstance(connection);
		}
	}



	public partial class SystemService : ServiceAvailability
	{
		public const string cFirmwareVersion = "FirmwareVersion";
		public const string cCpuType         = "CpuType";
		public const string cSystemName      = "SystemName";
		public const string cHardwareSerialNumber   = "HardwareSerialNumber";
		public const string cHardwareRevisionNumber = "HardwareRevisionNumber";
		public const string cSoftwareVersion = "SoftwareVersion";
		public const string cOperatingHourmeter = "OperatingHourmeter";

		/// <summary>
		/// This is the key used to register and look up the service on the connection. It is also
		/// reported by InternalName.
		/// </summary>
		private const string cServiceIdent   = "SystemService";
		protected System.Collections.Hashtable mPropsToCatPos = new System.Collections.Hashtable();

		/// <summary>
		/// Reference date of the target system time
		/// </summary>
		private static readonly DateTime cStartDate = new DateTime(1900, 1, 1);

		private SystemService(Internal.Connection connection) : base(connection)
		{}
		
		public static SystemService GetInstance(IConnection connection)
		{
			SystemService service = null;
			if(connection != null)
			{
				// The cast runs before the type check below, so a connection of another type
				// throws here instead of returning null.
				service = ((Internal.Connection)connection).GetService(cServiceIdent) as SystemService;
				// The service is cached once per connection, so repeated calls return the same
				// instance.
				if((service == null) && (connection is Internal.Connection))
				{
					service = new SystemService((Internal.Connection)connection);
					((Internal.Connection)connection).RegisterService(cServiceIdent, service);
				}
			}
			return service;
		}

		/// <summary>Internal reference name of the service</summary>
		public override string InternalName
		{
			get {return cServiceIdent;}
		}


		/// <summary>
		/// Kind of System properties
		/// </summary>
		internal enum SystemProperties : uint
		{
			/// <summary>
			/// The names are matched as strings in GetProperty, so they must stay in step with the
			/// public property name constants.
			/// </summary>
			Unknown = 0,
			FirmwareVersion,
			CpuType,
			SystemName,
			HardwareSerialNumber,
			HardwareRevisionNumber,
			SoftwareVersion,
			OperatingHourmeter
		}


		/// <summary>
		/// Property with value of the System manager.
		/// </summary>
		public struct ControlProperty 
		{
			private string mName;
			private object mValue;
			private bool   mReadOnly;

			internal ControlProperty(string name, object value, bool isReadOnly)
			{
				mName = name;
				mValue = value;
				mReadOnly = isReadOnly;
			}

			public string Name
			{
				get {return mName;}
			}

			public object Value
			{
				get {return mValue;}
			}

			public bool ReadOnly
			{
				get {return mReadOnly;}
			}
		}

		
		/// <summary>
		/// Returns the value of a property.
		/// </summary>
		/// <param name="property">Propertyname</param>
		/// <returns>Value of a property. Null if not possible to read it.</returns>
		[Service(cSrvID_BGetFirmwareVersion,":GetFirmwareVersion", ParamDataType.VoidParam, ParamDataType.StringParam)] 
		[Service(cSrvID_BGetThreadList,     ":GetThreadList", ParamDataType.VoidParam, ParamDataType.StringParam)] 
		[Service(cSrvID_BGetCpuType,        ":GetCpuType", ParamDataType.VoidParam, ParamDataType.StringParam)] 
		[Service(cSrvID_BGetSysName,        ":GetSysName", ParamDataType.VoidParam, ParamDataType.StringParam)] 
		[Service(cSrvID_BGetHoursCount,     ":GetHoursCount", ParamDataType.VoidParam, ParamDataType.UIntParam)] 
		[Service(cSrvID_BGetHwRevision,     ":GetHwRevision", ParamDataType.VoidParam, ParamDataType.UIntParam)] 
		[Service(cSrvID_BGetSoftwareVersion,":GetSoftwareVersion", ParamDataType.VoidParam, ParamDataType.StringParam)] 
		public object GetProperty(string property)
		{
			SystemProperties systemProp = SystemProperties.Unknown;
			// This is an exact, case-sensitive match against the enum names. These names are the
			// same strings as the public c... constants above, so renaming an enum member breaks
			// lookups by those constants. An unmatched or null name leaves Unknown, which makes
			// the overload return null.
			foreach(SystemProperties propVal in Enum.GetValues(typeof(SystemProperties)))
			{
				if(property == Enum.GetName(typeof(SystemProperties), propVal))
				{
					systemProp = propVal;
					break;
				}
			}
			return GetProperty(systemProp);
		}

		/// <summary>
		/// Returns the value of a property saved in the SEP uP.
		/// </summary>
		/// <param name="property">Propertyname</param>
		/// <returns>Value of a property. Null if not possible to read it.</returns>
		[Service(cSrvID_NGetFirmwareVersion,":GetFirmwareVersion", ParamDataType.VoidParam, ParamDataType.StringParam)] 
		[Service(cSrvID_NGetThreadList,     ":GetThreadList", ParamDataType.VoidParam, ParamDataType.StringParam)] 
		[Service(cSrvID_NGetCpuType,        ":GetCpuType", ParamDataType.VoidParam, ParamDataType.StringParam)] 
		[Service(cSrvID_NGetSysName,        ":GetSysName", ParamDataType.VoidParam, ParamDataType.StringParam)] 
		[Service(cSrvID_NGetHoursCount,     ":GetHoursCount", ParamDataType.VoidParam, ParamDataType.UIntParam)] 
		[Service(cSrvID_NGetHwRevision,     ":GetHwRevision", ParamDataType.VoidParam, ParamDataType.UIntParam)] 
		[Service(cSrvID_NGetSoftwareVersion,":GetSoftwareVersion", ParamDataType.VoidParam, ParamDataType.StringParam)] 
		private object GetProperty(SystemProperties property)
		{
			object result = null;
			// A new SDR layer is created on the connection for each request. The station number
			// selects the target module.
			Evvario.Communication.Sdr.SdrBase SdrLayer = new Evvario.Communication.Sdr.SdrBase(mConnection);
			int operatingModule = mConnection.Station;
			TStdSvcStringResp strRes = null;
			TStdSvcRevNumberResp revRes = null;
			TStdSvcHoursCountResp hourRes = null;
			// Unknown matches no case, so every response stays null and the result is null.
			switch(property)
			{
					case SystemProperties.FirmwareVersion :
						StdSvcInterface.StdSvcGetFirmwareVersion(new TSdrVoid(), out strRes, SdrLayer, operatingModule);
						break;

					case SystemProperties.CpuType :
						StdSvcInterface.StdSvcGetCPUType(new TSdrVoid(), out strRes, SdrLayer, operatingModule);
						break;

					case SystemProperties.SystemName :
						StdSvcInterface.StdSvcGetSystemName(new TSdrVoid(), out strRes, SdrLayer, operatingModule);
						break;

					case SystemProperties.HardwareSerialNumber :
						StdSvcInterface.StdSvcGetSerialNumber(new TSdrVoid(), out strRes, SdrLayer, operatingModule);
						break;

					case SystemProperties.HardwareRevisionNumber :
						StdSvcInterface.StdSvcGetHwRevisionNumber(new TSdrVoid(), out revRes, SdrLayer, operatingModule);
						break;

					case SystemProperties.SoftwareVersion :
						StdSvcInterface.StdSvcGetSoftwareVersion(new TSdrVoid(), out strRes, SdrLayer, operatingModule);
						break;

					case SystemProperties.OperatingHourmeter :
						StdSvcInterface.StdSvcGetHoursCounter(new TSdrVoid(), out hourRes, SdrLayer, operatingModule);
						break;
			}
			// Only one response variable is filled for each property. A response with a nonzero
			// errCode yields null instead of a value.
			if((strRes != null) && (strRes.errCode == 0)) 
			{
				result = strRes.data;
			}
			else if((revRes != null) && (revRes.errCode == 0)) 
			{
				// Revision and hour values are returned boxed in their SDR response field types,
				// not as strings.
				result = revRes.revNumber;
			}
			else if((hourRes != null) && (hourRes.errCode == 0)) 
			{
				result = hourRes.hoursCount;
			}
			return result;
		}

		/// <summary>
		/// Returns the time of the SEP microprocessor.
		/// </summary>
		/// <returns>Target system time.</returns>
		[Service(cSrvID_GetSystemTime, ":GetSystemTime", ParamDataType.VoidParam, ParamDataType.DateTimeParam)] 
		public DateTime GetSystemTime()
		{
			// If the device does not report done, the reference date is returned as it is, so a
			// caller sees 1900-01-01 rather than an exception.
			DateTime result = cStartDate;
			TStdSvcSysTimeResp timeResp = new TStdSvcSysTimeResp();

			StdSvcInterface.StdSvcGetSystemTime(new TSdrVoid(), out timeResp, new Evvario.Communication.Sdr.SdrBase(mConnection), mConnection.Station);
			if(timeResp.done)
			{
				result = result.AddSeconds((uint)timeResp.sec);
				// One microsecond is 10 ticks. This applies the inverse of the split done in
				// SetSystemTime.
				result = result.AddTicks(timeResp.usec*10);
			}
			return result;
		}


		/// <summary>
		/// Sets the time of the SEP microprocessor.
		/// </summary>
		/// <param name="newTime">Time to set in the SEP uP.</param>
		/// <returns>Success state of setting the new systemtime.</returns>
		[Service(cSrvID_SetSystemTime, ":SetSystemTime", ParamDataType.DateTimeParam, ParamDataType.BoolParam)] 
		public bool SetSystemTime(DateTime newTime)
		{
			TStdSvcSysTimeRequ timeReq = new TStdSvcSysTimeRequ();
			// Ticks are counted from the 1900-01-01 reference date, as GetSystemTime expects. One
			// second is 10,000,000 ticks, so a time of 1900-01-01 00:00:01.5 gives 15,000,000
			// ticks, which is 1 second and 500,000 microseconds.
			long ticks = newTime.Ticks-cStartDate.Ticks;
			// The seconds go over the wire in 32 bits; the cast to int keeps their bit pattern,
			// which GetSystemTime reads back unsigned (up to about 136 years after 1900).
			timeReq.sec = (int)(ticks/10000000);
			// Dividing by 10 turns ticks into microseconds, and the remainder keeps only the part
			// below one second. Any fraction smaller than one microsecond is dropped.
			timeReq.usec = (uint)(ticks/10%1000000);

			bool result = false;
			StdSvcInterface.StdSvcSetSystemTime(timeReq, out result, new Evvario.Communication.Sdr.SdrBase(mConnection), mConnection.Station);
			return result;
		}


		/// <summary>
		/// Returns the current control state of the system.
		/// </summary>
		/// <returns>	ControlState</returns>
		[Service(cSrvID_GetControlState, ":GetState", ParamDataType.VoidParam, ParamDataType.EnumParam, Description="Returns the current control state of the system.")] 
		public ControlState GetState()
		{
			ControlState result = ControlState.Error;
			Evvario.Communication.Sdr.SdrBase SdrLayer = new Evvario.Communication.Sdr.SdrBase(mConnection);
			Evvario.Communication.Sdr.TSysSmErrorInfo errInfo = default(Evvario.Communication.Sdr.TSysSmErrorInfo);
			Evvario.Communication.Sdr.SysSm.SysSmGetLastError(new TSdrVoid(), out errInfo, SdrLayer, mConnection.Station);
			Evvario.Communication.Sdr.TSysSmSystemState errSystemState = default(Evvario.Communication.Sdr.TSysSmSystemState);

			// If the device reports a last error, the state is Error and the system state is not
			// queried.
			if (errInfo.errCode != 0) 
			{
				return result;
			}
			Evvario.Communication.Sdr.SysSm.SysSmGetSystemState(new TSdrVoid(), out errSystemState, SdrLayer, mConnection.Station);
			// The boot and init states map to Init, the stopped and halted ones to Stop and the
			// running ones to Run. Any state not listed here also falls to Error.
			switch(errSystemState)
			{
				case TSysSmSystemState.eSysSm_SystemStateUnknown:
					result = ControlState.Error;
					break;

				case TSysSmSystemState.eSysSm_SystemStateBoot:
				case TSysSmSystemState.eSysSm_SystemStateInit:
					result = ControlState.Init;
					break;

				case TSysSmSystemState.eSysSm_SystemStateStop:
				case TSysSmSystemState.eSysSm_SystemStateDebugStop:
				case TSysSmSystemState.eSysSm_SystemStateHold:
					result = ControlState.Stop;
					break;

				case TSysSmSystemState.eSysSm_SystemStateRun:
				case TSysSmSystemState.eSysSm_SystemStateDebugRun:
					result = ControlState.Run;
					break;

				default:
					result = ControlState.Error;
					break;
			}
			return result;
		}

		/// <summary>
		/// Function for execute an control action
		/// </summary>
		/// <returns>	boolean</returns>
		[Service(media.eventLog, cSrvID_SysControlAction, ":ExecuteAction", ParamDataType.EnumParam, ParamDataType.BoolParam, Description="Executes an action defined by an ControlAction parameter to change the system control state.")]
		public bool ExecuteAction(ControlAction action)
		{
			Evvario.Communication.Sdr.SdrBase SdrLayer = new Evvario.Communication.Sdr.SdrBase(mConnection);
			bool result = false;
			try 
			{
				// The enum value of action is passed to the device unchanged, so the ControlAction
				// numbers must match the device command codes.
				Evvario.Communication.Sdr.SysSm.SysSmSetSystemCmd((TSysSmSystemCmd)action, out result, SdrLayer, mConnection.Station);
			} 
			catch(System.Runtime.InteropServices.COMException exc)
			{
				// 0x800705B4 is the timeout HRESULT. A restart or shutdown can drop the link
				// before the reply arrives, so a timeout counts as success. Any other COM error is
				// rethrown.
				if(exc.ErrorCode == unchecked((int)0x800705B4))		// timeout exception => device going restart => but execution arrived anyway ...
					result = true;
				else
					throw exc;
			}
			return result;
		}
	}

	/// <summary>
	/// Kind of control actions.
	/// </summary>
	public enum ControlAction
	{
		/// <summary>
		/// These values are sent as raw command codes by ExecuteAction and must not be renumbered.
		/// </summary>
		SystemStop = 7,
		Restart = 13,
		SoftRestart = 14,
		ShutDown = 17,
		SoftShutDown = 18
	}

	/// <summary>
	/// Kind of control states.
	/// </summary>
	public enum ControlState
	{
		Init,
		Run,
		Stop,
		Error
	}
}
