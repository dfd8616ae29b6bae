namespace Evvario.Communication.Sdr
{
  using System;
  using System.Collections;

  /// <summary>
  /// @type SDRSvAlarmHandles_1 .
  /// @brief Message format for a set of alarm handlers.
  /// 
  /// This object is the message composed of an array of handler, each used to identify an alarm within the SDR server.
  /// </summary>
  public  class SDRSvAlarmHandles_1 : ISdrElem
  {
    public const int cMaxLen_hdl = 15;

    public IList hdl;

    /// <summary>
    ///  Write SdrNetMsg.
    /// </summary>
    /// <param name="aWriter">The writer will store byte.</param>
    public void Write(SdrWriter aWriter)
    {
      // Handles are written as unsigned values, so list items must be boxed uint; a boxed int
      // throws on the cast.
      SdrBase.CheckVLength(this.hdl, SDRSvAlarmHandles_1.cMaxLen_hdl);
      aWriter.WriteUInt((uint)this.hdl.Count);
      foreach (uint item_hdl in this.hdl)
      {
        aWriter.WriteUInt(item_hdl);
      }
    }

    /// <summary>
    ///  Read SdrNetMsg.
    /// </summary>
    /// <param name="aReader">The reader to read some byte.</param>
    public void Read(SdrReader aReader)
    {
      uint length_hdl = aReader.ReadUInt();
      // The count is validated before the array is built, so a bad count never allocates more than
      // 15 handles.
      SdrBase.CheckLength(length_hdl, SDRSvAlarmHandles_1.cMaxLen_hdl);
      this.hdl = new uint[length_hdl];
      for (uint i = 0; i < length_hdl; i++)
      {
        this.hdl[(int)i] = aReader.ReadUInt();
      }
    }
  }
}
