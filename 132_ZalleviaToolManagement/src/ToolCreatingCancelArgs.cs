namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Event that is been fired before a tool is be tried to create.
    /// </summary>
    /// <remarks>
    /// The event is fired after the tool was find to be compatible to us.
    /// </remarks>
    public class ToolCreatingCancelArgs
    {
        #region Construction
        /// <summary>
        /// Passed to handlers before a tool is created; a handler that calls Cancel stops the
        /// creation.
        /// </summary>
        public ToolCreatingCancelArgs(ToolToken token)
        {
            Token = token;
        }
        #endregion

        #region Properties

        public ToolToken Token { get; }
        #endregion

        #region Actions
        public void Cancel()
        {
            // Cancelling cannot be undone, so a later handler cannot clear it.
            Cancelled = true;
        }

        #endregion

        #region Public Properties
        public bool Cancelled { get; private set; }
        #endregion
    }
}
