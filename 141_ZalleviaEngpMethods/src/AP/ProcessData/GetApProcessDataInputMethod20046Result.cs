using System;

namespace Zallevia.Engp.Methods.AP.ProcessData
{
    /// <summary>
    /// Result of method 20046; ReturnCode, StatusByte and InputData are decoded from the reply in
    /// that order.
    /// </summary>
    public struct GetApProcessDataInputMethod20046Result
    {
        private ushort? _returnCode;

        /// <summary>
        ///     This is a 16 bit integer value that represents a non-zero bit field as
        ///     indicator for data quality and the validity of data. It is returned as LSB first
        /// </summary>
        public ushort ReturnCode
        {
            // Defaults to MaxValue when never assigned; the parser only assigns it once the first
            // two bytes have been read.
            get { return _returnCode ?? UInt16.MaxValue; }
            set { _returnCode = value; }
        }

        /// <summary>
        ///     8 bit integer value that represents the device specific module status
        /// </summary>
        public byte StatusByte { get; set; }

        /// <summary>
        ///     The input data of the AP device
        /// </summary>
        public byte[] InputData { get; set; }
    }
}
