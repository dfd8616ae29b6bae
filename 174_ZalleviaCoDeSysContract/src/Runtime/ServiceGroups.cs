namespace Zallevia.CoDeSys.Contract.Runtime
{
	/// <summary>
	/// Codesys internal communication protocol service groups
	/// </summary>
	public enum ServiceGroups
	{
		/// <summary>
		/// Service group.
		/// </summary>
		SG_INVALID,
		/// <summary>
		/// The groups count up from SG_INVALID at 0, so SG_DEVICE is 1 and SG_CMPIOMGR is 11.
		/// Reordering these members changes the group numbers.
		/// </summary>
		SG_DEVICE,
		SG_APPLICATION,
		SG_MONITORING,
		SG_VISUALISATION,
		SG_LOG,
		SG_SETTINGS,
		SG_ETHERCAT,					/* This service group is used for CoE protocol and ADS EtherCAT commands	*/
		SG_FILE_TRANSFER,
		SG_IEC_VAR_ACCESS,
		SG_COMPONENT_MANAGER,
		SG_CMPIOMGR,
		SG_CMPUSERMGR,
		SG_ONLINEPARAMS,
		SG_SOFTVISION,
		SG_TRACE_MANAGER,
		SG_FDT,
		SG_PLCSHELL,
		SG_APPLICATION_BP,
		SG_APPLICATION_FORCE,
		SG_REDUNDANCY,
		SG_VISU_AUTOTEST,
		SG_IOLINK,
		SG_ETCSRV,					/* This service group is for ETCS basic functions (load firmware,...)		*/
		SG_ALARM_MANAGER,
		SG_PROFINET,				/* This service group is for Profinet stuff 								*/
		SG_SIL2,
		SG_MONITORING2,					/* This service group is for the extended Monitoring protocol				*/
		SG_SUB_NODE_COMM,				/* This service group is for communication with other nodes					*/
		SG_CMPCODEMETER,				/* This service is for code meter functionally								*/
		SG_TREND_STORAGE,				/* This service group is used for the trend storage management			    */
		SG_COREDUMP,					/* This service group is used for saving and reading the last core dump		*/
		SG_BACKUP,						/* This service group is used for backup and restore of the 3S-System		*/
		/// <summary>
		/// SG_RUNTIME_TEST is 33, which makes SG_MAX_DEFINED 34. SG_REPLY_PREFIX is 1 shifted left
		/// by 7, which is 128. OR-ing it with a service code marks a reply, so TAG_DEVICESCAN_LIST
		/// is 128 | 1 = 129.
		/// </summary>
		SG_RUNTIME_TEST,				/* This service group is used for getting information from the target		*/

		/* End of application defined values */
		SG_MAX_DEFINED,

		/* Reserved and user defined service groups */
#pragma warning disable CA1700 // Do not name enum values 'Reserved'
		SG_MAX_RESERVED = 0xFF,

		/* Reply Prefix */
		SG_REPLY_PREFIX = (0x01 << 7)
#pragma warning restore CA1700 // Do not name enum values 'Reserved'
	}

	/// <summary>
	/// Service response flags, used internally by the communication layer...
	/// </summary>
	public enum ServiceTags
	{
		/// <summary>
		/// These members are numbered independently of the service groups. The last three sit just
		/// below 0xFF80.
		/// </summary>
		TAG_SERVICE_RESULT = 1,			/* reply tags corresponding to service codes CMD_*	*/
		TAG_USER_NOTIFY = 0xFF7D,
		TAG_EXTERROR_INFO = 0xFF7E,
		TAG_ERROR = 0xFF7F
	};
}
