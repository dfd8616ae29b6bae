namespace Zallevia.Tool.Drives.CommunicationBase.Enums
{
    /// <summary>
    /// Communication protocol for message oriented communication.
    /// </summary>
    public enum CommunicationProtocol
    {
        /// <summary>
        /// Undefined is the default value, so an unset protocol reads as Undefined.
        /// </summary>
        Undefined,
        Binary,
        JsonRpc,
    }
}
