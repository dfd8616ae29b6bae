using System.IO;
using Arp.Base.Rsc.Commons;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// The servieinterface for read/write the informations into the filesystem.
    /// </summary>
    [RscService("Arp")]
    [Secure]
    [WbmAttribute]
    public interface ISystemUseNotificationService
    {
        /// <summary>
        /// Reads the informations from the specified file.
        /// </summary>
        /// <param name="message">The read informations</param>
        /// <returns>Error code</returns>
		[RscMethod(1)]
		FileSystemError GetSystemUseNotification(out Stream message);

        /// <summary>
        /// Writes new informations into the specified file.
        /// </summary>
        /// <param name="message">The new informations.</param>
        /// <returns>Error code</returns>
		[RscMethod(2)]
		FileSystemError SetSystemUseNotification(Stream message);

        /// <summary>
        /// Reads the informations from the specified file.
        /// </summary>
        /// <param name="message">The read informations</param>
        /// <returns>Error code</returns>
        [RscMethod(3)]
        FileSystemError GetSystemUseNotification2([CppType("byte")] out byte[] message);

        /// <summary>
        /// Writes new informations into the specified file.
        /// </summary>
        /// <param name="message">The new informations.</param>
        /// <returns>Error code</returns>
        [RscMethod(4)]
        FileSystemError SetSystemUseNotification2([CppType("byte")] byte[] message);

    }
}
