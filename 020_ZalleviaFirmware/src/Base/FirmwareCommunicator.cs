using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Zallevia.Common.Logging;
using Zallevia.Firmware.Base.Forms;
using Zallevia.Firmware.Base.Packets;
using Zallevia.Firmware.Base.Shell;
using Zallevia.Scan.Net;

using SDKInterfaces = Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces;
using SDKProtocol = Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;

namespace Zallevia.Firmware.Base
{
    public class FirmwareCommunicator
    {
        /// <summary>
        /// The logger to which errors are logged (e.g. OnSequenceInformation is not invoked when an
        /// exception is thrown in the event handler)
        /// </summary>
        private static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

        public static readonly string firmwareBlock1Signature = "FCB1";
        protected readonly Dictionary<string, object> deviceDataBlocks;

        protected enum Command
        {
            FisUnlock = 0,
            FisErase = 1,
            FisWriteFlash = 2,
            FisList = 3,
            EEPROMWrite = 4,
            EEPROMRead = 5,
            FRAMWrite = 6,
            FRAMRead = 7,
            Version = 8,
            MemoryReadWrite = 9
        }

        private int connectionTimeout;
        private double fisDOPacketCount;
        private double fisDOPacketCountMax;
        private uint fisDOBlockSize;
        private readonly MessageHandler messageHandler;
        private readonly Queue synchronisedQueue;
        private readonly FirmwareFileInformation firmwareFileInformation;
        private EShell shell;
        private FirmwareItem firmwareItem;
        private FlashTableList flashTableList;
        private int flashblockIndex;
        private int flashblockErrorIndex = -1;
        private Thread worker;
        private Thread connectionWorker;
        #region ################################ Members commonly used for an event

        private double currentCommandProcessStepStart;
        private double currentCommandProcessStepStop;
        private SDKInterfaces.ItemTypes currentCommandItemType;
        private string currentCommandProcessStepName;

        #endregion ============================= Members used for an event

        private byte[] deviceID;

        #region ################################ Members commonly used to be exposed

        private SDKInterfaces.FirmwareCommunicatorEventHandler sequenceInformationDelegate;

        #region ============================ Events and event handling

        /// <summary>
        /// This event is raised whenever the firmware communicator performs an action
        /// </summary>
        public event SDKInterfaces.FirmwareCommunicatorEventHandler SequenceInformation
        {
            add { sequenceInformationDelegate += value; }
            remove { sequenceInformationDelegate -= value; }
        }

        #endregion ========================= Events and event handling

        #region ############################ Connection & Conditions

        /// <summary>
        /// Specifies whether the connection to the firmware is established (true) or was terminated (false)
        /// </summary>
        public bool Connected { get; protected set; }

        #endregion ========================= Connection & Conditions

        #region ############################ Logging data

        /// <summary>
        /// Returns the messages received from the firmware since the last call of this property
        /// </summary>
        public Message[] Messages
        {
            get { return messageHandler.GetMessages(); }
        }
        #endregion ========================= Logging data

        #region ############################ General options

        /// <summary>
        /// Specifies the unique device ID used to connect to the device firmware (if shell is not null, the
        /// parameter is replicated to the shell, but not stored by the firmware communicator).
        /// The ID can only be set (if the shell is null) and will be used within a subsequent call to ConnectDevice.
        /// </summary>
        public byte[] DeviceID
        {
            get
            {
                if (shell != null)
                    return shell.DeviceID;

                return deviceID;
            }

            set
            {
                if (shell != null)
                    shell.DeviceID = value;
                else
                    deviceID = value;
            }
        }

        #endregion ========================= General options

        #region ############################ File information

        /// <summary>
        /// Returns information about a firmware file used to update the firmware
        /// </summary>
        public SDKInterfaces.IFirmwareItemInformation FirmwareFileInformation
        {
            get { return firmwareFileInformation; }
        }

        public int FlashblockErrorIndex
        {
            get { return flashblockErrorIndex; }
        }

        #endregion ========================= File information

        #region ############################ Helper routines

        /// <summary>
        /// Returns the firmware device info
        /// </summary>
        public virtual SDKInterfaces.IFirmwareDeviceInformation DeviceInformation { get; protected set; }

        /// <summary>
        /// Returns the firmware item info
        /// </summary>
        public virtual SDKInterfaces.IFirmwareItemInformation FirmwareItemInformation { get; protected set; }

        #endregion ========================= Helper routines

        #region ########################## Shell action options

        /// <summary>
        /// Returns or sets how often a command (currently reading version only) is repeated before an exception is thrown
        /// </summary>
        public int Retry { get; set; }

        #endregion ========================= Shell action options

        #endregion ========================= Members commonly used

        /// <summary>
        /// Initializes a new instance of the firmware communicator
        /// </summary>
        public FirmwareCommunicator()
        {
            Retry = 3;

            Connected = false;

            synchronisedQueue = Queue.Synchronized(new Queue());

            messageHandler = new MessageHandler("FirmwareCommunicator", synchronisedQueue) {EnableDebugConsoleOutput = false};

            flashTableList = null;
            deviceID = null;

            firmwareFileInformation = new FirmwareFileInformation();
            deviceDataBlocks = new Dictionary<string, object>();
        }

        public FirmwareCommunicator(byte[] deviceID) : this()
        {
            this.deviceID = deviceID;
        }

        #region ########################## Firmware Member Methods

        /// <summary>
        /// Used to check the shell connection status and parameter supplied for copying the flashblocklist
        /// </summary>
        protected virtual void CheckDeviceDataBlocks()
        {
            ZalleviaConfig1 zalleviaConfig1 = deviceDataBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)] as ZalleviaConfig1;

