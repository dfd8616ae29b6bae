/*
 * Holds a device handle, execute flag, cookie and file name for a Sercos parameter-set request,
 * serialized in that order as int, bool, int and string.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatRWSercosParamSetData_1:ISdrElem
   {
      public SDRCatRWSercosParamSetData_1()
      {
      }
      public int deviceHdl;
      public bool execute;
      public int cookie;
      public string fileName;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteInt(deviceHdl);
         aWriter.WriteBool(execute);
         aWriter.WriteInt(cookie);
         // Read passes the same 255 limit to ReadString, so keep both values equal.
         aWriter.WriteString(fileName,255);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         deviceHdl = aReader.ReadInt();
         execute = aReader.ReadBool();
         cookie = aReader.ReadInt();
         fileName = aReader.ReadString(255);
      }
   #endregion
   }
}
