/*
 * Read-only outcome of a connection attempt: whether the device is online, its NOC code and part
 * number, and its description data with compression format, version and size.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System;

    using CommonLibBase;

    public interface IConnectionResult
    {
        #region Public Properties

        Byte[] DeviceEngpXmlData { get; }

        string DeviceEngpXmlCompressionFormat { get; }

        string DeviceEngpXmlFormatVersion { get; }

        uint DeviceEngpXmlFileSize { get; }

        bool IsOnline { get; }

        string NocCode { get; }

        string PartNumber { get; }

        #endregion Public Properties
    }
}
