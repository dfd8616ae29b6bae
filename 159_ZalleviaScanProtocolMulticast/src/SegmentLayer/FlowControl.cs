namespace Zallevia.Scan.Protocol.Multicast.SegmentLayer
{
    /// <summary>
    /// Describes the types of flow control
    /// </summary>
    public enum FlowControl
    {
        /// <summary>
        /// Flow control ist not supported by the device
        /// </summary>
        Compatibility = Data,

        /// <summary>
        /// Usual exchange of data
        /// </summary>
        Data = 0,

        /// <summary>
        /// The last message of the packet requested a acknowledge. The data received is invalid.
        /// </summary>
        NeedAck = 1,

        /// <summary>
        /// The acknowledge of the receiver
        /// </summary>
        Ack = 2,

        /// <summary>
        /// The packet should be finished
        /// </summary>
        NeedEnd = 3,

        /// <summary>
        /// The ensure of the endnote
        /// </summary>
        EndAck = 4
    }
}
