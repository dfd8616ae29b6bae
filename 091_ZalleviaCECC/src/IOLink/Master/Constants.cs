using _3S.CoDeSys.DeviceObject;

namespace Zallevia.CECC.IOLink.Master
{
    /// <summary>
    /// Vendor, connector type and parameter IDs shared by the IO-Link master and device editors.
    /// </summary>
    static class Constants
    {
        /// <summary>
        /// Vendor ID for field bus device
        /// </summary>
        public static readonly int RTS_VENDORID_ZALLEVIA = 0x103D;

		/// <summary>
		/// Connector for IO-Link master
		/// </summary>
		public static readonly int CT_IOLINK_MASTER = 160;

		/// <summary>
		/// Connector for IO-Link device
		/// </summary>
		public static readonly int CT_IOLINK_DEVICE = 161;

        /// <summary>
        /// Connector for Standard I/Os
        /// </summary>
        public static readonly int CT_IOLINK_SIO = 162;

		//PARAMETER IDs
		//-------------

		//------------- MODULE AND DEVICE VALIDATION -------------
		public static readonly int PARAM_ID_VALIDATION = 394000;
		
		/// <summary>
		/// Validation, auto switch and parameter server IDs are spaced 100 apart, starting at
		/// 394000.
		/// </summary>
		public static readonly int PARAM_ID_VALIDATION_SERIAL = 394100;

		//------------- MODULE AND DEVICE VALIDATION END -------------

		// ----------------   AUTO SWITCH

		public static readonly int PARAM_ID_AUTOSWITCH = 394200;

		// ------------- END AUTO SWITCH

		//---------------------  PARAMETERSERVER
		public static readonly int PARAM_ID_PARAMETERSERVER = 394300;

		/// <summary>
		/// Parameter server data has its own ID, separate from the parameter server setting at
		/// 394300.
		/// </summary>
		public static readonly int PARAM_ID_PARAMETERSERVER_DATA = 394400;

	//------------  END PARAMETERSERVER
	}
}
