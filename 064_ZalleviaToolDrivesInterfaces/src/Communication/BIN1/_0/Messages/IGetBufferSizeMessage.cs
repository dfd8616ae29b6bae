namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    /// <summary>
    /// Device-reported buffer size, the kind of input a buffer size calculator needs to size
    /// transfers.
    /// </summary>
    public interface IGetBufferSizeMessage : IMessage
    {
        /// <summary>
        ///     The buffer size from the device.
        /// </summary>
        uint BufferSize { get;  }
    }
}
