/*
 * Defines the exception thrown when a device capability check fails, pairing the message with an
 * Errors code that callers can switch on instead of parsing the text.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.Scan
{
    public class ScanControlBaseException: Exception
    {
        #region public enum
        /// <summary>
        /// Capabilities come in NotSupported/NotEnabled pairs; the base checks test support first,
        /// so a device that is both unsupported and disabled reports NotSupported.
        /// </summary>
        public enum Errors
        {
            TestModeNotSupported = 0,
            TestModeNotEnabled = 1,
            BackupNotSupported = 2,
            BackupNotEnabled = 3,
            FileUploadNotSupported = 4,
            FileUploadNotEnabled = 5,
            ErrorOnFileUpload = 6,
            FileDownloadNotSupported = 7,
            FileDownloadNotEnabled = 8,
            WrongDeviceType = 9
        }
      
        #endregion

        #region public constructors
        public ScanControlBaseException(Errors error, string message)
            : base(message)
        {
            this.Error = error;
        }

        protected ScanControlBaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region public properties

        public Errors Error { get; private set; }

        #endregion
    }
}
