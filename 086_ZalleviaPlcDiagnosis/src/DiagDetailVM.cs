using System;
using System.Text;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Plc diagnosis messages of type Diagnosis Detail is stored in a Byte Array of fixed size.
    /// </summary>
    public class DiagDetailVM
    {
        // fixed position of parameter
        private const int OFFSET_INDEX = 0;             // UDINT
        private const int OFFSET_COUNT = 4;             // UDINT
        private const int OFFSET_MESSAGE_ID = 8;        // UDINT
        private const int OFFSET_RELATED_MESSAGE_ID = 12;        // UDINT
        private const int OFFSET_CLASSIFICATION = 16;   // USINT
        private const int OFFSET_UPTIME = 17;           // UDINT
        private const int OFFSET_APPLICATION = 21;      // Character string of length 32
        private const int OFFSET_ERRORNUMBER = 53;      // UINT
        private const int OFFSET_MESSAGE = 55;          // Character of length 374

        private const int APP_NAME_SIZE = 32;
        private const int MSG_SIZE = 374;

        /// <summary>
        /// Constructor
        /// Assigns Byte values to Diagnosis Message Parameters.
        /// </summary>
        /// <param name="data"> Buffer </param>
        public DiagDetailVM(byte[] data)
        {
            if (data.Length == Constants.DIAGD_MESSAGE_SIZE)
            {
                Index = (int)BitConverter.ToUInt32(data, OFFSET_INDEX);
                Count = (int)BitConverter.ToUInt32(data, OFFSET_COUNT);
                MessageId = (int)BitConverter.ToUInt32(data, OFFSET_MESSAGE_ID);
                RelatedMessageId = (int)BitConverter.ToUInt32(data, OFFSET_RELATED_MESSAGE_ID);
                Classification = (DiagDetailClassification)data[OFFSET_CLASSIFICATION];
                Uptime = BitConverter.ToUInt32(data, OFFSET_UPTIME);
                Application = Encoding.ASCII.GetString(data, OFFSET_APPLICATION, APP_NAME_SIZE).Trim('\0');
                ErrorNumber = BitConverter.ToUInt16(data, OFFSET_ERRORNUMBER);
                Message = Encoding.ASCII.GetString(data, OFFSET_MESSAGE, MSG_SIZE).Trim('\0');
            }
        }

        public int Index { get; internal set; }

        public int Count { get; internal set; }

        public int MessageId { get; internal set; }

        public int RelatedMessageId { get; internal set; }

        public DiagDetailClassification Classification { get; internal set; }

        public uint Uptime { get; internal set; }

        public string Application { get; internal set; }

        public int ErrorNumber { get; internal set; }

        public string Message { get; internal set; }
    }
}
