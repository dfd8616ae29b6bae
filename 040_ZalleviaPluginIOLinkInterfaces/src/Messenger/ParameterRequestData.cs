/*
 * Immutable index and subindex pair identifying a parameter, and the base of write requests.
 */
namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    public class ParameterRequestData
    {
        public ParameterRequestData(int index, int subIndex)
        {
            Index = index;
            SubIndex = subIndex;
        }

        public int Index { get; }
        public int SubIndex { get; }
    }
}
