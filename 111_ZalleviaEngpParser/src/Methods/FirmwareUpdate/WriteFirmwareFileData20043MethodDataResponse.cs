/*
 * Data holder for the response of method 20043. Its fields, their types and their order match the
 * 20042 response struct.
 */
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;

namespace Zallevia.Engp.Parser.Methods.FirmwareUpdate
{
    /// <summary>
    /// Read in the 20042 field order, these fields take 19 bytes.
    /// </summary>
    public struct WriteFirmwareFileData20043MethodDataResponse
    {
        public UInt16 ReturnCode { get; set; }
        public byte FirmwareUpdateState { get; set; }
        public byte OverallProgress { get; set; }
        public byte SubProgress { get; set; }
        public UInt16 LogicAddress { get; set; }
        public UInt64 FFWPOffset { get; set; }
        public UInt32 FileDataLength { get; set; }
    }
}
