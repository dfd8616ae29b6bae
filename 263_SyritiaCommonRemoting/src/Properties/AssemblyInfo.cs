using System.Runtime.CompilerServices;

// Arp.System.Rsc opens its plain TCP link with the internal TcpCommunicationChannel.
[assembly: InternalsVisibleTo("Arp.System.Rsc")]
