using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using CmmtAs.Tests;
using CmmtAsDriveStandIn;
using Drives.TestTool;
using Xunit;
using Zallevia.Tool.Drives.CommunicationBase;
using Zallevia.Tool.Drives.CommunicationBase.Jobs;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Drives.DataModelBase.ToolParameter;
using Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Sdk.AsyncJobServer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Drives.Tests
{
    /// <summary>
    /// 061: the binary jobs' step results as they reach the caller: a text that is an array element, a text longer than
    /// one message, an autotuning channel the drive refuses, and a file transfer that loses a block.
    /// </summary>
    public class BinaryJobTests
    {
        private static readonly DataTypeDefinition Char = new DataTypeDefinition(9, "CHAR", typeof(string), 1, false, null, FileSourceEnum.Default);

        /// <summary>A text parameter of the given buffer size (terminator included), as an element of a two-text array.</summary>
        private static ToolParameter<string> Text(uint id, uint size, IMessenger messenger)
        {
            var identifier = new ParameterIdentifier(Char, 0, id, 0, 0, null, null, new ParameterArrayIdentifier(Char, 0, id, 0, 2, null, null));
            var info = new ParameterInfo<string>(Char, null, "Text", "", "", "", null, null, null, 0, true, true, null, null, 0,
                "Text", identifier, null, null, null, size: size);
            return new ToolParameter<string>(new TextToolParameterValueContainer(info, null), new TextToolParameterValueContainer(info, null),
                new TextToolParameterValueContainer(info, null), messenger);
        }

        /// <summary>Runs the job's steps as the job server does, until its callback has answered (at most 50 steps).</summary>
        private static void Run(BaseBinaryJob job, Func<bool> answered)
        {
            for (var step = 0; step < 50 && !answered(); step++)
            {
                job.AnswerMethod(job, job.ExecuteMethod(job));
            }

            Assert.True(answered(), "the job never answered");
        }

        [Fact]
        public void ATextThatIsAnArrayElementIsReadOnceWithAllParameters()
        {
            var address = CmmtAsDrive.LoopbackAddress(62);
            using (var drive = new CmmtAsDrive(IPAddress.Parse(address)))
            {
                drive.SetString(0, 71, 0, "CMMT", 10);
                var messenger = TestLogger.Messenger();
                var connection = new DrivesTestConnection { Messenger = messenger, ConnectWithDeviceWithoutFileSystemEnabled = true };
                TestLogger.RoomOnThePool();
                Assert.True(connection.Connect(address, null, null).IsOnline);
                var text = Text(71, 10, messenger);

                IParameterisationResult result = null;
                Run(new ReadAllParametersBinaryJob<TestReadParameterMessage, TestReadParameterArrayMessage>((ISynchronousBinaryClient)connection.Client, messenger,
                    new[] { text }, r => result = r, null, false, 0, 0), () => result != null);

                Assert.Equal("CMMT", result.Parameters.Single().Value.ElementValue);
                connection.Disconnect();
            }
        }

        [Fact]
        public void ATextLongerThanOneMessageIsWrittenWhole()
        {
            var client = new Client(ReadParameterArrayMessage.FixLengthPerOutputParameter + 8);
            var drive = new byte[21];
            client.Answer = m => ((WriteArray)m).Written(drive);
            var text = Text(72, 21, null);
            text.OnlineValue = "text of twenty bytes";

            IParameterisationResult result = null;
            Run(new WriteStringParametersToDeviceBinaryJob<WriteArray>(client, null, new[] { text }, r => result = r), () => result != null);

            Assert.Equal("text of twenty bytes\0", Encoding.UTF8.GetString(drive));
            Assert.Equal(MethodReturnCode.NoError, result.Parameters.Single().Value.Error);
        }

        [Fact]
        public void AnAutotuningChannelTheDriveRefusesOrDoesNotAnswerEndsAndTheJobMovesOn()
        {
            var client = new Client(1024) { Answer = m => ((Autotuning)m).AutotuningMeasurementChannel == Autotuning.Refused ? ((Autotuning)m).Failed() : null };

            IList<Zallevia.Tool.Drives.CommonLibBase.Interfaces.IAutotuningChannelResult> result = null;
            Run(new GetAutotuningSamplesBinaryJob<Autotuning>(client, null, new[] { Autotuning.Refused, Autotuning.Silent }, r => result = r), () => result != null);

            Assert.Equal(2, result.Count);
            Assert.NotEqual(0, result[0].Error);
            Assert.Empty(result[1].RawValues);
        }

        [Fact]
        public void AFileTransferThatLosesABlockEndsWithAnError()
        {
            var file = Enumerable.Range(0, 40).Select(i => (byte)i).ToArray();
            var client = new Client(ReadFileMessage.FixLengthPerReadInstruction + 16);
            var blocks = 0;
            client.Answer = m => m is IFileAnswer answer ? answer.Answered(m is ReadFileStart ? (uint)file.Length : 0u)
                : m is ReadFile read && blocks++ == 0 ? read.Block(file.Take(16).ToArray()) : null;

            IDataExchangeResult readResult = null;
            Run(new FileReadFromDeviceUnifiedBinaryJob<ReadFileStart, ReadFile, ReadFileEnd>(client, null, 0, 0, r => readResult = r, null), () => readResult != null);
            Assert.Equal(MethodReturnCode.Error, readResult.ReturnCode);

            IDataExchangeResult writeResult = null;
            Run(new FileWriteToDeviceUnifiedBinaryJob<WriteFileStart, WriteFile, WriteFileEnd>(client, null, 0, 0, file, r => writeResult = r, null), () => writeResult != null);
            Assert.Equal(MethodReturnCode.Error, writeResult.ReturnCode);
        }

        /// <summary>A client whose answers the test gives; its buffer size sets how much one message carries.</summary>
        private sealed class Client : ISynchronousBinaryClient
        {
            public Client(uint bufferSize)
            {
                BufferSizeCalculator = new BufferSizeCalculator(Message.MessageHeaderLength + bufferSize);
            }

            public Func<IMessage, IMessage> Answer { get; set; }

            public IBufferSizeCalculator BufferSizeCalculator { get; }

            public IDictionary<MethodAddress, bool> MethodCheckDictionary { get; } = new Dictionary<MethodAddress, bool>();

            public event EventHandler<ReportEventArgs> ReportError;
            public event EventHandler<ReportEventArgs> ReportWarning;
            public event EventHandler<ReportEventArgs> ReportInfo;
            public event EventHandler<bool> DeviceAnswering;

            public IMessage SendAndReceiveMessage(IMessage message) => Answer(message);

            public void SendErrorReport(ReportEventArgs reportEventArgs) => ReportError?.Invoke(this, reportEventArgs);

            public void SendWarningReport(ReportEventArgs reportEventArgs) => ReportWarning?.Invoke(this, reportEventArgs);

            public void SendInfoReport(ReportEventArgs reportEventArgs) => ReportInfo?.Invoke(this, reportEventArgs);
        }

        public class WriteArray : WriteParameterArrayMessage
        {
            public WriteArray(ParameterArrayIdentifier identifier, List<object> values, IMessenger messenger) : base(identifier, values, messenger) { }

            public override MethodAddress MethodAddress => new MethodAddress(0, 4, 0);

            /// <summary>The drive's side: stores the request's bytes at its start index and echoes them.</summary>
            public IMessage Written(byte[] drive)
            {
                using (var stream = new MemoryStream())
                {
                    GetContentBytes(new BinaryWriter(stream));
                    var content = stream.ToArray();
                    var bytes = content.Skip(16).ToArray();
                    Buffer.BlockCopy(bytes, 0, drive, BitConverter.ToUInt16(content, 8), bytes.Length);
                    ReturnCode = MethodReturnCode.NoError;
                    ReceiveValues = Encoding.UTF8.GetChars(bytes).Cast<object>().ToList();
                    return this;
                }
            }
        }

        public class Autotuning : GetAutotuningSamplesMessage
        {
            private static readonly List<EnumEntry> Entries = new List<EnumEntry>();
            private static readonly EnumDefinition Channels = new EnumDefinition(Entries, 1070, "Channels", 1);
            public static readonly EnumEntry Refused = Add(new EnumEntry(0, "refused", Entries, Channels));
            public static readonly EnumEntry Silent = Add(new EnumEntry(1, "silent", Entries, Channels));

            public Autotuning(IMessenger messenger, EnumEntry channel) : base(messenger, channel) { }

            public override MethodAddress MethodAddress => new MethodAddress(1, 860, 0);

            public override IEnumDefinition AutotuningMeasurementChannelDataTypeDefinition => Channels;

            private static EnumEntry Add(EnumEntry entry)
            {
                Entries.Add(entry);
                return entry;
            }

            public IMessage Failed()
            {
                ReturnCode = MethodReturnCode.MRC_INVALID_CHANNEL_NUMBER;
                return this;
            }
        }

        /// <summary>Start and end messages of a file transfer, answered with success.</summary>
        public interface IFileAnswer
        {
            IMessage Answered(uint fileSize);
        }

        public class ReadFileStart : ReadFileStartUnifiedMessage, IFileAnswer
        {
            public ReadFileStart(IMessenger messenger) : base(messenger) { }
            public override MethodAddress MethodAddress => new MethodAddress(0, 11241, 0);
            public IMessage Answered(uint fileSize) { ReturnCode = MethodReturnCode.Success; FileSize = fileSize; return this; }
        }

        public class ReadFile : ReadFileUnifiedMessage
        {
            public ReadFile(IMessenger messenger) : base(messenger) { }
            public override MethodAddress MethodAddress => new MethodAddress(0, 11242, 0);
            public IMessage Block(byte[] data) { ReturnCode = MethodReturnCode.Success; Data = data; DataLength = (uint)data.Length; return this; }
        }

        public class ReadFileEnd : ReadFileEndUnifiedMessage, IFileAnswer
        {
            public ReadFileEnd(IMessenger messenger) : base(messenger) { }
            public override MethodAddress MethodAddress => new MethodAddress(0, 11243, 0);
            public IMessage Answered(uint fileSize) { ReturnCode = MethodReturnCode.Success; return this; }
        }

        public class WriteFileStart : WriteFileStartUnifiedMessage, IFileAnswer
        {
            public WriteFileStart(IMessenger messenger) : base(messenger) { }
            public override MethodAddress MethodAddress => new MethodAddress(0, 11244, 0);
            public IMessage Answered(uint fileSize) { ReturnCode = MethodReturnCode.Success; return this; }
        }

        public class WriteFile : WriteFileUnifiedMessage
        {
            public WriteFile(IMessenger messenger) : base(messenger) { }
            public override MethodAddress MethodAddress => new MethodAddress(0, 11245, 0);
        }

        public class WriteFileEnd : WriteFileEndUnifiedMessage, IFileAnswer
        {
            public WriteFileEnd(IMessenger messenger) : base(messenger) { }
            public override MethodAddress MethodAddress => new MethodAddress(0, 11246, 0);
            public IMessage Answered(uint fileSize) { ReturnCode = MethodReturnCode.Success; return this; }
        }
    }
}
