namespace Evvario.Communication.Sdr
{
  public class cSDRMaxAlarmPathClass
  {
    /// <summary>
    /// Length limit passed to both WriteString and ReadString, so both ends share one fixed bound
    /// for the path.
    /// </summary>
    public const int cSDRMaxAlarmPath = 65;
  }

  /// <summary>
  /// @brief Message format of return value for getting path of an alarm.
  /// 
  /// This object contains the path of the alarm param and the result of the handler used to take.
  /// </summary>
  public  class SDRSvAlarmNameRet_1 : ISdrElem
  {
    public SDRSvResult result;

    public string path;

    /// <summary>
    ///  Write SdrNetMsg.
    /// </summary>
    /// <param name="aWriter">The writer will store byte.</param>
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteEnum(this.result);
      // The same limit is used on write and read; changing it on one side only desynchronises the
      // stream.
      aWriter.WriteString(this.path, cSDRMaxAlarmPathClass.cSDRMaxAlarmPath);
    }

    /// <summary>
    ///  Read SdrNetMsg.
    /// </summary>
    /// <param name="aReader">The reader to read some byte.</param>
    public void Read(SdrReader aReader)
    {
      this.result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));
      this.path = aReader.ReadString(cSDRMaxAlarmPathClass.cSDRMaxAlarmPath);
    }
  }
}
