// Stand-in for a CPX-AP system (a bus interface with AP modules behind it) as an ENGP device: answers the ENGP methods
// from its own state: topology files, parameters (read/write), files, AP system state, process data (with forced
// channels), diagnosis and error log, identify mode, device reset, restart, and the firmware update steps with their
// update log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace EngtGatewayStandIn
{
    /// <summary>
    /// One AP module (the bus interface is module 1). Its AP address is also its ENGT logic address behind the gateway.
    /// </summary>
    public sealed class ApModule
    {
        public ushort ApAddress { get; set; }
        public string ProductKey { get; set; }
        public string OrderCode { get; set; }
        public uint PartNumber { get; set; }
        public uint ModuleCode { get; set; }
        public uint ManKaId { get; set; }
        public byte[] Inputs { get; set; } = new byte[0];
        public byte[] Outputs { get; set; } = new byte[0];
        public bool Identify { get; set; }
        public ushort FirmwareRevision { get; set; } = 1;
        public byte HardwareRevision { get; set; } = 1;

        /// <summary>
        /// The firmware version text the module reports; its minor number is the firmware revision.
        /// </summary>
        public string FirmwareVersion => "1." + FirmwareRevision.ToString(CultureInfo.InvariantCulture) + ".0";

        /// <summary>
        /// Parameters by id and instance.
        /// </summary>
        public Dictionary<(uint Id, ushort Instance), ApParameter> Parameters { get; } = new Dictionary<(uint, ushort), ApParameter>();

        public List<ApDiagnosis> Diagnosis { get; } = new List<ApDiagnosis>();

        /// <summary>
        /// Device status bits as the system reports them: bit 6 present, bits 3..0 error, warning, maintenance, info.
        /// </summary>
        public byte StatusBits
        {
            get
            {
                byte bits = 0x40;
                foreach (var entry in Diagnosis)
                {
                    bits |= (byte)(entry.Status & 0x0F);
                }
                return bits;
            }
        }

        public void AddParameter(uint id, string name, byte[] value, bool writable, ushort instance = 0)
        {
            Parameters[(id, instance)] = new ApParameter { Name = name, Value = value, Writable = writable };
        }

        /// <summary>
        /// The inputs and outputs as the module reports them: a channel whose force mask bit (parameter 20081, the inputs'
        /// bits followed by the outputs') is set takes its force value (parameter 20082).
        /// </summary>
        public byte[] ReportedInputs => Forced(Inputs, 0);

        public byte[] ReportedOutputs => Forced(Outputs, Inputs.Length);

        /// <summary>
        /// Device reset (method 20020): the module starts again, identify mode off and no channel forced.
        /// </summary>
        public void Reset()
        {
            Identify = false;
            if (Parameters.TryGetValue((ApSystem.ParameterForceMask, 0), out var mask))
            {
                mask.Value = new byte[mask.Value.Length];
            }
        }

        private byte[] Forced(byte[] data, int offset)
        {
            if (!Parameters.TryGetValue((ApSystem.ParameterForceMask, 0), out var mask) ||
                !Parameters.TryGetValue((ApSystem.ParameterForceValues, 0), out var values))
            {
                return data;
            }
            var result = (byte[])data.Clone();
            for (var i = 0; i < result.Length && offset + i < mask.Value.Length && offset + i < values.Value.Length; i++)
            {
                result[i] = (byte)(result[i] & ~mask.Value[offset + i] | values.Value[offset + i] & mask.Value[offset + i]);
            }
            return result;
        }
    }

    public sealed class ApParameter
    {
        public string Name { get; set; }
        public byte[] Value { get; set; }
        public bool Writable { get; set; }
    }

    public sealed class ApDiagnosis
    {
        public uint Id { get; set; }

        /// <summary>
        /// 1 info, 2 maintenance, 4 warning, 8 error.
        /// </summary>
        public byte Status { get; set; }

        public ushort[] InputChannels { get; set; } = new ushort[0];
    }

    public sealed class ApErrorLogRecord
    {
        public ulong Timestamp { get; set; }
        public ushort Module { get; set; }
        public ushort OriginType { get; set; }
        public uint DiagnosisId { get; set; }
        public byte NotificationType { get; set; }
        public byte Severity { get; set; }
    }

    /// <summary>
    /// The AP system and the ENGP methods it answers. The gateway (hop 1) answers system methods (buffer size, file
    /// services, ENGT topology scan, files, AP system state, restart, firmware update) and the system parameters; a module
    /// (hop 2) answers its own parameters, process data, diagnosis, identify mode and device reset and refuses the others.
    /// </summary>
    public sealed class ApSystem
    {
        public const byte AckNoError = 0;
        public const byte AckInvalidState = 2;
        public const byte AckInvalidLength = 3;
        public const byte AckInvalidMethodAddress = 4;
        public const byte AckInvalidBlockCount = 5;
        public const byte AckInvalidProtocolVersion = 8;

        public const uint ParameterModuleCount = 20001;
        public const uint ParameterErrorLog = 20192;
        public const uint ParameterDeviceStatus = 20196;
        public const uint ParameterProcessDataInput = 0x4E82;
        public const uint ParameterSystemName = 20010;
        public const uint ParameterSerialNumber = 20011;
        public const uint ParameterFirmwareRevision = 20012;
        public const uint ParameterModuleCode = 20000;
        public const uint ParameterHardwareRevision = 20093;
        public const uint ParameterFirmwareVersion = 960;
        public const uint ParameterApplicationTag = 20118;
        public const uint ParameterForceMask = 20081;
        public const uint ParameterForceValues = 20082;
        public const uint ParameterDebounceTime = 20100;

        /// <summary>
        /// Parameter status codes of this device: 0 done, 1 unknown parameter, 2 attribute not supported, 3 read only,
        /// 4 value of wrong length.
        /// </summary>
        public const byte ParameterOk = 0, ParameterUnknown = 1, ParameterAttributeNotSupported = 2, ParameterReadOnly = 3, ParameterWrongLength = 4;

        /// <summary>
        /// File service return codes: 0xFF01 no such file, 0xFF02 file already open, 0xFF03 no such handle, 0xFF04 block
        /// size too large, 0xFF05 write access not granted, 0xFF06 block past the end.
        /// </summary>
        public const ushort FileNotFound = 0xFF01, FileAlreadyOpen = 0xFF02, FileBadHandle = 0xFF03, FileBlockTooLarge = 0xFF04, FileReadOnly = 0xFF05, FileBlockPastEnd = 0xFF06;

        public const string EngtTopologyFileName = "/var/tmp/engt_topology.json";
        public const string ApTopologyFileName = "/apfile/4";
        public const string ApTopologyV1FileName = "/config/aptopology";
        public const string FirmwareUpdateLogFileName = "/var/tmp/ffwp_log.json";

        public const uint BufferSize = 1024;
        public const ushort FileServiceProfile = 101;
        public const uint FirmwareChunkSize = 512;

        /// <summary>
        /// AP system states: 1 initialization, 2 configuration, 3 operation, 4 firmware update, 5 emergency.
        /// </summary>
        public const ushort StateOperation = 3, StateFirmwareUpdate = 4;

        /// <summary>
        /// Firmware update states: 0 no update, 1 ready, 5 verify, 7 finished, 8 failed, 9 download.
        /// </summary>
        public const byte FwNoUpdate = 0, FwReady = 1, FwVerify = 5, FwFinished = 7, FwFailed = 8, FwDownload = 9;

        private readonly object _syncRoot = new object();
        private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();
        private readonly Dictionary<ushort, (string Name, ushort BlockSize)> _openFiles = new Dictionary<ushort, (string, ushort)>();
        private ushort _nextHandle = 1;

        private readonly List<(ushort LogicAddress, uint Offset)> _updateItems = new List<(ushort, uint)>();
        private readonly List<(ushort LogicAddress, long Received, byte[] Head)> _updateReceived = new List<(ushort, long, byte[])>();
        private int _updateItem;
        private bool _updateAll;
        private ulong _expectedOffset;
        private readonly HashSet<ushort> _updatedModules = new HashSet<ushort>();

        public List<ApModule> Modules { get; } = new List<ApModule>();

        public ApModule Gateway => Modules[0];

        public ushort SystemState { get; set; } = StateOperation;

        public byte FirmwareUpdateState { get; private set; } = FwNoUpdate;

        public List<ApErrorLogRecord> ErrorLog { get; } = new List<ApErrorLogRecord>();

        public int RestartCount { get; private set; }

        /// <summary>
        /// A bus interface with a digital input module and a valve terminal; the valve terminal reports an undervoltage
        /// warning, and the error log holds its appearance.
        /// </summary>
        public static ApSystem CreateDefault()
        {
            var system = new ApSystem();
            var gateway = new ApModule { ApAddress = 1, ProductKey = "CPXAPIEP1", OrderCode = "CPX-AP-I-EP-M12", PartNumber = 8086610, ModuleCode = 8323, ManKaId = 0x2301, Inputs = new byte[0], Outputs = new byte[0] };
            gateway.AddParameter(ParameterSystemName, "System name", Encoding.UTF8.GetBytes("AP system\0"), true);
            var inputs = new ApModule { ApAddress = 2, ProductKey = "CPXAPI8DI", OrderCode = "CPX-AP-I-8DI-M8-3P", PartNumber = 8086612, ModuleCode = 8200, ManKaId = 0x2302, Inputs = new byte[] { 0x05 } };
            inputs.AddParameter(ParameterDebounceTime, "Input debounce time", BitConverter.GetBytes((ushort)3), true);
            var valves = new ApModule { ApAddress = 3, ProductKey = "VAEMAP4", OrderCode = "VAEM-L1-S-8-PT", PartNumber = 8088200, ModuleCode = 8400, ManKaId = 0x2303, Outputs = new byte[] { 0x00, 0x00 } };
            valves.Diagnosis.Add(new ApDiagnosis { Id = 0x0101000B, Status = 0x04 });
            system.Modules.Add(gateway);
            system.Modules.Add(inputs);
            system.Modules.Add(valves);
            foreach (var module in system.Modules)
            {
                module.AddParameter(ParameterSerialNumber, "Serial number", BitConverter.GetBytes(0x00A10000u + module.ApAddress), false);
                module.AddParameter(ParameterApplicationTag, "Application tag", new byte[] { 0 }, true);
                var channelBytes = module.Inputs.Length + module.Outputs.Length;
                if (channelBytes > 0)
                {
                    module.AddParameter(ParameterForceMask, "Force mask", new byte[channelBytes], true);
                    module.AddParameter(ParameterForceValues, "Force values", new byte[channelBytes], true);
                }
            }
            system.ErrorLog.Add(new ApErrorLogRecord { Timestamp = 15000000000UL, Module = 3, OriginType = 2, DiagnosisId = 0x0101000B, NotificationType = 1, Severity = 0x04 });
            system.ErrorLog.Add(new ApErrorLogRecord { Timestamp = 16000000000UL, Module = 1, OriginType = 1, DiagnosisId = 0x01010001, NotificationType = 0, Severity = 0x01 });
            return system;
        }

        public ApModule FindModule(ushort apAddress)
        {
            lock (_syncRoot)
            {
                return Modules.FirstOrDefault(m => m.ApAddress == apAddress);
            }
        }

        /// <summary>
        /// Answers one ENGP request addressed to the given device.
        /// </summary>
        public EngpFrame Handle(ApModule device, EngpFrame request)
        {
            lock (_syncRoot)
            {
                if (!request.Version.StartsWith("BIN/1.", StringComparison.Ordinal))
                {
                    return request.Reply(AckInvalidProtocolVersion, null);
                }
                if (request.State != EngpFrame.StateRequest)
                {
                    return request.Reply(AckInvalidState, null);
                }
                if (request.SubSystem != 0 || request.Instance != 0)
                {
                    return request.Reply(AckInvalidMethodAddress, null);
                }

                var isGateway = device == Gateway;
                var data = request.Data;
                switch (request.MethodId)
                {
                    case 20007:
                        return GetParameters(device, request);
                    case 20008:
                        return SetParameter(device, request);
                    case 20027:
                        return Ok(request, DiagnosisImage(device));
                    case 20031:
                        if (data.Length != 1)
                        {
                            return request.Reply(AckInvalidLength, null);
                        }
                        device.Identify = data[0] != 0;
                        return Ok(request, Code(0));
                    case 20046:
                        return Ok(request, Concat(Code(0), new byte[] { 0 }, BitConverter.GetBytes((ushort)device.Inputs.Length), device.ReportedInputs));
                    case 20047:
                        return Ok(request, Concat(Code(0), new byte[] { 0 }, BitConverter.GetBytes((ushort)device.Outputs.Length), device.ReportedOutputs));
                    case 20020:
                        return ResetDevice(device, request);
                }

                if (!isGateway)
                {
                    return request.Reply(AckInvalidMethodAddress, null);
                }

                switch (request.MethodId)
                {
                    case 1000:
                        return Ok(request, Concat(Code(0), BitConverter.GetBytes(BufferSize)));
                    case 20102:
                        return Ok(request, Concat(Code(0), BitConverter.GetBytes(FileServiceProfile), BitConverter.GetBytes((ushort)0)));
                    case 20100:
                        _files[EngtTopologyFileName] = Encoding.ASCII.GetBytes(EngtTopologyJson());
                        var name = Encoding.ASCII.GetBytes(EngtTopologyFileName);
                        return Ok(request, Concat(Code(0), BitConverter.GetBytes((ushort)name.Length), name));
                    case 20059:
                        return Ok(request, GetFileSize(data));
                    case 20060:
                        return Ok(request, OpenFile(data));
                    case 20061:
                        return Ok(request, ReadFile(data));
                    case 20063:
                        return Ok(request, CloseFile(data));
                    case 20040:
                        return Ok(request, Concat(Code(0), BitConverter.GetBytes(SystemState)));
                    case 20041:
                        return Ok(request, SetSystemState(data));
                    case 20021:
                        Restart();
                        return Ok(request, Code(0));
                    case 20042:
                        return Ok(request, FirmwareDataRequest());
                    case 20043:
                        return Ok(request, WriteFirmwareData(data));
                    case 20044:
                        return Ok(request, StartFirmwareUpdate(data));
                    case 20045:
                        FirmwareUpdateState = FwNoUpdate;
                        _updateItems.Clear();
                        _updateReceived.Clear();
                        return Ok(request, Code(0));
                    default:
                        return request.Reply(AckInvalidMethodAddress, null);
                }
            }
        }

        private static EngpFrame Ok(EngpFrame request, byte[] data) => request.Reply(AckNoError, data);

        private static byte[] Code(ushort returnCode) => BitConverter.GetBytes(returnCode);

        private static byte[] Concat(params byte[][] parts)
        {
            var result = new byte[parts.Sum(p => p.Length)];
            var offset = 0;
            foreach (var part in parts)
            {
                Buffer.BlockCopy(part, 0, result, offset, part.Length);
                offset += part.Length;
            }
            return result;
        }

        #region Parameters

        /// <summary>
        /// Each request block (attribute, reserved, id u32, instance u16) gets a response block: attribute, reserved, id,
        /// instance, status, length u16, data.
        /// </summary>
        private EngpFrame GetParameters(ApModule device, EngpFrame request)
        {
            if (request.BlockCount == 0 || request.Data.Length != 8 * request.BlockCount)
            {
                return request.Reply(AckInvalidBlockCount, null);
            }

            var blocks = new List<byte[]>();
            for (var i = 0; i < request.BlockCount; i++)
            {
                var attribute = request.Data[8 * i];
                var id = BitConverter.ToUInt32(request.Data, 8 * i + 2);
                var instance = BitConverter.ToUInt16(request.Data, 8 * i + 6);
                var status = ReadParameter(device, id, instance, attribute, out var value);
                blocks.Add(ParameterBlock(attribute, id, instance, status, value));
            }
            return Ok(request, Concat(blocks.ToArray()));
        }

        /// <summary>
        /// Device reset: each request block (delay u16, options u8, reserved u8) is answered with a status u16.
        /// </summary>
        private static EngpFrame ResetDevice(ApModule device, EngpFrame request)
        {
            if (request.BlockCount == 0 || request.Data.Length != 4 * request.BlockCount)
            {
                return request.Reply(AckInvalidBlockCount, null);
            }
            device.Reset();
            return Ok(request, Concat(Enumerable.Repeat(Code(0), (int)request.BlockCount).ToArray()));
        }

        private EngpFrame SetParameter(ApModule device, EngpFrame request)
        {
            var data = request.Data;
            if (data.Length < 10 || data.Length != 10 + BitConverter.ToUInt16(data, 8))
            {
                return request.Reply(AckInvalidLength, null);
            }

            var attribute = data[0];
            var id = BitConverter.ToUInt32(data, 2);
            var instance = BitConverter.ToUInt16(data, 6);
            var value = new byte[data.Length - 10];
            Array.Copy(data, 10, value, 0, value.Length);
            var status = WriteParameter(device, id, instance, attribute, value);
            ReadParameter(device, id, instance, 3, out var current);
            return Ok(request, ParameterBlock(attribute, id, instance, status, status == ParameterOk ? current : new byte[0]));
        }

        private static byte[] ParameterBlock(byte attribute, uint id, ushort instance, byte status, byte[] value)
        {
            value = value ?? new byte[0];
            return Concat(new[] { attribute, (byte)0 }, BitConverter.GetBytes(id), BitConverter.GetBytes(instance), new[] { status },
                BitConverter.GetBytes((ushort)value.Length), value);
        }

        private byte ReadParameter(ApModule device, uint id, ushort instance, byte attribute, out byte[] value)
        {
            value = null;
            if (device == Gateway && TryReadSystemParameter(id, instance, out var systemValue))
            {
                if (attribute != 3)
                {
                    return ParameterAttributeNotSupported;
                }
                value = systemValue;
                return ParameterOk;
            }
            var identification = IdentificationValue(device, id, instance);
            if (identification != null)
            {
                value = attribute == 3 ? identification : null;
                return attribute == 3 ? ParameterOk : ParameterAttributeNotSupported;
            }
            if (!device.Parameters.TryGetValue((id, instance), out var parameter))
            {
                return ParameterUnknown;
            }
            switch (attribute)
            {
                case 1:
                    value = Encoding.UTF8.GetBytes(parameter.Name + "\0");
                    return ParameterOk;
                case 3:
                    value = parameter.Value;
                    return ParameterOk;
                default:
                    return ParameterAttributeNotSupported;
            }
        }

        /// <summary>
        /// What a module reports of itself (read only): firmware revision and version text, module code (u16), hardware
        /// revision (u8).
        /// </summary>
        private static byte[] IdentificationValue(ApModule device, uint id, ushort instance)
        {
            if (instance != 0)
            {
                return null;
            }
            switch (id)
            {
                case ParameterFirmwareRevision:
                    return BitConverter.GetBytes(device.FirmwareRevision);
                case ParameterFirmwareVersion:
                    return Encoding.UTF8.GetBytes(device.FirmwareVersion + "\0");
                case ParameterModuleCode:
                    return BitConverter.GetBytes((ushort)device.ModuleCode);
                case ParameterHardwareRevision:
                    return new[] { device.HardwareRevision };
                default:
                    return null;
            }
        }

        private bool TryReadSystemParameter(uint id, ushort instance, out byte[] value)
        {
            value = null;
            switch (id)
            {
                case ParameterModuleCount when instance == 0:
                    value = BitConverter.GetBytes((ushort)Modules.Count);
                    return true;
                case ParameterDeviceStatus when instance == 0:
                    var status = new byte[Modules.Max(m => m.ApAddress) + 1];
                    status[0] = Modules.Aggregate((byte)0x40, (bits, m) => (byte)(bits | (m.StatusBits & 0x0F)));
                    foreach (var module in Modules)
                    {
                        status[module.ApAddress] = module.StatusBits;
                    }
                    value = status;
                    return true;
                case ParameterErrorLog when instance == 0:
                    value = BitConverter.GetBytes((ushort)ErrorLog.Count);
                    return true;
                case ParameterErrorLog when instance <= ErrorLog.Count:
                    value = ErrorLogFrame(ErrorLog[instance - 1]);
                    return true;
                case ParameterProcessDataInput:
                    var module2 = Modules.FirstOrDefault(m => m.ApAddress == instance);
                    value = module2?.ReportedInputs;
                    return module2 != null;
                default:
                    return false;
            }
        }

        private byte WriteParameter(ApModule device, uint id, ushort instance, byte attribute, byte[] value)
        {
            if (device == Gateway && id == ParameterErrorLog && instance == 0)
            {
                // writing 1 clears the error log
                if (value.Length != 2)
                {
                    return ParameterWrongLength;
                }
                if (BitConverter.ToUInt16(value, 0) == 1)
                {
                    ErrorLog.Clear();
                }
                return ParameterOk;
            }
            if (device == Gateway && TryReadSystemParameter(id, instance, out _) || IdentificationValue(device, id, instance) != null)
            {
                return ParameterReadOnly;
            }
            if (!device.Parameters.TryGetValue((id, instance), out var parameter))
            {
                return ParameterUnknown;
            }
            if (attribute != 3)
            {
                return ParameterAttributeNotSupported;
            }
            if (!parameter.Writable)
            {
                return ParameterReadOnly;
            }
            if (parameter.Value.Length != value.Length && !IsText(parameter.Value))
            {
                return ParameterWrongLength;
            }
            // a text keeps its terminating NUL
            parameter.Value = IsText(parameter.Value) && !IsText(value) ? value.Concat(new byte[] { 0 }).ToArray() : value;
            return ParameterOk;
        }

        private static bool IsText(byte[] value) => value.Length > 0 && value[value.Length - 1] == 0;

        #endregion

        #region Diagnosis and error log

        /// <summary>
        /// Version 1 image: version, time stamp quality, time stamp u64, length u16 of the entries, then per entry: id u32,
        /// status, flags, argument count u16, arguments, module flag, submodule count u16, input channel count u16 and
        /// channels, output channel count u16.
        /// </summary>
        private static byte[] DiagnosisImage(ApModule device)
        {
            var entries = new List<byte[]>();
            foreach (var entry in device.Diagnosis)
            {
                var channels = entry.InputChannels.SelectMany(BitConverter.GetBytes).ToArray();
                entries.Add(Concat(BitConverter.GetBytes(entry.Id), new[] { entry.Status, (byte)0 }, BitConverter.GetBytes((ushort)0),
                    new byte[] { 1 }, BitConverter.GetBytes((ushort)0), BitConverter.GetBytes((ushort)entry.InputChannels.Length), channels,
                    BitConverter.GetBytes((ushort)0)));
            }
            var body = Concat(entries.ToArray());
            return Concat(new byte[] { 1, 0 }, BitConverter.GetBytes((ulong)DateTime.UtcNow.Ticks), BitConverter.GetBytes((ushort)body.Length), body);
        }

        /// <summary>
        /// 32 bytes: time stamp u64, origin (module, submodule, channel, type: u16 each), diagnosis id u32, argument length
        /// u32, version, time stamp quality, notification type, flags, acknowledge type, severity, fault reaction, restart.
        /// </summary>
        private static byte[] ErrorLogFrame(ApErrorLogRecord record)
        {
            return Concat(BitConverter.GetBytes(record.Timestamp), BitConverter.GetBytes(record.Module), BitConverter.GetBytes((ushort)0),
                BitConverter.GetBytes((ushort)0), BitConverter.GetBytes(record.OriginType), BitConverter.GetBytes(record.DiagnosisId),
                BitConverter.GetBytes(0u), new byte[] { 1, 0, record.NotificationType, 0, 0, record.Severity, 0, 0 });
        }

        #endregion

        #region Files

        private byte[] GetFileSize(byte[] data)
        {
            var name = ReadName(data, 0);
            return name != null && Files().TryGetValue(name, out var content)
                ? Concat(Code(0), BitConverter.GetBytes((uint)content.Length))
                : Concat(Code(FileNotFound), BitConverter.GetBytes(0u));
        }

        private byte[] OpenFile(byte[] data)
        {
            if (data.Length < 6)
            {
                return Concat(Code(FileNotFound), BitConverter.GetBytes((ushort)0));
            }
            var access = BitConverter.ToUInt16(data, 0);
            var blockSize = BitConverter.ToUInt16(data, 2);
            var name = ReadName(data, 4);
            if (name == null || !Files().ContainsKey(name))
            {
                return Concat(Code(FileNotFound), BitConverter.GetBytes((ushort)0));
            }
            if (access != 0)
            {
                return Concat(Code(FileReadOnly), BitConverter.GetBytes((ushort)0));
            }
            if (blockSize == 0 || blockSize > BufferSize)
            {
                return Concat(Code(FileBlockTooLarge), BitConverter.GetBytes((ushort)0));
            }
            foreach (var open in _openFiles)
            {
                if (open.Value.Name == name)
                {
                    return Concat(Code(FileAlreadyOpen), BitConverter.GetBytes(open.Key));
                }
            }
            var handle = _nextHandle++;
            _openFiles[handle] = (name, blockSize);
            return Concat(Code(0), BitConverter.GetBytes(handle));
        }

        private byte[] ReadFile(byte[] data)
        {
            if (data.Length != 6)
            {
                return Concat(Code(FileBadHandle), new byte[8]);
            }
            var handle = BitConverter.ToUInt16(data, 0);
            var blockId = BitConverter.ToUInt32(data, 2);
            if (!_openFiles.TryGetValue(handle, out var open) || !Files().TryGetValue(open.Name, out var content))
            {
                return Concat(Code(FileBadHandle), BitConverter.GetBytes(handle), BitConverter.GetBytes(blockId), BitConverter.GetBytes((ushort)0));
            }
            var start = (long)blockId * open.BlockSize;
            if (start > content.Length)
            {
                return Concat(Code(FileBlockPastEnd), BitConverter.GetBytes(handle), BitConverter.GetBytes(blockId), BitConverter.GetBytes((ushort)0));
            }
            var block = new byte[Math.Min(open.BlockSize, content.Length - start)];
            Array.Copy(content, start, block, 0, block.Length);
            return Concat(Code(0), BitConverter.GetBytes(handle), BitConverter.GetBytes(blockId), BitConverter.GetBytes((ushort)block.Length), block);
        }

        private byte[] CloseFile(byte[] data)
        {
            return data.Length == 2 && _openFiles.Remove(BitConverter.ToUInt16(data, 0)) ? Code(0) : Code(FileBadHandle);
        }

        /// <summary>
        /// Name length u16 then the name with its terminating NUL.
        /// </summary>
        private static string ReadName(byte[] data, int offset)
        {
            if (data.Length < offset + 2)
            {
                return null;
            }
            var length = BitConverter.ToUInt16(data, offset);
            if (data.Length != offset + 2 + length)
            {
                return null;
            }
            return Encoding.ASCII.GetString(data, offset + 2, length).TrimEnd('\0');
        }

        /// <summary>
        /// The files the gateway offers: the ENGT topology once scanned, the AP topology (schemas 3 and 1), the last
        /// firmware update log.
        /// </summary>
        private Dictionary<string, byte[]> Files()
        {
            _files[ApTopologyFileName] = Encoding.UTF8.GetBytes(ApTopologyJson());
            _files[ApTopologyV1FileName] = Encoding.UTF8.GetBytes(ApTopologyV1Json());
            return _files;
        }

        #endregion

        #region Topology files

        /// <summary>
        /// ENGT topology (schema 1): the gateway and, behind its AP interface, every module with its logic address.
        /// </summary>
        private string EngtTopologyJson()
        {
            var sb = new StringBuilder();
            sb.Append("{\"Description\":{\"GeneratedBy\":\"EngtGatewayStandIn\",\"SchemaVersion\":1,\"FileVersion\":1,\"FileVersionDate\":\"2024-01-01\"},");
            sb.Append("\"EngtGateway\":").Append(DeviceInfoJson(Gateway, true)).Append(',');
            sb.Append("\"DownstreamInterfaces\":{\"InterfaceList\":[{\"Interface\":{\"InterfaceId\":1,\"TechType\":\"Ap\",");
            sb.Append("\"EngtGatewayAddressMap\":{\"LogicAddress\":").Append(Gateway.ApAddress).Append(",\"TechAddress\":\"").Append(Gateway.ApAddress).Append("\"}},");
            sb.Append("\"EngtDevices\":{\"EngtDeviceList\":[");
            sb.Append(string.Join(",", Modules.Skip(1).Select(m =>
                "{\"Addresses\":{\"LogicAddress\":" + m.ApAddress + ",\"TechAddress\":\"" + m.ApAddress + "\"},\"Device\":" + DeviceInfoJson(m, false) + "}")));
            sb.Append("]}}]}}");
            return sb.ToString();
        }

        private static string DeviceInfoJson(ApModule module, bool isGateway)
        {
            return "{\"EngtVersion\":{\"Major\":1,\"Minor\":0},\"EngpVersion\":\"BIN/1.1\",\"BufferSize\":" + BufferSize +
                   ",\"IsEngtGateway\":" + (isGateway ? "true" : "false") + ",\"OrderCode\":\"" + module.OrderCode +
                   "\",\"ZalleviaPartNumberDevice\":" + module.PartNumber.ToString(CultureInfo.InvariantCulture) +
                   ",\"ZalleviaProductKey\":\"" + module.ProductKey + "\"}";
        }

        /// <summary>
        /// AP topology (schema 3): the modules in a line, each linked to its neighbours by AP cables.
        /// </summary>
        private string ApTopologyJson()
        {
            var sb = new StringBuilder();
            sb.Append("{\"Description\":{\"GeneratedBy\":\"EngtGatewayStandIn\",\"TopologySchemaVersion\":3,\"FileVersion\":1},");
            sb.Append("\"NumberOfApAsics\":").Append(Modules.Count).Append(",\"ApAsicList\":[");
            for (var i = 0; i < Modules.Count; i++)
            {
                var m = Modules[i];
                var connectors = new List<string>();
                if (i > 0)
                {
                    connectors.Add("{\"Role\":\"In\",\"Type\":\"AP-RJ45\",\"TargetKoKaID\":" + Modules[i - 1].ApAddress + ",\"CableLength\":500}");
                }
                if (i < Modules.Count - 1)
                {
                    connectors.Add("{\"Role\":\"Out\",\"Type\":\"AP-RJ45\",\"TargetKoKaID\":" + Modules[i + 1].ApAddress + ",\"CableLength\":500}");
                }
                sb.Append(i > 0 ? "," : "");
                sb.Append("{\"KoKaID\":").Append(m.ApAddress).Append(",\"ManKaID\":").Append(m.ManKaId).Append(",\"PU0_ID\":0,\"PU1_ID\":0,\"ModuleCode\":")
                  .Append(m.ModuleCode).Append(",\"PartNo\":").Append(m.PartNumber).Append(",\"ProductKey\":\"").Append(m.ProductKey)
                  .Append("\",\"Connectors\":[").Append(string.Join(",", connectors)).Append("]}");
            }
            sb.Append("]}");
            return sb.ToString();
        }

        /// <summary>
        /// AP topology (schema 1): the bus interface has module id 0; each module names its left and right neighbour.
        /// </summary>
        private string ApTopologyV1Json()
        {
            uint ManKa(int i) => i == 0 ? 0 : Modules[i].ManKaId;
            string Neighbor(int i) => "{\"ManKaID\":" + ManKa(i) + ",\"CableLengthInMillimeter\":500}";
            var devices = new List<string>();
            for (var i = 0; i < Modules.Count; i++)
            {
                var m = Modules[i];
                devices.Add("{\"ManKaID\":" + ManKa(i) + ",\"PU0_ID\":0,\"PU1_ID\":0,\"Visible\":true,\"ModuleCode\":" + m.ModuleCode +
                            ",\"KoKaAddress\":" + m.ApAddress +
                            (i > 0 ? ",\"LeftNeighbor\":" + Neighbor(i - 1) : "") +
                            (i < Modules.Count - 1 ? ",\"RightNeighbor\":" + Neighbor(i + 1) : "") + "}");
            }
            return "{\"Description\":{\"GeneratedBy\":\"EngtGatewayStandIn\",\"TopologySchemaVersion\":1,\"FileVersion\":1,\"FileVersionDate\":\"2024-01-01\"}," +
                   "\"NumberOfApDevices\":{\"Count\":" + Modules.Count + "},\"ApDeviceList\":[" + string.Join(",", devices) + "]}";
        }

        #endregion

        #region System state and restart

        private byte[] SetSystemState(byte[] data)
        {
            if (data.Length != 2)
            {
                return Concat(Code(1), BitConverter.GetBytes(SystemState));
            }
            var state = BitConverter.ToUInt16(data, 0);
            if (state < 1 || state > 5)
            {
                return Concat(Code(1), BitConverter.GetBytes(SystemState));
            }
            SystemState = state;
            return Concat(Code(0), BitConverter.GetBytes(SystemState));
        }

        /// <summary>
        /// Back to operation: files closed, identify mode off, update state cleared; modules whose firmware was updated
        /// start with the next revision.
        /// </summary>
        private void Restart()
        {
            RestartCount++;
            SystemState = StateOperation;
            _openFiles.Clear();
            foreach (var module in Modules)
            {
                module.Identify = false;
                if (_updatedModules.Contains(module.ApAddress))
                {
                    module.FirmwareRevision++;
                }
            }
            _updatedModules.Clear();
            FirmwareUpdateState = FwNoUpdate;
            _updateItems.Clear();
            _updateReceived.Clear();
        }

        #endregion

        #region Firmware update

        /// <summary>
        /// Settings u16 (bits 0..8 device count, bits 9..12 identification format, 0 = by offset; bit 13 no firmware check),
        /// then per device its logic address u16 and package offset u32. No device: the whole package, from offset 0.
        /// Answer: return code, update state.
        /// </summary>
        private byte[] StartFirmwareUpdate(byte[] data)
        {
            if (SystemState != StateFirmwareUpdate)
            {
                return Concat(Code(0x0001), new[] { FirmwareUpdateState });
            }
            if (data.Length < 2)
            {
                return Concat(Code(0x0002), new[] { FirmwareUpdateState });
            }
            var settings = BitConverter.ToUInt16(data, 0);
            var count = settings & 0x1FF;
            if ((settings & 0x1E00) != 0 || data.Length != 2 + 6 * count)
            {
                return Concat(Code(0x0002), new[] { FirmwareUpdateState });
            }

            _updateItems.Clear();
            _updateReceived.Clear();
            for (var i = 0; i < count; i++)
            {
                var logicAddress = BitConverter.ToUInt16(data, 2 + 6 * i);
                if (Modules.All(m => m.ApAddress != logicAddress))
                {
                    _updateItems.Clear();
                    return Concat(Code(0x0003), new[] { FirmwareUpdateState });
                }
                _updateItems.Add((logicAddress, BitConverter.ToUInt32(data, 4 + 6 * i)));
            }
            _updateAll = count == 0;
            if (_updateAll)
            {
                _updateItems.Add((0, 0));
            }
            _updateItem = 0;
            _expectedOffset = _updateItems[0].Offset;
            _updateReceived.Add((_updateItems[0].LogicAddress, 0, new byte[0]));
            FirmwareUpdateState = FwReady;
            return Concat(Code(0), new[] { FirmwareUpdateState });
        }

        /// <summary>
        /// Answer: return code, state, overall and sub progress, logic address u16, package offset u64 and length u32 of
        /// the data the device wants next (length 0: none). After the last data the device verifies what it got.
        /// </summary>
        private byte[] FirmwareDataRequest()
        {
            if (FirmwareUpdateState == FwReady)
            {
                FirmwareUpdateState = FwDownload;
            }
            else if (FirmwareUpdateState == FwVerify)
            {
                Verify();
            }
            return FirmwareProgress();
        }

        /// <summary>
        /// Package offset u64, length u32, data. The data must come at the offset asked for; less data than asked for
        /// ends the current device's image (the package ends there).
        /// </summary>
        private byte[] WriteFirmwareData(byte[] data)
        {
            if (FirmwareUpdateState != FwDownload || data.Length < 12 || data.Length != 12 + BitConverter.ToUInt32(data, 8))
            {
                return Concat(Code(0x0001), FirmwareProgress().Skip(2).ToArray());
            }
            var offset = BitConverter.ToUInt64(data, 0);
            if (offset != _expectedOffset)
            {
                return Concat(Code(0x0004), FirmwareProgress().Skip(2).ToArray());
            }

            var length = (int)BitConverter.ToUInt32(data, 8);
            var current = _updateReceived[_updateItem];
            var head = current.Head;
            if (head.Length < 4)
            {
                head = head.Concat(data.Skip(12).Take(Math.Min(length, 4 - head.Length))).ToArray();
            }
            _updateReceived[_updateItem] = (current.LogicAddress, current.Received + length, head);
            _expectedOffset += (ulong)length;

            if (length < FirmwareChunkSize)
            {
                _updateItem++;
                if (_updateItem < _updateItems.Count)
                {
                    _expectedOffset = _updateItems[_updateItem].Offset;
                    _updateReceived.Add((_updateItems[_updateItem].LogicAddress, 0, new byte[0]));
                }
                else
                {
                    FirmwareUpdateState = FwVerify;
                }
            }
            return FirmwareProgress();
        }

        private byte[] FirmwareProgress()
        {
            var wantsData = FirmwareUpdateState == FwDownload && _updateItem < _updateItems.Count;
            var overall = _updateItems.Count == 0 ? (byte)0 : (byte)(100 * Math.Min(_updateItem, _updateItems.Count) / _updateItems.Count);
            if (FirmwareUpdateState == FwFinished)
            {
                overall = 100;
            }
            var logicAddress = wantsData ? _updateItems[_updateItem].LogicAddress : (ushort)0;
            return Concat(Code(0), new[] { FirmwareUpdateState, overall, (byte)0 }, BitConverter.GetBytes(logicAddress),
                BitConverter.GetBytes(wantsData ? _expectedOffset : 0UL), BitConverter.GetBytes(wantsData ? FirmwareChunkSize : 0u));
        }

        /// <summary>
        /// The whole package must be an FFWP container (it starts with "FFWP"); a single device's image must not be empty.
        /// The result goes to the update log file.
        /// </summary>
        private void Verify()
        {
            var entries = new List<string>();
            var successful = true;
            foreach (var item in _updateReceived)
            {
                bool valid;
                string message;
                if (_updateAll)
                {
                    valid = item.Head.Length == 4 && Encoding.ASCII.GetString(item.Head) == "FFWP";
                    message = valid ? $"Firmware package of {item.Received} bytes written and verified" : "Firmware package is no FFWP container";
                }
                else
                {
                    valid = item.Received > 0;
                    message = valid ? $"Firmware image of {item.Received} bytes written and verified" : "No firmware image data received";
                }
                successful &= valid;
                entries.Add("{\"Status\":\"" + (valid ? "Info" : "Error") + "\",\"Message\":\"" + message + "\",\"LogicAddress\":" + item.LogicAddress + "}");
                if (valid)
                {
                    foreach (var module in Modules.Where(m => _updateAll || m.ApAddress == item.LogicAddress))
                    {
                        _updatedModules.Add(module.ApAddress);
                    }
                }
            }
            if (!successful)
            {
                _updatedModules.Clear();
            }
            _files[FirmwareUpdateLogFileName] = Encoding.ASCII.GetBytes("{\"Description\":{\"SchemaVersion\":1},\"Successful\":" +
                (successful ? "true" : "false") + ",\"Messages\":[" + string.Join(",", entries) + "]}");
            FirmwareUpdateState = successful ? FwFinished : FwFailed;
        }

        #endregion
    }
}
