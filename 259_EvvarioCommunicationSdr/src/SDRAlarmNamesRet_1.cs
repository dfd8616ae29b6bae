namespace Evvario.Communication.Sdr
{
  using System;
  using System.Collections;

  public class cSDRMaxAlarmNamesRetClass
  {
    public const int cSDRMaxAlarmNamesRet = 15;
  }

  /// <summary>
  /// @brief Message format of return value for getting paths of a set of alarms.
  /// 
  /// This object contains the paths of the alarms array param and the result of the handler used to take.
  /// </summary>
  public  class SDRAlarmNamesRet_1 : ISdrElem
  {
    /// <summary>
    /// Same value as cSDRMaxAlarmNamesRet, but only this constant is checked here.
    /// </summary>
    public const int cMaxLen_data = 15;

    public SDRSvResult result;

    public IList data;

    /// <summary>
    ///  Write SdrNetMsg.
    /// </summary>
    /// <param name="aWriter">The writer will store byte.</param>
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteEnum(this.result);

      // Each element must be SDRSvAlarmNameRet_1; each one writes its own result followed by its
      // path.
      SdrBase.CheckVLength(this.data, SDRAlarmNamesRet_1.cMaxLen_data);
      aWriter.WriteUInt((uint)this.data.Count);
      foreach (SDRSvAlarmNameRet_1 item_data in this.data)
      {
        item_data.Write(aWriter);
      }
    }

    /// <summary>
    ///  Read SdrNetMsg.
    /// </summary>
    /// <param name="aReader">The reader to read some byte.</param>
    public void Read(SdrReader aReader)
    {
      this.result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

      uint length_data = aReader.ReadUInt();
      // Limits the element array to 15 before allocation; each element then reads a result and a
      // bounded path in turn.
      SdrBase.CheckLength(length_data, SDRAlarmNamesRet_1.cMaxLen_data);
      this.data = new SDRSvAlarmNameRet_1[length_data];
      for (uint i = 0; i < length_data; i++)
      {
        this.data[(int)i] = new SDRSvAlarmNameRet_1();
        ((SDRSvAlarmNameRet_1)this.data[(int)i]).Read(aReader);
      }
    }
  }
}
