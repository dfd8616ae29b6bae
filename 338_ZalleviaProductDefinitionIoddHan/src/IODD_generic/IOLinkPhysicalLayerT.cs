/*
 * Holds the physical-layer settings as plain data: a connection list, a physics number, the
 * bitrate, the minimum cycle time, the MSequenceCapability byte and an SIO flag. No setter checks
 * its value.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class IOLinkPhysicalLayerT
	{
		public IOLinkPhysicalLayerT()
		{
			// The list starts empty so connections can be added at once, though one to eight are
			// expected. The Connection setter can still replace the list with null.
			this.connection = new List<ConnectionT>();
		}

		//minOccurs 1, maxOccurs 8
		private List<ConnectionT> connection;

		//minOccurs 1, maxOccurs 1
		//Default 2
		private uint physics = 2u;

		//minOccurs 1, maxOccurs 1
		private IOLinkPhysicalLayerTBitrate bitrate;

		//minOccurs 1, maxOccurs 1
		private uint minCycleTime;

		//minOccurs 1, maxOccurs 1
		private byte mSequenceCapability;

		//minOccurs 1, maxOccurs 1
		private bool sioSupported;
		//Default false

		public List<ConnectionT> Connection { get => connection; set => connection = value; }

		public uint Physics { get => physics; set => physics = value;
		}
		public IOLinkPhysicalLayerTBitrate Bitrate { get => bitrate; set => bitrate = value; }
		public uint MinCycleTime { get => minCycleTime; set => minCycleTime = value; }
		public bool SioSupported { get => sioSupported; set => sioSupported = value; }
		public byte MSequenceCapability { get => mSequenceCapability; set => mSequenceCapability = value; }
	}
}
