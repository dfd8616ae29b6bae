namespace Zallevia.Smi.Data
{
    /// <summary>
    /// Error codes of results of type <see cref="ResultType.Host"/>: failures found on the client
    /// (host) side rather than reported by the device.
    /// </summary>
    public enum HostError : ushort
    {
        /// <summary>
        /// A client-side check failed (e.g. the device did not accept or confirm a blob id).
        /// </summary>
        ClientError_General = 0x0001
    }
}
