using System;
using System.IO;

using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
  /// <summary>
  /// Zallevia firmware file
  /// </summary>
  public class ZalleviaFirmwareFile : DeviceIdentificationDocument
  {
    #region Properties

    /// <summary>
    /// Gets the firmware package number.
    /// </summary>
    public uint FirmwarePackageNumber { get; protected set; }

    /// <summary>
    /// Gets the firmware creation day.
    /// </summary>
    public byte CreationDateDay { get; protected set; }

    /// <summary>
    /// Gets the creation date month.
    /// </summary>
    public byte CreationDateMonth { get; protected set; }

    /// <summary>
    /// Gets the creation date year.
    /// </summary>
    public ushort CreationDateYear { get; protected set; }

    /// <summary>
    /// Gets the device part number.
    /// </summary>
    public uint DevicePartNumber { get; protected set; }

    /// <summary>
    /// Gets the minimum major version of the Zallevia Configuration Tool that will work with the firmware.
    /// </summary>
    public ushort MinTornetorMajorVersion { get; protected set; }

    /// <summary>
    /// Gets the minimum minor version of the Zallevia Configuration Tool that will work with the firmware.
    /// </summary>
    public ushort MinTornetorMinorVersion { get; protected set; }

    /// <summary>
    /// Gets the circuit board part number.
    /// </summary>
    public uint CircuitBoardPartNumber { get; protected set; }

    /// <summary>
    /// Gets the minimum circuit board function control code.
    /// </summary>
    public byte CircuitBoardMinFCC { get; protected set; }

    /// <summary>
    /// Gets the maximum circuit board function control code.
    /// </summary>
    public byte CircuitBoardMaxFCC { get; protected set; }

    /// <summary>
    /// Gets the power board part number.
    /// </summary>
    public uint PowerCircuitBoardPartNumber { get; protected set; }

    /// <summary>
    /// Gets the minimum power circuit board function control code.
    /// </summary>
    public byte PowerCircuitBoardMinFCC { get; protected set; }

    /// <summary>
    /// Gets the maximum power circuit board function control code.
    /// </summary>
    public byte PowerCircuitBoardMaxFCC { get; protected set; }

    /// <summary>
    /// Gets the encoder circuit board part number.
    /// </summary>
    public uint EncoderCircuitBoardPartNumber { get; protected set; }

    /// <summary>
    /// Gets the minimum encoder circuit board function control code.
    /// </summary>
    public byte EncoderCircuitBoardMinFCC { get; protected set; }

    /// <summary>
    /// Gets the maximum encoder circuit board function control code.
    /// </summary>
    public byte EncoderCircuitBoardMaxFCC { get; protected set; }

    /// <summary>
    /// Gets the length default parameter file.
    /// </summary>
    public uint LengthDefaultParameterFile { get; protected set; }

    /// <summary>
    /// Gets the length firmware main controller.
    /// </summary>
    public uint LengthFirmwareMainController { get; protected set; }

    /// <summary>
    /// Gets the version major firmware main controller.
    /// </summary>
    public ushort VersionMajorFirmwareMainController { get; protected set; }

    /// <summary>
    /// Gets the version minor firmware main controller.
    /// </summary>
    public ushort VersionMinorFirmwareMainController { get; protected set; }

    /// <summary>
    /// Gets the version patch firmware main controller.
    /// </summary>
    public ushort VersionPatchFirmwareMainController { get; protected set; }

    /// <summary>
    /// Gets the version build firmware main controller.
    /// </summary>
    public ushort VersionBuildFirmwareMainController { get; protected set; }

    /// <summary>
    /// Gets the CRC check value.
    /// </summary>
    public ushort CrcCheckValue { get; protected set; }

    #endregion

    /// <summary>
    /// Opens the firmware file from the specified stream.
    /// </summary>
    /// <param name="stream">Stream to open</param>
    /// <param name="path">Path to file on disk</param>
    public override void OpenDocument( Stream stream, string path )
    {
      // The path is ignored; only the stream content is read.
      OpenDocument( stream );
    }

    /// <summary>
    /// Opens the firmware file from the specified stream.
    /// </summary>
    /// <param name="stream">Stream to open.</param>
    public override void OpenDocument( Stream stream )
    {
      // Disposing the reader also closes the given stream.
      using ( BinaryReader reader = new BinaryReader( stream ) )
      {
        // Basic Info
        SetVersion( reader.ReadUInt16() );
        // All multi-byte fields are read little-endian by BinaryReader, in fixed file order; the
        // skipped byte counts must stay in step with that order or every later field shifts.
        FirmwarePackageNumber = reader.ReadUInt32();
        CreationDateDay = reader.ReadByte();
        CreationDateMonth = reader.ReadByte();
        CreationDateYear = reader.ReadUInt16();
        // Six bytes after the creation date are skipped.
        reader.ReadBytes( 6 );

        // Device Identification
        DevicePartNumber = reader.ReadUInt32();
        // The base class reads its identification fields here, so their size decides where the
        // next 38 skipped bytes start.
        ReadDeviceIdentification( reader );
        reader.ReadBytes( 38 );

        // Compatilibity Info
        MinTornetorMajorVersion = reader.ReadUInt16();
        MinTornetorMinorVersion = reader.ReadUInt16();
        CircuitBoardPartNumber = reader.ReadUInt32();
        CircuitBoardMinFCC = reader.ReadByte();
        CircuitBoardMaxFCC = reader.ReadByte();
        PowerCircuitBoardPartNumber = reader.ReadUInt32();
        PowerCircuitBoardMinFCC = reader.ReadByte();
        PowerCircuitBoardMaxFCC = reader.ReadByte();
        EncoderCircuitBoardPartNumber = reader.ReadUInt32();
        EncoderCircuitBoardMinFCC = reader.ReadByte();
        EncoderCircuitBoardMaxFCC = reader.ReadByte();
        // Thirty bytes of the compatibility block are skipped after the encoder board codes.
        reader.ReadBytes( 30 );

        // Software Package Info
        LengthDefaultParameterFile = reader.ReadUInt32();
        // Eight bytes between the parameter file length and the firmware length are skipped.
        reader.ReadBytes( 8 );
        LengthFirmwareMainController = reader.ReadUInt32();
        VersionMajorFirmwareMainController = reader.ReadUInt16();
        VersionMinorFirmwareMainController = reader.ReadUInt16();
        VersionPatchFirmwareMainController = reader.ReadUInt16();
        VersionBuildFirmwareMainController = reader.ReadUInt16();
        // The rest of the software package block, 112 bytes, is skipped.
        reader.ReadBytes( 112 );

        // Reserved Space
        reader.ReadBytes( 18 );

        // Checksum
        CrcCheckValue = reader.ReadUInt16();
      }
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    /// <param name="stream"></param>
    public override void Save( Stream stream )
    {
      // Firmware files are read only; saving always throws.
      throw new NotSupportedException();
    }
  }

  /// <summary>
  /// Template class for the Zallevia firmware file document type.
  /// </summary>
  internal class ZalleviaFirmwareFileTemplate : DocumentTemplate
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ZalleviaFirmwareFileTemplate"/> class.
    /// </summary>
    public ZalleviaFirmwareFileTemplate()
    {
      // Register supported document types.
      RegisterDocument( (UInt16)1, new ZalleviaFirmwareFile() );
    }

    /// <summary>
    /// Extracts the document version from the specified stream.
    /// </summary>
    /// <param name="stream">Stream containing a document.</param>
    /// <returns>The version (16-Bit) of the firmware file.</returns>
    protected override object ExtractVersion( Stream stream )
    {
      // Any read failure, such as a stream shorter than two bytes, is wrapped in a
      // DocumentException.
      try
      {
        // Prevent exceptions from closing the base stream.
        NonClosingStreamWrapper wrapper = new NonClosingStreamWrapper( stream );
        // The wrapper keeps disposing the reader from closing the caller's stream, so it can still
        // be read after the version check.
        using ( BinaryReader reader = new BinaryReader( wrapper ) )
        {
          // The first two bytes hold the version; 1 is the only version registered by this
          // template.
          object version = reader.ReadUInt16();
          // The stream is rewound so OpenDocument reads the version field again from the start;
          // this needs a seekable stream.
          stream.Position = 0;
          return version;
        }
      }
      catch ( Exception ex )
      {
        throw new DocumentException( "Unable to extract version", ex );
      }
    }
  }
}
