/*
 * Declares a contract that builds one byte array from header and method-data bytes.
 */
namespace Zallevia.Engp.Factory.Interface
{
    public interface IEngpFrameCreator
	{
        byte[] CreateEngpFrame(byte[] engpHeaderData, byte[] methodData);
	}
}
