/*
 * Wraps one physical layer, which the constructor creates so PhysicalLayer starts non-null; its
 * setter still accepts null.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class IOLinkTransportLayersT
	{
		public IOLinkTransportLayersT()
		{
			this.PhysicalLayer = new IOLinkPhysicalLayerT();
		}

		//minOccurs 1, maxOccurs 1
		private IOLinkPhysicalLayerT physicalLayer;

		public IOLinkPhysicalLayerT PhysicalLayer { get => physicalLayer; set => physicalLayer = value;
		}
	}
}
