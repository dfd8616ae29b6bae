/*
 * Mutable result of a data exchange: a return code, slot, offset, a separate length value and a
 * byte buffer.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    public interface IDataExchangeResult
    {
        MethodReturnCode ReturnCode { get; set; }
        ushort Slot { get; set; }
        uint Offset { get; set; }
        int DataLength { get; set; }
        byte[] Data { get; set; }
    }
}
