using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

using Zallevia.Common.Logging;
using Zallevia.Data;
using Zallevia.Firmware.Base.Packets;
using Zallevia.Firmware.Base.Shell;
using Zallevia.FirmwareInterfaces;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Sys.Persistance;
using Zallevia.Sys.Runtime.InteropServices;

namespace Zallevia.Firmware.Base
{
    /// <summary>
    /// Generic firmware communicator
    /// </summary>
    public class FirmwareCommunicator : IFirmwareCommunicator, IDisposable
    {
        #region Static and internal

        /// <summary>
        /// FCB1.
        /// </summary>
        public static readonly String firmwareBlock1Signature = "FCB1";

        /// <summary>
        /// Logger named after the declaring type, shared by all instances.
        /// </summary>
        private static readonly ILogger logger = LoggerFactory.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName);
        /// <summary>
        /// -1 means no block write has failed since the last download start; Download resets it
        /// before starting the worker.
        /// </summary>
        private int flashblockErrorIndex = -1;

        /// <summary>
        /// Commands supported by the device shell.
        /// </summary>
        protected enum Command
        {
            /// <summary>
            /// Entsperrt einen Flash-Bereich.
            /// </summary>
            FisUnlock,

            /// <summary>
            /// Löscht eine Flash Page. 
            /// </summary>
            FisErase,

            /// <summary>
            /// Schreibt den RAM-Inhalt (SRAM) in den spezifizierten Flash Page. 
            /// </summary>
            FisWriteFlash,

            /// <summary>
            /// Lists the flash table.
            /// </summary>
            FisList,

            /// <summary>
            /// Schreibt EEPROM block.
            /// </summary>
            EEPROMWrite,

            /// <summary>
            /// Liest EEPROM block.
            /// </summary>
            EEPROMRead,

            /// <summary>
            /// Schreibt FRAM block.
            /// </summary>
            FRAMWrite,

            /// <summary>
            /// Liest FRAM block.
            /// </summary>
            FRAMRead,

            /// <summary>
            /// Ruft die CLI version ab.
            /// </summary>
            Version,

            /// <summary>
            /// Liest oder schreibt einen Speicherbereich
            /// </summary>
            MemoryReadWrite,

            /// <summary>
            /// Füllt einen Speicherbereich
            /// </summary>
            MemoryFill

        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="FirmwareCommunicator"/> is connected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if connected; otherwise, <c>false</c>.
        /// </value>
        public bool Connected { get; protected set; }

        /// <summary>
        /// Returns all messages, but not removes them
        /// from the message queue.
        /// </summary>
        public Message[] Messages { get { return this.messageHandler.GetMessages(); } }

        /// <summary>
        /// Gets or sets the device unique MAC.
        /// </summary>
        /// <value>
        /// The device unique MAC.
        /// </value>
        public byte[] DeviceID
        {
            // Once a shell exists, it owns the device id and the local field is no longer read
            // here. Before connecting, the id is kept locally and handed to the new shell by
            // ConnectDevice.
            get { return this.shell != null ? this.shell.DeviceID : this.deviceID; }
            set { if (this.shell != null) this.shell.DeviceID = value; else this.deviceID = value; }
        }

        /// <summary>
        /// The flashblock error index is the index that caused the error. (index)
        /// </summary>
        public int FlashblockErrorIndex
        {
            // Index into the firmware item's flash block list of the block whose write threw. Pass
            // it back to Download to resume from that block.
            get
            {
                return this.flashblockErrorIndex;
            }
        }

        /// <summary>
        /// Gets or sets the retry count when a sending command was not successfully.
        /// </summary>
        /// <value>
        /// The retry count.
        /// </value>
        public int Retry { get; set; }

        /// <summary>
        /// Gets the device firmware version.
        /// </summary>
        /// <value>
        /// The device firmware version.
        /// </value>
        public virtual String FirmwareVersion { get { throw new NotImplementedException(); } }

        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        /// <value>
        /// The name of the device.
        /// </value>
        public virtual String DeviceName { get { throw new NotImplementedException(); } }

        /// <summary>
        /// Gets the device unique MAC.
        /// </summary>
        /// <value>
        /// The device unique MAC.
        /// </value>
        public virtual String MAC { get { throw new NotImplementedException(); } }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public String DisplayName { get { return String.Format("{0} ({1})", this.DeviceName, this.MAC); } }

        #endregion

        #region Events

        /// <summary>
        /// Event that is fired when sequence information is available.
        /// </summary>
        /// <value>
        /// The sequence information.
        /// </value>
        public event FirmwareCommunicatorEventHandler SequenceInformation;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareCommunicator" /> class.
        /// </summary>
        public FirmwareCommunicator()
        {
            // Each shell command and each 500-byte RAM chunk is tried up to this many times. It
            // must be at least 1, or the send loops never run.
            this.Retry = 3;
            this.Connected = false;
            // The same queue is passed to the shell in ConnectDevice, so shell and communicator
            // messages end up in one place.
            this.messageQueue = new Queue<Message>();
            this.messageHandler = new MessageHandler("FirmwareCommunicator", this.messageQueue);
            this.messageHandler.EnableDebugConsoleOutput = false;
            this.flashTableList = null;
            this.deviceID = null;
            this.deviceDataBlocks = new Dictionary<String, Object>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareCommunicator" /> class.
        /// </summary>
        public FirmwareCommunicator(Byte[] deviceID) : this()
        {
            this.deviceID = deviceID;
        }

        /// <summary>
        /// Checks the device data blocks.
        /// </summary>
        /// <exception cref="FirmwareCommunicatorException"></exception>
        protected virtual void CheckDeviceDataBlocks()
        {
            // Check for existance of CONFIG_1 block
            ZalleviaConfig1 config1block = this.deviceDataBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)] as ZalleviaConfig1;
            // If there is no ZALLEVIA_CONFIG_1 block, this is either because we just haven't read it yet or because the device simply hasn't got one.
            if (config1block == null)
            {
                // Reaching this means the key existed but held something that is not an
                // ZalleviaConfig1. If LoadDeviceInfo never ran, the dictionary indexer throws
                // KeyNotFoundException before this line.
                throw new FirmwareCommunicatorException(string.Format("The CONFIG_1 block must not be null!"));
            } else {
                // If the config1block exists, check the signature so we know that it is a ZalleviaConfig1
                if (config1block.BlockSignature != firmwareBlock1Signature)
                    throw new FirmwareCommunicatorException(string.Format("The Blocksignature '{0}' does not fit with {1}.", config1block.BlockSignature, firmwareBlock1Signature));
            }

        }

        /// <summary>
        /// Called before <see cref="FirmwareCommunicator.SendCommand"/> [FirmwareCommunicator.Command cmd, ref string command, ref string response, params uint[] param]
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <param name="command">The command as string.</param>
        /// <param name="response">The response which is expected.</param>
        /// <param name="param">The parameters.</param>
        protected virtual void BeforeSendingCommand(Command cmd, ref String command, ref String response, params uint[] param)
        {
        }

