/*
 * Declares a contract that turns an EngpHeader1_0 value into bytes.
 */
using Zallevia.Engp.Parser.Interface;


namespace Zallevia.Engp.Factory.Interface.Header
{
    public interface IEngpHeaderCreator
	{
        byte[] CreateHeader(EngpHeader1_0 engpHeaderData);
	}
}
