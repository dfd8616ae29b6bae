using Zallevia.Engp.Contract.Services.FirmwareUpdate;

namespace Zallevia.Engp.Services.Methods.FirmwareUpdate
{
    /// <summary>
    /// Result of the GetFirmwareFileDataRequest method /20042/
    /// </summary>
    public struct GetFirmwareFileDataRequestMethod20042Result
    {
        /// <summary>
        /// Null means the code was never set; the getter then returns ushort.MaxValue, which lies
        /// outside the listed codes 0, 97 and 98.
        /// </summary>
        private ushort? _returnCode;

        /// <summary>
        /// Return code, indicates defined overall behaviour in case of successful execution
        /// feedback value for the caller 
        /// <para/>
        /// Supported return codes:
        /// <para/>
        /// 0 ... successful data request
        /// <para/>
        /// 97 ... no firmware file choosen to transfer yet
        /// <para/>
        /// 98 ... no transfer request is initiated
        /// 
        /// </summary>
        public ushort ReturnCode
        {
            // default(struct) reads as ushort.MaxValue, so a result that was never filled is not
            // read as code 0, a successful data request.
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode = value;
        }

        /// <summary>
        /// State of FirmwareUpdate
        /// <para/>
        /// Invalid e.g.:
        /// <para />
        /// DF4xxx
        /// </summary>
        public FirmwareUpdateState FirmwareUpdateState { get; set; }

        /// <summary>
        /// Overall process indicator in percent (0..100%).
        /// </summary>
        public byte OverallProgress { get; set; }

        /// <summary>
        /// Sub process indicator in percent (0..100%).
        /// </summary>
        public byte SubProgress { get; set; }

        /// <summary>
        /// Logic address of the device to be updated in the Firmware file.
        /// </summary>
        public ushort LogicAddress { get; set; }

        /// <summary>
        /// FileOffset within the Firmware file, meaning: the next Offset in the file.
        /// </summary>
        public ulong FFWPOffset { get; set; }

        /// <summary>
        /// Amount of data to transfer for the identified area. This parameter indicates the amount of file data for the device's part that needs to be transferred fully. 
        /// To fulfil the device update, all amount of data from part 01 .. part 07 (where available) need to be transferred fully.
        /// </summary>
        public uint FileDataLength { get; set; }
    }
}
