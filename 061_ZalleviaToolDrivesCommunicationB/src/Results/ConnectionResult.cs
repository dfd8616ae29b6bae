using System;

using Zallevia.Tool.Drives.Interfaces.Communication.Results;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
	public class ConnectionResult : IConnectionResult
	{
		/// <summary>
		/// A null deviceEngpXmlData is allowed and gives a DeviceEngpXmlFileSize of 0.
		/// </summary>
		public ConnectionResult(bool isOnline, byte[] deviceEngpXmlData, String deviceEngpXmlCompressionFormat, String deviceEngpXmlFormatVersion)
		{
			IsOnline = isOnline;
			DeviceEngpXmlData = deviceEngpXmlData;
			DeviceEngpXmlCompressionFormat = deviceEngpXmlCompressionFormat;
			DeviceEngpXmlFormatVersion = deviceEngpXmlFormatVersion;
		}

        /// <summary>
        /// Constructs a ConnectionResult with a null XML list since no XML description is available.
        /// </summary>
        /// <param name="isOnline"></param>
        public ConnectionResult(bool isOnline)
        {
            IsOnline = isOnline;
        }

        /// <summary>
        /// Needed for Json deserialization. Don't use this in your code!
        /// </summary>
        public ConnectionResult()
        {
        }

        public bool IsOnline { get; set; }

		public byte[] DeviceEngpXmlData { get; set; }

		/// <summary>
		/// Derived from the byte array length, for example 1024 bytes give 1024; a null array gives
		/// 0.
		/// </summary>
		public UInt32 DeviceEngpXmlFileSize
		{
			get { return (UInt32)((DeviceEngpXmlData != null && (DeviceEngpXmlData.Length >= 0)) ? DeviceEngpXmlData.Length : 0); }
		}

        /// <summary>
        /// Never set by the constructors; it stays null until a caller fills it.
        /// </summary>
        public byte[] UncompressedDeviceEngpXmlData { get; set; }

		public string DeviceEngpXmlCompressionFormat { get; set; }

		public string DeviceEngpXmlFormatVersion { get; set; }

        /// <summary>
        /// NocCode and PartNumber are not set by any constructor and stay null unless assigned.
        /// </summary>
        public string NocCode { get; set; }

        public string PartNumber { get; set; }
    }
}
