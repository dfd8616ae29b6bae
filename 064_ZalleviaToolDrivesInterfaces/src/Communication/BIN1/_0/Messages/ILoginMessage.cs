namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    /// <summary>
    /// Carries the credentials given to LoginAsync and exposes the session data the device returns.
    /// </summary>
    public interface ILoginMessage : IMessage
    {
        /// <summary>
        /// Each username character is encoded per the LoginAsync documentation before it is placed
        /// here.
        /// </summary>
        byte[] UsernameBytes { get; set; }
        /// <summary>
        /// The password is sent only as a hash, never as plain text.
        /// </summary>
        uint PasswordHash { get; set; }
        /// <summary>
        /// How long this command line TCP session is initially valid, regardless of any records transmitted.
        /// </summary>
        /// <remarks>
        /// Specified as a count of seconds; 0xFFFFFFFF means "indefinite".
        /// </remarks>
        uint SessionTimeToLiveInS { get; }
        /// <summary>
        /// The specific client level it has on the given device.
        /// </summary>
        /// <remarks>
        /// The numeric values are device-specific. But if communication became faulty, this response field has been omitted.
        /// Higher numbers mean: higher privileges
        /// </remarks>
        uint? Role { get; }
    }
}
