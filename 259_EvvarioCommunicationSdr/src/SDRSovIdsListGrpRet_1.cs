/*
 * Encodes and decodes a bulk-scenario return message made of a result code and three
 * length-prefixed lists: ID entries, line numbers and column numbers. Write and Read handle the
 * fields in the same fixed order, result, mData, mLine, mColumn, so both ends must keep that
 * order. Each list is limited to 13 entries, checked against its count before writing and after
 * reading.
 */
namespace Evvario.Communication.Sdr
{
  using System;
  using System.Collections;
  /// <summary>
  /// @brief Message format of return value for bulk scenario 
  /// </summary>
  public  class SDRSovIdsListGrpRet_1 : ISdrElem
  {
    public const int cMaxLen_mData = 13;

    public SDRSvResult mResult;

    public IList mData;

    public const int cMaxLen_mLine = 13;

    public IList mLine;

    public const int cMaxLen_mColumn = 13;

    public IList mColumn;

    /// <summary>
    ///  Write SdrNetMsg.
    /// </summary>
    /// <param name="aWriter">The writer will store byte.</param>
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteEnum(this.mResult);

      // Each list is sent as an unsigned count followed by its items, so the reader knows how many
      // items to read; for example, two IDs are sent as 2 and then two encoded SDRSovIdRet_1
      // values.
      SdrBase.CheckVLength(this.mData, SDRSovIdsListGrpRet_1.cMaxLen_mData);
      aWriter.WriteUInt((uint)this.mData.Count);
      foreach (SDRSovIdRet_1 item_mData in this.mData)
      {
        item_mData.Write(aWriter);
      }

      SdrBase.CheckVLength(this.mLine, SDRSovIdsListGrpRet_1.cMaxLen_mLine);
      aWriter.WriteUInt((uint)this.mLine.Count);
      // The foreach casts every element to int, so mLine, like mColumn, must hold only int values.
      foreach (int item_mLine in this.mLine)
      {
        aWriter.WriteInt(item_mLine);
      }

      SdrBase.CheckVLength(this.mColumn, SDRSovIdsListGrpRet_1.cMaxLen_mColumn);
      aWriter.WriteUInt((uint)this.mColumn.Count);
      foreach (int item_mColumn in this.mColumn)
      {
        aWriter.WriteInt(item_mColumn);
      }
    }

    /// <summary>
    ///  Read SdrNetMsg.
    /// </summary>
    /// <param name="aReader">The reader to read some byte.</param>
    public void Read(SdrReader aReader)
    {
      this.mResult = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

      uint length_mData = aReader.ReadUInt();
      // The count read from the stream is checked against the cap before an array of that size is
      // allocated.
      SdrBase.CheckLength(length_mData, SDRSovIdsListGrpRet_1.cMaxLen_mData);
      // Read replaces the list with a fixed-size array, so calling Add on it afterwards throws
      // NotSupportedException.
      this.mData = new SDRSovIdRet_1[length_mData];
      for (uint i = 0; i < length_mData; i++)
      {
        this.mData[(int)i] = new SDRSovIdRet_1();
        ((SDRSovIdRet_1)this.mData[(int)i]).Read(aReader);
      }

      uint length_mLine = aReader.ReadUInt();
      SdrBase.CheckLength(length_mLine, SDRSovIdsListGrpRet_1.cMaxLen_mLine);
      this.mLine = new int[length_mLine];
      for (uint i = 0; i < length_mLine; i++)
      {
        this.mLine[(int)i] = aReader.ReadInt();
      }

      // Columns are read last, the same position Write gives them.
      uint length_mColumn = aReader.ReadUInt();
      SdrBase.CheckLength(length_mColumn, SDRSovIdsListGrpRet_1.cMaxLen_mColumn);
      this.mColumn = new int[length_mColumn];
      for (uint i = 0; i < length_mColumn; i++)
      {
        this.mColumn[(int)i] = aReader.ReadInt();
      }
    }
  }
}
