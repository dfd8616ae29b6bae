using System.Collections.Generic;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Zallevia.Scan.Protocol.Multicast.Packet
{
    /// <summary>
    /// Describes the interface of a header of the scan protocol
    /// </summary>
    public interface IHeader
    {
        #region Identifier

        /// <summary>
        /// Gets the identifier of this packet
        /// </summary>
        uint Id { get; }

        /// <summary>
        /// Gets the expected identifier of the reponse of this packet
        /// </summary>
        uint ExpectedAnswerId { get; }

        #endregion

        #region Destination/Source
        /// <summary>
        /// Gets or sets the hardware type id
        /// </summary>
        /// <value>
        /// The hardware type id
        /// </value>
        uint HardwareTypeId { get; set; }
        /// <summary>
        /// Gets or sets destination address
        /// </summary>
        /// <value>
        /// The destination id
        /// </value>
        byte[] DestinationId { get; set; }
        #endregion

        #region Command/Flags

        /// <summary>
        /// Gets or sets the command to execute with the packet
        /// </summary>
        int Command { get; set; }

        /// <summary>
        /// Gets or sets the command version to execute with the packet
        /// </summary>
        /// <value>
        /// The command version.
        /// </value>
        ushort CommandVersion { get; set; }

        /// <summary>
        /// The error code
        /// </summary>
        short ErrorCode { get; set; }
        #endregion

        #region Segmenting
        /// <summary>
        /// Gets or sets the segment index to send
        /// </summary>
        uint SegmentIndex { get; set; }

        /// <summary>
        /// Gets or sets the segment count to send
        /// </summary>
        uint SegmentCount { get; set; }
        #endregion

        #region UMTP Unique identifier
        /// <summary>
        /// Gets the unique packet identifier of a packet
        /// </summary>
        /// <value>
        /// The unique packet identifier.
        /// </value>
        string UniquePacketIdentifier { get; }

        /// <summary>
        /// Gets the unique device identifier of a packet
        /// </summary>
        /// <value>
        /// The unique device identifier.
        /// </value>
        string UniqueDeviceIdentifier { get; }
        #endregion
        /// <summary>
        /// Gets length of the packet in bytes
        /// </summary>
        uint Length { get; }

        /// <summary>
        /// Name for trace purpose
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets send error supported flag.
        /// </summary>
        /// <value>
        /// The send error supported flag.
        /// </value>
        bool SendErrorSupported { get; }

        /// <summary>
        /// Gets command supported flag
        /// </summary>
        /// <value>
        /// The is command supported flag.
        /// </value>
        bool IsCommandSupported { get; }

        /// <summary>
        /// Returns whether the packet has a defined destination address
        /// </summary>
        /// <returns>State, whether a destination address is contained data; otherwise false</returns>
        bool IsDirected();

        /// <summary>
        /// Returns whether the packet is a broadcast packet for all hardware type ids
        /// </summary>
        /// <returns>State, whether packes is a broadcast packet; otherwise false</returns>
        bool IsBroadcast();

        /// <summary>
        /// Returns whether the packet is a family broadcast packet for a speccific hardware type id
        /// </summary>
        /// <returns>State, whether packes is a family broadcast packet; otherwise false</returns>
        bool IsFamilyBroadcast(uint hardwareTypeId);

        /// <summary>
        /// Returns whether the packet is for the device itself identfied by header id and destination
        /// </summary>
        /// <param name="hardwareTypeId">Hardwaretype id of the device</param>
        /// <param name="destinationId">Destination address</param>
        /// <returns></returns>
        bool IsAddressedToMe(uint hardwareTypeId, byte[] destinationId);

        /// <summary>
        /// Returns whether the data length is expected for this the packet
        /// </summary>
        /// <param name="dataLength">Length of the data</param>
        /// <returns></returns>
        bool IsPacketLengthValid(uint dataLength);

        /// <summary>
        /// Returns whether the packet is an expected awner of the other.
        /// </summary>
        /// <param name="receivedHeader">The other packet.</param>
        /// <returns>True if expected; otherwise false.</returns>
        bool IsPacketAnswerValid(IHeader receivedHeader);

        /// <summary>
        /// Returns whether the packet response is valid
        /// </summary>
        /// <param name="receivedHeader"></param>
        /// <param name="dataLength"></param>
        /// <returns></returns>
        bool IsCommandResponseValid(IHeader receivedHeader, uint dataLength);

        /// <summary>
        /// Returns whether the command of the packet and received command are compatible
        /// </summary>
        /// <param name="receivedCmd">Received command</param>
        /// <returns></returns>
        bool IsCommandCompatible(int receivedCmd);

        /// <summary>
        /// Returns header information to log from packet type
        /// </summary>
        object NativeData { get; }

        /// <summary>
        /// Returns an exact replica of the instance on which the method is called
        /// </summary>
        /// <returns>Exact replica</returns>
        IHeader Clone();

        /// <summary>
        /// Returns an exact replica as an acknowledge of the instance on which the method is called
        /// </summary>
        /// <returns>Exact replica</returns>
        IHeader CloneAsAck();

        /// <summary>
        /// Sets the length of the packet
        /// </summary>
        /// <param name="length">Length of the data</param>
        void SetDataLength(uint length);

        /// <summary>
        /// Returns the header information from the given byte data, parsing logic is different for all inherited classes
        /// </summary>
        /// <param name="data">Data which have a valid header</param>
        /// <param name="remaining">The remaining data after the parsing process</param>
        /// <returns></returns>
        IHeader GetHeader(byte[] data, out byte[] remaining);

        /// <summary>
        /// Returns diagnose overview information from the given byte data
        /// </summary>
        /// <param name="data">Data which have a valid diagnose overview information</param>
        /// <returns>Diagnose overview information</returns>
        object GetDiagnoseOverview(byte[] data);

        /// <summary>
        /// Returns a upload net information instance with the correct header and data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        object GetUploadNetInformation(byte[] data);

        /// <summary>
        /// Returns the module version from the given byte data, parsing logic is different for all inherited classes
        /// </summary>
        /// <param name="data"></param>
        /// <param name="moduleVersions"></param>
        /// <returns></returns>
        void GetModuleVersion(byte[] data, ModuleVersions moduleVersions);

        /// <summary>
        /// Returns the supported commands from the given byte data, parsing logic is different for all inherited classes
        /// </summary>
        /// <param name="data"></param>
        /// <param name="commands"></param>
        void GetSupportedCommands(byte[] data, CommandList commands);

        /// <summary>
        /// Returns the diagnosis details from the given byte data, parsing logic is different for all inherited classes
        /// </summary>
        /// <param name="data"></param>
        /// <param name="diagnosisDetailList"></param>
        int GetDiagnosisDetail(byte[] data, List<DiagnosisDetailResponse> diagnosisDetailList);

        /// <summary>
        /// Gets firmware version from a particular byte data
        /// </summary>
        /// <param name="data">byte array data</param>
        /// <returns>firmware version string</returns>
        string GetFirmwareVersion(byte[] data);

        /// <summary>
        /// Gets reading file data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        byte[] GetReadFileData(byte[] data);

        /// <summary>
        /// Sets an error code
        /// </summary>
        /// <param name="code">The new error code</param>
        void SetErrorCode(short code);

        /// <summary>
        /// Sets a new and unique packet id for an instance
        /// </summary>
        void CreateNewPacketId();

        /// <summary>
        /// Calculates the expected response packet id by a given packet id 
        /// </summary>
        /// <param name="id">Packet id to calculate the response id from</param>
        /// <returns>Expected response packet id</returns>
        uint CalcExpectedAnswerId(uint id);

        /// <summary>
        /// Determines whether a similar header received
        /// </summary>
        /// <param name="header">Recieved header</param>
        /// <returns>Result of test, if the headers are similar</returns>
        bool IsSameHeader(IHeader header);
    }

    /// <summary>
    /// Type which describes the mode of the ip address
    /// </summary>
    public enum IPAddressType
    {
        /// <summary>
        /// Static assigned ip address
        /// </summary>
        Static,

        /// <summary>
        /// Dynamic asigned ip address
        /// </summary>
        Dynamic
    }
}
