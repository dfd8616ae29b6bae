/*
 * Holds a Sercos parameter-set result as a finished flag, a result code and a cookie, serialized
 * as bool, int, int in that order, which Read must mirror exactly.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatRWSercosParamSetResult_1:ISdrElem
   {
      public SDRCatRWSercosParamSetResult_1()
      {
      }
      public bool finished;
      public int resultCode;
      public int cookie;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteBool(finished);
         aWriter.WriteInt(resultCode);
         aWriter.WriteInt(cookie);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         finished = aReader.ReadBool();
         resultCode = aReader.ReadInt();
         cookie = aReader.ReadInt();
      }
   #endregion
   }
}
