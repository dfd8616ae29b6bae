// Stand-in for a CPX terminal (device): one module of the terminal with its own small state.
using System.Collections.Generic;

namespace CpxTerminalStandIn
{
    /// <summary>Describes one parameter field (PC/PS/PI/PJ descriptions): text, type, byte, bit, length.</summary>
    public class FieldSpec
    {
        public int TextNumber;
        public int ParameterType;
        public int ByteNumber;
        public int BitNumber;
        public int BitLength;

        public FieldSpec(int textNumber, int parameterType, int byteNumber, int bitNumber, int bitLength)
        {
            TextNumber = textNumber;
            ParameterType = parameterType;
            ByteNumber = byteNumber;
            BitNumber = bitNumber;
            BitLength = bitLength;
        }
    }

    /// <summary>A CP bus member that can hang on a CPI module line.</summary>
    public class CpBusMember
    {
        public uint TypeCode;
        public uint SerialNumber;
        public uint ZalleviaSerialNumber;
        public uint InputBytes;
        public uint OutputBytes;
    }

    /// <summary>One module of the stand-in terminal.</summary>
    public class StandInModule
    {
        public int Code;
        public int Subcode;
        public string ShortText;
        public string LongText;
        public int InputCount, InputWidth, InputFormat;
        public int OutputCount, OutputWidth, OutputFormat;
        public byte[] Serial = new byte[4];
        public int Revision = 1;
        public byte[] ParameterBytes = new byte[8];
        public byte[] ReadOnlyBytes = new byte[4];
        public List<FieldSpec> Parameters = new List<FieldSpec>();
        public List<FieldSpec> ReadOnlyParameters = new List<FieldSpec>();
        public bool HasConditionCounters;
        public bool IsCpi;
        public bool Is2CI2DO;
        /// <summary>Index of an output module whose outputs are wired back to these inputs (-1: none).</summary>
        public int WiredFrom = -1;

        // run-time state
        public ulong[] Inputs;
        public ulong[] PlcOutputs;
        public ulong[] LastOutputs;
        public ulong?[] ForcedInputs;
        public ulong?[] ForcedOutputs;
        public ulong?[] FailSafeValues;
        public ulong?[] IdleValues;
        public ulong[] ConditionCounters;
        public int ModuleErrorNumber;
        public int[] InputErrors;
        public int[] OutputErrors;
        public Dictionary<long, uint> Objects = new Dictionary<long, uint>();
        public List<CpBusMember> ConnectedCpMembers = new List<CpBusMember>();
        public CpBusMember[] TaughtCpMembers = new CpBusMember[16];
        public Dictionary<char, uint> CpMessageIds = new Dictionary<char, uint>();
        public Dictionary<uint, byte> CpEeprom = new Dictionary<uint, byte>();
        public bool CpTestMode;

        /// <summary>An axis controller module (CMAX): parameters by PNU and index, answered through BT2/BR2.</summary>
        public bool IsCmax;
        /// <summary>CMAX parameters, key PNU &lt;&lt; 8 | index.</summary>
        public Dictionary<int, uint> PnuValues = new Dictionary<int, uint>();
        /// <summary>CMAX text parameters (char PNUs: names, order number), same keys.</summary>
        public Dictionary<int, string> PnuTexts = new Dictionary<int, string>();
        /// <summary>The CMAX application's name (AN); one holding "BOOT" is the boot loader.</summary>
        public string ApplicationName = "CMAX APPLICATION";
        /// <summary>The CMAX's FHPP input bytes (status bytes, DE) and the output bytes last written (MA).</summary>
        public byte[] FhppInputs = new byte[8];
        public byte[] FhppOutputs = new byte[8];
        /// <summary>The firmware checksums of the CMAX by segment: nominal (SR) and actual (SC).</summary>
        public Dictionary<int, uint> NominalChecksums = new Dictionary<int, uint>();
        public Dictionary<int, uint> ActualChecksums = new Dictionary<int, uint>();
        /// <summary>The CMAX's force mode (DF, MF: bit 0 set while the I/O data are forced from the CI, TORNETOR control).</summary>
        public int ForceMode;
        /// <summary>The CMAX's trace status (0: waiting for start).</summary>
        public int TraceStatus;
        /// <summary>The CMAX's file transfer (its files, the replacement table) and its trace.</summary>
        public CmaxFileTransfer FileTransfer = new CmaxFileTransfer();
        public CmaxTrace Trace = new CmaxTrace();
        /// <summary>
        /// The CMAX's boot loader asked for (EF): it runs after the terminal's next reset, named so (version 1.00 after
        /// "BOOT", as the plug-in reads it; the name is this build's choice).
        /// </summary>
        public bool BootLoaderRequested;
        public const string BootLoaderName = "CMAXBOOT100";
        /// <summary>The application's name while the boot loader runs (JO jumps back to it).</summary>
        public string ApplicationNameBeforeBoot;
        /// <summary>
        /// The CMAX's user password (empty: none) and whether it was entered since the terminal's start (a password set
        /// counts as entered).
        /// </summary>
        public string Password = string.Empty;
        public bool PasswordEntered;
        /// <summary>Number of BR2 polls the CMAX module answers "busy" before its answer is ready.</summary>
        public int BusyPolls;
        public int BusyPollsLeft;

        public StandInModule(int code, int subcode, string shortText, string longText,
            int inputCount, int inputWidth, int outputCount, int outputWidth)
        {
            Code = code;
            Subcode = subcode;
            ShortText = shortText;
            LongText = longText;
            InputCount = inputCount;
            InputWidth = inputWidth;
            OutputCount = outputCount;
            OutputWidth = outputWidth;
            ResetRuntime();
        }

        public void ResetRuntime()
        {
            Inputs = Inputs ?? new ulong[InputCount];
            PlcOutputs = new ulong[OutputCount];
            LastOutputs = new ulong[OutputCount];
            ForcedInputs = new ulong?[InputCount];
            ForcedOutputs = new ulong?[OutputCount];
            FailSafeValues = FailSafeValues ?? new ulong?[OutputCount];
            IdleValues = IdleValues ?? new ulong?[OutputCount];
            ConditionCounters = ConditionCounters ?? new ulong[OutputCount];
            InputErrors = InputErrors ?? new int[InputCount];
            OutputErrors = OutputErrors ?? new int[OutputCount];
            PasswordEntered = false;
        }
    }
}
