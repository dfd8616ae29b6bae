/*
 * Declares a generic contract that converts a TMethodData value into a byte array.
 */
namespace Zallevia.Engp.Factory.Interface
{
    public interface IMethodDataCreator<TMethodData>
	{
        byte[] CreateData(TMethodData methodData);
	}
}
