namespace Zallevia.Engp.Parser.Interface
{
    using System;

    /// <summary>
    /// ENGP Status (Bit 7 - 4)
    /// </summary>
    [Serializable]
    public enum EngpState : byte
    {
        /// <summary>
        /// Nachricht nicht gültig
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Request
        /// </summary>
        Request = 1,
        /// <summary>
        /// Response 
        /// </summary>
        Response = 2
    }
}
