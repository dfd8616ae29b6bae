/*
 * Read-only contract for a channel's direction, input or output, and its data type: bit, byte or
 * bytes.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Interfaces
{
    public interface IChannel
    {
        Direction Direction { get; }
        DataType DataType { get; }
    }

    public enum DataType
    {
        Bit,
        Byte,
        Bytes
    }

    public enum Direction
    {
        Input,
        Output
    }
}
