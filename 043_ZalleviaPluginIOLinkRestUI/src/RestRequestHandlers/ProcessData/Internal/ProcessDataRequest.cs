/*
 * Body of a SetProcessData request: which output bit to set, and the value to give it.
 */
namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.ProcessData.Internal
{
    public class ProcessDataRequest
    {
        public uint BitOffset { get; set; }
        public bool Value { get; set; }
    }
}
