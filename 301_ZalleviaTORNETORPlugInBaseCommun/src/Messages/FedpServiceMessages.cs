// The FEDP service messages: the rules of FedpRuleSet create them and read their answers; the FEDP method 136 takes
// uploaded file data from IFileUploadMessage. They follow the message base class, the header layout and the parameter
// messages (14-byte header, little-endian data after it).
using System;
using System.IO;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    /// <summary>Ends a block transfer; header only.</summary>
    public class EndBlockTransferMessage : Message
    {
        public override ServiceId ServiceId
        {
            get { return ServiceId.EndBlockTransfer; }
        }
    }

    /// <summary>
    /// Reads one parameter like ReadSingleParameterMessage; an answer refused by the acknowledge code may carry the header
    /// only, which is then taken as it is (the rule shows the error as the value).
    /// </summary>
    public class ReadCustomSingleParameterMessage : ReadSingleParameterMessage
    {
        public override void ParseResponse(Byte[] response)
        {
            if (response.Length == StandardHeaderSize)
            {
                ParseHeader(response);
                return;
            }
            base.ParseResponse(response);
        }
    }

    /// <summary>Switches the device's connection timeout monitoring on (timeout in ms).</summary>
    public class ActivateTimeoutMonitoringMessage : Message
    {
        public UInt32 ConnectionTimeout { get; set; }

        public override ServiceId ServiceId
        {
            get { return ServiceId.ActivateTimeoutMonitoring; }
        }

        public override UInt32 RequestDataLength
        {
            get { return 4; }
        }

        protected override void GetBytes(BinaryWriter writer)
        {
            base.GetBytes(writer);
            writer.Write(ConnectionTimeout);
        }
    }

    /// <summary>Switches the connection timeout monitoring off; header only.</summary>
    public class DeactivateTimeoutMonitoringMessage : Message
    {
        public override ServiceId ServiceId
        {
            get { return ServiceId.DeactivateTimeoutMonitoring; }
        }
    }

    /// <summary>Asks for the protocol version, the largest data length and the connection status.</summary>
    public class GetInformationMessage : Message
    {
        public Byte ProtocolMajorVersion { get; private set; }

        public Byte ProtocolMinorVersion { get; private set; }

        public UInt32 MaximumDataLength { get; private set; }

        public ConnectionStatus ConnectionStatus { get; private set; }

        public override ServiceId ServiceId
        {
            get { return ServiceId.GetInformation; }
        }

        public override void ParseResponse(Byte[] response)
        {
            using (var reader = new BinaryReader(new MemoryStream(response), System.Text.Encoding.ASCII))
            {
                ParseHeader(reader.ReadBytes(StandardHeaderSize));
                if (ResponseDataLength == 0) return;
                ProtocolMajorVersion = reader.ReadByte();
                ProtocolMinorVersion = reader.ReadByte();
                MaximumDataLength = reader.ReadUInt32();
                ConnectionStatus = (ConnectionStatus)reader.ReadByte();
            }
        }
    }

    /// <summary>A message whose answer is the data after the header (trace data, an uploaded file).</summary>
    public abstract class DataResponseMessage : Message
    {
        protected Byte[] ResponseData { get; private set; }

        public override void ParseResponse(Byte[] response)
        {
            using (var reader = new BinaryReader(new MemoryStream(response), System.Text.Encoding.ASCII))
            {
                ParseHeader(reader.ReadBytes(StandardHeaderSize));
                ResponseData = reader.ReadBytes((int)ResponseDataLength);
            }
        }
    }

    /// <summary>Reads the recorded trace.</summary>
    public class ReadTraceDataMessage : DataResponseMessage, IFileUploadMessage
    {
        public Byte[] TraceData
        {
            get { return ResponseData; }
        }

        /// <summary>The trace read is an upload: the method keeps its data (the CMMO base's trace upload shows them).</summary>
        public Byte[] FileData
        {
            get { return ResponseData; }
        }

        public override ServiceId ServiceId
        {
            get { return ServiceId.ReadTraceData; }
        }
    }

    /// <summary>Uploads the device's parameter file.</summary>
    public class ReadFileMessage : DataResponseMessage, IFileUploadMessage
    {
        public Byte[] FileData
        {
            get { return ResponseData; }
        }

        public override ServiceId ServiceId
        {
            get { return ServiceId.ReadFile; }
        }
    }

    /// <summary>A message that sends data (a file) after the header.</summary>
    public abstract class DataRequestMessage : Message
    {
        protected DataRequestMessage(Byte[] data)
        {
            if (data == null) throw new ArgumentNullException("data");
            Data = data;
        }

        public Byte[] Data { get; private set; }

        public override UInt32 RequestDataLength
        {
            get { return (UInt32)Data.Length; }
        }

        protected override void GetBytes(BinaryWriter writer)
        {
            base.GetBytes(writer);
            writer.Write(Data);
        }
    }

    /// <summary>Downloads a parameter file to the device.</summary>
    public class WriteFileMessage : DataRequestMessage
    {
        public WriteFileMessage(Byte[] data)
            : base(data)
        {
        }

        public override ServiceId ServiceId
        {
            get { return ServiceId.WriteFile; }
        }
    }

    /// <summary>Downloads a firmware file to the device.</summary>
    public class WriteFirmwareFileMessage : DataRequestMessage
    {
        public WriteFirmwareFileMessage(Byte[] data)
            : base(data)
        {
        }

        public override ServiceId ServiceId
        {
            get { return ServiceId.WriteFirmwareFile; }
        }
    }
}
