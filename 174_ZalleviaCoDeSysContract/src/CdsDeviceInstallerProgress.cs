using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Immutable progress report handed to the optional installer session callback; one instance
    /// per reported step, carrying the file being processed and a text message.
    /// </summary>
    [Serializable]
    public struct CdsDeviceInstallerProgress
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CdsDeviceInstallerProgress"/> struct.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="message">The message.</param>
        public CdsDeviceInstallerProgress(string fileName, string message)
        {
            FileName = fileName;
            Message = message;
        }

        /// <summary>
        /// Name of the file.
        /// </summary>
        public string FileName { get; }

        /// <summary>
        /// Message.
        /// </summary>
        public string Message { get; }
    }
}