            if (zalleviaConfig1.BlockSignature != firmwareBlock1Signature)
                throw new FirmwareCommunicatorException(string.Format("The Blocksignature '{0}' does not fit with {1}.", zalleviaConfig1.BlockSignature, firmwareBlock1Signature));
        }

        protected virtual void BeforeSendingCommand(Command cmd, ref string command, ref string response, params uint[] param)
        {
        }

        /// <summary>
        /// Loads the firmware device info
        /// </summary>
        protected virtual void LoadDeviceInfo(int retry, bool continueOnError, double processStepStart, double processStepStop)
        {
            Exception exception = null;
            CheckEShellConnection();

            CheckFlashTableList();

            deviceDataBlocks.Clear();

            var stepStart = processStepStart;
            double stepStop = processStepStart + ((processStepStop - processStepStart) / 2);
            bool succeeded = false;

            while (retry > 0 && !succeeded)
            {
                retry--;

                try
                {
                    string blockName = FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_0.ToString().Replace("_", " ");
                    OnSequenceInformation(SDKInterfaces.ItemTypes.LoadingDeviceInfo, "LoadingDeviceInfo", string.Format("Reading the block: '{0}'.", blockName), stepStart, stepStop, 0);

                    int size = Marshal.SizeOf(typeof(ZalleviaConfig0));
                    byte[] data = ReadMemoryBlock(blockName, 0, (uint) size, stepStart, stepStop);
                    if (data == null)
                        throw new FirmwareCommunicatorException(blockName + " not found ...");

                    OnSequenceInformation(SDKInterfaces.ItemTypes.LoadingDeviceInfo, "LoadingDeviceInfo", string.Format("Successfully read the block: '{0}'.", blockName), stepStart, stepStop, 1);

                    stepStart = stepStop;
                    stepStop = processStepStop;

                    blockName = FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1.ToString().Replace("_", " ");
                    OnSequenceInformation(SDKInterfaces.ItemTypes.LoadingDeviceInfo, "LoadingDeviceInfo", string.Format("Reading the block: '{0}'.", blockName), stepStart, stepStop, 0);

                    size = Marshal.SizeOf(typeof(ZalleviaConfig1));
                    byte[] data1 = ReadMemoryBlock(blockName, 0, (uint) size, stepStart, stepStop);
                    if (data1 == null)
                        throw new FirmwareCommunicatorException(blockName + " not found ...");

                    OnSequenceInformation(SDKInterfaces.ItemTypes.LoadingDeviceInfo, "LoadingDeviceInfo", string.Format("Successfully read the block: '{0}'.", blockName), stepStart, stepStop, 1);

                    deviceDataBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_0)] = Zallevia.Scan.Net.Data.Base.GetObject(data, typeof(ZalleviaConfig0));
                    deviceDataBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)] = Zallevia.Scan.Net.Data.Base.GetObject(data1, typeof(ZalleviaConfig1));

                    succeeded = true;
                }
                catch (Exception exception2)
                {
                    exception = exception2;
                    TraceMessage(Message.Types.ERROR, "Reading the device info caused an error.", null, SDKProtocol.Errors.OperationFailed, exception2);
                }
            }

            if (!succeeded && !continueOnError)
            {
                OnSequenceInformation(SDKInterfaces.ItemTypes.LoadingDeviceInfoError, "LoadingDeviceInfo", "Reading the device info caused an error.", stepStart, stepStop, 0);
                throw new FirmwareCommunicatorException("Loading the device info caused an error", exception);
            }
        }

        /// <summary>
        /// Timeout in milliseconds used for a firmware command
        /// </summary>
        /// <param name="command">The command</param>
        /// <param name="length">The command dependant block length</param>
        /// <returns>Returns the timeout to be used for the command</returns>
        protected virtual uint GetTimeout(Command command, uint length)
        {
            switch (command)
            {
                case Command.EEPROMWrite:
                case Command.EEPROMRead:
                    return length < 128 ? 1000*2 : (length/128)*1000*2;

                case Command.FisErase:
                    return length < 0x20000 ? 1000*4 : (length/0x20000)*1000*4;

                case Command.FisList:
                case Command.Version:
                    return 1000*2;

                case Command.FisUnlock:
                    return length < 0x20000 ? 1000*1/2 : (length/0x20000)*1000*1/2;

                case Command.FisWriteFlash:
                    return length < 0x20000 ? 1000*5 : (length/0x20000)*1000*5;

                case Command.FRAMWrite:
                case Command.FRAMRead:
                    return length < 1024*8 ? 1000*2 : (length/(1024*8))*1000*2;

                case Command.MemoryReadWrite:
                    return length < 1024*1024 ? 1000*5 : (length/(1024*1024))*1000*5;

                default:
                    return 1000*2;
            }
        }

        /// <summary>
        /// Reports the given message via the message delegate
        /// </summary>
        /// <param name="type">The message type</param>
        /// <param name="message">The message text</param>
        /// <param name="data">Additional data</param>
        /// <param name="error">The error code</param>
        /// <param name="exception">The exception</param>
        protected void TraceMessage(Message.Types type, string message, byte[] data, SDKProtocol.Errors error, Exception exception)
        {
            if (messageHandler != null)
                messageHandler.AddMessage(type, message, data, (int) error, exception);

            string traceMessage = message;

            if (data != null && data.LongLength > 0)
                traceMessage = message + "\r\n" + Zallevia.Scan.Net.Data.Base.HexDump(data);

            switch (type)
            {
                case Message.Types.ERROR:
                    logger.Error(traceMessage);
                    break;

                case Message.Types.WARNING:
                    logger.Warn(traceMessage);
                    break;

                case Message.Types.INFORMATION:
                    logger.Info(traceMessage);
                    break;
            }
        }

        /// <summary>
        /// Used to check the shell connection status
        /// </summary>
        protected void CheckEShellConnection()
        {
            if (shell == null)
                throw new FirmwareCommunicatorException("Shell must not be null.");

            if (!shell.Ready)
                throw new FirmwareCommunicatorException("Shell.State must be READY");
        }

        /// <summary>
        /// Used to check the data supplied to the flashtable list
        /// </summary>
        protected void CheckFlashTableList()
        {
            if (flashTableList == null)
                throw new FirmwareCommunicatorException("FlashTableList must not be null.");

            if (flashTableList.Count == 0)
                throw new FirmwareCommunicatorException("FlashTableList must not be empty.");
        }

        /// <summary>
        /// Used to load the bootloaders "fis list" command, that contains information about available blocks
        /// </summary>
        private void LoadFlashTableList(int retry, double processStepStart, double processStepStop)
        {
            Exception exception = null;

            CheckEShellConnection();

            bool succeeded = false;

            while (retry > 0 && !succeeded)
            {
                retry--;

                byte[] data;
                SendCommand(Command.FisList, processStepStart, processStepStop, out data);

                try
                {
                    flashTableList = FlashTableList.Create(Encoding.ASCII.GetString(data));
                    succeeded = true;
                }
                catch (Exception ex)
                {
                    exception = ex;
                    TraceMessage(Message.Types.ERROR, "Loading the flashtable list caused an error", data, SDKProtocol.Errors.OperationFailed, ex);
                }
            }

            if (!succeeded)
                throw new FirmwareCommunicatorException("Loading the flashtable caused an error", exception);
        }

        /// <summary>
        /// Used to check the fundamental conditions for programming the firmware
        /// </summary>
        private void Check()
        {
            if (shell == null)
                throw new FirmwareCommunicatorException("EShell must not be null.");

            if (!shell.Ready)
                throw new FirmwareCommunicatorException("EShell state not ready.");

            if (flashTableList == null || flashTableList.Count < 1)
                throw new FirmwareCommunicatorException("FlashTableList null or empty.");
        }

        /// <summary>
        /// Used to prepare the flashtablelist for downloading
        /// </summary>
        private void DownloadPreperation(FlashBlockList flashblockList, double processStepStart, double processStepStop)
        {
            double flashBlockListLength = flashblockList.GetLength();
            double stepIter = (processStepStop - processStepStart)/flashBlockListLength;
            double stepA = processStepStart;

            foreach (FlashBlock entry in flashblockList)
            {
                var flashBlock = entry as FlashBlock;

                if (flashBlock != null)
                {
                    double stepB = stepA + (stepIter*entry.GetLength());
                    bool eepromMode = false; // used as boolean
                    bool framMode = false; // used as boolean
                    SDKInterfaces.ItemTypes itemType;

                    if (flashBlock.Name == FlashTableList.FlashBlocks.EEPROM.ToString())
                    {
                        eepromMode = true;
                        itemType = SDKInterfaces.ItemTypes.ReadingDataEEPROMBlock;
                    }
                    else if (flashBlock.Name == FlashTableList.FlashBlocks.FRAM.ToString())
                    {
                        framMode = true;
                        itemType = SDKInterfaces.ItemTypes.ReadingDataFRAMBlock;
                    }
                    else
                        itemType = SDKInterfaces.ItemTypes.ReadingFileTableEntry;

                    string stepName = string.Format("{0} preperation step", flashBlock.Name);

                    OnSequenceInformation(itemType, stepName, string.Format("Current block: '{0}'", entry.Name), stepA, stepB, 0);

                    var previouslyCopied = false;

                    if (!flashTableList.ValidateForCopying(flashBlock, out previouslyCopied))
                        throw new FirmwareCommunicatorException("PreBootLoader check failed.");

                    if (previouslyCopied)
                    {
                        byte[] data;

                        if (eepromMode)
                            data = ReadEEPROMBlock(flashBlock.CurrentDeviceName, 0, flashBlock.GetArgumentBlocksLength(), entry.RAMStartAddress, stepA, stepB);
                        else if (framMode)
                            data = ReadFRAMBlock(flashBlock.CurrentDeviceName, 0, flashBlock.GetArgumentBlocksLength(), entry.RAMStartAddress, stepA, stepB);
                        else
                            data = ReadMemoryBlock(flashBlock.CurrentDeviceName, 0, flashBlock.GetArgumentBlocksLength(), stepA, stepB);

                        if (data != null)
                            if (data.Length >= flashBlock.GetArgumentBlocksLength())
                                if (flashBlock.UpdateArguments(data, eepromMode) == false)
                                    throw new FirmwareCommunicatorException("Updateing the flashblock arguments failed.");
                    }

                    try
                    {
                        flashTableList.Validate(flashBlock);
                    }
                    catch (Exception ex)
                    {
                        throw new FirmwareCommunicatorException("PostBootLoader check failed.", ex);
                    }
                    try
                    {
                        flashTableList.Update(flashBlock);
                    }
                    catch (Exception ex)
                    {
                        throw new FirmwareCommunicatorException("PostBootLoader prepareing failed.", ex);
                    }

                    if (eepromMode)
                        itemType = SDKInterfaces.ItemTypes.ReadingDataEEPROMBlockSuccessful;
                    else if (framMode)
                        itemType = SDKInterfaces.ItemTypes.ReadingDataFRAMBlockSuccessful;
                    else
                        itemType = SDKInterfaces.ItemTypes.ReadingFileTableEntrySuccessful;

                    OnSequenceInformation(itemType, stepName, string.Format("Current block: '{0}' successfully prepared.", entry.Name), stepA, stepB, 1);

                    stepA = stepB;
                }
            }
        }

        /// <summary>
        /// Used to download the flashblocklist
        /// </summary>
        private void Download(FlashBlockList flashblockList, int flashblockIndex, double processStepStart, double processStepStop)
        {
            double flashBlockListLength = flashblockList.GetLength();
            double stepIter = (processStepStop - processStepStart)/flashBlockListLength;
            double stepA = processStepStart;

            for (int i = flashblockIndex; i < flashblockList.Count; i++)
            {
                var flashBlock = flashblockList[i] as FlashBlock;

                if (flashBlock != null)
                {
                    double stepB = stepA + (stepIter*flashBlock.GetLength());
                    Thread.Sleep(50); // reconnecting detection on device changing its IP
                    bool eepromMode = false;
                    bool framMode = false;
                    SDKInterfaces.ItemTypes itemType;

                    if (flashBlock.Name == FlashTableList.FlashBlocks.EEPROM.ToString())
                    {
                        eepromMode = true;
                        itemType = SDKInterfaces.ItemTypes.WriteDataEEPROMBlock;
                    }
                    else if (flashBlock.Name == FlashTableList.FlashBlocks.FRAM.ToString())
                    {
                        framMode = true;
                        itemType = SDKInterfaces.ItemTypes.WriteDataFRAMBlock;
                    }
                    else
                        itemType = SDKInterfaces.ItemTypes.WriteFileTableEntry;

                    OnSequenceInformation(itemType, string.Format("Writing {0}", flashBlock.Name), string.Format("Writing to {0} at index {1}.", flashBlock.Name, Convert.ToString(i)), stepA, stepB, 0);

                    try
                    {
                        if (eepromMode)
                            WriteEEPROM(flashBlock, stepA, stepB);
                        else if (framMode)
                            WriteFRAM(flashBlock, stepA, stepB);
                        else
                            WriteFlash(flashBlock, stepA, stepB);
                    }
                    catch (Exception)
                    {
                        flashblockErrorIndex = i;
                        throw;
                    }

                    if (eepromMode)
                        itemType = SDKInterfaces.ItemTypes.WriteDataEEPROMBlockSuccessful;
                    else if (framMode)
                        itemType = SDKInterfaces.ItemTypes.WriteDataFRAMBlockSuccessful;
                    else
                        itemType = SDKInterfaces.ItemTypes.WriteFileTableEntrySuccessful;

                    OnSequenceInformation(itemType, string.Format("Writing {0}", flashBlock.Name), string.Format("Successfully written to the {0} with index {1}.", flashBlock.Name, Convert.ToString(i)), stepA, stepB, 1);

                    stepA = stepB;
                }
            }
        }

        /// <summary>
        /// Used to read the firmware version of the connected device
        /// </summary>
        /// <returns>Returns the device's firmware version</returns>
        protected byte[] ReadVersion(double processStepStart, double processStepStop)
        {
            CheckEShellConnection();

            const Command command = Command.Version;
            double stepStart = processStepStart;
            double stepStop = processStepStop;
            byte[] reply;
            SendCommand(command, stepStart, stepStop, out reply, new uint[3]);

            return reply;
        }

        /// <summary>
        /// Used to read a block from the eeprom memory and return its data
        /// </summary>
        private byte[] ReadEEPROMBlock(string blockName, uint eepromStartAddress, uint eepromLength, uint ramStartAddress, double processStepStart, double processStepStop)
        {
            byte[] data = null;

            CheckEShellConnection();
            CheckFlashTableList();

            try
            {
                flashTableList.Exists(blockName, eepromLength);

                flashTableList.GetEntry(blockName);

                byte[] replyData;

                double divisor = (processStepStop - processStepStart)/2;

                SendCommand(Command.EEPROMRead, processStepStart, processStepStart + divisor, out replyData, eepromStartAddress, ramStartAddress, eepromLength);

                data = ReadMemoryBlock(ramStartAddress, eepromLength, processStepStart + divisor, processStepStop);
            }
            catch (Exception)
            {
                return null;
            }
            return data;
        }

        /// <summary>
        /// Used to read a block from the fram memory and return its data
        /// </summary>
        protected byte[] ReadFRAMBlock(string blockName, uint framStartAddress, uint framLength, uint ramStartAddress, double processStepStart, double processStepStop)
        {
            byte[] data = null;

            CheckEShellConnection();
            CheckFlashTableList();

            try
            {
                flashTableList.Exists(blockName, framLength);

                flashTableList.GetEntry(blockName);

                byte[] replyData;

                double divisor = (processStepStop - processStepStart)/2;

                SendCommand(Command.FRAMRead, processStepStart, processStepStart + divisor, out replyData, framStartAddress, ramStartAddress, framLength);

                data = ReadMemoryBlock(ramStartAddress, framLength, processStepStart + divisor, processStepStop);
            }
            catch (Exception)
            {
                return null;
            }
            return data;
        }

        /// <summary>
        /// Used to read a block from the memory and return its data
        /// </summary>
        protected byte[] ReadMemoryBlock(string blockName, uint offset, uint length, double processStepStart, double processStepStop)
        {
            CheckEShellConnection();
            CheckFlashTableList();
            try
            {
                flashTableList.Exists(blockName, offset + length);

                FlashTableListEntry entry = flashTableList.GetEntry(blockName);

                return ReadMemoryBlock(entry.StartAddress + offset, length, processStepStart, processStepStop);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Used to read a specified block from the firmware
        /// </summary>
        /// <param name="address">The start address</param>
        /// <param name="length">The length</param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        /// <returns>Returns the read data or null (in case of an error)</returns>
        protected byte[] ReadMemoryBlock(uint address, uint length, double processStepStart, double processStepStop)
        {
            CheckEShellConnection();

            byte[] data = new byte[length];
            bool succeeded = true;
            int index = 0;
            int cycleLength = (int) length;

            OnSequenceInformation(SDKInterfaces.ItemTypes.ReadDataMemoryBlock, "ReadingMemoryBlock", string.Format("Accessing address '{0}'.", address), processStepStart, processStepStop, 0);

            string command = "";

            while (cycleLength > 0 && succeeded)
            {
                int cycleLengthWrite = cycleLength;

                if (cycleLengthWrite > 500)
                    cycleLengthWrite = 500;

                command = string.Format("mem_read -b 0X{0:X8} -l 0X{1:X8}\r", address + index, cycleLengthWrite);

                succeeded = false;

                byte[] replyData;

                shell.SendData(command, null, out replyData, true, (int) GetTimeout(Command.MemoryReadWrite, (uint) cycleLengthWrite));

                if (replyData.Length == cycleLengthWrite)
                {
                    for (int i = 0; i < cycleLengthWrite; i++)
                        data[index + i] = replyData[i];

                    index += cycleLengthWrite;
                    cycleLength -= cycleLengthWrite;

                    succeeded = true;
                    OnSequenceInformation(SDKInterfaces.ItemTypes.ReadDataMemoryBlock, "ReadingMemoryBlock", string.Format("Memory block successfully read (request: '{0}').", command), processStepStart, processStepStop, index/(double) length);
                }
            }

            if (!succeeded)
            {
                OnSequenceInformation(SDKInterfaces.ItemTypes.ReadDataMemoryBlockError, "ReadingMemoryBlock", string.Format("Reading the memory block caused an error (request: '{0}').", command), processStepStart, processStepStop, 1);
                return null;
            }

            OnSequenceInformation(SDKInterfaces.ItemTypes.ReadDataMemoryBlockSuccessful, "ReadingMemoryBlock", string.Format("Memory block successfully read (request: '{0}').", command), processStepStart, processStepStop, 1);
            return data;
        }

        /// <summary>
        /// Writes the given content into the device's RAM
        /// </summary>
        /// <param name="startAddress">The start address on the device</param>
        /// <param name="data">The data to transfer in the correct order</param>
        private void WriteRAM(uint startAddress, byte[] data, double processStepStart, double processStepStop)
        {
            if (data == null || data.Length <= 0)
                throw new FirmwareCommunicatorException("data must not be null or empty.");

            OnSequenceInformation(SDKInterfaces.ItemTypes.WriteDataRAMBlock, "WritingRAM", string.Format("Writing into RAM '0X{0:X8}', length:{1}, UDP Blocks:{2}", startAddress, data.Length, data.Length/500),
                                  processStepStart, processStepStop, 0);

            int index = 0;
            int cycleLength = data.Length;
            int cycleCount = (int) Math.Round(cycleLength/(500d) + 1);
            double stepIter = (processStepStop - processStepStart)/cycleCount;
            double stepA = processStepStart;
            double stepB = stepA + stepIter;
            cycleCount = 0;

            while (cycleLength > 0)
            {
                int cycleLengthWrite = cycleLength;
                if (cycleLengthWrite > 500)
                    cycleLengthWrite = 500;

                var subBlock = new byte[cycleLengthWrite];

                for (int i = 0; i < cycleLengthWrite; i++)
                    subBlock[i] = data[index + i];

                string command = string.Format("mem_write -b 0X{0:X8} -l 0X{1:X8}", startAddress + index, cycleLengthWrite);

                var succeeded = false;
                int retry = Retry;
                FirmwareCommunicatorException exception = null;

                while (!succeeded && retry > 0)
                {
                    retry--;

                    byte[] replyData;
                    shell.SendData(command, subBlock, out replyData, false, (int) GetTimeout(Command.MemoryReadWrite, (uint) cycleLengthWrite));

                    if (replyData != null)
                    {
                        string reply = Encoding.ASCII.GetString(replyData).ToUpper(CultureInfo.InvariantCulture);
                        if (reply.IndexOf("OK\r\n") > 0)
                        {
                            succeeded = true;
                            index += cycleLengthWrite;
                            cycleLength -= cycleLengthWrite;

                            TraceMessage(Message.Types.INFORMATION, string.Format("mem_write -b 0X{0:X8} -l 0X{1:X8} [UDP-Block:{2}]", startAddress + index, cycleLengthWrite, cycleCount++), null, SDKProtocol.Errors.OperationFailed, null);
                        }
                        else
                            exception = new FirmwareCommunicatorException("The data reply is wrong (expected: 'OK', received:" + reply + ")");
                    }
                    else
                        exception = new FirmwareCommunicatorException("The data reply must not be null.");
                }

                if (!succeeded)
                    throw exception;

                OnSequenceInformation(SDKInterfaces.ItemTypes.WriteDataRAMBlockSuccessful, "WritingRAM", string.Format("RAM block '0X{0:X8}' with length '0X{1:X8}' successfully written.", startAddress + index, cycleLengthWrite),
                                      stepA, stepB, index/((double) data.Length));

                stepA = stepB;
                stepB += stepIter;
            }

            OnSequenceInformation(SDKInterfaces.ItemTypes.WriteDataRAMBlockSuccessful, "WritingRAM", string.Format("Successfully written into RAM 0X{0:X8}", startAddress), processStepStart, processStepStop, 1);
        }

        /// <summary>
        /// Writes a block in the EEPROM of the connected device and afterwards confirms the given flashblock
        /// This routine includes data validation, so after the function call it can be assumed that the data has been written correctly 
        /// </summary>
        /// <param name="flashBlock"></param>
        private void WriteEEPROM(FlashBlock flashBlock, double processStepStart, double processStepStop)
        {
            WriteEEPROM(flashBlock.FlashBlock_StartAddress, flashBlock.FlashBlock_Length, flashBlock.Data, flashBlock.RAMStartAddress, processStepStart, processStepStop);
        }

        /// <summary>
        /// Writes a block in the FRAM of the connected device and afterwards confirms the given flashblock
        /// This routine includes data validation, so after the function call it can be assumed that the data has been written correctly 
        /// </summary>
        /// <param name="flashBlock"></param>
        private void WriteFRAM(FlashBlock flashBlock, double processStepStart, double processStepStop)
        {
            WriteFRAM(flashBlock.FlashBlock_StartAddress, flashBlock.FlashBlock_Length, flashBlock.Data, flashBlock.RAMStartAddress, processStepStart, processStepStop);
        }

        /// <summary>
        /// Writes a block at the flash on the connected device. The flash is erased and confirmed before the writing begins.
        /// This routine includes data validation, so after the function call it can be assumed that the data has been written correctly 
        /// </summary>
        /// <param name="flashBlock"></param>
        private void WriteFlash(FlashBlock flashBlock, double processStepStart, double processStepStop)
        {
            WriteFlash(flashBlock.FlashBlock_StartAddress, flashBlock.FlashBlock_Length, flashBlock.Data, flashBlock.RAMStartAddress, processStepStart, processStepStop);
        }

        /// <summary>
        /// Sends a shell command, using the Connect timeout
        /// </summary>
        /// <param name="cmd">The command string to send</param>
        private void SendFisCommand(Command cmd, double processStepStart, double processStepStop, params uint[] param)
        {
            byte[] reply;
            SendCommand(cmd, processStepStart, processStepStop, out reply, param); 
        }

        /// <summary>
        /// Sends commands to the firmware and writes infos to the trace
        /// </summary>
        /// <param name="cmd">The command to send</param>
        /// <param name="param">The parameter array of the command</param>
        private void SendCommand(Command cmd, double processStepStart, double processStepStop, out byte[] reply, params uint[] param)
        {
            string command;

            string responseData = "\r\nOK\r\n";
            SDKInterfaces.ItemTypes itemType;
            uint timeout;
            uint totalLength = 1;

            reply = null;

            currentCommandProcessStepStart = processStepStart;
            currentCommandProcessStepStop = processStepStop;

            fisDOPacketCount = 0;

            switch (cmd)
            {
                case Command.Version:
                    timeout = GetTimeout(cmd, 0);
                    currentCommandProcessStepName = "Version reading";
                    command = string.Format("version");
                    itemType = SDKInterfaces.ItemTypes.ReadProtocolVersion;

                    responseData = "RedBoot".ToUpper(CultureInfo.InvariantCulture);
                    break;

                case Command.EEPROMRead:
                    timeout = GetTimeout(cmd, param[2]);
                    currentCommandProcessStepName = "EEPROM reading";
                    command = string.Format("eeprom_read -f 0X{0:X8} -b 0X{1:X8} -l 0X{2:X8}", param[0], param[1], param[2]);
                    itemType = SDKInterfaces.ItemTypes.ReadDataEEPROMBlockProcess;

                    responseData = "OK";

                    currentCommandItemType = SDKInterfaces.ItemTypes.ReadDataEEPROMBlockDotPacket;
                    break;

                case Command.EEPROMWrite:
                    timeout = GetTimeout(cmd, param[2]);
                    currentCommandProcessStepName = "EEPROM writing";
                    command = string.Format("eeprom_write -f 0X{0:X8} -b 0X{1:X8} -l 0X{2:X8}", param[0], param[1], param[2]);
                    itemType = SDKInterfaces.ItemTypes.WriteDataEEPROMBlockProcess;

                    responseData = "OK";

                    currentCommandItemType = SDKInterfaces.ItemTypes.WriteDataEEPROMBlockDotPacket;
                    break;

                case Command.FRAMRead:
                    timeout = GetTimeout(cmd, param[2]);
                    currentCommandProcessStepName = "FRAM reading";
                    command = string.Format("fram_read -f 0X{0:X8} -b 0X{1:X8} -l 0X{2:X8}", param[0], param[1], param[2]);
                    itemType = SDKInterfaces.ItemTypes.ReadDataFRAMBlockProcess;

                    responseData = "OK";

                    currentCommandItemType = SDKInterfaces.ItemTypes.ReadDataFRAMBlockDotPacket;
                    break;

                case Command.FRAMWrite:
                    timeout = GetTimeout(cmd, param[2]);
                    currentCommandProcessStepName = "FRAM writing";
                    command = string.Format("fram_write -f 0X{0:X8} -b 0X{1:X8} -l 0X{2:X8}", param[0], param[1], param[2]);
                    itemType = SDKInterfaces.ItemTypes.WriteDataFRAMBlockProcess;

                    responseData = "OK";

                    currentCommandItemType = SDKInterfaces.ItemTypes.WriteDataFRAMBlockDotPacket;
                    break;

                case Command.FisUnlock:
                    totalLength = param[1];
                    timeout = GetTimeout(cmd, param[1]);
                    currentCommandProcessStepName = "Flash unlocking";
                    command = string.Format("fis unlock -f 0X{0:X8} -l 0X{1:X8}", param[0], param[1]);
                    itemType = SDKInterfaces.ItemTypes.FisUnlockProcess;

                    shell.PacketReveived += ShellPacketReveivedFisCommandUnlock;
                    break;

                case Command.FisErase:
                    timeout = GetTimeout(cmd, param[1]);
                    double divisor = (uint) (param[1]/(double) fisDOBlockSize);
                    fisDOPacketCountMax = divisor > 1 ? divisor : 1;
                    currentCommandProcessStepName = "Flash erasing";
                    command = string.Format("fis erase -f 0X{0:X8} -l 0X{1:X8}", param[0], param[1]);
                    itemType = SDKInterfaces.ItemTypes.FisEraseProcess;

                    shell.PacketReveived += ShellPacketReveivedCommand;

                    currentCommandItemType = SDKInterfaces.ItemTypes.FisEraseDotPacket;
                    break;

                case Command.FisWriteFlash:
                    timeout = GetTimeout(cmd, param[2]);
                    divisor = (uint) (param[2]/(double) fisDOBlockSize);
                    fisDOPacketCountMax = divisor > 1 ? divisor : 1;
                    currentCommandProcessStepName = "Flash writing";
                    command = string.Format("fis write -f 0X{0:X8} -b 0X{1:X8} -l 0X{2:X8}", param[0], param[1], param[2]);
                    itemType = SDKInterfaces.ItemTypes.FisWriteFlashProcess;

                    responseData = "OK";

                    shell.PacketReveived += ShellFisWriteFlashPacketReveivedCommand;

                    currentCommandItemType = SDKInterfaces.ItemTypes.FisWriteFlashDotPacket;
                    break;

                case Command.FisList:
                    timeout = GetTimeout(cmd, 0);
                    command = string.Format("fis list -c");
                    itemType = SDKInterfaces.ItemTypes.FisListProcess;

                    responseData = "NAME";
                    break;

                default:
                    throw new FirmwareCommunicatorException("Command not supported: '" + cmd + "'");
            }

            try
            {
                OnSequenceInformation(itemType, "SendingCommand", string.Format("Executing command '{0}' - timeout '{1}'.", command, timeout), processStepStart, processStepStop, 0);

                BeforeSendingCommand(cmd, ref command, ref responseData, param);

                int retry = Retry;
                var succeeded = false;

                while (!succeeded && retry > 0)
                {
                    shell.SendData(command, null, out reply, false, (int) timeout);

                    string result = Encoding.ASCII.GetString(reply).ToUpper(CultureInfo.InvariantCulture);
                    if (result.Contains(responseData))
                        succeeded = true;
                    else
                        retry--;
                }

                if (!succeeded)
                    throw new FirmwareCommunicatorException("The expexcted response '" + responseData + "' was not received.");

                string message = string.Format("Command '{0}' - timeout '{1}', DO packet count '{2}' successfully executed.", command, timeout, fisDOPacketCount);

                switch (cmd)
                {
                    case Command.EEPROMRead:
                        OnSequenceInformation(SDKInterfaces.ItemTypes.ReadDataEEPROMBlockProcessDone, "SendingCommand", message, processStepStart, processStepStop, 1);
                        break;

                    case Command.EEPROMWrite:
                        OnSequenceInformation(SDKInterfaces.ItemTypes.WriteDataEEPROMBlockProcessDone, "SendingCommand", message, processStepStart, processStepStop, 1);
                        break;

                    case Command.FRAMRead:
                        OnSequenceInformation(SDKInterfaces.ItemTypes.ReadDataFRAMBlockProcessDone, "SendingCommand", message, processStepStart, processStepStop, 1);
                        break;

                    case Command.FRAMWrite:
                        OnSequenceInformation(SDKInterfaces.ItemTypes.WriteDataFRAMBlockProcessDone, "SendingCommand", message, processStepStart, processStepStop, 1);
                        break;

                    case Command.FisUnlock:
                        fisDOBlockSize = (uint) (totalLength/fisDOPacketCount);
                        message = string.Format("Fis command '{0}' - timeout '{1}', max DO packet count '{2}' successfully executed.", command, timeout, fisDOPacketCountMax);
                        OnSequenceInformation(SDKInterfaces.ItemTypes.FisUnlockProcessDone, "SendingCommand", message, processStepStart, processStepStop, 1);
                        break;

                    case Command.FisWriteFlash:
                        OnSequenceInformation(SDKInterfaces.ItemTypes.FisWriteFlashProcessDone, "SendingCommand", message, processStepStart, processStepStop, 1);
                        break;

                    case Command.FisErase:
                        OnSequenceInformation(SDKInterfaces.ItemTypes.FisEraseProcessDone, "SendingCommand", message, processStepStart, processStepStop, 1);
                        break;

                    default:
                        message = string.Format("Fis command '{0}' - timeout '{1}' successfully executed.", command, timeout);
                        OnSequenceInformation(itemType, "SendingCommand", message, processStepStart, processStepStop, 1);
                        break;
                }
            }
            finally
            {
                switch (cmd)
                {
                    case Command.FisUnlock:
                        shell.PacketReveived -= ShellPacketReveivedFisCommandUnlock;
                        break;

                    case Command.FisWriteFlash:
                        shell.PacketReveived -= ShellFisWriteFlashPacketReveivedCommand;
                        break;

                    case Command.FisErase:
                        shell.PacketReveived -= ShellPacketReveivedCommand;
                        break;
                }
            }
        }

        /// <summary>
        /// Used to write a block in the eeprom memory of the connected device
        /// </summary>
        /// <param name="eepromStartAddress"></param>
        /// <param name="eepromLength"></param>
        /// <param name="data"></param>
        /// <param name="ramStartAddress"></param>
        private void WriteEEPROM(uint eepromStartAddress, uint eepromLength, byte[] data, uint ramStartAddress, double processStepStart, double processStepStop)
        {
            if (data == null)
                throw new FirmwareCommunicatorException("The data must not be null");

            if (data.Length <= 0)
                throw new FirmwareCommunicatorException("The data length must not be 0 or less than 0.");

            if (eepromLength < data.Length)
                throw new FirmwareCommunicatorException("The eepromLength must no be less than the data length.");

            double divisor = (processStepStop - processStepStart)/2;
            WriteRAM(ramStartAddress, data, processStepStart, processStepStart + divisor);

            byte[] replyData;

            SendCommand(Command.EEPROMWrite, processStepStart + divisor, processStepStop, out replyData, eepromStartAddress, ramStartAddress, (uint) data.Length);
        }

        /// <summary>
        /// Used to write a block in the fram memory of the connected device
        /// </summary>
        /// <param name="framStartAddress"></param>
        /// <param name="framLength"></param>
        /// <param name="data"></param>
        /// <param name="ramStartAddress"></param>
        private void WriteFRAM(uint framStartAddress, uint framLength, byte[] data, uint ramStartAddress, double processStepStart, double processStepStop)
        {
            if (data == null)
                throw new FirmwareCommunicatorException("The data must not be null");

            if (data.Length <= 0)
                throw new FirmwareCommunicatorException("The data length must not be 0 or less than 0.");

            if (framLength < data.Length)
                throw new FirmwareCommunicatorException("The framLength must no be less than the data length.");

            double divisor = (processStepStop - processStepStart)/2;
            WriteRAM(ramStartAddress, data, processStepStart, processStepStart + divisor);

            byte[] replyData;

            SendCommand(Command.FRAMWrite, processStepStart + divisor, processStepStop, out replyData, framStartAddress, ramStartAddress, (uint) data.Length);
        }

        /// <summary>
        /// Writes a block at the flash of the given flashblock at the connected firmware device
        /// </summary>
        /// <param name="flashStartAddress">The start address of the flash memory</param>
        /// <param name="flashLength">The length of the flash data block</param>
        /// <param name="data">The data to write at the flash</param>
        /// <param name="ramStartAddress">The device address to which the data is written via udp (ram)</param>
        private void WriteFlash(uint flashStartAddress, uint flashLength, byte[] data, uint ramStartAddress, double processStepStart, double processStepStop)
        {
            if (data == null)
                throw new FirmwareCommunicatorException("The data must not be null");

            if (data.Length <= 0)
                throw new FirmwareCommunicatorException("The data length must not be 0 or less than 0.");

            if (flashLength < data.Length)
                throw new FirmwareCommunicatorException("The flashlength must no be less than the data length.");

            double divisor = (processStepStop - processStepStart)/4;
            WriteRAM(ramStartAddress, data, processStepStart, processStepStart + divisor);

            SendFisCommand(Command.FisUnlock, processStepStart + divisor, processStepStart + (divisor*2), flashStartAddress, flashLength, 0);
            SendFisCommand(Command.FisErase, processStepStart + (divisor*2), processStepStart + (divisor*3), flashStartAddress, flashLength, 0);
            SendFisCommand(Command.FisWriteFlash, processStepStart + (divisor*3), processStepStop, flashStartAddress, ramStartAddress, (uint) data.Length);
        }

        #endregion ========================= Firmware Member Methods

        #region ################################ Members commonly used to be exposed

        #region ########################## Devices

        #region ############### Access to device data

        /// <summary>
        /// Returns the requested data block (results can be casted to the communicator specific data types)
        /// </summary>
        /// <param name="identifier">The identifier (one of Zallevia_Config_0, Zallevia_Config_1, VendorInfo, ManufacturingInfo, Version, Production, Description, DeviceID)</param>
        /// <returns>Returns the requested block or null (e.g. if the identifier is unknown)</returns>
        public object GetDeviceDataBlock(string identifier)
        {
            object block;
            return deviceDataBlocks.TryGetValue(identifier, out block) ? block : null;
        }

        /// <summary>
        /// Returns index of the most suitable supported firmware file (for details about the device see DeviceProductInfo or DeviceInfo).
        /// </summary>
        /// <param name="firmwareList">The list of firmware files</param>
        /// <param name="disableFirmwareCheck">Ignore version check</param>
        /// <param name="firmwareItem">Returns the firmware item</param>
        /// <returns>Returns index of the most suitable supported firmware file</returns>
        public int GetSuitableFirmware(SDKInterfaces.IFirmwareList firmwareList, bool disableFirmwareCheck, out SDKInterfaces.IFirmwareItem firmwareItem)
        {
            int index = 0;

            try
            {
                if (disableFirmwareCheck)
                    firmwareItem = firmwareList[0] as SDKInterfaces.IFirmwareItem;
                else
                    index = ((FirmwareList) firmwareList).GetMostSuitableFirmware(deviceDataBlocks, 0, out firmwareItem);
            }
            catch (Exception)
            {
                firmwareItem = null;
                return -1;
            }

            return index;
        }

        #endregion ========================= Access to device data

        #endregion ========================= Devices

        #region ########################## Messages

        /// <summary>
        /// Clears the message queues
        /// </summary>
        public void ClearMessages()
        {
            messageHandler.Clear();
        }

        /// <summary>
        /// Returns the first message from the message queue or null (if the message queue is empty)
        /// </summary>
        /// <returns>Returns the first Message or null</returns>
        public Message GetMessage()
        {
            return messageHandler.GetMessage();
        }

        #endregion ========================= Messages

        #region ########################## Actions

        /// <summary>
        /// Tries to connect to the device specified by the previousely set unique device id
        /// </summary>
        /// <param name="localAdapters">The IP addresses of the local adapters used for sending (if it does not already exist, the internal netshell instance in the communicator will be disposed).</param>
        /// <param name="connectionTimeout">The timeout of the connection attempt in millisenconds</param>
        public void ConnectDevice(IPAddress[] localAdapters, int connectionTimeout)
        {
            if (connectionWorker != null)
                return;

            if (shell != null && shell.Online)
                shell.Disconnect();

            shell = new EShell(localAdapters, IPAddress.Parse("239.255.1.1"), 4386, 4, null, false, synchronisedQueue);

            if (deviceID != null)
                shell.DeviceID = deviceID;

            if (connectionWorker == null)
            {
                this.connectionTimeout = connectionTimeout;

                connectionWorker = new Thread(Connect) {IsBackground = true};

                connectionWorker.Start();
            }
        }

        /// <summary>
        /// Tries to connect to the device with the given unique device id
        /// </summary>
        /// <param name="uniqueDeviceId"></param>
        /// <param name="localAdapters">The IP addresses of the local adapters used for sending (if it does not already exist, the internal netshell instance in the communicator will be disposed).</param>
        /// <param name="connectionTimeout">The timeout of the connection attempt in millisenconds</param>
        public void ConnectDevice(byte[] uniqueDeviceId, IPAddress[] localAdapters, int connectionTimeout)
        {
            if (deviceID == null)
                deviceID = new byte[uniqueDeviceId.LongLength];

            uniqueDeviceId.CopyTo(deviceID, 0);

            ConnectDevice(localAdapters, connectionTimeout);
        }

        /// <summary>
        /// Disconnects from the connected device or stops an attempt to connect
        /// </summary>
        public void DisconnectDevice()
        {
            if (shell != null && shell.Online)
            {
                Connected = false;
                shell.Disconnect();
            }
        }

        /// <summary>
        /// Starts downloading a firmware from the PC to the device, using the supplied firmware item
        /// </summary>
        /// <param name="firmwareItem">The firmware item, that of which the flash block lists content is to be sent to the device</param>
        /// <param name="disableFirmwareCheck">Ignore version check</param>
        public void Download(SDKInterfaces.IFirmwareItem item, bool disableFirmwareCheck)
        {
            Download(item, 0, disableFirmwareCheck);
        }

        /// <summary>
        /// Starts downloading a firmware from the PC to the device, using the supplied firmware item
        /// </summary>
        /// <param name="firmwareItem">The firmware item, that of which the flash block lists content is to be sent to the device</param>
        public void Download(SDKInterfaces.IFirmwareItem item)
        {
            Download(item, 0, false);
        }

        #region ############### Advanced overloads

        /// <summary>
        /// Starts downloading a firmware from the PC to the device, using the supplied firmware item, beginning with the given flashblock index
        /// </summary>
        /// <param name="firmwareItem">The firmware item, that of which the flash block lists content is to be sent to the device</param>
        /// <param name="flashblockIndex">The flashblock index, to begin from</param>
        /// <param name="disableFirmwareCheck">Ignore version check</param>
        public void Download(SDKInterfaces.IFirmwareItem firmwareItem, int flashblockIndex, bool disableFirmwareCheck)
        {
            var fwitem = firmwareItem as FirmwareItem;

            if (shell == null || !shell.Online)
                throw new FirmwareCommunicatorException(string.Format("Not connected to a device"));

            if (!disableFirmwareCheck)
            {
                CheckDeviceDataBlocks();

                string check = "";
                if (!fwitem.IsHardwareSupported(deviceDataBlocks))
                {
                    check = "hardware type";

                    OnSequenceInformation(SDKInterfaces.ItemTypes.DownloadValidationFailed, "Download", string.Format("The {0} is not supported.", check), 0, 1, 1);

                    throw new FirmwareCommunicatorException(string.Format("The passed firmware item cannot be downloaded to the connected device, because the {0} is not supported", check));
                }

                bool update;
                if (!fwitem.IsHardwareVersionSupported(deviceDataBlocks, out update))
                {
                    check = "hardware revision (version)";

                    OnSequenceInformation(SDKInterfaces.ItemTypes.DownloadValidationFailed, "Download", string.Format("The {0} is not supported.", check), 0, 1, 1);

                    throw new FirmwareCommunicatorException(string.Format("The passed firmware item cannot be downloaded to the connected device, because the {0} is not supported", check));
                }

                if (!fwitem.IsSoftwareSupported(deviceDataBlocks))
                {
                    check = "software id (application type)";

                    OnSequenceInformation(SDKInterfaces.ItemTypes.DownloadValidationFailed, "Download", string.Format("The {0} is not supported.", check), 0, 1, 1);

                    throw new FirmwareCommunicatorException(string.Format("The passed firmware item cannot be downloaded to the connected device, because the {0} is not supported", check));
                }

                if (!fwitem.IsUniqueIDSupported(0))
                {
                    check = "unique id";

                    OnSequenceInformation(SDKInterfaces.ItemTypes.DownloadValidationFailed, "Download", string.Format("The {0} is not supported.", check), 0, 1, 1);

                    throw new FirmwareCommunicatorException(string.Format("The passed firmware item cannot be downloaded to the connected device, because the {0} is not supported", check));
                }
            }

            if (worker == null)
            {
                Check();

                flashblockErrorIndex = -1;

                this.firmwareItem = fwitem;
                this.flashblockIndex = flashblockIndex;

                int index = flashblockIndex;
                if (index < 0 || index >= fwitem.FlashblockList.Count)
                    throw new FirmwareCommunicatorException("flashblock '" + flashblockIndex + "' does not exist!");

                worker = new Thread(Download) { IsBackground = true };
                worker.Start();
            }
        }

        #endregion ========================= Advanced overloads

        #endregion ========================= Actions

        #endregion ========================= Members commonly used to be exposed

        #region ################################ Members commonly used for firmware routines

        #region ########################## Message handling

        /// <summary>
        /// Gets the dot count of a given packet
        /// </summary>
        /// <param name="packet">the given packet</param>
        /// <returns>the dot count</returns>
        private static int GetFisCommandDotCount(Packet packet)
        {
            int dotCount = 0;

            if (packet.Data != null)
            {
                int len = packet.Data.Length;

                if (len > 0)
                {
                    for (int i = 0; i < len; i++)
                        if (packet.Data[i].Equals((byte) '.'))
                            dotCount++;
                }
            }

            return dotCount;
        }

        #endregion ========================= Message handling

        #region ########################## Firmware I/O

        #region ############### Read/Write routines

        /// <summary>
        /// Thread routine, used to download the current firmware from the shell instance to the device
        /// </summary>
        private void Download()
        {
            try
            {
                shell.ShellInformation += ConnectDeviceShellInformation;

                OnSequenceInformation(SDKInterfaces.ItemTypes.DownloadStarted, "Download", string.Format("Starting the download process with flashblock index '{0}'.", flashblockIndex), 0, 0, 0);

                DownloadPreperation(firmwareItem.FlashblockList, 0, 0);
                Download(firmwareItem.FlashblockList, flashblockIndex, 0, 1);

                OnSequenceInformation(SDKInterfaces.ItemTypes.DownloadFinished, "Download", "Download process finished successfully.", 0, 1, 1);
            }
            catch (Exception exception)
            {
                string message;
                message = string.Format("Download process starting with flashblock index '{0}' failed:", flashblockIndex);
                message += string.Format("\r\n{0}\r\n{1}", exception.Message, exception.StackTrace);

                if (exception.InnerException != null)
                    message += string.Format("\r\nInnerException:\r\n{0}\r\n{1}", exception.InnerException.Message, exception.InnerException.StackTrace);

                OnSequenceInformation(SDKInterfaces.ItemTypes.DownloadFailed, "Download", message, 0, 1, 1);
                TraceMessage(Message.Types.ERROR, "Downloading the firmware.", null, SDKProtocol.Errors.OperationFailed, exception);
            }
            finally
            {
                shell.ShellInformation -= ConnectDeviceShellInformation;
                worker = null;
            }
        }

        /// <summary>
        /// Thread routine, used to connect to a device
        /// </summary>
        private void Connect()
        {
            Connected = false;

            if (shell == null)
                throw new FirmwareCommunicatorException("shell must not be null");

            if (shell.Online)
                shell.Disconnect();

            shell.ShellInformation += ConnectDeviceShellInformation;

            try
            {
                if (shell.Connect(connectionTimeout))
                {
                    OnSequenceInformation(SDKInterfaces.ItemTypes.ReadDeviceInfo, "GettingDeviceInfo", "Reading the device info.", 0, 0, 0);

                    LoadFlashTableList(3, 0, 0.5);
                    LoadDeviceInfo(3, false, 0.5, 1d);

                    Connected = true;

                    OnSequenceInformation(SDKInterfaces.ItemTypes.ReadDeviceInfoDone, "GettingDeviceInfo", "Successfully read the device info.", 0, 1, 0);
                }
            }
            catch (Exception exception)
            {
                TraceMessage(Message.Types.ERROR, "Connecting to the device caused an error", null, SDKProtocol.Errors.OperationFailed, exception);
                shell.Disconnect();
            }
            finally
            {
                shell.ShellInformation -= ConnectDeviceShellInformation;
                connectionWorker = null;
            }
        }

        /// <summary>
        /// Used to trigger an event upon a device shell information
        /// </summary>
        private void ConnectDeviceShellInformation(object sender, FirmwareEventArgs e)
        {
            OnSequenceInformation(e, 0, 1);
        }

        /// <summary>
        /// Use this method from within the firmware communicator class to update the device connection progress
        /// </summary>
        /// <param name="args"></param>
        protected void OnSequenceInformation(FirmwareEventArgs args, double processStepStart, double processStepStop)
        {
            if (sequenceInformationDelegate != null)
            {
                try
                {
                    double overallStep = processStepStart + ((processStepStop - processStepStart)*args.Step);
                    args.OverallStep = overallStep;
                    sequenceInformationDelegate(this, args);
                }
                catch (Exception exception)
                {
                    messageHandler.AddMessage(Message.Types.ERROR, "Event delegation caused an error.", (int) SDKProtocol.Errors.OperationFailed, exception);
                }
            }
        }

        /// <summary>
        /// Use this method from within the firmware communicator class to update the device connection progress
        /// </summary>
        /// <param name="type"></param>
        /// <param name="stepName"></param>
        /// <param name="additionalInfo"></param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        /// <param name="step"></param>
        /// <param name="canceling"></param>
        protected void OnSequenceInformation(SDKInterfaces.ItemTypes type, string stepName, string additionalInfo, double processStepStart, double processStepStop, double step, bool canceling)
        {
            if (sequenceInformationDelegate != null)
            {
                try
                {
                    var overallStep = processStepStart + ((processStepStop - processStepStart)*step);

                    sequenceInformationDelegate(this, new FirmwareEventArgs(type, stepName, additionalInfo, step, overallStep, canceling));

                }
                catch (Exception exception)
                {
                    messageHandler.AddMessage(Message.Types.ERROR, "Event delegation caused an error.", (int) SDKProtocol.Errors.OperationFailed, exception);
                }
            }
        }

        /// <summary>
        /// Use this method from within the firmware communicator class to update the device connection progress
        /// </summary>
        /// <param name="type"></param>
        /// <param name="stepName"></param>
        /// <param name="additionalInfo"></param>
        /// <param name="processStepStart"></param>
        /// <param name="processStepStop"></param>
        /// <param name="step"></param>
        protected void OnSequenceInformation(SDKInterfaces.ItemTypes type, string stepName, string additionalInfo, double processStepStart, double processStepStop, double step)
        {
            OnSequenceInformation(type, stepName, additionalInfo, processStepStart, processStepStop, step, false);
        }

        #endregion ========================= Message handling

        #region ############### Firmware commands handling

        #region ########### Routines handling Fis commands

        /// <summary>
        /// The total length can not be determind before, and is therefore used packages. Since 1 package is
        /// transmitted per 500 bytes one second timeout is added in GetTimeout if one DO package has been received.
        /// Also it is considered that just numbers from 0 - 9 are being sent. Thus one dot in the shell can represent
        /// 10 datapackages.
        /// CAUTION: The timeout is calculated assuming a transmittion rate of 10KB/s.
        /// </summary>
        private void ShellPacketReveivedFisCommandUnlock(object sender, Packet packet)
        {
            fisDOPacketCount += GetFisCommandDotCount(packet);
        }

        private void DotPacketReveived(Packet packet, double divisor)
        {
            fisDOPacketCount += (GetFisCommandDotCount(packet)/divisor);

            double counter = (fisDOPacketCount/fisDOPacketCountMax);
            OnSequenceInformation(currentCommandItemType, currentCommandProcessStepName, "", currentCommandProcessStepStart, currentCommandProcessStepStop, counter > 1 ? 1 : counter);
        }

        /// <summary>
        /// Counts the dots of a given packet and reports the progress
        /// </summary>
        /// <param name="packet">the given packet</param>
        private void ShellPacketReveivedCommand(object sender, Packet packet)
        {
            DotPacketReveived(packet, 1);
        }

        /// <summary>
        /// Counts the dots of a given packet (weighted by half) and reports the progress
        /// </summary>
        /// <param name="packet">the given packet</param>
        private void ShellFisWriteFlashPacketReveivedCommand(object sender, Packet packet)
        {
            DotPacketReveived(packet, 2);
        }

        #endregion ========================= Routines handling Fis commands

        #endregion ========================= Firmware commands handling

        #endregion ========================= Firmware I/O

        #region ########################## Other firmware

        #region ############### IDispsoable implementation
        public void Dispose()
        {
            if (shell != null && shell.Online)
            {
                Connected = false;
                shell.Disconnect();
                shell = null;
            }

            if (deviceDataBlocks != null && deviceDataBlocks.Count > 0)
                deviceDataBlocks.Clear();

            if (DeviceInformation != null)
                ((IDisposable) DeviceInformation).Dispose(); 
        }
        #endregion ========================= IDispsoable implementation

        #endregion ========================= Other

        #endregion ========================= Members commonly used for firmware routines
    }
}
