namespace Zallevia.Tool.Drives.CommunicationBase.Enums
{
    /// <summary>
    /// State of a message - e.g. request or reply.
    /// </summary>
    public enum State : byte
    {
        /// <summary>
        /// Undefined state.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// A request
        /// </summary>
        Request = 1,

        /// <summary>
        /// A reply to a request.
        /// </summary>
        Reply = 2,
    }
}
