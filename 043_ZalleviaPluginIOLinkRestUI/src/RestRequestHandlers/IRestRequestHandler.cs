namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers
{
    // The contract the REST handlers export themselves under ([Export(typeof(IRestRequestHandler))]). The RestManager builds
    // its handlers itself; no caller uses a member through it.

    /// <summary>
    /// A handler of the IO-Link plug-in's REST requests.
    /// </summary>
    public interface IRestRequestHandler
    {
    }
}