        /// <summary>
        /// Loads the device info,
        /// CONFIG_0 and CONFIG_1
        /// via memory reading from the device.
        /// </summary>
        /// <param name="retry">The retry count</param>
        /// <param name="continueOnError">if set to <c>true</c>Ignore errors.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        protected virtual void LoadDeviceInfo(int retry, bool continueOnError, double processStepStart, double processStepStop)
        {
            // Keeps the last failure so the final exception can carry it as the inner exception.
            Exception error = null;

            this.CheckEShellConnection();
            // Both block reads resolve names through the flash table, so it must already be
            // loaded.
            this.CheckFlashTableList();

            // Cleared up front, so after a failed load no stale CONFIG blocks stay visible to the
            // firmware checks.
            this.deviceDataBlocks.Clear();

            Double currentStep = processStepStart;
            // The progress range is split in half: CONFIG_0 fills the first half and CONFIG_1 the
            // second. Example: 0.5 to 1.0 gives 0.5 to 0.75, then 0.75 to 1.0.
            Double nextStep = processStepStart + (processStepStop - processStepStart) / 2.0;
            Boolean success = false;

            while (retry > 0 && success == false)
            {
                retry--;
                try
                {
                   
                    // Flash table entries use spaces where the enum names use underscores, so
                    // "ZALLEVIA_CONFIG_0" is looked up as "ZALLEVIA CONFIG 0".
                    String blockName = FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_0.ToString().Replace("_", " ");
                    OnSequenceInformation(
                        ItemTypes.LoadingDeviceInfo,
                        "LoadingDeviceInfo",
                        String.Format("Reading the block: '{0}'.", blockName),
                        currentStep,
                        nextStep,
                        0.0);

                    // The read length is the marshalled size of the struct, so the bytes can be
                    // turned straight back into the struct below.
                    Int32 size1 = System.Runtime.InteropServices.Marshal.SizeOf(typeof(ZalleviaConfig0));
                    Byte[] zalleviaConfig0 = this.ReadMemoryBlock(blockName, 0, (UInt32)size1, currentStep, nextStep);
                    // ReadMemoryBlock returns null for a missing entry, a range past the block, or
                    // a short reply. All of these count as a failed attempt.
                    if (zalleviaConfig0 == null)
                        throw new FirmwareCommunicatorException(blockName + " not found ...");

                    OnSequenceInformation(
                        ItemTypes.LoadingDeviceInfo,
                        "LoadingDeviceInfo",
                        String.Format(
                            "Successfully read the block: '{0}'.",
                            blockName),
                        currentStep,
                        nextStep,
                        1.0);

                    // Progress moves to the second half only after CONFIG_0 has been read.
                    currentStep = nextStep;
                    nextStep = processStepStop;
                    blockName = FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1.ToString().Replace("_", " ");
                    OnSequenceInformation(
                        ItemTypes.LoadingDeviceInfo,
                        "LoadingDeviceInfo",
                        String.Format("Reading the block: '{0}'.", blockName),
                        currentStep,
                        nextStep,
                        0.0);


                    Int32 size2 = System.Runtime.InteropServices.Marshal.SizeOf(typeof(ZalleviaConfig1));
                    Byte[] zalleviaConfig1 = this.ReadMemoryBlock(blockName, 0, (UInt32)size2, currentStep, nextStep);
                    if (zalleviaConfig1 == null)
                        throw new FirmwareCommunicatorException(blockName + " not found ...");

                    OnSequenceInformation(
                        ItemTypes.LoadingDeviceInfo,
                        "LoadingDeviceInfo",
                        String.Format(
                            "Successfully read the block: '{0}'.",
                            blockName),
                        currentStep,
                        nextStep,
                        1.0);

                    // Both blocks are stored only after both reads succeeded, so the dictionary
                    // holds either both blocks or neither.
                    this.deviceDataBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_0)] =
                        Sys.Runtime.InteropServices.Marshal.ToObject(zalleviaConfig0, typeof(ZalleviaConfig0));

                    this.deviceDataBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)] =
                        Sys.Runtime.InteropServices.Marshal.ToObject(zalleviaConfig1, typeof(ZalleviaConfig1));

                    success = true;
                }
                catch (Exception exception)
                {
                    

                    // Not rethrown here; the while loop tries again until the retry count is used
                    // up.
                    error = exception;
                    TraceMessage(MessageType.ERROR, "Reading the device info caused an error.", null, ProtocolDefinitions.Error.CommandCausedAnError, exception);
                }
            }

            // With continueOnError set, a failed load returns quietly and leaves deviceDataBlocks
            // empty.
            if (success == false && continueOnError == false)
            {
                OnSequenceInformation(
                    ItemTypes.Error,
                    "LoadingDeviceInfo",
                    "Reading the device info caused an error.",
                    currentStep,
                    nextStep,
                    0.0);

                throw new FirmwareCommunicatorException("Loading the device info caused an error", error);
            }
        }

        /// <summary>
        /// Gets the timeout for the given command by multiplying the number of milliseconds by two to accomidate only half
        /// a second to send the packet and only half a second to read the response - essentially doubling the round trip time.
        /// In the past the timeouts were based on the number of bytes being send, and the round trip time - but since the round trip
        /// time can be missleading, we are not doing that anymore.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="length">The length.</param>
        protected virtual UInt32 GetTimeout(Command command, UInt32 length)
        {
            // Every per-command value below is doubled before it is returned.
            const Int32 globalTimeoutFactor = 2;    // Time until timeout = x*2 so the sending only needs half time)
            UInt32 timeout;

            switch (command)
            {
                case Command.EEPROMWrite:
                case Command.EEPROMRead:
                    // The duration for the same amount of bytes to be read from a EEPROM is about 20 timers longer than for a the flash sector unlock command ...
                    timeout = length < 128 ? 2000 : length / 128 * 2000;
                    break;
                case Command.FisErase:
                    // Whole 128 KiB units. Example: 262144 bytes gives 2 * 4000 = 8000 ms, doubled
                    // to 16000 ms.
                    timeout = length < 131072 ? 4000 : length / 131072 * 4000; // It definitetly takes longer when there is more to erase, so the timeout has to be higher too.
                    break;
                case Command.FisList:
                case Command.Version:
                    timeout = 2000;
                    break;
                case Command.FisUnlock:
                    // Example: a 393216-byte unlock gives 3 * 500 = 1500 ms, doubled to 3000 ms.
                    timeout = length < 131072 ? 500 : length / 131072 * 500; // max. 0,5s from firmware spec
                    break;
                case Command.FisWriteFlash:
                    // Whole 128 KiB units at 5000 ms each. Example: 200000 bytes gives 1 * 5000 =
                    // 5000 ms, doubled to 10000 ms.
                    timeout = length < 131072 ? 5000 : length / 131072 * 5000; // max. 5,0s from firmware spec
                    break;
                case Command.FRAMWrite:
                case Command.FRAMRead:
                    // The duration for the same amount of bytes to be read from a FRAM is about 20 timers longer than for a the flash sector unlock command ...
                    timeout = length < 8192 ? 2000 : length / 8192 * 2000;
                    break;
                case Command.MemoryReadWrite:
                    // Whole MiB units. The 500-byte chunks of WriteRAM and ReadMemoryBlock always
                    // land in the 5000 ms branch, so each chunk gets 10000 ms.
                    timeout = length < 1048576 ? 5000 : length / 1048576 * 5000;
                    break;
                default:
                    timeout = 2000;
                    break;
            }

            // Example: Version gives 2000 * 2 = 4000 ms.
            return timeout * globalTimeoutFactor;
        }

        /// <summary>
        /// Traces the message.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="message">The message.</param>
        /// <param name="data">The data.</param>
        /// <param name="error">The error.</param>
        /// <param name="exception">The exception.</param>
        protected void TraceMessage(MessageType type, String message, Byte[] data, ProtocolDefinitions.Error error, Exception exception)
        {
            // Every message goes to the message queue (read through Messages or GetMessage) as
            // well as to the logger.
            if (this.messageHandler != null)
                this.messageHandler.AddMessage(type, message, data, (int)error, exception);
            String tmp = message;
            // Payload bytes are appended as a hex dump only when present. This keeps log lines
            // short for plain status messages.
            if (data != null && data.Length > 0)
                tmp = message + "\r\n" + ConvertHelper.HexDump(data);
            // Other message types are queued but not written to the logger.
            switch (type)
            {
                case MessageType.ERROR:
                    logger.Error(tmp);
                    break;
                case MessageType.WARNING:
                    logger.Warn(tmp);
                    break;
                case MessageType.INFORMATION:
                    logger.Info(tmp);
                    break;
            }
        }

        /// <summary>
        /// Checks the shell connection,
        /// throws exception, if not ready.
        /// </summary>
        protected void CheckEShellConnection()
        {
            if (this.shell == null)
                throw new FirmwareCommunicatorException("Shell must not be null.");
            // A shell that exists but is not Ready is rejected as well, since commands can only be
            // sent in that state.
            if (this.shell.Ready == false)
                throw new FirmwareCommunicatorException("Shell.State must be READY");
        }

        /// <summary>
        /// Checks the flash table list,
        /// throws exception, if not exists or empty.
        /// </summary>
        protected void CheckFlashTableList()
        {
            if (this.flashTableList == null)
                throw new FirmwareCommunicatorException("FlashTableList must not be null.");
            if (this.flashTableList.Count == 0)
                throw new FirmwareCommunicatorException("FlashTableList must not be empty.");
        }

        /// <summary>
        /// Loads the flash table list
        /// via FIS command '-c' from
        /// the device setting the property
        /// FlastTableList.
        /// </summary>
        /// <param name="retry">Number of retries to load via FIS command '-c'.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        /// <exception cref="FirmwareCommunicatorException">Shell must not be null.
        /// or
        /// Shell.State must be READY</exception>
        private void LoadFlashTableList(int retry, double processStepStart, double processStepStop)
        {
            Exception error = null;

            this.CheckEShellConnection();

            Boolean success = false;
            // Unlike LoadDeviceInfo, a failure inside SendCommand is not caught here, so it ends
            // the whole method at once. Only parse failures are retried.
            while (retry > 0 && success == false)
            {
                retry--;
                Byte[] data;
                this.SendCommand(Command.FisList, processStepStart, processStepStop, out data);
                try
                {
                    // The reply of "fis list -c" is parsed as ASCII text. On a parse failure the
                    // raw bytes are traced so the reply can be inspected.
                    this.flashTableList = FlashTableList.Create(Encoding.ASCII.GetString(data));
                    success = true;
                }
                catch (Exception exception)
                {
                    error = exception;
                    TraceMessage(MessageType.ERROR, "Loading the flashtable list caused an error", data, ProtocolDefinitions.Error.CommandCausedAnError, exception);
                }
            }

            if (success == false)
                throw new FirmwareCommunicatorException("Loading the flashtable caused an error", error);
        }

        /// <summary>
        /// Checks this instance for errors.
        /// </summary>
        /// <exception cref="FirmwareCommunicatorException">
        /// Shell must not be null.
        /// or
        /// Shell.State must be READY
        /// or
        /// FlashTableList null or empty.
        /// </exception>
        private void Check()
        {
            // Same checks as CheckEShellConnection plus CheckFlashTableList, run once before the
            // download worker starts.
            if (this.shell == null)
                throw new FirmwareCommunicatorException("EShell must not be null.");
            if (this.shell.Ready == false)
                throw new FirmwareCommunicatorException("EShell state not ready.");
            if (this.flashTableList == null || this.flashTableList.Count < 1)
                throw new FirmwareCommunicatorException("FlashTableList null or empty.");
        }

        /// <summary>
        /// Downloads the prepartion for every entry in the given flash block list.
        /// </summary>
        /// <param name="flashblockList">The flash block list.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        private void DownloadPreperation(FlashBlockList flashblockList, double processStepStart, double processStepStop)
        {
            // Progress is shared out in proportion to block length. Example: range 0.5 to 0.6 with
            // blocks of 100 and 300 bytes gives 0.5 to 0.525, then 0.525 to 0.6.
            Double length = flashblockList.GetLength();
            Double factor = (processStepStop - processStepStart) / length;
            Double currentStep = processStepStart;

            foreach (FlashBlock flashBlock in flashblockList)
            {
                // Null entries are skipped and take no share of the progress range.
                FlashBlock block = flashBlock;
                if (block != null)
                {
                    Double nextStep = currentStep + factor * flashBlock.GetLength();
                    Boolean isEEPROM = false;
                    Boolean isFRAM = false;
                    ItemTypes itemType;

                    // Blocks are told apart by name only. Anything other than EEPROM or FRAM is
                    // handled as flash memory.
                    if (block.Name == FlashTableList.FlashBlocks.EEPROM.ToString())
                    {
                        isEEPROM = true;
                        itemType = ItemTypes.ReadingEEPROM;
                    }
                    else if (block.Name == FlashTableList.FlashBlocks.FRAM.ToString())
                    {
                        isFRAM = true;
                        itemType = ItemTypes.ReadingFRAM;
                    }
                    else
                        itemType = ItemTypes.ReadingFlash;

                    String stepName = String.Format("{0} preperation step", block.Name);
                    this.OnSequenceInformation(
                                    itemType,
                                    stepName,
                                    String.Format("Current block: '{0}'", flashBlock.Name),
                                    currentStep,
                                    nextStep,
                                    0.0);

                    Boolean needsToBeRead;
                    // The flash table decides whether the block may be copied and whether its
                    // current device contents must be read first.
                    if (this.flashTableList.ValidateForCopying(block, out needsToBeRead) == false)
                        throw new FirmwareCommunicatorException("PreBootLoader check failed.");

                    if (needsToBeRead)
                    {
                        Byte[] readData;
                        // EEPROM and FRAM contents are first copied into RAM at the block's RAM
                        // address and read from there. Flash is read directly by address.
                        if (isEEPROM)
                            readData = this.ReadEEPROMBlock(block.CurrentDeviceName, 0, block.GetArgumentBlocksLength(), block.RAMStartAddress, currentStep, nextStep);
                        else if (isFRAM)
                            readData = this.ReadFRAMBlock(block.CurrentDeviceName, 0, block.GetArgumentBlocksLength(), block.RAMStartAddress, currentStep, nextStep);
                        else
                            readData = this.ReadMemoryBlock(block.CurrentDeviceName, 0, block.GetArgumentBlocksLength(), currentStep, nextStep);

                        // A null or short read is silently skipped and the block's arguments stay
                        // as they were. The later Validate call is then the only thing that can
                        // reject the block.
                        if (readData != null && readData.Length >= block.GetArgumentBlocksLength())
                        {
                            if (block.UpdateArguments(readData, isEEPROM) == false)
                                throw new FirmwareCommunicatorException("Updateing the flashblock arguments failed.");
                        }
                    }

                    try
                    {
                        // Validate runs after the arguments are updated from the device and before
                        // the table is updated, so the table never takes a block that failed
                        // validation.
                        this.flashTableList.Validate(block);
                    }
                    catch (Exception exception)
                    {
                        throw new FirmwareCommunicatorException("PostBootLoader check failed.", exception);
                    }

                    try
                    {
                        this.flashTableList.Update(block);
                    }
                    catch (Exception exception)
                    {
                        throw new FirmwareCommunicatorException("PostBootLoader prepareing failed.", exception);
                    }

                    if (isEEPROM)
                        itemType = ItemTypes.ReadingEEPROMFinished;
                    else if (isFRAM)
                        itemType = ItemTypes.ReadingFRAMFinished;
                    else
                        itemType = ItemTypes.ReadingFlashFinished;

                    this.OnSequenceInformation(
                                    itemType,
                                    stepName,
                                   String.Format("Current block: '{0}' successfully prepared.", flashBlock.Name),
                                    currentStep,
                                    nextStep,
                                    1.0);

                    // currentStep moves on only for non-null blocks, matching how nextStep was
                    // computed.
                    currentStep = nextStep;
                }
            }
        }

        /// <summary>
        /// Downloads the given flash block list.
        /// </summary>
        /// <param name="flashblockList">The flash block list.</param>
        /// <param name="flashblockIndex">First index to download.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        private void Download(FlashBlockList flashblockList, Int32 flashblockIndex, double processStepStart, double processStepStop)
        {
            // The progress share is taken from the length of the whole list, even when the
            // download starts at a later index. A resumed download therefore ends below
            // processStepStop.
            Double length = flashblockList.GetLength();
            Double factor = (processStepStop - processStepStart) / length;
            Double currentStep = processStepStart;

            // Starting at flashblockIndex lets a failed download resume at the block reported by
            // FlashblockErrorIndex.
            for (int index = flashblockIndex; index < flashblockList.Count; index++)
            {
                FlashBlock block = flashblockList[index] as FlashBlock;
                if (block != null)
                {
                    Double nextStep = currentStep + factor * block.GetLength();
                    /*Due to the network activity of the sending and reading of packets it is necessary to
                     * add an extra delay after each flashblock during the device firmware download.*/

                    Thread.Sleep(50);

                    ItemTypes itemType;
                    Boolean isEEPROM = false;
                    Boolean isFRAM = false;
                    if (block.Name == FlashTableList.FlashBlocks.EEPROM.ToString())
                    {
                        isEEPROM = true;
                        itemType = ItemTypes.WritingEEPROM;
                    }
                    else if (block.Name == FlashTableList.FlashBlocks.FRAM.ToString())
                    {
                        isFRAM = true;
                        itemType = ItemTypes.WritingFRAM;
                    }
                    else
                    {
                        itemType = ItemTypes.WritingMemoryBlock;
                    }

                    this.OnSequenceInformation(
                                    itemType,
                                    String.Format("Writing {0}", block.Name),
                                    String.Format("Writing to {0} at index {1}.", block.Name, Convert.ToString(index)),
                                    currentStep,
                                    nextStep,
                                    0.0);
                    try
                    {
                        if (isEEPROM)
                            this.WriteEEPROM(block, currentStep, nextStep);
                        else if (isFRAM)
                            this.WriteFRAM(block, currentStep, nextStep);
                        else
                            this.WriteFlash(block, currentStep, nextStep);
                    }
                    catch (Exception)
                    {
                        // The failing index is recorded before the exception is passed on, so the
                        // caller can resume from it.
                        this.flashblockErrorIndex = index;
                        // A bare throw keeps the original stack trace for the catch block in the
                        // worker.
                        throw;  // throw original exception
                    }

                    if (isEEPROM)
                        itemType = ItemTypes.WritingEEPROMFinished;
                    else if (isFRAM)
                        itemType = ItemTypes.WritingFRAMFinished;
                    else
                        itemType = ItemTypes.WritingMemoryBlockFinished;

                    this.OnSequenceInformation(
                                    itemType,
                                    String.Format("Writing {0}", block.Name),
                                    String.Format("Successfully written to the {0} with index {1}.", block.Name, Convert.ToString(index)),
                                    currentStep,
                                    nextStep,
                                    1.0);

                    currentStep = nextStep;
                }
            }
        }

        /// <summary>
        /// Reads the version.
        /// </summary>
        /// <param name="processStepStart">The start.</param>
        /// <param name="processStepStop">The stop.</param>
        /// <returns></returns>
        protected byte[] ReadVersion(double processStepStart, double processStepStop)
        {
            this.CheckEShellConnection();
            // Three zero parameters are passed although the Version branch of SendCommand reads
            // none of them.
            UInt32[] param = new UInt32[3];
            byte[] data;
            this.SendCommand(Command.Version, processStepStart, processStepStop, out data, param);
            return data;
        }

        /// <summary>
        /// Brings the current EEPROM block.
        /// </summary>
        /// <param name="blockName">Name of the block in the fis list.</param>
        /// <param name="eepromStartAddress">The eeprom start address.</param>
        /// <param name="eepromLength">Length of the eeprom.</param>
        /// <param name="ramStartAddress">The ram start address.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        /// <returns></returns>
        private byte[] ReadEEPROMBlock(string blockName, UInt32 eepromStartAddress, UInt32 eepromLength, UInt32 ramStartAddress, double processStepStart, double processStepStop)
        {
            this.CheckEShellConnection();
            this.CheckFlashTableList();

            try
            {
                // Its result is not used. The line only matters if it throws, which sends control
                // to the catch below and returns null.
                this.flashTableList.Exists(blockName, eepromLength);
                FlashTableListEntry entry = this.flashTableList.GetEntry(blockName);
                // flash block is within the device
                Byte[] data;
                // Half of the range is for the device-side copy from EEPROM to RAM, and half for
                // reading RAM back to the host.
                Double step = (processStepStop - processStepStart) / 2;
                this.SendCommand(Command.EEPROMRead, processStepStart, processStepStart + step, out data,
                    eepromStartAddress,
                    ramStartAddress,
                    eepromLength);
                return this.ReadMemoryBlock(ramStartAddress, eepromLength, processStepStart + step, processStepStop);
            }
            catch (Exception)
            {
                // Any failure, a command error included, comes back as null. Callers must treat
                // null as "not read".
                return null;
            }
        }

        /// <summary>
        /// Brings the FRAM block.
        /// </summary>
        /// <param name="blockName">Name of the block in the fis list.</param>
        /// <param name="framStartAddress">The FRAM start address.</param>
        /// <param name="framLength">Length of the FRAM.</param>
        /// <param name="ramStartAddress">The ram start address.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        /// <returns></returns>
        protected byte[] ReadFRAMBlock(string blockName, UInt32 framStartAddress, UInt32 framLength, UInt32 ramStartAddress, double processStepStart, double processStepStop)
        {
            this.CheckEShellConnection();
            this.CheckFlashTableList();

            try
            {
                this.flashTableList.Exists(blockName, framLength);
                FlashTableListEntry entry = this.flashTableList.GetEntry(blockName);
                // flash block is within the device
                Byte[] data;
                // Same split as the EEPROM read: the FRAM-to-RAM copy, then the RAM read-back.
                Double step = (processStepStop - processStepStart) / 2;
                this.SendCommand(Command.FRAMRead, processStepStart, processStepStart + step, out data,
                    framStartAddress,
                    ramStartAddress,
                    framLength);
                return this.ReadMemoryBlock(ramStartAddress, framLength, processStepStart + step, processStepStop);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads a memory block defined by offset and length
        /// from the given block name.
        /// </summary>
        /// <param name="blockName">Name of the block.</param>
        /// <param name="offset">The offset from block start address.</param>
        /// <param name="length">The length to read.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        protected byte[] ReadMemoryBlock(String blockName, UInt32 offset, UInt32 length, double processStepStart, double processStepStop)
        {
            this.CheckEShellConnection();
            this.CheckFlashTableList();

            try
            {
                // The range checked is offset + length, so the read must end inside the named
                // block.
                this.flashTableList.Exists(blockName, offset + length);
                FlashTableListEntry entry = this.flashTableList.GetEntry(blockName);
                // flash block is within the device
                return this.ReadMemoryBlock(entry.StartAddress + offset, length, processStepStart, processStepStop);
            }
            catch (Exception)
            {
                // Every failure, including a missing entry or an out-of-range request, is reported
                // as null rather than thrown.
                return null;
            }
        }

        /// <summary>
        /// Read a memory block on the given
        /// address and given length.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="length">The length.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        protected byte[] ReadMemoryBlock(UInt32 address, UInt32 length, double processStepStart, double processStepStop)
        {
            this.CheckEShellConnection();

            // Filled in 500-byte pieces. It is returned only when every piece arrived.
            Byte[] result = new byte[length];

            Boolean success = true;
            int offset = 0;
            int runLength = (Int32)length;

            this.OnSequenceInformation(
                                ItemTypes.ReadingMemoryBlock,
                                "ReadingMemoryBlock",
                                String.Format("Accessing address '{0}'.", address),
                                processStepStart,
                                processStepStop,
                                0.0);

            String readcmd = "";
            // There is no per-chunk retry here. The first reply with the wrong length ends the
            // loop and the method returns null.
            while (runLength > 0 & success == true)
            {
                // Requests are capped at 500 bytes. Example: 1200 bytes are read as 500, 500 and
                // 200.
                int blockSize = runLength;
                if (blockSize > 500)
                    blockSize = 500;
                // Erstelle mem_read command
                readcmd = String.Format("mem_read -b 0X{0:X8} -l 0X{1:X8}\r", address + offset, blockSize);
                success = false;

                Byte[] data;
                this.shell.SendData(readcmd, null, out data, true, (int)this.GetTimeout(Command.MemoryReadWrite, (uint)blockSize));
                // Only a reply of exactly the requested size is accepted; the bytes are taken as
                // raw memory content.
                if (data.Length == blockSize)
                {
                    for (int j = 0; j < blockSize; j++)
                        result[offset + j] = data[j];
                    offset += blockSize;
                    runLength -= blockSize;
                    success = true;
                    this.OnSequenceInformation(
                                    ItemTypes.ReadingMemoryBlock,
                                    "ReadingMemoryBlock",
                                    String.Format("Memory block successfully read (request: '{0}').", readcmd),
                                    processStepStart,
                                    processStepStop,
                                    (Double)offset / length);
                }
            }

            if (success == false)
            {
                this.OnSequenceInformation(
                                ItemTypes.ReadingMemoryBlockError,
                                "ReadingMemoryBlock",
                                String.Format("Reading the memory block caused an error (request: '{0}').", readcmd),
                                processStepStart,
                                processStepStop,
                                1.0);
                return null;
            }
            else
            {
                this.OnSequenceInformation(
                                ItemTypes.ReadingMemoryBlockFinished,
                                "ReadingMemoryBlock",
                                String.Format("Memory block successfully read (request: '{0}').", readcmd),
                                processStepStart,
                                processStepStop,
                                1.0);
                return result;
            }
        }

        /// <summary>
        /// Writes the data into the device RAM via memory command.
        /// </summary>
        /// <param name="startAddress">The start address.</param>
        /// <param name="data">The data to write.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        protected void WriteRAM(UInt32 startAddress, byte[] data, double processStepStart, double processStepStop)
        {
            // Empty data is rejected here, so the chunk loop below always runs at least once.
            if (data == null || data.Length == 0)
                throw new FirmwareCommunicatorException("data must not be null or empty.");

            OnSequenceInformation(
                            ItemTypes.WritingRAM,
                            "WritingRAM",
                            String.Format("Writing into RAM '0X{0:X8}', length:{1}, UDP Blocks:{2}", startAddress, data.Length, data.Length / 500),
                            processStepStart,
                            processStepStop,
                            0.0);

            int offset = 0;                     // Zeiger auf ersten Datenwert
            int runLength = data.Length;        // Anzahl zu schreibender Daten
            // This is a rough chunk count, used only to slice the progress range. Example: 1200
            // bytes gives Round(2.4 + 1) = 3, so each chunk advances a third of the range.
            int udpBlockCount = (int)Math.Round((Double)runLength / 500 + 1);

            Double factor = (processStepStop - processStepStart) / udpBlockCount;
            Double currentStep = processStepStart;
            Double nextStep = currentStep + factor;
            this.currentCommandProgress = 0.0;
            // The counter is reused from here on as the chunk number shown in trace messages.
            udpBlockCount = 0;

            // The shell's watchdog timer reports the progress while the RAM is written.
            this.shell.WatchdogTimer += new EventHandler(this.ShellWatchdogTimer);
            try
            {
                while (runLength > 0)
                {
                    int blockSize = runLength;
                    // Each mem_write carries at most 500 bytes of payload.
                    if (blockSize > 500)               // Maximale Größe eines UDP-Packets kann man aus Sicht des Embedded Systems überschreiten.
                        blockSize = 500;

                    // Übertrage Puffer

                    Byte[] tmpData = new byte[blockSize];
                    // The chunk is copied out so the shell is sent exactly blockSize bytes.
                    for (int j = 0; j < blockSize; j++)
                        tmpData[j] = data[offset + j];

                    // Erstelle mem_write command
                    String writecmd = String.Format("mem_write -b 0X{0:X8} -l 0X{1:X8}", startAddress + offset, blockSize);     // String für mem_write
                    Boolean success = false;
                    // Each chunk gets its own retry budget; a failure on one chunk does not use up
                    // attempts for the next.
                    Int32 tmpRetry = this.Retry;
                    FirmwareCommunicatorException exception = null;
                    while (success == false && tmpRetry > 0)
                    {
                        tmpRetry--;                                                         // Anzahl der zu wiederholen Versuche, wenn Auftrag nicht fehlerfrei ausgeführt.

                        Byte[] receivedData;
                        this.shell.SendData(writecmd, tmpData, out receivedData, false, (int)this.GetTimeout(Command.MemoryReadWrite, (uint)blockSize));

                        if (receivedData != null)
                        {
                            // The reply is upper-cased with the invariant culture, so "ok" is also
                            // accepted.
                            String stringReceivedData = Encoding.ASCII.GetString(receivedData).ToUpper(CultureInfo.InvariantCulture);
                            // A chunk counts as written only when "OK\r\n" appears after at least one
                            // leading character. A reply that starts with it does not count.
                            if (stringReceivedData.IndexOf("OK\r\n", StringComparison.InvariantCulture) > 0)
                            {
                                success = true;                                                     // Auftrag fehlerfrei ausgeführt. Die Antwort 'OK' wurde rechtzeitig empfangen.
                                // offset and runLength advance only on success, so a retried attempt
                                // resends the same chunk to the same address.
                                offset += blockSize;
                                runLength -= blockSize;
                                // offset has already advanced at this point, so the address traced is
                                // the end of the chunk just written, not its start.
                                this.TraceMessage(MessageType.INFORMATION, String.Format("mem_write -b 0X{0:X8} -l 0X{1:X8} [UDP-Block:{2}]", startAddress + offset, blockSize, udpBlockCount++), null, ProtocolDefinitions.Error.CommandCausedAnError, null);
                            }
                            else
                                exception = new FirmwareCommunicatorException("The data reply is wrong (expected: 'OK', received:" + stringReceivedData + ")");
                        }
                        else
                            exception = new FirmwareCommunicatorException("The data reply must not be null.");
                    }
                    // Only the error from the last attempt is thrown. Earlier replies are overwritten.
                    if (success == false)                                   // Antwort 'OK' wurde nicht rechtzeitig empfangen.
                        throw exception;                                        // Auftrag konnte nicht fehlerfrei zu Ende gebracht werden.
                    else
                        this.OnSequenceInformation(
                                        ItemTypes.WritingRAMBlockFinished,
                                        "WritingRAM",
                                        String.Format("RAM block '0X{0:X8}' with length '0X{1:X8}' successfully written.", startAddress + offset, blockSize),
                                        currentStep, nextStep,
                                        (Double)offset / data.Length);

                    currentStep = nextStep;
                    nextStep = nextStep + factor;
                    // Keeps the watchdog handler reporting the real share of bytes written while the
                    // shell waits.
                    this.currentCommandProgress = (Double)offset / data.Length;
                }
            }
            finally
            {
                this.shell.WatchdogTimer -= new EventHandler(this.ShellWatchdogTimer);
            }

            OnSequenceInformation(
                            ItemTypes.WritingRAMFinished,
                            "WritingRAM",
                            String.Format("Successfully written into RAM 0X{0:X8}", startAddress),
                            processStepStart,
                            processStepStop,
                            1.0);
        }

        /// <summary>
        /// Writes the EEPROM block.
        /// </summary>
        /// <param name="flashBlock">The flash block.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        private void WriteEEPROM(FlashBlock flashBlock, double processStepStart, double processStepStop)
        {
            // Writes the block's data into its EEPROM area, staged through RAM at the block's RAM
            // address.
            this.WriteEEPROM(flashBlock.FlashBlock_StartAddress, flashBlock.FlashBlock_Length, flashBlock.Data, flashBlock.RAMStartAddress, processStepStart, processStepStop);
        }

        /// <summary>
        /// Writes the FRAM block.
        /// </summary>
        /// <param name="flashBlock">The flash block.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        private void WriteFRAM(FlashBlock flashBlock, double processStepStart, double processStepStop)
        {
            this.WriteFRAM(flashBlock.FlashBlock_StartAddress, flashBlock.FlashBlock_Length, flashBlock.Data, flashBlock.RAMStartAddress, processStepStart, processStepStop);
        }

        /// <summary>
        /// Writes the flash block.
        /// Unlocking, erasing and writing the sector.
        /// </summary>
        /// <param name="flashBlock">The flash block which contains data and needed properties.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        private void WriteFlash(FlashBlock flashBlock, double processStepStart, double processStepStop)
        {
            // The three FIS steps use the block's full flash length, but only data.Length bytes
            // are copied from RAM into flash.
            this.WriteFlash(flashBlock.FlashBlock_StartAddress, flashBlock.FlashBlock_Length, flashBlock.Data, flashBlock.RAMStartAddress, processStepStart, processStepStop);
        }

        /// <summary>
        /// Sends the fis command.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        /// <param name="param">The parameters.</param>
        /// <exception cref="FirmwareCommunicatorException">
        /// Command not supported.
        /// or
        /// The expected response was not received.
        /// </exception>
        protected void SendFisCommand(Command cmd, double processStepStart, double processStepStop, params UInt32[] param)
        {
            Byte[] reply;
            // The reply is thrown away; only the success check inside SendCommand counts.
            this.SendCommand(cmd, processStepStart, processStepStop, out reply, param);
        }

        /// <summary>
        /// Generic function to send a FIS command.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        /// <param name="reply">The reply.</param>
        /// <param name="param">The parameters.</param>
        /// <exception cref="FirmwareCommunicatorException"></exception>
        protected void SendCommand(Command cmd, double processStepStart, double processStepStop, out byte[] reply, params uint[] param)
        {
            String command;
            // Default success marker for commands whose case does not set one. It is matched
            // against the upper-cased reply, so every marker must be in upper case.
            String expectedResponse = "\r\nOK\r\n";

            ItemTypes cmdType;
            uint timeout;
            uint requestLength = 1;

            reply = null;
            Boolean expect4BytePattern = false;

            // Subscribed before the switch, but it is removed again in the finally block, which
            // covers only the try below. An unsupported command throws from the switch and leaves
            // this subscription in place.
            this.shell.WatchdogTimer += new EventHandler(this.ShellWatchdogTimer);
            this.currentCommandProcessStepStart = processStepStart;
            this.currentCommandProcessStepStop = processStepStop;

            /*for the fis unlock command no OK are returned back from the firmware due to unknown reasons. So we define here that 
             * the firmware should response with 1 dot per 512 kb. Based on this information, it is possible to calculate an average
             * block size for the FIS write, erase and unlock flash blocks. If the firmware is error free, in the future it should be
             * possible to remvoe the specific for the fis unlock case. There is already a bug report for it.*/
            this.fisDOPacketCount = 0;

            switch (cmd)
            {
                case Command.Version:
                    timeout = this.GetTimeout(cmd, 0);
                    this.currentCommandProcessStepName = "Version reading";
                    command = String.Format("version");
                    cmdType = ItemTypes.GettingFirmwareInfo;
                    // The version reply is recognised by the boot loader name, upper-cased to
                    // match the upper-cased reply.
                    expectedResponse = "RedBoot".ToUpper(CultureInfo.InvariantCulture);
                    break;
                case Command.EEPROMRead:
                    // param order for the EEPROM and FRAM commands: device address, RAM address,
                    // length. The timeout grows with the length.
                    timeout = this.GetTimeout(cmd, param[2]);
                    this.currentCommandProcessStepName = "EEPROM reading";
                    command = String.Format("eeprom_read -f 0X{0:X8} -b 0X{1:X8} -l 0X{2:X8}", param[0], param[1], param[2]);
                    cmdType = ItemTypes.StartingEEPROMRead;
                    expectedResponse = "OK";
                    this.currentCommandItemType = ItemTypes.EEPROMReading;
                    break;
                case Command.EEPROMWrite:
                    timeout = this.GetTimeout(cmd, param[2]);
                    this.currentCommandProcessStepName = "EEPROM writing";
                    command = String.Format("eeprom_write -f 0X{0:X8} -b 0X{1:X8} -l 0X{2:X8}", param[0], param[1], param[2]);
                    cmdType = ItemTypes.StartingEEPROMWrite;
                    expectedResponse = "OK";
                    this.currentCommandItemType = ItemTypes.EEPROMWriting;
                    break;
                case Command.FRAMRead:
                    timeout = this.GetTimeout(cmd, param[2]);
                    this.currentCommandProcessStepName = "FRAM reading";
                    command = String.Format("fram_read -f 0X{0:X8} -b 0X{1:X8} -l 0X{2:X8}", param[0], param[1], param[2]);
                    cmdType = ItemTypes.StartingFRAMRead;
                    expectedResponse = "OK";
                    this.currentCommandItemType = ItemTypes.FRAMReading;
                    break;
                case Command.FRAMWrite:
                    timeout = this.GetTimeout(cmd, param[2]);
                    this.currentCommandProcessStepName = "FRAM writing";
                    command = String.Format("fram_write -f 0X{0:X8} -b 0X{1:X8} -l 0X{2:X8}", param[0], param[1], param[2]);
                    cmdType = ItemTypes.StartingFRAMWrite;
                    expectedResponse = "OK";
                    this.currentCommandItemType = ItemTypes.FRAMWriting;
                    break;
                case Command.FisUnlock:
                    // Kept so the bytes-per-dot size can be worked out once the unlock has
                    // finished.
                    requestLength = param[1];
                    timeout = this.GetTimeout(cmd, param[1]);
                    this.currentCommandProcessStepName = "Flash unlocking";
                    command = String.Format("fis unlock -f 0X{0:X8} -l 0X{1:X8}", param[0], param[1]);
                    cmdType = ItemTypes.FisCommandUnlock;
                    // The unlock relies on the default "\r\nOK\r\n" marker, while its dot packets
                    // are counted separately by this handler.
                    this.shell.PacketReveived += new EShell.PacketEventHandler(this.ShellPacketReveivedFisCommandUnlock);
                    break;
                case Command.FisErase:
                    timeout = this.GetTimeout(cmd, param[1]);
                    // Expected number of dots, from the block size learned at the last unlock.
                    // Example: erase length 262144 with a block size of 131072 gives 2. A result
                    // below 1 is raised to 1 so the progress division stays valid.
                    Double num = (UInt32)((double)param[1] / this.fisDOBlockSize);
                    this.fisDOPacketCountMax = num <= 1 ? 1 : num;
                    this.currentCommandProcessStepName = "Flash erasing";
                    command = String.Format("fis erase -f 0X{0:X8} -l 0X{1:X8}", param[0], param[1]);
                    cmdType = ItemTypes.FisCommandErase;
                    this.shell.PacketReveived += new EShell.PacketEventHandler(this.ShellPacketReveivedCommand);
                    this.currentCommandItemType = ItemTypes.ErasingFlash;
                    break;
                case Command.FisWriteFlash:
                    timeout = this.GetTimeout(cmd, param[2]);
                    // The length for a flash write is param[2]; param[1] is the RAM source
                    // address.
                    num = (UInt32)((double)param[2] / this.fisDOBlockSize);
                    this.fisDOPacketCountMax = num <= 1 ? 1 : num;
                    this.currentCommandProcessStepName = "Flash writing";
                    command = String.Format("fis write -f 0X{0:X8} -b 0X{1:X8} -l 0X{2:X8}", param[0], param[1], param[2]);
                    cmdType = ItemTypes.FisCommandWrite;
                    expectedResponse = "OK";
                    this.shell.PacketReveived += new EShell.PacketEventHandler(this.ShellFisWriteFlashPacketReveivedCommand);
                    this.currentCommandItemType = ItemTypes.WritingFlash;
                    break;
                case Command.MemoryFill:
                    timeout = this.GetTimeout(Command.MemoryReadWrite, param[1]);
                    // Fills memory with a 4-byte pattern: param[0] is the address, param[1] the
                    // length, param[2] the pattern.
                    command = String.Format("mfill -b 0X{0:X8} -l 0X{1:X8} -p 0X{2:X8} -4", param[0], param[1], param[2]);
                    cmdType = ItemTypes.ErasingMemoryBlock;
                    expectedResponse = String.Empty;
                    // For this command the reply must equal the expected value exactly, instead of
                    // merely containing it.
                    expect4BytePattern = true; // Fill memory expects a 4byte pattern returned NOT THE OK!
                    break;
                case Command.FisList:
                    timeout = this.GetTimeout(cmd, 0);
                    command = String.Format("fis list -c");
                    cmdType = ItemTypes.ReadingFlashTableInformation;
                    // The flash table listing is recognised by its "NAME" header.
                    expectedResponse = "NAME";
                    break;
                default:
                    throw new FirmwareCommunicatorException("Command not supported: '" + cmd.ToString() + "'");
            }

            Boolean success;
            try
            {
                this.OnSequenceInformation(
                                cmdType,
                                "SendingCommand",
                                String.Format("Executing command '{0}' - timeout '{1}'.", command, timeout),
                                processStepStart,
                                processStepStop,
                                0.0);

                // A subclass may rewrite the command text and the expected reply here, after the
                // timeout has already been worked out from the original command.
                this.BeforeSendingCommand(cmd, ref command, ref expectedResponse, param);

                Int32 tmpRetry = this.Retry;
                success = false;
                String tmpReceived = String.Empty;
                // tmpRetry drops only on a wrong reply. An exception from SendData leaves the loop
                // at once and goes through the finally block.
                while (success == false && tmpRetry > 0)
                {
                    // The full command is resent on every attempt, so the device must accept a
                    // repeat of the same command.
                    this.shell.SendData(command, null, out reply, false, (int)timeout);		// Sende Auftrag bzw. Kommandos und prüfe Antworten
                    // The shell is relied on to return a non-null reply; GetString throws on null.
                    tmpReceived = Encoding.ASCII.GetString(reply).ToUpper(CultureInfo.InvariantCulture);
                    if (expect4BytePattern == true)
                    {
                        if (tmpReceived.Equals(expectedResponse))
                            success = true; // Auftrag fehlerfrei ausgeführt. Die erwartete Antwort wurde rechtzeitig empfangen.
                        else
                            tmpRetry--; // Anzahl der Wiederholungen beim Verbindungsaufbau erniedrigen.
                    }
                    else
                    {
                        // A substring match: "OK" anywhere in the reply, echoed text included,
                        // counts as success.
                        if (tmpReceived.Contains(expectedResponse))
                            success = true;         // Auftrag fehlerfrei ausgeführt. Die Antwort 'OK' wurde rechtzeitig empfangen.
                        else
                            tmpRetry--;                 // Anzahl der Wiederholungen beim Verbindungsaufbau erniedrigen.
                    }                    
                }

                if (success == false)
                    throw new FirmwareCommunicatorException(String.Format("The expexcted response '" + expectedResponse + "' was not received. (received: {0})", tmpReceived));

                String additionalInfo = String.Format("Command '{0}' - timeout '{1}', DO packet count '{2}' successfully executed.", command, timeout, fisDOPacketCount);
                switch (cmd)
                {
                    case Command.EEPROMRead:
                        this.OnSequenceInformation(
                                        ItemTypes.EEPROMReadFinished,
                                        "SendingCommand",
                                       additionalInfo,
                                        processStepStart,
                                        processStepStop,
                                        1.0);
                        break;
                    case Command.EEPROMWrite:
                        this.OnSequenceInformation(
                                        ItemTypes.EEPROMWriteFinished,
                                        "SendingCommand",
                                        additionalInfo,
                                        processStepStart,
                                        processStepStop,
                                        1.0);
                        break;
                    case Command.FRAMRead:
                        this.OnSequenceInformation(
                                        ItemTypes.FRAMReadFinished,
                                        "SendingCommand",
                                        additionalInfo,
                                        processStepStart,
                                        processStepStop,
                                        1.0);
                        break;
                    case Command.FRAMWrite:
                        this.OnSequenceInformation(
                                        ItemTypes.FRAMWriteFinished,
                                        "SendingCommand",
                                        additionalInfo,
                                        processStepStart,
                                        processStepStop,
                                        1.0);
                        break;
                    case Command.FisUnlock:
                        // Bytes per dot. Example: unlocking 262144 bytes with 2 dots gives 131072,
                        // which later erase and write commands use. The division is done in
                        // integers.
                        this.fisDOBlockSize = (UInt32)(requestLength / this.fisDOPacketCount);
                        additionalInfo = String.Format("Fis command '{0}' - timeout '{1}', max DO packet count '{2}' successfully executed.", command, timeout, fisDOPacketCountMax);
                        this.OnSequenceInformation(
                                        ItemTypes.FisCommandUnlockFinished,
                                        "SendingCommand",
                                        additionalInfo,
                                        processStepStart,
                                        processStepStop,
                                        1.0);
                        break;
                    case Command.FisWriteFlash:
                        this.OnSequenceInformation(
                                        ItemTypes.FisCommandWriteFinished,
                                        "SendingCommand",
                                        additionalInfo,
                                        processStepStart,
                                        processStepStop,
                                        1.0);
                        break;
                    case Command.FisErase:
                        this.OnSequenceInformation(
                                        ItemTypes.FisCommandEraseFinished,
                                        "SendingCommand",
                                        additionalInfo,
                                        processStepStart,
                                        processStepStop,
                                        1.0);

                        break;
                    default:
                        additionalInfo = String.Format("Fis command '{0}' - timeout '{1}' successfully executed.", command, timeout);
                        this.OnSequenceInformation(
                                        cmdType,
                                        "SendingCommand",
                                        additionalInfo,
                                        processStepStart,
                                        processStepStop,
                                        1.0);
                        break;
                }
            }
            finally
            {
                // Removes the packet handler added for the same command. This works because
                // delegates made from the same instance method compare equal.
                switch (cmd)
                {
                    case Command.FisUnlock:
                        this.shell.PacketReveived -= new EShell.PacketEventHandler(this.ShellPacketReveivedFisCommandUnlock);
                        break;
                    case Command.FisWriteFlash:
                        this.shell.PacketReveived -= new EShell.PacketEventHandler(this.ShellFisWriteFlashPacketReveivedCommand);
                        break;
                    case Command.FisErase:
                        this.shell.PacketReveived -= new EShell.PacketEventHandler(this.ShellPacketReveivedCommand);
                        break;
                }
                this.shell.WatchdogTimer -= new EventHandler(this.ShellWatchdogTimer);
            }
        }

        /// <summary>
        /// Writes the EEPROM block.
        /// </summary>
        /// <param name="eepromStartAddress">The eeprom start address.</param>
        /// <param name="eepromLength">The eeprom length.</param>
        /// <param name="data">The data block.</param>
        /// <param name="ramStartAddress">The RAM start address.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        protected virtual void WriteEEPROM(UInt32 eepromStartAddress, UInt32 eepromLength, Byte[] data, UInt32 ramStartAddress, double processStepStart, double processStepStop)
        {
            if (data == null)
                throw new FirmwareCommunicatorException("The data must not be null");
            if (data.Length == 0)
                throw new FirmwareCommunicatorException("The data length must not be 0 or less than 0.");
            // The device area must be at least as large as the data, or the write would run past
            // it.
            if (eepromLength < data.Length)
                throw new FirmwareCommunicatorException("The eepromLength must no be less than the data length.");

            Double step = (processStepStop - processStepStart) / 2;
            // The data is staged in RAM first, because eeprom_write copies from the RAM address
            // into the EEPROM.
            this.WriteRAM(ramStartAddress, data, processStepStart, processStepStart + step);

            Byte[] reply;
            // The length sent is the data length, not the full area length, so any rest of the
            // area is left as it was.
            this.SendCommand(Command.EEPROMWrite, processStepStart + step, processStepStop, out reply,
                eepromStartAddress,
                ramStartAddress,
                (UInt32)data.Length);
        }

        /// <summary>
        /// Writes the FRAM block.
        /// </summary>
        /// <param name="framStartAddress">The FRAM start address.</param>
        /// <param name="framLength">The FRAM length.</param>
        /// <param name="data">The data block.</param>
        /// <param name="ramStartAddress">The RAM start address.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        protected virtual void WriteFRAM(UInt32 framStartAddress, UInt32 framLength, Byte[] data, UInt32 ramStartAddress, double processStepStart, double processStepStop)
        {
            if (data == null)
                throw new FirmwareCommunicatorException("The data must not be null");
            if (data.Length == 0)
                throw new FirmwareCommunicatorException("The data length must not be 0 or less than 0.");
            if (framLength < data.Length)
                throw new FirmwareCommunicatorException("The framLength must no be less than the data length.");

            Double step = (processStepStop - processStepStart) / 2;
            // The data is staged in RAM first, because fram_write copies from the RAM address into
            // the FRAM.
            this.WriteRAM(ramStartAddress, data, processStepStart, processStepStart + step);

            Byte[] reply;
            this.SendCommand(Command.FRAMWrite, processStepStart + step, processStepStop, out reply,
                framStartAddress,
                ramStartAddress,
                (UInt32)data.Length);
        }

        /// <summary>
        /// Writes the flash sector.
        /// Unlocking, erasing and writing the sector.
        /// </summary>
        /// <param name="flashStartAddress">The flash start address.</param>
        /// <param name="flashLength">The flash length.</param>
        /// <param name="data">The data.</param>
        /// <param name="ramStartAddress">Start address of the RAM.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        /// <exception cref="FirmwareCommunicatorException">The data must not be null or empty.
        /// or
        /// The flash length must no be less than the data length.</exception>
        protected virtual void WriteFlash(UInt32 flashStartAddress, UInt32 flashLength, Byte[] data, UInt32 ramStartAddress, double processStepStart, double processStepStop)
        {
            if (data == null)
                throw new FirmwareCommunicatorException("The data must not be null");
            if (data.Length == 0)
                throw new FirmwareCommunicatorException("The data length must not be 0 or less than 0.");
            if (flashLength < data.Length)
                throw new FirmwareCommunicatorException("The flashlength must no be less than the data length.");
            // The range is cut into four equal parts: RAM staging, unlock, erase and write.
            // Example: 0.6 to 1.0 gives steps of 0.1.
            Double step = (processStepStop - processStepStart) / 4; // FIS Unlock, FIS Erase and the fis write followed by the write ram...
            // The order matters: the data must be in RAM before fis write copies it, and the
            // unlock must come before the erase so that the block size worked out from the unlock
            // is ready for progress.
            this.WriteRAM(ramStartAddress, data, processStepStart, processStepStart + step);
            // The trailing 0 fills the third parameter slot, which the unlock and erase branches
            // do not read.
            this.SendFisCommand(Command.FisUnlock, processStepStart + step, processStepStart + (step * 2),
                flashStartAddress,
                flashLength,
                0);
            this.SendFisCommand(Command.FisErase, processStepStart + (step * 2), processStepStart + (step * 3),
                flashStartAddress,
                flashLength,
                0);
            this.SendFisCommand(Command.FisWriteFlash, processStepStart + (step * 3), processStepStop,
                flashStartAddress,
                ramStartAddress,
                (UInt32)data.Length);
        }

        /// <summary>
        /// Gets the device information. (build number)
        /// </summary>
        /// <returns>
        /// Dictionary of device data
        /// </returns>
        public virtual Dictionary<String, Object> GetDeviceInformation()
        {
            ZalleviaConfig0 zalleviaConfig0 = null;
            ZalleviaConfig1 zalleviaConfig1 = null;

            // When not connected, the blocks are not read and the sentinel values below are
            // returned.
            if (this.Connected == true)
            {
                zalleviaConfig0 = this.GetDeviceDataBlock(Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_0)) as ZalleviaConfig0;
                zalleviaConfig1 = this.GetDeviceDataBlock(Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)) as ZalleviaConfig1;
            }

            // Int32.MinValue and an empty version string mean the value is unknown because the
            // CONFIG block was not loaded.
            Dictionary<String, Object> ret = new Dictionary<String, Object>
            {
                { "CBUS-Rev.", zalleviaConfig1 != null ? (Int32)zalleviaConfig1.HardwareRevision : Int32.MinValue },  // Für den SPS-Wizard, hier ist Version und Revision benötigt
                { "App-Type", zalleviaConfig1 != null ? zalleviaConfig1.ApplicationType : Int32.MinValue },       // Für den SPS-Wizard, hier ist Version und Revision benötigt
                { "Firmware", zalleviaConfig0 != null ? zalleviaConfig0.FirmwareVersion : String.Empty },	// Für den SPS-Wizard - hier ist die Versionsnummer gewünscht
            };

            return ret;
        }

        /// <summary>
        /// Gets the device data block for the given identifier.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns></returns>
        public object GetDeviceDataBlock(String identifier)
        {
            // Returns null for unknown identifiers rather than throwing.
            if (this.deviceDataBlocks.ContainsKey(identifier))
                return this.deviceDataBlocks[identifier];
            else
                return null;
        }

        /// <summary>
        /// Gets the most suitable firmware from a given firmware list.
        /// </summary>
        /// <param name="firmwareList">The firmware list.</param>
        /// <param name="disableFirmwareCheck">if set to <c>true</c> the firmware check is disabled and the the first
        /// entry within the firmware list is taken.</param>
        /// <param name="firmwareItem">The returned firmware item.</param>
        /// <returns>Returns the result code.</returns>
        public int GetSuitableFirmware(IFirmwareList firmwareList, Boolean disableFirmwareCheck, out IFirmwareItem firmwareItem)
        {
            // Result codes: 0 or the code from GetMostSuitableFirmware; -1 if choosing threw; -3
            // if no firmware matched.
            Int32 result = 0;
            try
            {
                if (disableFirmwareCheck)
                    firmwareItem = firmwareList[0] as IFirmwareItem;
                else
                    result = (firmwareList as FirmwareList).GetMostSuitableFirmware(this.deviceDataBlocks, 0, out firmwareItem);
            }
            catch (Exception)
            {
                firmwareItem = null;
                return -1;
            }

            // A result of 1 from GetMostSuitableFirmware is mapped to -3, and any firmware item it
            // returned is discarded.
            if (result == 1)
            {
                firmwareItem = null;
                result = -3;    // not firmware found
            }

            return result;
        }

        /// <summary>
        /// Clears all received messages.
        /// </summary>
        public void ClearMessages()
        {
            this.messageHandler.Clear();
        }

        /// <summary>
        /// Gets a message from the message queue.
        /// The message will be removed.
        /// </summary>
        /// <returns>Returns the received message.</returns>
        public Message GetMessage()
        {
            return this.messageHandler.GetMessage();
        }

        /// <summary>
        /// Connects to the device.
        /// </summary>
        /// <param name="localAdapters">The local adapters.</param>
        /// <param name="connectionTimeout">The connection timeout.</param>
        public void ConnectDevice(IPAddress[] localAdapters, int connectionTimeout)
        {
            // While a connection worker runs, its shell is kept and the call is ignored.
            if (this.connectionWorker != null)
                return;

            // An earlier shell is disposed (which disconnects it and closes its sockets) before
            // being replaced, so two shells never run at once.
            if (this.shell != null)
                this.shell.Dispose();
            // Each call creates a new shell on the fixed multicast group and port.
            // The group and port come from the settings "EShell.Address"/"EShell.Port" (defaults 239.255.1.1:4386).
            if (!Settings.Contains("EShell.Address")) Settings.Add(new Setting("EShell.Address", typeof(String), false) { DefaultValue = "239.255.1.1" });
            if (!Settings.Contains("EShell.Port")) Settings.Add(new Setting("EShell.Port", typeof(Int32), false) { DefaultValue = 4386 });
            this.shell = new EShell(localAdapters, IPAddress.Parse(Settings.Get("EShell.Address").GetStringValue()), (UInt16)Settings.Get("EShell.Port").GetIntValue(), 4, (Byte[])null, false, messageQueue);

            // Hands the id kept before connecting over to the new shell, so it talks to that
            // device.
            if (this.deviceID != null)
                this.shell.DeviceID = this.deviceID;

            // Only one connection worker runs at a time.
            if (this.connectionWorker == null)
            {
                this.connectionTimeout = connectionTimeout;
                this.connectionWorker = new Thread(this.Connect);
                this.connectionWorker.IsBackground = true;
                this.connectionWorker.Start();
            }
        }

        /// <summary>
        /// Connects to the device with a specific MAC address.
        /// </summary>
        /// <param name="uniqueDeviceId">The unique MAC.</param>
        /// <param name="localAdapters">The local adapters.</param>
        /// <param name="connectionTimeout">The connection timeout.</param>
        public void ConnectDevice(Byte[] uniqueDeviceId, IPAddress[] localAdapters, int connectionTimeout)
        {
            // An existing array is reused and filled from the front. A longer uniqueDeviceId then
            // makes CopyTo throw.
            if (this.deviceID == null)
                this.deviceID = new Byte[uniqueDeviceId.Length];
            uniqueDeviceId.CopyTo(this.deviceID, 0);
            this.ConnectDevice(localAdapters, connectionTimeout);
        }

        /// <summary>
        /// Disconnects from device.
        /// </summary>
        public void DisconnectDevice()
        {
            // Does nothing if the shell is missing or already offline; Connected is left as it is
            // in that case.
            if (this.shell != null && this.shell.Online == true)
            {
                this.Connected = false;
                this.shell.Disconnect();
            }
        }

        /// <summary>
        /// Downloads the firmware to the device.
        /// </summary>
        /// <param name="item">The firmware item.</param>
        /// <param name="disableFirmwareCheck">if set to <c>true</c> the firmware check is disabled.</param>
        public void Download(IFirmwareItem item, Boolean disableFirmwareCheck)
        {
            this.Download(item, 0, disableFirmwareCheck);
        }

        /// <summary>
        /// Downloads the firmware to the device.
        /// </summary>
        /// <param name="item">The firmware item.</param>
        public void Download(IFirmwareItem item)
        {
            this.Download(item, 0, false);
        }

        /// <summary>
        /// Downloads the firmware to the device beginning with the passed flashblock index.
        /// </summary>
        /// <param name="firmwareItem">The firmware item.</param>
        /// <param name="flashblockIndex">The flashblock index.</param>
        /// <param name="disableFirmwareCheck">if set to <c>true</c> the firmware check is disabled.</param>
        public void Download(IFirmwareItem firmwareItem, Int32 flashblockIndex, Boolean disableFirmwareCheck)
        {
            // The interface item must really be a FirmwareItem, or this cast throws
            // InvalidCastException.
            FirmwareItem item = (FirmwareItem)firmwareItem;

            // Check device connection
            if (this.shell == null || this.shell.Online == false)
                throw new FirmwareCommunicatorException(String.Format("Not connected to a device"));

            // The compatibility checks run in this order: hardware type, hardware revision,
            // application type, then unique id. The first one that fails stops the download before
            // any writes.
            if (disableFirmwareCheck == false)
            {
                this.CheckDeviceDataBlocks();

                // Check HardwareType
                String name;
                if (item.IsHardwareSupported(this.deviceDataBlocks) == false)
                {
                    name = "hardware type";
                    this.OnSequenceInformation(
                                    ItemTypes.ErrorWhileDownloadingFirmware,
                                    "Download",
                                    String.Format("The {0} is not supported.", name),
                                    0.0,
                                    1.0,
                                    1.0);

                    throw new FirmwareCommunicatorException(String.Format("The passed firmware item cannot be downloaded to the connected device, because the {0} is not supported", name));
                }

                // Check HardwareRevision
                Boolean issueWarning;
                if (item.IsHardwareVersionSupported(this.deviceDataBlocks, out issueWarning) == false)
                {
                    name = "hardware revision (version)";
                    this.OnSequenceInformation(
                                    ItemTypes.ErrorWhileDownloadingFirmware,
                                    "Download",
                                    String.Format("The {0} is not supported.", name),
                                    0.0,
                                    1.0,
                                    1.0);
                    throw new FirmwareCommunicatorException(String.Format("The passed firmware item cannot be downloaded to the connected device, because the {0} is not supported", name));
                }

                // Check ApplicationType
                if (item.IsSoftwareSupported(this.deviceDataBlocks) == false)
                {
                    name = "software id (application type)";
                    this.OnSequenceInformation(
                                    ItemTypes.ErrorWhileDownloadingFirmware,
                                    "Download",
                                    String.Format("The {0} is not supported.", name),
                                    0.0,
                                    1.0,
                                    1.0);
                    throw new FirmwareCommunicatorException(String.Format("The passed firmware item cannot be downloaded to the connected device, because the {0} is not supported", name));
                }

                // Check unique id
                if (item.IsUniqueIDSupported(0) == false)
                {
                    name = "unique id";
                    this.OnSequenceInformation(
                                        ItemTypes.ErrorWhileDownloadingFirmware,
                                        "Download",
                                        String.Format("The {0} is not supported.", name),
                                        0.0,
                                        1.0,
                                        1.0);

                    throw new FirmwareCommunicatorException(String.Format("The passed firmware item cannot be downloaded to the connected device, because the {0} is not supported", name));
                }
            }

            // If a download worker is already running, the call returns without doing anything and
            // raises no error.
            if (this.worker == null)
            {
                this.Check();
                this.flashblockErrorIndex = -1;
                this.firmwareItem = item;
                this.flashblockIndex = flashblockIndex;
                // The start index must lie inside the flash block list. It is checked after the
                // fields are set, but before the worker starts.
                if (flashblockIndex < 0 || flashblockIndex >= item.FlashblockList.Count)
                    throw new FirmwareCommunicatorException("flashblock '" + flashblockIndex.ToString() + "' does not exist!");

                // This starts the parameterless Download overload on a background thread, which
                // reads firmwareItem and flashblockIndex.
                this.worker = new Thread(this.Download);
                this.worker.IsBackground = true;
                this.worker.Start();
            }
        }

        /// <summary>
        /// Backups the device firmware to the given firmware list.
        /// </summary>
        /// <param name="firmwareList">The firmware list.</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public void Backup(IFirmwareList firmwareList)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the number of dots within the packet data.
        /// </summary>
        /// <param name="packet">The packet.</param>
        /// <returns>Returns the DO packet count.</returns>
        private static int GetFisCommandDotCount(Packet packet)
        {
            int result = 0;
            if (packet.Data != null)
            {
                int count = packet.Data.Length;
                if (count > 0)
                {
                    // Each '.' byte in the packet counts as one unit of progress.
                    for (int i = 0; i < count; i++)
                        if (packet.Data[i] == (Byte)'.')
                            result++;
                }
            }
            return result;
        }

        /// <summary>
        /// Bring a memory block from the device specified by data of
        /// the firmware item or flash tables from the device and
        /// performs data manipulations.
        /// Writes them conform to firmware specification, beginning
        /// fis command list, m-command
        /// </summary>
        private void Download()
        {
            try
            {
                // Shell status events are passed on as sequence information for the whole worker
                // run, and detached on every exit path.
                this.shell.ShellInformation += this.ConnectDeviceShellInformation;
                this.OnSequenceInformation(
                                ItemTypes.StartingToDownloadFirmware,
                                "Download",
                                String.Format("Starting the download process with flashblock index '{0}'.", this.flashblockIndex),
                                0.0,
                                0.0,
                                0.0);

                Double currentStep = 0.0;
                Double lastStep = (0.5);
                // A count of 0 is treated as 1, so the per-block progress share stays finite.
                Double length = this.firmwareItem.FlashblockList.Count > 0 ? this.firmwareItem.FlashblockList.Count : 1.0;
                // The first half of overall progress is kept for FISCONFIG handling, with equal
                // shares per block in the list. Example: 4 blocks give 0.125 each, split into four
                // steps of 0.03125.
                Double factor = lastStep / length;

                int count = 0;

                foreach (FlashBlock flashBlock in this.firmwareItem.FlashblockList)
                {
                    count += 1;
                    Double step = factor / 4;

                    // A FISCONFIG block is written on its own first, and the device is then
                    // reconnected. The flash table and CONFIG blocks are reloaded before the main
                    // download uses them.
                    if (flashBlock.Name == "FISCONFIG")
                    {
                        bool fisConfigIsValid = true;
                        foreach (FlashBlockCopyArgument arg in flashBlock.FlashBlockCopyArguments)
                        {
                            // A copy argument with a source address of 0 marks the FISCONFIG block
                            // as unusable, and it is skipped.
                            if (arg.StartAddressFrom == 0)
                            {
                                fisConfigIsValid = false;
                                break;
                            }
                        }
                        if (fisConfigIsValid == true)
                        {
                            FlashBlockList firmwareItem = new FlashBlockList();
                            firmwareItem.Add(flashBlock);

                            double DnextStep = currentStep + step;
                            Debug.WriteLine(String.Format("Start: {0}\tEnd:{1}", currentStep, DnextStep));
                            this.DownloadPreperation(firmwareItem, currentStep, DnextStep);

                            currentStep += step;
                            DnextStep = currentStep + step;
                            Debug.WriteLine(string.Format("Start: {0}\tEnd:{1}", currentStep, DnextStep));
                            this.Download(firmwareItem, 0, currentStep, DnextStep);
                            // Detached during the reconnect, and attached again after it, so the
                            // reconnect does not add a second subscription.
                            this.shell.ShellInformation -= this.ConnectDeviceShellInformation;

                            if (this.shell == null)
                                throw new FirmwareCommunicatorException("shell must not be null");
                            if (this.shell.Online == true)
                                this.shell.Disconnect();
                            try
                            {
                                // If the reconnect fails, the table and device info are not
                                // reloaded. The main download below then works with the data
                                // loaded before.
                                if (this.shell.Connect(this.connectionTimeout))
                                {
                                    currentStep += step;
                                    DnextStep = currentStep + step;
                                    Debug.WriteLine(string.Format("Start: {0}\tEnd:{1}", currentStep, DnextStep));
                                    this.LoadFlashTableList(3, currentStep, DnextStep);
                                    currentStep += step;
                                    DnextStep = currentStep + step;
                                    Debug.WriteLine(string.Format("Start: {0}\tEnd:{1}", currentStep, DnextStep));
                                    this.LoadDeviceInfo(3, false, currentStep, DnextStep);
                                    this.Connected = true;
                                }
                            }
                            catch (Exception exception)
                            {
                                // Reconnect errors are only traced, not thrown. The main download
                                // still goes ahead afterwards.
                                this.TraceMessage(MessageType.ERROR, "Connecting to the device caused an error", null, ProtocolDefinitions.Error.CommandCausedAnError, exception);
                                this.shell.Disconnect();
                            }
                            finally
                            {
                                // Cleared so that a later ConnectDevice call can start a new
                                // connection worker.
                                this.connectionWorker = null;
                            }
                            this.shell.ShellInformation += this.ConnectDeviceShellInformation;
                        }
                    }
                }
                
                Debug.WriteLine(string.Format("Start: {0}\tEnd:{1}", 0.5, 0.5 + 0.1));
                // The fixed ranges 0.5 to 0.6 (prepare all blocks) and 0.6 to 1.0 (write from the
                // start index) follow the FISCONFIG phase.
                this.DownloadPreperation(this.firmwareItem.FlashblockList, 0.5, 0.5 + 0.1);
                Debug.WriteLine(string.Format("Start: {0}\tEnd:{1}", 0.5 + 0.1, 1.0));
                this.Download(this.firmwareItem.FlashblockList, this.flashblockIndex, 0.5 + 0.1, 1.0);
                Debug.WriteLine("Download finished!");
                this.shell.ShellInformation -= this.ConnectDeviceShellInformation;
                this.OnSequenceInformation(
                                ItemTypes.FinishedDownloadFirmware,
                                "Download",
                                "Download process finished successfully.",
                                0.0,
                                1.0,
                                1.0);
            }
            catch (Exception exception)
            {
                // Errors are reported through events and the message queue only. Nothing is thrown
                // out of the worker thread.
                if (this.shell != null)
                    this.shell.ShellInformation -= this.ConnectDeviceShellInformation;
                String error = String.Format("Download process starting with flashblock index '{0}' failed:\r\n{1}\r\n{2}",
                                this.flashblockIndex,
                                exception.Message,
                                exception.StackTrace);

                if (exception.InnerException != null)
                    error += "\r\nInnerException:\r\n" + exception.InnerException.Message + "\r\n" + exception.InnerException.StackTrace;
                
                StackTrace trace = new System.Diagnostics.StackTrace(exception, true);
                // Frame 0 is the point where the exception was thrown. With no debug symbols, the
                // file name is null and the line number is 0.
                StackFrame frame = trace.GetFrame(0);
                Console.WriteLine("{0} ({1}): {2}", frame.GetFileName(), frame.GetFileLineNumber(), error);

                this.OnSequenceInformation(
                                ItemTypes.ErrorWhileDownloadingFirmware,
                                "Download",
                                error,
                                0.0,
                                1.0,
                                1.0);

                this.TraceMessage(
                    MessageType.ERROR, 
                    "Downloading the firmware.", 
                    null, 
                    ProtocolDefinitions.Error.CommandCausedAnError, 
                    exception);
            }
            finally
            {
                // Always cleared, so that a new Download call can start another worker after
                // success or failure.
                this.worker = null;
            }
        }

        /// <summary>
        /// Opens the connection to the device
        /// and retrieves the flash table list
        /// as well as the device firmware information.
        /// </summary>
        /// <exception cref="FirmwareCommunicatorException">shell must not be null</exception>
        private void Connect()
        {
            this.Connected = false;
            if (this.shell == null)
                throw new FirmwareCommunicatorException("shell must not be null");

            if (this.shell.Online == true)
                this.shell.Disconnect();
            this.shell.ShellInformation += this.ConnectDeviceShellInformation;
            try
            {
                if (this.shell.Connect(this.connectionTimeout))
                {
                    this.OnSequenceInformation(
                                    ItemTypes.StartingToGetDeviceInfo,
                                    "GettingDeviceInfo",
                                    "Reading the device info.",
                                    0.0,
                                    0.0,
                                    0.0);

                    // Flash table first (0 to 0.5), then CONFIG blocks (0.5 to 1.0), because
                    // LoadDeviceInfo resolves block names through the table.
                    this.LoadFlashTableList(3, 0.0, 0.5);
                    this.LoadDeviceInfo(3, false, 0.5, 1.0);
                    // Set only after both loads succeeded. Any exception leaves Connected false
                    // and the shell disconnected.
                    this.Connected = true;
                    this.OnSequenceInformation(
                                ItemTypes.FinishedGettingDeviceInfo,
                                "GettingDeviceInfo",
                                "Successfully read the device info.",
                                0.0,
                                1.0,
                                0.0);
                }
            }
            catch (Exception exception)
            {
                // Ensure shell is released
                this.TraceMessage(
                    MessageType.ERROR, 
                    "Connecting to the device caused an error", 
                    null, 
                    ProtocolDefinitions.Error.CommandCausedAnError, 
                    exception);

                // Connection failures are only traced and the shell disconnected. The caller
                // learns of them through Connected and the messages.
                this.shell.Disconnect();
            }
            finally
            {
                if (this.shell != null)
                    this.shell.ShellInformation -= this.ConnectDeviceShellInformation;
                // Cleared so that ConnectDevice can start a new worker.
                this.connectionWorker = null;
            }
        }

        /// <summary>
        /// Connect device shell information.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="FirmwareEventArgs"/> instance containing the event data.</param>
        private void ConnectDeviceShellInformation(object sender, FirmwareEventArgs e)
        {
            // Shell events are mapped onto the full 0 to 1 range.
            this.OnSequenceInformation(e, 0.0, 1.0);
        }

        /// <summary>
        /// Called when [sequence information].
        /// </summary>
        /// <param name="args">The <see cref="FirmwareEventArgs"/> instance containing the event data.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        protected void OnSequenceInformation(FirmwareEventArgs args, Double processStepStart, Double processStepStop)
        {
            if (this.SequenceInformation != null)
            {
                try
                {
                    // The local step is mapped into the caller's range. Example: start 0.5, stop
                    // 0.6, step 0.5 gives 0.55.
                    Double overallStep = processStepStart + (processStepStop - processStepStart) * args.Step;
                    args.OverallStep = overallStep;
                    this.SequenceInformation(this, args);
                }
                catch (Exception exception)
                {
                    // An exception thrown by a subscriber is caught and queued, so it cannot abort
                    // the firmware operation that raised the event.
                    this.messageHandler.AddMessage(
                        MessageType.ERROR,
                        String.Format("FirmwareCommunicator.cs (1481)Event delegation caused an error.({0})\nStacktrace:\n{1}",
                        exception.Message,
                        exception.StackTrace),
                        (int)ProtocolDefinitions.Error.CommandCausedAnError,
                        exception);
                }
            }
        }

        /// <summary>
        /// Called when [sequence information] occurs.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="stepName">Name of the step.</param>
        /// <param name="additionalInfo">The additional information.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        /// <param name="step">The step.</param>
        /// <param name="canceling">if set to <c>true</c> [canceling].</param>
        /// <param name="timeout">The shell timeout.</param>
        /// <param name="currentRetry">The current retry.</param>
        /// <param name="retries">The total amount of retries.</param>
        private void OnSequenceInformation(ItemTypes type, String stepName, String additionalInfo, Double processStepStart, Double processStepStop, Double step,
            Boolean canceling, Int32 timeout, Int32 currentRetry, Int32 retries)
        {
            // Stored even when nobody subscribes, so the watchdog handler can report the last
            // known progress.
            this.currentCommandProgress = step;
            if (this.SequenceInformation != null)
            {
                try
                {
                    Double overallStep = processStepStart + (processStepStop - processStepStart) * step;
                    this.SequenceInformation(
                                    this,
                                    new FirmwareEventArgs(type, stepName, additionalInfo, step, overallStep, canceling, timeout, currentRetry, retries));
                }
                catch (Exception exception)
                {
                    this.messageHandler.AddMessage(
                        MessageType.ERROR,
                        String.Format("FirmwareCommunicator.cs (1510)Event delegation caused an error.({0})\nStacktrace:\n{1}",
                        exception.Message,
                        exception.StackTrace),
                        (int)ProtocolDefinitions.Error.CommandCausedAnError,
                        exception);
                }
            }
        }

        /// <summary>
        /// Called when [sequence information].
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="stepName">Name of the step.</param>
        /// <param name="additionalInfo">The additional information.</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        /// <param name="step">The step.</param>
        protected void OnSequenceInformation(ItemTypes type, String stepName, String additionalInfo, Double processStepStart, Double processStepStop, Double step)
        {
            // Reads timeout and retry data from the shell, so this overload needs a non-null
            // shell.
            this.OnSequenceInformation(type, stepName, additionalInfo, processStepStart, processStepStop, step, false, this.shell.Timeout, this.shell.CurrentRetry, this.shell.Retries);
        }

        /// <summary>
        /// Called when [sequence information retry].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ShellWatchdogTimer(object sender, EventArgs e)
        {
            // Repeats the last progress of the current command on every watchdog tick, so
            // listeners see activity during long waits.
            this.OnSequenceInformation(
                this.currentCommandItemType,
                this.currentCommandProcessStepName,
                "",
                this.currentCommandProcessStepStart,
                this.currentCommandProcessStepStop,
                this.currentCommandProgress,
                false,
                this.shell.Timeout,
                this.shell.CurrentRetry,
                this.shell.Retries);
        }

        /// <summary>
        /// Counts the number of received dots from the firmware.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="packet">The packet.</param>
        private void ShellPacketReveivedFisCommandUnlock(Object sender, Packet packet)
        {
            // Only counts dots. The count is turned into a block size once the unlock has
            // finished, so no progress is reported here.
            this.fisDOPacketCount += GetFisCommandDotCount(packet);
        }

        /// <summary>
        /// Dots the type of the packet reveived of.
        /// </summary>
        /// <param name="packet">The packet.</param>
        /// <param name="divisor">The divisor.</param>
        private void DotPacketReveived(Packet packet, Double divisor)
        {
            // With divisor 2.0, each dot during fis write counts as half, so the expected count
            // needs twice as many dots. fisDOPacketCount is a double so these halves add up.
            this.fisDOPacketCount += GetFisCommandDotCount(packet) / divisor;
            // Example: 3 dots against a maximum of 2 gives 1.5, which is capped to 1.0 below.
            Double factor = this.fisDOPacketCount / this.fisDOPacketCountMax;
            this.OnSequenceInformation(
                        this.currentCommandItemType,
                        this.currentCommandProcessStepName,
                        "",
                        this.currentCommandProcessStepStart,
                        this.currentCommandProcessStepStop,
                        factor > 1.0 ? 1.0 : factor);
        }

        /// <summary>
        /// Counts the number of received dots from the firmware.
        /// Sets a progress value together with the max flash datasegment size * 1024 (2292250).
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="packet">The packet.</param>
        private void ShellPacketReveivedCommand(Object sender, Packet packet)
        {
            this.DotPacketReveived(packet, 1.0);
        }

        /// <summary>
        /// Counts the number of received dots from the firmware.
        /// Sets a progress value together with the max flash datasegment size * 1024 (2292250).
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="packet">The packet.</param>
        private void ShellFisWriteFlashPacketReveivedCommand(Object sender, Packet packet)
        {
            this.DotPacketReveived(packet, 2.0);
        }

        /// <summary>
        /// Disposes resources.
        /// </summary>
        public void Dispose()
        {
            // Disposing drops the shell, so any later call that needs it fails its shell check.
            if (this.shell != null)
            {
                this.Connected = false;
                this.shell.Dispose();
                this.shell = null;
            }

            if (this.deviceDataBlocks != null && this.deviceDataBlocks.Count > 0)
                this.deviceDataBlocks.Clear();
        }

        #region Private fields

        /// <summary>
        /// The worker thread used to download
        /// the firmware in background.
        /// </summary>
        private Thread worker;

        /// <summary>
        /// The device info worker.
        /// </summary>
        private Thread connectionWorker;

        /// <summary>
        /// The connection timeout as int.
        /// </summary>
        private Int32 connectionTimeout;

        /// <summary>
        /// The firmware item which will be downloaded.
        /// </summary>
        private FirmwareItem firmwareItem;

        /// <summary>
        /// The first index of the flash block list.
        /// </summary>
        private Int32 flashblockIndex;

        /// <summary>
        /// Dots received for the current FIS command. For fis write it is weighted by 1/2.
        /// </summary>
        private double fisDOPacketCount;

        /// <summary>
        /// Expected dot count for the current erase or write; it is at least 1.
        /// </summary>
        private double fisDOPacketCountMax;

        /// <summary>
        /// Bytes per dot, worked out from the last successful unlock.
        /// </summary>
        private UInt32 fisDOBlockSize;

        /// <summary>
        /// The shell used for low level communcation to the device.
        /// </summary>
        private EShell shell;

        /// <summary>
        /// The flash table list.
        /// </summary>
        private FlashTableList flashTableList;

        /// <summary>
        /// A <see cref="MessageHandler"/> for the managment of messages concering communication and firmware upgeds
        /// </summary>
        private readonly MessageHandler messageHandler;

        /// <summary>
        /// The message queue used to handle received message by
        /// GetMessage and GetMessages.
        /// </summary>
        private readonly Queue<Message> messageQueue;

        /// <summary>
        /// The device dta blocks. (CONFIG_0, CONFIG_1)
        /// </summary>
        protected readonly Dictionary<String, Object> deviceDataBlocks;

        /// <summary>
        /// The current command process step start (NOT OVERALL PROCESS)
        /// </summary>
        private Double currentCommandProcessStepStart;

        /// <summary>
        /// The current command process step stop (NOT OVERALL PROCESS)
        /// </summary>
        private Double currentCommandProcessStepStop;

        /// <summary>
        /// The last progress value.
        /// </summary>
        private Double currentCommandProgress;

        /// <summary>
        /// The current type of the command item.
        /// </summary>
        private ItemTypes currentCommandItemType;

        /// <summary>
        /// Name of the current process step.
        /// </summary>
        private String currentCommandProcessStepName;

        /// <summary>
        /// The device unique id, used to pass it to the EShell.
        /// </summary>
        private Byte[] deviceID;

        #endregion
    }
}
