/*
 * Holds the TCP port number as a constant; as a const, its value is compiled into callers.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Engt.Contract.Connection
{
    public static class Ports
    {
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention is from EtherNET/T specification.")]
        public const ushort EngtTcpPort = 7508;
    }
}
