namespace Zallevia.CoDeSys.Contract.Runtime
{
	/// <summary>
	/// Service groups for the CmpIoMgr protocol V3
	/// </summary>
	public enum CmpIoMgrService
	{
		/// <remarks>
		/// Tags:
		///		- TAG_DEVICESCAN_REQUEST<p>Optional input tag, specifying which module(s) the plc shall scan for available devices</p>
		///		- TAG_DEVICESCAN_LIST<p>Optional output tag (of type complex) containing all scanned modules that are available.</p>
		///		- TAG_DEVICESCAN_CONNECTOR
		///		- TAG_DEVICESCAN_PARAMETER
		/// </remarks>
        SRV_IOMGRSCANMODULES = 1,

		/// <remarks>
		/// No tags needed.
		/// </remarks>
		SRV_IOMGRIDENTIFY = 2,
		
		/// <remarks>
		/// Tag:
		///		- TAG_DEVICESCAN_LIST<p>Optional input tag containing the slot number of the device the user wants to nominate. This tag is only mandatory for
		///	  	  replaceable modules as these need a slot number for nomination. Non-replaceable modules only scan their own module id.</p>
		///		- TAG_DEVICESCAN_CONNECTOR<p>Optional input tag providing the information which physical connector in the parent module the device is
		///	  	  connected to. This tag is only mandatory if the to be nominated device is of replaceable nature.</p>
		/// </remarks>
		SRV_IOMGRNOMINATE,

        /// <remarks>
        /// <p>
        /// Input tag:
        ///		- TAG_DEVICESCAN_LIST<p>Mandatory input tag containing the slot number of the device the user wants to nominate. This tag is only mandatory for
        ///	  	  replaceable modules as these need a slot number for identifying. Non-replaceable modules only scan their own module id.</p>
        /// </p>
        /// 
        /// <p>
        /// Output tag:
        ///	  	- ST_I4_1<p>Tag which holds the remaining payload size (buffer size in PLC) any further result tags must fit into</p>
        ///		- BT_1<p>The output description as .SDF .XML as a blob containing the contents of the descriptions of the node and it's children. All GSD/SDF are
        /// compressed. >BT_1 contains a container of blob tags, each compressed description in one blob tag.</p>
        /// </p>
        /// To distinct GSD/SDF the CmpIoMgrUploadDescriptionResultTag::D4CTRL_SUPPORT_DEVICE bits can be exported. </p>
        ///         NOTE: If any kind of error occurs during building the result, the service result will be CmpError::ERR_BUFFERSIZE. 
        ///         The caller should then start requesting subnodes (by signaling <code>continue</code> and so his value is <code>true</code> until  no more subnodes are available. 
        ///         <em>Order of requests is arbitrary.</em>
        /// </remarks>
        SRV_IOMGRUPLOADDESCRIPTION
	};

    /// <summary>
    /// Request tags for <see cref="CmpIoMgrService.SRV_IOMGRSCANMODULES"/>
    /// </summary>
    public enum CmpIoMgrTag
    {
        /// <remarks>
        /// List of scanned devices.
        /// Output tag of type complex.
        /// Each device again is of tag type complex
        /// and may contain child tags.
        /// child tags can be TAG_DEVICESCAN_CONNECTOR, 
		/// TAG_DEVICESCAN_PARAMETER and stc if supplied by 
		/// the device.
        /// </remarks> 
        TAG_DEVICESCAN_LIST = (int)ServiceGroups.SG_REPLY_PREFIX | (int)CmpIoMgrService.SRV_IOMGRSCANMODULES,
        /// <remarks>
		/// Information about slot/connector where the 
		/// device is connected to his parent device.
		/// Child tag for devices in TAG_DEVICESCAN_LIST.
		/// Of type struct.
		/// </remarks>
		TAG_DEVICESCAN_CONNECTOR = 2,
		/// <remarks>
		/// Additional parameters provided by the device.
		/// child tag for devices in TAG_DEVICESCAN_LIST.
		/// </remarks>
		TAG_DEVICESCAN_PARAMETER,
		/// <remarks>
		/// No tag content.
		/// Child tag for devices in TAG_DEVICESCAN_LIST. 
		/// Defines the node to scan. (Will be added by 
		/// CoDeSys.)
		/// </remarks>
        TAG_DEVICESCAN_ROOTDEVICE,
    }
}
