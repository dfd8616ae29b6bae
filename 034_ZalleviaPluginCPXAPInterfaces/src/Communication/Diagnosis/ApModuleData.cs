
namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    /// <summary>
    /// Describes measurement data of a module at a spezific time.
    /// </summary>
    public struct ApModuleData
    {
        /// <summary>
        /// Module address the measurement belongs to.
        /// </summary>
        public ushort ApAddress;
        public byte[] Uelsen; // digital
        public byte[] Uload; // analog
        public byte[] Temperature; // analog
        /// <summary>
        /// Used to group the Uelsen, Uload and Temperature readings into snapshots.
        /// </summary>
        public long TimestampTicks; // used to sort measurements for uelsen, uload and temperature into snapshots
        public PortData PortIn; // in
        public PortData PortOut; // out
        public PortData PortT; // t
        public bool apDiagnosticStatus;
    }
}
