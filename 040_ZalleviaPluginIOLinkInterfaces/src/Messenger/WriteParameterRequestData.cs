/*
 * Parameter request that adds the bytes to write to the inherited index and subindex.
 */
namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    public class WriteParameterRequestData : ParameterRequestData
    {
        public WriteParameterRequestData(int index, int subIndex, byte[] data) : base(index, subIndex)
        {
            Data = data;
        }

        public byte[] Data { get; }
    }
}
