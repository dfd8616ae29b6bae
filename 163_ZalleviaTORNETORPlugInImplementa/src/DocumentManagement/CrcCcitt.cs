using System.Security.Cryptography;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
  /// <summary>
  /// CRC 16 bit CCITT hash algorithm.
  /// </summary>
  /// <description>
  /// This code implements crc with the following parameters:
  /// 
  /// polynomial x16+x12+x5+1 
  /// initial value FFFF 
  /// </description>
  public class CrcCcitt : HashAlgorithm
  {
    #region Private fields

    /// <summary>
    /// Seed used at the start of every new hash; the running CRC is carried between HashCore calls.
    /// </summary>
    private ushort _crcInitialize;
    private ushort _crc;
    private const ushort _allOnes = 0xffff;

    #endregion

    #region Constructor

    /// <summary>
    /// Creates a new CRC CCITT algorithm.
    /// </summary>
    public CrcCcitt()
    {
      // HashAlgorithm does not call Initialize itself, so the seed and hash size are set here.
      Initialize();
    }

    #endregion

    #region HashAlgorithm implementation

    /// <summary>
    /// Initialize the algorithm.
    /// </summary>
    public override void Initialize()
    {
      //set hash size to 16 bits wide
      HashSizeValue = 16;
      
      //initial seed value
      _crcInitialize = _allOnes;
      _crc = _crcInitialize;
    }

    /// <summary>
    /// Updates the algorithm. Call it for each buffer.
    /// </summary>
    /// <param name="array">buffer that contains data</param>
    /// <param name="ibStart">index of the first byte to be hashed</param>
    /// <param name="cbSize">number of bytes to be hashed</param>
    protected override void HashCore( byte[] array, int ibStart, int cbSize )
    {
      // Each HashCore call continues from the running CRC, so data may be fed in several blocks.
      uint crc = _crc;
      
      for ( int index = ibStart; index < ibStart + cbSize; index++ )
      {
        byte lowByte = array[index];
        // The data byte is placed in bits 8 to 15 so its top bit lines up with the CRC's top bit
        // 0x8000.
        uint byteVar = (uint)( lowByte << 8 );

        for ( int i = 0; i < 8; i++ )
        {
          // One bit at a time, most significant first: when data bit and CRC top bit differ, shift
          // and apply polynomial 0x1021.
          if ( ( ( crc ^ byteVar ) & 0x8000 ) != 0 )
          {
            // The shifted value can exceed 16 bits; the extra high bits are dropped by the ushort
            // cast at the end.
            crc = ( crc << 1 ) ^ 0x1021;
          }
          else
          {
            crc = ( crc << 1 );
          }

          byteVar = byteVar << 1;
        }
      }
      // Truncation to 16 bits happens once here, after all bytes are processed.
      _crc = (ushort)crc;
    }

    /// <summary>
    /// Calculates the CRC and returns the hash.
    /// </summary>
    /// <returns>calculated CRC CCITT</returns>
    protected override byte[] HashFinal()
    {
      // Result is little-endian, so a CRC of 0x29B1 is returned as { 0xB1, 0x29 }.
      byte[] result = new byte[2];
      //write crc low byte first
      result[0] = (byte)_crc;
      result[1] = (byte)(_crc >> 8);
      return result;
    }

    #endregion

    #region public methods

    /// <summary>
    /// Resets the internal state of so such that a new CRC value can be computed for a new buffer, and then returns the computed CRC 16 hash value of the input byte array.
    /// </summary>
    /// <param name="buffer">buffer that contains data to calculate CRC</param>
    /// <returns>the calculated CRC</returns>
    public new byte[] ComputeHash( byte[] buffer )
    {
      // A null buffer throws here through buffer.Length.
      return ComputeHash( buffer, 0, buffer.Length );
    }

    /// <summary>
    /// Resets the internal state of so such that a new CRC value can be computed for a new buffer, and then returns the computed CRC 16 hash value of the specified portion of the input byte array.
    /// </summary>
    /// <param name="buffer">buffer that contains data to calculate CRC</param>
    /// <param name="offset">index of the first byte to be hashed</param>
    /// <param name="count">number of bytes to be hashed</param>
    /// <returns>the calculated CRC </returns>
    public new byte[] ComputeHash( byte[] buffer, int offset, int count )
    {
      // These hide the base ComputeHash and call HashCore and HashFinal directly, skipping the
      // base class's state handling; the state is reset first so the result only depends on
      // this block.
      Initialize();
      HashCore( buffer, offset, count );
      return HashFinal();
    }

    #endregion
  }
}
