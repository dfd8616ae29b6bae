namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// Context handed to a remoting wrapper when it is created (see RemotingHelper.Wrap);
    /// callers derive from it to carry their own data (e.g. ToolWrapperContext).
    /// </summary>
    public class WrapperContext
    {
    }
}
