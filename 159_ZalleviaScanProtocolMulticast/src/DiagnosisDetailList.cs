/*
 * Names a list type for parsed diagnosis detail responses.
 */
using System.Collections.Generic;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Zallevia.Scan.Protocol.Multicast
{
	#region DiagnosisDetailList

	public class DiagnosisDetailList : List<DiagnosisDetailResponse>
	{
	}
	#endregion
}
