using System;

namespace Zallevia.Engp.Methods.AP.ProcessData
{
    /// <summary>
    /// Result of method 20047; ReturnCode, ControlByte and OutputData are decoded in that order.
    /// </summary>
    public struct GetApProcessDataOutputMethod20047Result
    {
        private ushort? _returnCode;

        /// <summary>
        ///     This is a 16 bit integer value that represents a non-zero bit field as
        ///     indicator for data quality and the validity of data. It is returned as LSB first
        /// </summary>
        public ushort ReturnCode
        {
            // Unassigned, this returns MaxValue rather than 0.
            get { return _returnCode ?? UInt16.MaxValue; }
            set { _returnCode = value; }
        }

        /// <summary>
        ///     8 bit integer value that represents the device specific module control
        /// </summary>
        public byte ControlByte { get; set; }

        /// <summary>
        ///     The output data of the AP device
        /// </summary>
        public byte[] OutputData { get; set; }
    }
}
