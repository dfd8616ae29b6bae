using dznet.wpfclient;
using Zallevia.Scan.Scannets;
using Zallevia.Scan.Protocol.Talteto.Multicast.Scan;
using Zallevia.Scan.ScanProtocols.Talteto.Multicast.Scan;
using Zallevia.Scan.Protocol.NFSNetscan.Scan;

namespace Zallevia.Scan.ScanProtocols
{
    /// <summary>
    /// Holds no members in this file.
    /// </summary>
    class ScanHandlerContainerCmdHandling
    {
    }
}
