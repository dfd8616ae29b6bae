/*
 * Pairs a revision string with a transport-layers object. The only constructor requires the
 * revision and always creates a new IOLinkTransportLayersT, so TransportLayers is not null right
 * after construction.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class CommNetworkProfileT : object
    {
        private string iolinkRevisionField;
        private IOLinkTransportLayersT transportLayersField;

        public CommNetworkProfileT(string iolinkRevision)
        {
            this.IolinkRevision = iolinkRevision;
            this.TransportLayers = new IOLinkTransportLayersT();
        }

        public IOLinkTransportLayersT TransportLayers
        {
            get
            {
                return transportLayersField;
            }
            // Accepts null, which replaces the instance the constructor made.
            set
            {
                transportLayersField = value;
            }
        }

        public string IolinkRevision
        {
            get
            {
                return iolinkRevisionField;
            }
            set
            {
                iolinkRevisionField = value;
            }
        }
    }
}
