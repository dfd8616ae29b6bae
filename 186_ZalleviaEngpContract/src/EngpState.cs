namespace Zallevia.Engp.Contract
{
    using System;

    /// <summary>
    ///     Defines ENGP state.
    /// </summary>
    [Serializable]
    public enum EngpState : byte
    {
        /// <summary>
        /// Zero is the default for a new header, so a header whose state was never set reads as
        /// neither request nor response.
        /// </summary>
        Undefined = 0,

        /// <summary>
        ///     ENGP request.
        /// </summary>
        Request = 1,

        /// <summary>
        ///     ENGP reply.
        /// </summary>
        Response = 2
    }
}
