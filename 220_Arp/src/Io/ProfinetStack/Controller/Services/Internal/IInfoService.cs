/*
 * Secure lookup service: each call takes an array of keys and returns an array whose item type
 * pairs a key with its information. All returns carry the Enumeration attribute.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Collections.Generic;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	[Secure]
	[Wbm]
	unsafe public partial interface IInfoService
	{
		[RscMethod ( 1 )]
		[return: Enumeration]
		ArDataResult2[] GetAttributeValues ( ArAttributeValue[] arAttributeValues );
		[RscMethod ( 2 )]
		[return: Enumeration]
		DeviceIdentityInfo2[] GetDeviceIdentityInfo ( ushort[] arUserIDs, [MaxStringSize ( 6 )] string language = "" );
		[RscMethod ( 3 )]
		[return: Enumeration]
		NodeIdentityInfo2[] GetNodeIdentityInfo ( uint[] nodeIDs, [MaxStringSize ( 6 )] string language = "" );
		[RscMethod ( 4 )]
		[return: Enumeration]
		ChannelErrorTypeInfo2[] GetChannelErrorTypeInfo ( ChannelErrorTypeInfoValue[] channelErrorTypeInfoValues, [MaxStringSize ( 6 )] string language = "" );
		[RscMethod ( 5 )]
		[return: Enumeration]
		UsiDiagnosisDetailInformation2[] GetUsiDiagnosisInfo ( UsiDiagnosisInfoValue[] usiDiagnosisInfoValues, [MaxStringSize ( 6 )] string language = "" );
	}
}
