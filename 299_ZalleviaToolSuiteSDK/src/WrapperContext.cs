namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// Context handed to a remoting wrapper when it is created (see RemotingHelper.Wrap);
    /// callers derive from it to carry their own data (e.g. ToolWrapperContext).
    /// </summary>
    public class WrapperContext
    {
        /// <summary>
        /// False once the link to the wrapped remote object was lost.
        /// </summary>
        public bool IsValid { get; private set; } = true;

        /// <summary>
        /// Marks the link to the wrapped remote object as lost.
        /// </summary>
        public void ResetValid()
        {
            IsValid = false;
        }
    }
}
